/*
 * Starts the "Library" music track at half volume when the scene begins.
 */
using UnityEngine;

public class Book : MonoBehaviour {
	// Use this for initialization
	void Start () {
        SoundCotroller.controller.PlayMusic("Library");
        SoundCotroller.controller.setVolume(0.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
