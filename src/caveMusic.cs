using UnityEngine;

public class caveMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SoundCotroller.controller.PlayMusic ("Princess");
		SoundCotroller.controller.setVolume (1.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
