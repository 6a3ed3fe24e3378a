/*
 * Sword attack: destroyed at start unless the Manager records a sword, otherwise tagged
 * PlayerWeapon so enemies and fireballs react to it. A left click sets the Swinging animator flag
 * for that frame only and plays the swing sound.
 */
using UnityEngine;

public class Swing : MonoBehaviour {
    private GameObject gameManager;
    private Animator animator;

	// Use this for initialization
	void Start () {
        gameManager = GameObject.Find("gameManager");
        if(gameManager.GetComponent<Manager>().hasSword == false)
        {
            Destroy(gameObject);
            enabled = false;
        }else
        {
            animator = GetComponent<Animator>();
            gameObject.tag = "PlayerWeapon";
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            animator.SetBool("Swinging", true);
            SoundCotroller.controller.PlayEffect("Swing");
        }
        else
            animator.SetBool("Swinging", false);
    }
}
