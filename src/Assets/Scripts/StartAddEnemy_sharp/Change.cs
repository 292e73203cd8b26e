/*
 * Runs a six-tank selection carousel. Each handler slides the current tank out to the left with
 * iTween and changes i. Judge then maps i to a tank, shows the lock overlay from PlayerPrefs
 * purchase keys and sets static flags. Finally the chosen tank slides in from the right. Shoot and
 * Show read isTankN for cooldown and lives. isTankN is true only for the shown tank when it is
 * unlocked, while tankN marks the shown tank either way.
 */
using UnityEngine;

public class Change : MonoBehaviour {
	GameObject Tank1;
	GameObject Tank2;
	GameObject Tank3;
	GameObject Tank4;
	GameObject Tank5;
	GameObject Tank6;
	GameObject curTank;
	/// <summary>
	/// i is a 1-based index. Judge uses i%6, so i = 7 maps back to Tank1.
	/// </summary>
	int i=0;
	public static bool isTank1;
	public static bool isTank2;
	public static bool isTank3;
	public static bool isTank4;
	public static bool isTank5;
	public static bool isTank6;
	public GameObject LockTank;
	public static bool isLock;

    public static bool tank1;
	public static bool tank2;
	public static bool tank3;
	public static bool tank4;
	public static bool tank5;
	public static bool tank6;
	// Use this for initialization
	void Start () {
		Tank1=GameObject.Find("PC_Tank1");
		Tank2=GameObject.Find("PC_Tank2");
		Tank3=GameObject.Find("PC_Tank3");
		Tank4=GameObject.Find("PC_Tank4");
		Tank5=GameObject.Find("PC_Tank5");
		Tank6=GameObject.Find("PC_Tank6");
		// curTank is still null here, so Right skips the outgoing tween, moves i from 0 to 1 and
		// brings in Tank1.
		Right();
	
	}
	
	// Update is called once per frame
	void Update () {
		if(curTank)
		{
			// Tanks 3–6 spin about their local y axis and tanks 1–2 about local z, at 120° per
			// second.
			if(curTank==Tank3||curTank==Tank4||curTank==Tank5||curTank==Tank6)
			curTank.transform.Rotate(new Vector3(0,120*Time.deltaTime,0));
			else
			curTank.transform.Rotate(new Vector3(0,0,120*Time.deltaTime));
		}
	}
	void Right()
	{
		Vector3 pos=Vector3.zero;
		if(curTank)
		{
			pos=curTank.transform.localPosition;
			// The outgoing tank tweens over 0.5 s to x = -Screen.width in local space, keeping its
			// y and z.
			iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(-Screen.width,pos.y,pos.z),"time",0.5f,"isLocal",true));
		}
		// i is not wrapped here because Judge's modulo handles it, for example i = 8 maps to
		// Tank2.
		i++;
		Judge();
	
		// pos is read again from the newly chosen tank. That tank is snapped to +Screen.width and
		// tweened to x 0 at its own y and z.
		pos=curTank.transform.localPosition;
		curTank.transform.localPosition=new Vector3(Screen.width,pos.y,pos.z);
		iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(0,pos.y,pos.z),"time",0.5f,"isLocal",true));

	}
	void Left()
	{
		Vector3 pos=Vector3.zero;
		if(curTank)
		{
			pos=curTank.transform.localPosition;
			iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(-Screen.width,pos.y,pos.z),"time",0.5f,"isLocal",true));
		}

		i--;
		// Wrap for going left: i = 1 becomes 0 and then 6, which selects Tank6.
		if(i<=0)
			i=i+6;
		Judge();
		pos=curTank.transform.localPosition;
		curTank.transform.localPosition=new Vector3(Screen.width,pos.y,pos.z);
		iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(0,pos.y,pos.z),"time",0.5f,"isLocal",true));
	}

	void Car1ButtonClick()
	{
		Vector3 pos=Vector3.zero;
		if(curTank)
		{
			pos=curTank.transform.localPosition;
			iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(-Screen.width,pos.y,pos.z),"time",0.5f,"isLocal",true));
		}

		// The Car buttons set i directly, then use the same slide-out, Judge and slide-in steps as
		// Right and Left.
		i=1;
		Judge();
		pos=curTank.transform.localPosition;
		curTank.transform.localPosition=new Vector3(Screen.width,pos.y,pos.z);
		iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(0,pos.y,pos.z),"time",0.5f,"isLocal",true));
	}
	void Car2ButtonClick()
	{
		Vector3 pos=Vector3.zero;
		if(curTank)
		{
			pos=curTank.transform.localPosition;
			iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(-Screen.width,pos.y,pos.z),"time",0.5f,"isLocal",true));
		}

		i=2;
		Judge();
		pos=curTank.transform.localPosition;
		curTank.transform.localPosition=new Vector3(Screen.width,pos.y,pos.z);
		iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(0,pos.y,pos.z),"time",0.5f,"isLocal",true));
	}
	void Car3ButtonClick()
	{
		Vector3 pos=Vector3.zero;
		if(curTank)
		{
			pos=curTank.transform.localPosition;
			iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(-Screen.width,pos.y,pos.z),"time",0.5f,"isLocal",true));
		}

		i=3;
		Judge();
		pos=curTank.transform.localPosition;
		curTank.transform.localPosition=new Vector3(Screen.width,pos.y,pos.z);
		iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(0,pos.y,pos.z),"time",0.5f,"isLocal",true));
	}
	void Car4ButtonClick()
	{
		Vector3 pos=Vector3.zero;
		if(curTank)
		{
			pos=curTank.transform.localPosition;
			iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(-Screen.width,pos.y,pos.z),"time",0.5f,"isLocal",true));
		}

		i=4;
		Judge();
		pos=curTank.transform.localPosition;
		curTank.transform.localPosition=new Vector3(Screen.width,pos.y,pos.z);
		iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(0,pos.y,pos.z),"time",0.5f,"isLocal",true));
	}
	void Car5ButtonClick()
	{
		Vector3 pos=Vector3.zero;
		if(curTank)
		{
			pos=curTank.transform.localPosition;
			iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(-Screen.width,pos.y,pos.z),"time",0.5f,"isLocal",true));
		}

		i=5;
		Judge();
		pos=curTank.transform.localPosition;
		curTank.transform.localPosition=new Vector3(Screen.width,pos.y,pos.z);
		iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(0,pos.y,pos.z),"time",0.5f,"isLocal",true));
	}
	void Car6ButtonClick()
	{
		Vector3 pos=Vector3.zero;
		if(curTank)
		{
			pos=curTank.transform.localPosition;
			iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(-Screen.width,pos.y,pos.z),"time",0.5f,"isLocal",true));
		}

		i=6;
		Judge();
		pos=curTank.transform.localPosition;
		curTank.transform.localPosition=new Vector3(Screen.width,pos.y,pos.z);
		iTween.MoveTo(curTank,iTween.Hash("position",new Vector3(0,pos.y,pos.z),"time",0.5f,"isLocal",true));
	}

	void Judge()
	{
		// Tank1 has no purchase check, so it is always unlocked.
		if(i%6==1)
		{
			curTank=Tank1;
			LockTank.SetActiveRecursively(false);
			isLock=false;
			isTank1=true;
			isTank2=false;
			isTank3=false;
			isTank4=false;
			isTank5=false;
			isTank6=false;

			tank1=true;
			tank2=false;
			tank3=false;
			tank4=false;
			tank5=false;
			tank6=false;
		}
		if(i%6==2)
		{
			curTank=Tank2;
			// A missing key returns the default 0, which counts as not bought. Then the overlay
			// shows and every isTankN is false, so Shoot falls back to its 15 s cooldown.
			int m_hadBuy=PlayerPrefs.GetInt("isCar2HaveBuyed",0);
			if(m_hadBuy==0)
			{
				LockTank.SetActiveRecursively(true);
				isLock=true;
				isTank2=false;
			}
			else
			{
				LockTank.SetActiveRecursively(false);
				isLock=false;
				isTank2=true;
			}
			
			isTank1=false;
			isTank3=false;
			isTank4=false;
			isTank5=false;
			isTank6=false;

			// The tankN flags follow the shown tank whether or not it is locked.
			tank1=false;
			tank2=true;
			tank3=false;
			tank4=false;
			tank5=false;
			tank6=false;
		}
		if(i%6==3)
		{
			curTank=Tank3;
			int m_hadBuy=PlayerPrefs.GetInt("isCar3HaveBuyed",0);
			if(m_hadBuy==0)
			{
				LockTank.SetActiveRecursively(true);
				isLock=true;
				isTank3=false;
			}
			else
			{
				LockTank.SetActiveRecursively(false);
				isLock=false;
				isTank3=true;
			}
			
			isTank1=false;
			isTank2=false;
			isTank4=false;
			isTank5=false;
			isTank6=false;

			tank1=false;
			tank2=false;
			tank3=true;
			tank4=false;
			tank5=false;
			tank6=false;
		}
		if(i%6==4)
		{
			curTank=Tank4;
			int m_hadBuy=PlayerPrefs.GetInt("isCar4HaveBuyed",0);
			if(m_hadBuy==0)
			{
				LockTank.SetActiveRecursively(true);
				isLock=true;
				isTank4=false;
			}
			else
			{
				LockTank.SetActiveRecursively(false);
				isLock=false;
				isTank4=true;
			}
			isTank1=false;
			isTank2=false;
			isTank3=false;
			isTank5=false;
			isTank6=false;

			tank1=false;
			tank2=false;
			tank3=false;
			tank4=true;
			tank5=false;
			tank6=false;
		}
		if(i%6==5)
		{
			curTank=Tank5;
			int m_hadBuy=PlayerPrefs.GetInt("isCar5HaveBuyed",0);
			if(m_hadBuy==0)
			{
				LockTank.SetActiveRecursively(true);
				isLock=true;
				isTank5=false;
			}
			else
			{
				LockTank.SetActiveRecursively(false);
				isLock=false;
				isTank5=true;
			}

			isTank1=false;
			isTank2=false;
			isTank3=false;
			isTank4=false;
			isTank6=false;

			tank1=false;
			tank2=false;
			tank3=false;
			tank4=false;
			tank5=true;
			tank6=false;
		}
		// i%6 == 0 covers i = 6. After Start, i is always at least 1, because Left wraps it before
		// Judge.
		if(i%6==0)
		{
			curTank=Tank6;
			int m_hadBuy=PlayerPrefs.GetInt("isCar6HaveBuyed",0);
			if(m_hadBuy==0)
			{
				LockTank.SetActiveRecursively(true);
				isLock=true;
				isTank6=false;
			}
			else
			{
				LockTank.SetActiveRecursively(false);
				isLock=false;
				isTank6=true;
			}

			isTank1=false;
			isTank2=false;
			isTank3=false;
			isTank4=false;
			isTank5=false;

			tank1=false;
			tank2=false;
			tank3=false;
			tank4=false;
			tank5=false;
			tank6=true;
		}
	}
}
