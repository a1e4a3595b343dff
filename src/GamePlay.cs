using UnityEngine;

public class GamePlay : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
	
	public void Load_GameScene()
	{
		// Loads the scene named "Scene", which must be listed in the build settings.
		Application.LoadLevel("Scene");
	}
}
