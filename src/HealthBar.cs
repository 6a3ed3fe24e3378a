/*
 * Drives the HUD each frame from the shared Manager and the Character object. The health slider
 * shows the chara health, the potion button is shown only while potions remain, and the shield bar
 * is shown and fed the chara shield only once a shield is owned. UseHeathPotion refills health to
 * 100 and spends one potion, and does nothing when none are left or the Character is absent.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour {
    private GameObject player;
    private GameObject gameManager;
    private GameObject healthButton;
    private GameObject shieldSlider;
    private Slider healthSlider;

	void Start () {
        player = GameObject.Find("Character");
        gameManager = GameObject.Find("gameManager");
        healthButton = GameObject.Find("HeathPotion");
        healthSlider = GetComponentInParent<Slider>();
        shieldSlider = GameObject.Find("Shield Bar");
    }
	
	void Update () {
        // Looked up again every frame because the Character can be absent.
        player = GameObject.Find("Character");
        if(player != null){
            healthSlider.value = player.GetComponent<chara>().health;
        }
        if (gameManager.GetComponent<Manager>().numOfHeathPot <= 0)
        {
            healthButton.SetActive(false);
        }else
        {
            healthButton.SetActive(true);
        }
        if(gameManager.GetComponent<Manager>().hasShield == false)
        {
            shieldSlider.SetActive(false);
        }else
        {
            shieldSlider.SetActive(true);
            if (player != null)
            {
                shieldSlider.GetComponent<Slider>().value = player.GetComponent<chara>().shield;
            }
        }
	}

    public void UseHeathPotion()
    {
        if (player != null && gameManager.GetComponent<Manager>().numOfHeathPot > 0)
        {
            player.GetComponent<chara>().health = 100;
            gameManager.GetComponent<Manager>().numOfHeathPot--;
        }
    }
}
