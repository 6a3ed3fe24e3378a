/*
 * Keeps up to two objects carrying this script alive across scene loads, counted in the static
 * inPlace; further copies destroy themselves, and all are released when the Manager reports the
 * player dead.
 */
using UnityEngine;

public class Stay : MonoBehaviour {
    public static int inPlace;
    private GameObject gameManager;

    void Start()
    {
        if (inPlace >= 2)
        {
            Destroy(gameObject);
            enabled = false;
        }else
        {
            DontDestroyOnLoad(this);
            gameManager = GameObject.Find("gameManager");
            inPlace += 1;
        }
    }

    void Update()
    {
        if (gameManager.GetComponent<Manager>().playerAlive == false)
        {
            inPlace = 0;
            Destroy(gameObject);
        }
    }
}
