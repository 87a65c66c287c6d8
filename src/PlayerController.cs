/*
 * Tracks the player car's run. Trigger contacts count checkpoints and collect coins, while
 * collisions with "Bounds" colliders or failPoint-tagged objects cost a chance and end the game.
 * Reaching LevelFinish shows the finish menu and disables this component. doOnce makes the bounds
 * penalty fire only once, until the car touches a Container or StartingLocation again.
 * ResetCarStateToStart moves the car to the checkpoint indexed by checkPointCount and zeroes its
 * velocity shortly after.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so the most recently awakened instance is the one other code reaches.
	/// </summary>
	public static PlayerController ins = null;

	[Header ("Particles")]
	public GameObject coins_p;
	public GameObject start_p;
	public GameObject dimond_p;

    [Header ("SFX")]
    public AudioClip coins_sound;
    public AudioClip checkpoint_sound;

    public AudioSource source;


    [HideInInspector]
	public int coinsCounter;

	public bool doOnce = true;
	public static int checkPointCount = 0;
	float lastTimeIncrease = 0;

	// Use this for initialization
	void Awake()
	{
		ins = this;



	}
	// Update is called once per frame
	void Update () {

	}

	private void OnCollisionEnter(Collision incoming)
	{
		// && binds tighter than ||, so a failPoint-tagged hit is penalized even while doOnce is
		// false.
		if (incoming.collider.name.Contains ("Bounds") && doOnce || incoming.gameObject.CompareTag("failPoint"))
		{
			doOnce = false;
			--Ace_IngameUiControl.Static.chancesCount;
			Ace_IngameUiControl.Static.gameend ();
			print ("fall from track");

		}
		if (incoming.collider.name.Contains ("Container") || incoming.collider.name.Contains ("StartingLocation"))
		{
			doOnce = true;
		}
		else if (incoming.collider.name.Contains ("LevelFinish"))
		{
            Ace_IngameUiControl.Static.GameFinishMenuActive();
            SoundController.Static.pichvolume = 0;
            SoundController.Static.stopNitrousSound();
            this.enabled = false;

        }


	}


	private void OnTriggerEnter(Collider collider)
	{
		// The one-second gap and disabling the collider keep one checkpoint from counting twice;
		// two checkpoints entered 0.5 s apart add only 1.
		if (collider.name.Contains ("CheckPoint") && Time.timeSinceLevelLoad - lastTimeIncrease > 1)
		{
            SoundController.Static.playSoundFromName("CheckPoint");
            checkPointCount++;
			collider.enabled = false;
			lastTimeIncrease = Time.timeSinceLevelLoad;
		}
		if (collider.CompareTag ("coin"))
		{
			coinsCounter++;
            Ace_IngameUiControl.Static.coinsMenuTxt.text =  coinsCounter.ToString();
            source.PlayOneShot (coins_sound);
			Object.Destroy (InsParticles (coins_p, collider.transform.position), 2);
			Object.Destroy (collider.gameObject);

		}


	}

	public void ResetCarStateToStart()
	{
		doOnce = false;
		// Runs after the reposition below, clearing leftover velocity a tenth of a second later.
		Invoke("FallDowntoGround", .1f);

		//checkpointcount = the elements in the array of check point locations then dont take that into array location and fall back by 1 and becasue array location zero is primary start dont over go where that array is
		if (PlayerController.checkPointCount > GameController.Static.checkPoints.Length - 1)
			PlayerController.checkPointCount = GameController.Static.checkPoints.Length - 1; 
	
		// With 5 checkpoints and a count of 7, the clamp above makes this index 4.
		this.transform.position = GameController.Static.checkPoints[checkPointCount].position;
		this.transform.rotation = GameController.Static.checkPoints[checkPointCount].rotation;
		Ace_IngameUiControl.Static.nitrousEnergy = 1;


	}

	void FallDowntoGround()
	{
		GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
	}

	void OnCollisionExit(Collision collisionInfo){
		// Each exit from a Container scores one point and re-arms the bounds penalty.
		if (collisionInfo.collider.name.Contains("Container"))
		{	Ace_IngameUiControl.Static.ingamescore++;
			doOnce = true;

		}

	}
	GameObject InsParticles(GameObject toInstantiate, Vector3 pos)
	{
		return Object.Instantiate (toInstantiate, pos, Quaternion.identity);
	}
}
