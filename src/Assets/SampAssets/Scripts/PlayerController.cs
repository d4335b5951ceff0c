/*
 * Reads one player's numbered input axes and scores when a press matches the direction of the
 * arrow now in the generator's circle. A hit plays a sound, destroys that arrow and clears the
 * shared flag. Reaching 100 freezes the game and shows the winner and restart objects.
 */
using UnityEngine;
using UnityEngine.UI;


public class PlayerController : MonoBehaviour
{
	 public Transform Player;
	 public Slider score;
	 public GameObject winner;
	 public int playerNumber;

	 private float HorMove;
	 private float VerMove;
	 private Animator anim;

	 public GameObject restart;

	 // Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetButtonDown limits a move to the frame the key goes down, and the sign of the axis
		// then gives the direction.
		HorMove = Input.GetButtonDown("Horizontal" + playerNumber) ? Input.GetAxis("Horizontal" + playerNumber) : 0;
		VerMove = Input.GetButtonDown("Vertical" + playerNumber) ? Input.GetAxis("Vertical" + playerNumber) : 0;

		if (HorMove > 0 && GenerateDirection.dir == "Right" && GenerateDirection.isOverlapped)
		{
			UpdateScore();
			anim.SetTrigger("right");
		}
		if (HorMove < 0 && GenerateDirection.dir == "Left" && GenerateDirection.isOverlapped)
		{
			UpdateScore();
			anim.SetTrigger("left");
		}
		if (VerMove > 0 && GenerateDirection.dir == "Up" && GenerateDirection.isOverlapped)
		{
			UpdateScore();
			anim.SetTrigger("middle");
		}

	}

	private void UpdateScore()
	{
		GenerateDirection.woosh[0].Play();
		Destroy(GenerateDirection.obj.gameObject);
		GenerateDirection.isOverlapped = false;
		score.value += 5;
		if (score.value >= 100)
		{
			GenerateDirection.woosh[1].Play();
			Time.timeScale = 0;
			restart.SetActive(true);
			
			winner.SetActive(true);
		}
	}
}
