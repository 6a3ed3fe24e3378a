/*
 * Holds game state on one object kept across scene loads: the first instance persists, and later
 * copies hide and destroy themselves in Awake, before any Start can find them. Setting playerAlive
 * false destroys it and clears the static flag, so the next scene's copy takes over.
 */
using UnityEngine;

public class Manager : MonoBehaviour {
    private static bool managerInPlace;
    public bool playerAlive = true;
    
    public bool questGiven;
    public bool princessSaved;
    public bool questAccepted;

    public int mobsKilled = 0;
    public int gold = 0;
    public int numOfHeathPot = 0;
    public bool hasSword = false;
    public bool hasShield = false;
    public bool hasKey = false;
    public string tipText;
    public string levelFrom;


	void Awake () {

        if (managerInPlace)
        {
            gameObject.SetActive(false);
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(this);
            managerInPlace = true;
        }
        playerAlive = true;
	}
	
	void Update () {
        if (playerAlive == false)
        {
            managerInPlace = false;
            Destroy(gameObject);
        }
	}
}
