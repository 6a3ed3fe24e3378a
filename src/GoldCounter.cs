/*
 * Copies the shared Manager's gold count, as plain digits, into the nearest Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldCounter : MonoBehaviour {
    private Text text;
    private GameObject gameManager;

	void Start () {
        text = GetComponentInParent<Text>();
        gameManager = GameObject.Find("gameManager");
	}
	
	void Update () {
        text.text = string.Empty + gameManager.GetComponent<Manager>().gold;
	}
}
