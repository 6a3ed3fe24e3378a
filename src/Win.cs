using UnityEngine;

public class Win : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SoundCotroller.controller.PlayMusic ("Princess");
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			SoundCotroller.controller.PlayEffect("Boop");
			GameObject.Find ("gameManager").GetComponent<Manager>().playerAlive = false;
			Application.LoadLevel ("Start");
		}
	}
}
