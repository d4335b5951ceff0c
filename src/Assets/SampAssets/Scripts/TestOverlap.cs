using UnityEngine;

public class TestOverlap : MonoBehaviour
{
	public LayerMask layer;
	private Collider2D collided;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Radius 1 in world units; only colliders on the given layers count.
		collided = Physics2D.OverlapCircle(transform.position,1,layer);

		if (collided)
		{
			Debug.Log("collided");
		}
	}
}
