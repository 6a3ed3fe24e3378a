/*
 * Keeps the player's health and shield and reacts to objects tagged "EnemyProjectile". A hit takes
 * 10 from the shield while the Manager's hasShield is set; otherwise it takes 10 from health and
 * flashes red. At zero health it marks the player dead and loads "Start".
 */
using UnityEngine;

public class chara : MonoBehaviour {

	public int health;
	public int shield;

	bool alive = true;

	SpriteRenderer renderer;
	GameObject gameManager;
	bool flash;
	int delay;
	// Use this for initialization
	void Start () {
		health = 100;
		shield = 50;
		renderer = gameObject.GetComponent<SpriteRenderer> ();
		gameManager = GameObject.Find ("gameManager");
		gameObject.tag = "Player";

	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "EnemyProjectile") {
			if (gameManager.GetComponent<Manager>().hasShield && shield>0) {
				shield-=10;
				// Any overflow goes to health: with the shield at 5, it falls to -5, health loses
				// 5 and the shield is emptied.
				if (shield<0) {
					health +=shield;
					shield = 0;
					flash = true;
					gameManager.GetComponent<Manager>().hasShield = false;
				} else if (shield == 0) {
					gameManager.GetComponent<Manager>().hasShield = false;
				}
			} else {
				health -=10;
				flash = true;
			}
		}
		if (health <= 0) {
			gameManager.GetComponent<Manager>().playerAlive = false;
			alive = false;
			Application.LoadLevel("Start");
		}
	}
	// Update is called once per frame
	void Update () {
		gameObject.tag = "Player";

		if (flash) {
			if (delay == 0) {
				renderer.color = new Color (255, 0, 0, 1);
			}
			// Counts frames: the red tint starts at delay 0 and clears when delay reaches 6.
			delay++;
			if (delay>5) {
				renderer.color = new Color (255, 255, 255, 1);
				delay = 0;
				flash = false;
			}
		}
		if (!alive) {
			renderer.color = new Color (0, 0, 0, 1);
		}

	}
}
