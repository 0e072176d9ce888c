using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButton : MonoBehaviour
{
public string goToScene;
	// Use this for initialization
	void Start ()
	{
	
	}
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SceneManager.LoadSceneAsync(goToScene); //Change scene
		}
	}
}
