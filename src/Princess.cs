/*
 * Captive the player rescues by pressing e inside her trigger, which sets Manager.princessSaved;
 * her line depends only on whether the king gave the quest first. Because the flag lives on the
 * persistent Manager, Start removes her on later visits once she has been saved.
 */
using UnityEngine;

public class Princess : MonoBehaviour {
    private GameObject gameManager;
    private bool inRange;

	void Start () {
        gameManager = GameObject.Find("gameManager");
        if (gameManager.GetComponent<Manager>().princessSaved)
        {
            Destroy(gameObject);
        }
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameManager.GetComponent<Manager>().tipText = "Press e to Interact";
            inRange = true;
        }
    }

    // Called from Update, as a key press lasts one frame and the physics step may miss it or see
    // it twice.
    void Interact()
    {
        if(Input.GetKeyDown("e"))
        {
            if (gameManager.GetComponent<Manager>().questGiven)
            {
                gameManager.GetComponent<Manager>().tipText = "My father sent you! Oh how wonderfull! You have saved me!";
                // Both branches set the same flag; the king pays the reward on the next talk.
                gameManager.GetComponent<Manager>().princessSaved = true;
            } else
            {
                gameManager.GetComponent<Manager>().tipText = "You came on your own! Thank you! You have saved me!";
                gameManager.GetComponent<Manager>().princessSaved = true;
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameManager.GetComponent<Manager>().tipText = string.Empty;
            inRange = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (inRange)
        {
            Interact();
        }
	}
}
