using UnityEngine;

public class TestMove : MonoBehaviour
{

	public int playerNumber;
	private float HorMove;
	private float VerMove;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		HorMove = Input.GetAxis("Horizontal" + playerNumber);
		VerMove = Input.GetAxis("Vertical" + playerNumber);
		
		if(HorMove == 0)
			Debug.Log("idle");
		
		// Adds the raw axis value every frame, so speed depends on frame rate.
		transform.position = new Vector2(transform.position.x+HorMove,transform.position.y+VerMove);
	}
}
