/*
 * Flies straight at where the player stood at spawn and is destroyed after two seconds; a
 * player-weapon hit reverses it and retags it PlayerWeapon, so it then damages enemies.
 */
using UnityEngine;

public class FireBall : MonoBehaviour {
    private Vector3 aim;
    private GameObject character;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "PlayerWeapon")
        {
            aim.x = -aim.x;
            aim.y = -aim.y;
            this.gameObject.tag = "PlayerWeapon";
            SoundCotroller.controller.PlayEffect("FireballDeflect");
        }
    }

	void Start () {
        Destroy(gameObject, 2);
        character = GameObject.FindWithTag("Player");
        aim = character.transform.position - transform.position;
        aim.z = 0;
        gameObject.tag = "EnemyProjectile";
	}
	
	void Update () {
        // aim is the whole spawn offset, so a farther target gives a faster ball; each frame it
        // moves 1/40 of that offset.
        transform.position = transform.position + aim / 40;
	}
}
