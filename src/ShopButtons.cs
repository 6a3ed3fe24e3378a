/*
 * UI button handlers for the store scenes: the Back methods return to the Shop or Smithy scene,
 * and each Buy method checks gold against a fixed price before spending it. The shield and sword
 * can be bought once each, tracked by Manager flags, while health potions can be bought repeatedly
 * at 100 gold each.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShopButtons : MonoBehaviour {
    GameObject gameManager;

	void Start () {
        gameManager = GameObject.Find("gameManager");
	}
	
    public void BackShop()
    {
        SoundCotroller.controller.PlayEffect("Boop");
        Application.LoadLevel("Shop");
    }

    public void BackSmithy()
    {
        SoundCotroller.controller.PlayEffect("Boop");
        Application.LoadLevel("Smithy");
    }

    public void BuyShield()
    {
        if (gameManager.GetComponent<Manager>().hasShield == false && gameManager.GetComponent<Manager>().gold >= 50)
        {
            SoundCotroller.controller.PlayEffect("Boop");
            gameManager.GetComponent<Manager>().gold -= 50;
            gameManager.GetComponent<Manager>().hasShield = true;
        }
    }

    public void BuyHeal()
    {
        if (gameManager.GetComponent<Manager>().gold >= 100)
        {
            SoundCotroller.controller.PlayEffect("Boop");
            gameManager.GetComponent<Manager>().gold -= 100;
            gameManager.GetComponent<Manager>().numOfHeathPot += 1;
        }
    }

    public void BuySword()
    {
        if (gameManager.GetComponent<Manager>().hasSword == false && gameManager.GetComponent<Manager>().gold >= 10)
        {
            SoundCotroller.controller.PlayEffect("Boop");
            gameManager.GetComponent<Manager>().gold -= 10;
            gameManager.GetComponent<Manager>().hasSword = true;
            // Hides the scene object named Sword; it must exist and be active here, because Find
            // skips inactive objects.
            GameObject.Find("Sword").SetActive(false);
        }
    }

	void Update () {
	
	}
}
