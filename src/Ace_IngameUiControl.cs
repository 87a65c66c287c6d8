/*
 * Holds the chances, score and coin text, published through Static in Awake; gameend restarts the
 * car from the start while chancesCount is above zero, and otherwise shows the game-over menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ace_IngameUiControl : MonoBehaviour {
	public static Ace_IngameUiControl Static;
	public int chancesCount = 3;
	public int ingamescore;
	public float nitrousEnergy = 1;
	public Text coinsMenuTxt;
	public GameObject gameOverMenu, gameFinishMenu;

	void Awake()
	{
		Static = this;
	}

	public void gameend ()
	{
		if (chancesCount > 0)
			PlayerController.ins.ResetCarStateToStart ();
		else
			gameOverMenu.SetActive (true);
	}

	public void GameFinishMenuActive ()
	{
		gameFinishMenu.SetActive (true);
	}
}
