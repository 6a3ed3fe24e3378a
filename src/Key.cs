/*
 * Pickup: when the player touches it, it sets Manager.hasKey for keyed doors, plays a sound and
 * removes itself.
 */
using UnityEngine;

public class Key : MonoBehaviour {
    private GameObject gameManager;

	void Start () {
        gameManager = GameObject.Find("gameManager");
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            gameManager.GetComponent<Manager>().hasKey = true;
            SoundCotroller.controller.PlayEffect("Boop");
            Destroy(gameObject);
        }
    }
	
	void Update () {
	
	}
}
