/*
 * Keeps the camera on the Character at z -10, clamped so the orthographic view stays inside
 * ±sceneXBound by ±sceneYBound; with dontX set, x stays fixed at 0. The view's half-width comes
 * from the screen aspect, measured once in Start.
 */
using UnityEngine;

public class Follow : MonoBehaviour {
    private GameObject character;
    private float vertExtent;
    private float horzExtent;

    public float sceneXBound;
    public float sceneYBound;
    public bool dontX = false;

	void Start () {
        character = GameObject.Find("Character");
        vertExtent = GetComponent<Camera>().orthographicSize;
        horzExtent = vertExtent * Screen.width / Screen.height;
	}
	
	void Update () {
        Vector3 position = character.transform.position;
        position.z = -10;

        if (dontX == false)
        {
            // Example: sceneXBound 20 and horzExtent 8.9 keep the camera center between -11.1 and
            // 11.1.
            if (position.x < -sceneXBound + horzExtent)
            {
                position.x = -sceneXBound + horzExtent;
            }else if (position.x > sceneXBound - horzExtent)
            {
                position.x = sceneXBound - horzExtent;
            }
        }else
        {
            position.x = 0;
        }
        if(position.y > sceneYBound - vertExtent)
        {
            position.y = sceneYBound - vertExtent;
        }else if (position.y < -sceneYBound + vertExtent)
        {
            position.y = -sceneYBound + vertExtent;
        }
        

        transform.position = position;
	}
}
