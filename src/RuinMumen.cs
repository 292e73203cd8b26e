using System;
using UnityEngine;

public class RuinMumen : MonoBehaviour
{
	private void Ruin()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
