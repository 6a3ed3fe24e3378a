/*
 * Copies Manager.tipText into the nearest Text every frame, so any script posts a message just by
 * setting it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipText : MonoBehaviour {
    private Text text;
    private GameObject gameManager;

	void Start () {
        text = GetComponentInParent<Text>();
        gameManager = GameObject.Find("gameManager");
	}
	
	void Update () {
        text.text = gameManager.GetComponent<Manager>().tipText;
	}
}
