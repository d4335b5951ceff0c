using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Each Update moves the arrow down and schedules its destruction destroyTime seconds later.
/// </summary>
public class DestroyDirection : MonoBehaviour
{

	public float destroyTime = 2.0f;
	public float speed = 5.0f;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		MoveDirection(speed);
		Destroy(this.gameObject, destroyTime);
	}

	void MoveDirection(float speed)
	{
		// Moves along world Y at speed units per second, independent of frame rate.
		transform.position = new Vector3(transform.position.x,transform.position.y - speed * Time.deltaTime,transform.position.z);
	}
}
