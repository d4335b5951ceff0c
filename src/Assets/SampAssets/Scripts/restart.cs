using UnityEngine;
using UnityEngine.SceneManagement;

public class restart : MonoBehaviour
{

	public GameObject ui;
	// Use this for initialization
	void Start ()
	{
		Destroy(ui);
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Input.GetMouseButton(0))
		{
			// Reloads build index 0 every frame the left button is held.
			SceneManager.LoadScene(0);
		}
	}
}
