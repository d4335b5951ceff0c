/*
 * Spawns an arrow every `time` seconds, turned 0, 90 or 180 degrees, and each frame tests a small
 * circle for an arrow on ArrowLayers. The result goes into static fields that player scripts read
 * to score and to destroy the arrow.
 */
using UnityEngine;

public class GenerateDirection : MonoBehaviour
{

	public GameObject directions;
	public float time;

	private int random;
	public static bool isOverlapped;

	public LayerMask ArrowLayers;
	private float elapsed;
	public Transform overlappedChecker;
	public static string dir;

	public static Collider2D obj;

	public SpriteRenderer arrowCircle;

	public static AudioSource[] woosh; 

	private GameObject generatedDirection;
	// Use this for initialization


	void Start () {
		woosh = gameObject.GetComponents<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}

		elapsed += Time.deltaTime;

		if (elapsed > time)
		{
			random = UnityEngine.Random.Range(0, 3);

			generatedDirection = Instantiate(directions);

			switch (UnityEngine.Random.Range(0, 3))
			{
				case 0:
					generatedDirection.transform.Rotate(0, 0, 0);
					break;
				case 1:
					generatedDirection.transform.Rotate(0, 0, 90);
					break;
				case 2:
					generatedDirection.transform.Rotate(0, 0, 180);
					break;
			}
			
			// Subtracting instead of zeroing keeps the overshoot, so spawns stay on a steady
			// period.
			elapsed -= time;
		}

		obj = Physics2D.OverlapCircle(overlappedChecker.position, .2f, ArrowLayers);

		if (obj)
		{
			arrowCircle.color = Color.red;
			isOverlapped = true;
			// rotation.z is a quaternion component, so for an unrotated prefab 90 degrees gives
			// sin 45° × 57.3 ≈ 40.5, which is cast to 40, and 180 degrees gives 57.
			switch ((int)(obj.transform.rotation.z * Mathf.Rad2Deg))
			{
				case 0:
					dir = "Right";
					break;
				case 57:
					dir = "Left";
					break;
				case 40:
					dir = "Up";
					break;
				
			}
		}
		else
		{
			isOverlapped = false;
			arrowCircle.color = Color.yellow;
		}

	}
}
