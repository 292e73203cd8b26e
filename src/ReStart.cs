/*
 * Draws an unlabeled button at 20% of screen width and height that reloads MainGame.
 */
using UnityEngine;

public class ReStart : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, 120f, 80f), string.Empty))
		{
			Application.LoadLevel("MainGame");
		}
	}
}
