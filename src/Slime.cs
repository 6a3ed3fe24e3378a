/*
 * Wandering slime enemy: drifts by a small fixed step each frame in a random direction, which is
 * re-rolled on about 6% of frames, and loses 10 health per player-weapon hit. A hit starts a short
 * red flash timed in frames. At zero health it credits a kill and 2 gold to the Manager and is
 * destroyed a quarter second later.
 */
using UnityEngine;
using System;

public class Slime : MonoBehaviour {
    SpriteRenderer renderer;
    GameObject gameManager;
    private bool flash = false;
    private int delay = 0;
    public int health = 20;
    public Vector3 direction;

	void Start () {
        renderer = gameObject.GetComponent<SpriteRenderer>();
        direction = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0);
        gameManager = GameObject.Find("gameManager");
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "PlayerWeapon")
        {
            // With the starting health of 20, it dies after two hits: 20 → 10 → 0.
            health -= 10;
            flash = true;
        }
        if (health <= 0)
        {
            SoundCotroller.controller.PlayEffect("SlimeDeath");
            gameManager.GetComponent<Manager>().mobsKilled += 1;
            gameManager.GetComponent<Manager>().gold += 2;
            renderer.color = new Color(100f, 0f, 0f, 1f);
            GetComponent<Collider2D>().enabled = false;
            Destroy(gameObject, 0.25f);
        }
    }
	
	void Update () {

        if (flash)
        {
            if (delay == 0)
            {
                renderer.color = new Color(255f, 0f, 0f, 1f);
            }
            delay++;

            // delay counts frames, not time, so the flash lasts about six frames at any frame
            // rate.
            if (delay > 5)
            {
                renderer.color = new Color(255f, 255f, 255f, 1f);
                delay = 0;
                flash = false;
            }
        }

        if (UnityEngine.Random.Range(0, 100) <= 5)
        {
            direction = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0);
        }

        transform.position = transform.position + (direction * 0.01f);
    }
}
