using UnityEngine;

public class startButton : MonoBehaviour {

	void Start () {
		SoundCotroller.controller.PlayMusic ("Village");
	}

	public void StartGame () {
		SoundCotroller.controller.PlayEffect("Boop");
		Application.LoadLevel("PlayerHouse");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
