using UnityEngine;

public class TestMove : MonoBehaviour
{

	public int playeNumber;
	private float HorMove;
	private float VerMove;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		HorMove = Input.GetAxis("Horizontal" + playeNumber);
		VerMove = Input.GetAxis("Vertical" + playeNumber);
		
		if(HorMove == 0)
			Debug.Log("idle");
		
		transform.position = new Vector2(transform.position.x+HorMove,transform.position.y+VerMove);
	}
}
