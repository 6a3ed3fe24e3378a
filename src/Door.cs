/*
 * Moves the player to another scene: while the player stands in this trigger and presses e, the
 * scene named To loads. Entering and leaving the trigger set and clear the shared tip text, and
 * inRange carries that state into Update, where keys are polled. With needsKey set, nothing
 * happens until Manager.hasKey is true.
 */
using UnityEngine;

public class Door : MonoBehaviour {
    public string To;
    public string From;
    public bool needsKey;
    private bool inRange;
    private GameObject gameManager;

	void Start () {
        gameManager = GameObject.Find("gameManager");
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameManager.GetComponent<Manager>().tipText = "Press e to Interact";
            inRange = true;
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameManager.GetComponent<Manager>().tipText = string.Empty;
            inRange = false;
        }
    }
	
	void Update () {
        if (inRange)
        {
            if (Input.GetKeyDown("e"))
            {
                if(needsKey)
                {
                    if (gameManager.GetComponent<Manager>().hasKey)
                    {
                        // Recorded before loading so the next scene's scripts can place the player
                        // according to where they came from.
                        gameManager.GetComponent<Manager>().levelFrom = From;
                        Application.LoadLevel(To);  
                    }
                }
                else
                {
                    gameManager.GetComponent<Manager>().levelFrom = From;
                    Application.LoadLevel(To);
                }
            }
        }
	}
}
