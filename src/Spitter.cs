/*
 * Stationary enemy that fires the cannonBall prefab while the Character is within 4 units, tags
 * itself Enemy, and flashes red when hit. Each player-weapon hit takes 10 health, so the default
 * 50 takes five hits. At zero it plays its death sound, lowers the SceneManager mob count, credits
 * a kill and 20 gold, and is destroyed after a quarter second.
 */
using UnityEngine;

public class Spitter : MonoBehaviour {
    public GameObject cannonBall;
    public int health = 50;
    public float rate = 10f;
    GameObject character;
    GameObject sceneManager;
    GameObject gameManager;
    SpriteRenderer renderer;
    private float nextCheck;
    private bool flash = false;
    private int delay = 0;

    void Start () {
        character = GameObject.Find("Character");
        sceneManager = GameObject.Find("SceneManager");
        gameManager = GameObject.Find("gameManager");
        renderer = gameObject.GetComponent<SpriteRenderer>();
        gameObject.tag = "Enemy";
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "PlayerWeapon")
        {
            health -= 10;
            flash = true;
        }
        if (health <= 0)
        {
            SoundCotroller.controller.PlayEffect("SpitterDeath");
            sceneManager.GetComponent<SceneManager>().numOfMobs -= 1;
            gameManager.GetComponent<Manager>().mobsKilled += 1;
            gameManager.GetComponent<Manager>().gold += 20;
            renderer.color = new Color(100f, 0f, 0f, 1f);
            GetComponent<Collider2D>().enabled = false;
            Destroy(gameObject, 0.25f);
        }
    }
	
	void Update () {
        // Each time Time.time passes nextCheck, a range check runs and nextCheck steps by rate, so
        // once nextCheck has caught up with the clock the checks fall rate seconds apart; a check
        // with the player out of range still uses up its slot.
        if (UnityEngine.Time.time > nextCheck)
        {
            nextCheck += rate;
            float distance = Vector3.Distance(character.transform.position, transform.position);

            if (distance <= 4.0f)
            {
                Instantiate(cannonBall, transform.position + new Vector3(0f, -0.18f, 0f), Quaternion.identity);
                SoundCotroller.controller.PlayEffect("SpitterFire");
            }
        }
        if (flash)
        {
            if (delay == 0)
            {
                renderer.color = new Color(255f, 0f, 0f, 1f);
            }
            delay++;

            if (delay > 5)
            {
                renderer.color = new Color(255f, 255f, 255f, 1f);
                delay = 0;
                flash = false;
            }
        }
    }
}
