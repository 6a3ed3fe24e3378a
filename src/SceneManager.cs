/*
 * Sets up the plains scene one frame after it starts: Start raises reset and Update handles it
 * once, placing the player according to the scene they came from. Arriving from SecretCave only
 * moves the player to a fixed point and spawns nothing. Any other arrival places the player at the
 * southern start point and spawns nine spitters at fixed spots plus thirty slimes at random
 * positions.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {
    public GameObject spitter;
    public GameObject slime;
    public GameObject bridge;

    /// <summary>
    /// Count of live spitters; each Spitter decrements it when it dies, and slimes are not counted.
    /// </summary>
    public int numOfMobs;
    public bool reset;
    private GameObject background;
    private GameObject gameManager;
    private GameObject player;

    void Start()
    {
        SoundCotroller.controller.PlayMusic("Plains");
        SoundCotroller.controller.setVolume(0.5f);
        background = GameObject.Find("Background");
        gameManager = GameObject.Find("gameManager");
        player = GameObject.Find("Character");
        
        reset = true;
    }

    void Update () {
        if (reset == true)
        {
            if (gameManager.GetComponent<Manager>().levelFrom == "SecretCave"){
                player.transform.position = new Vector3(13.75f, 20.61f, -5f);
                reset = false;
            }else
            {
                player.transform.position = new Vector3(-15.46f, -24.49f, -5f);

                Instantiate(spitter, new Vector3(-15.6f, -11.75f, -5), Quaternion.identity);
                Instantiate(spitter, new Vector3(-8.4f, -8.87f, -5), Quaternion.identity);
                Instantiate(spitter, new Vector3(-15.9f, -0.83f, -5), Quaternion.identity);

                Instantiate(spitter, new Vector3(2.27f, 6.83f, -5), Quaternion.identity);
                Instantiate(spitter, new Vector3(-14.6f, 13.95f, -5), Quaternion.identity);
                Instantiate(spitter, new Vector3(-12.54f, 16.8f, -5), Quaternion.identity);

                Instantiate(spitter, new Vector3(10.93f, 14.61f, -5), Quaternion.identity);
                Instantiate(spitter, new Vector3(9.47f, 17.71f, -5), Quaternion.identity);
                Instantiate(spitter, new Vector3(16.78f, 17f, -5), Quaternion.identity);

                numOfMobs = 9;
                reset = false;

                // Spawns 25 slimes over x -17..15 and y -15..10, then 5 more in a small strip near
                // the start point.
                for (int i = 0; i < 25; i++)
                {
                    Instantiate(slime, new Vector3(Random.Range(-17f, 15f), Random.Range(-15f, 10f), -5), Quaternion.identity);
                }

                for (int i = 0; i < 5; i++)
                {
                    Instantiate(slime, new Vector3(Random.Range(-17f, -8f), Random.Range(-24f, -20f), -5), Quaternion.identity);
                }
            }
        }
	}
}
