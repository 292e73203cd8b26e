/*
 * Destroys its object on the Ruin message that ObstacleLife sends upward.
 */
using UnityEngine;

public class RuinMumen : MonoBehaviour
{
	private void Ruin()
	{
		Destroy(gameObject);
	}
}
