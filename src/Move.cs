/*
 * Player movement: moves by the Horizontal and Vertical axes scaled by speed and frame time, sets
 * the animator walk flags, and mirrors the sprite when the horizontal direction flips.
 */
using UnityEngine;

public class Move : MonoBehaviour {
    public float speed = 5f;
    private bool facingRight = true;
    private Animator animator;
    GameObject objectManager;

	void Start () {
        animator = GetComponent<Animator>();
        objectManager = GameObject.Find("objectManager");
    }

    void Update()
    {
        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);
        transform.position = transform.position + move * speed * Time.deltaTime;

        if (move.x != 0)
        {
            animator.SetBool("isMovingForward", true);
        } else
        {
            animator.SetBool("isMovingForward", false);

            if(move.y < 0)
            {
                animator.SetBool("isMovingDownward", true);
                animator.SetBool("isMovingUpward", false);
            }else if(move.y > 0)
            {
                animator.SetBool("isMovingUpward", true);
                animator.SetBool("isMovingDownward", false);
            }else
            {
                animator.SetBool("isMovingDownward", false);
                animator.SetBool("isMovingUpward", false);
            }
        }        

        if (facingRight)
        {
            if (move.x < 0)
            {
                // A 180° turn around the vertical axis mirrors the sprite; facingRight limits this
                // to one turn per direction change.
                transform.RotateAround(transform.position, new Vector3(0f, 180f, 0f), 180f);
                facingRight = false;
            }
        }else
        {
            if(move.x > 0)
            {
                transform.RotateAround(transform.position, new Vector3(0f, 180f, 0f), 180f);
                facingRight = true;
            }
        }
	}
}
