/*
 * Publishes the track's checkpoint transforms through Static, set in Awake.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
	public static GameController Static;
	public Transform[] checkPoints;

	void Awake()
	{
		Static = this;
	}
}
