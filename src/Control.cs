/*
 * Moves the player object while the mouse button is held on one of four on-screen arrow objects,
 * and sets the animator's four run booleans to match. Update works only while GameLogic.GamePaused
 * is false. It first decides whether the camera follows the player, then reads the pointer.
 * Entering and leaving trigger colliders tagged per side clears and restores one flag per
 * direction, which blocks movement that way but not the run animation.
 */
using UnityEngine;

public class Control : MonoBehaviour
{
	public Transform camera;

	public Camera UIcam;

	private GameLogic gameLogic;
		
	private bool canMoveUp = true;
	private bool canMoveDown = true;
	private bool canMoveLeft = true;
	private bool canMoveRight = true;
	
	protected Animator animator;

	// Use this for initialization
	void Start()
	{
		animator = GetComponent<Animator> ();
		
		gameLogic = GameObject.Find ("GameLogic").GetComponent<GameLogic> ();
	}
	
	// Update is called once per frame
	void Update()
	{
		if (!gameLogic.GamePaused) {
			// Setting Transform.parent keeps the camera's world position. At x = -1 the camera
			// stays where it was left; at x = 0.4 it moves along with the player from that point
			// on.
			if(gameObject.transform.position.x <= 0)
				camera.parent = null;
			else
				camera.parent = gameObject.transform;
				
			mouseInput ();
		}
	}
	
	private void mouseInput()
	{
		AnimatorStateInfo animInfo = animator.GetCurrentAnimatorStateInfo (0);
		
		Ray ray = UIcam.ScreenPointToRay (Input.mousePosition);
		RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);

		// Clears all four run flags on any frame the base layer is not in the idle state. A held
		// arrow sets its own flag back to true below in the same frame, so releasing the button is
		// what lets the animator return to idle.
		if (animInfo.nameHash != Animator.StringToHash ("Base Layer.Dog_Idle")) {
			animator.SetBool("RunRight", false);
			animator.SetBool("RunLeft", false);
			animator.SetBool("RunUp", false);
			animator.SetBool("RunDown", false);
		}
		
		// Acts on every frame the button is held, not only on the press. Movement is 0.2 units per
		// frame in the player's local space, so at 60 frames per second the player moves 12 units
		// per second.
		if(Input.GetMouseButton(0) && hit.transform != null)
		{
			if(hit.transform.name == "Arrow_White_Special_Up")
			{
				if(canMoveUp)
					gameObject.transform.Translate(0f, 0.2f, 0f);
				animator.SetBool("RunUp", true);
				animator.SetBool("RunRight", false);
				animator.SetBool("RunLeft", false);
				animator.SetBool("RunDown", false);
			}else if(hit.transform.name == "Arrow_White_Special_Down")
			{
				animator.SetBool("RunDown", true);
				animator.SetBool("RunLeft", false);
				animator.SetBool("RunRight", false);
				animator.SetBool("RunUp", false);
				if(canMoveDown)
					gameObject.transform.Translate(0f, -0.2f, 0f);
			}else if(hit.transform.name == "Arrow_White_Special_Left")
			{
				animator.SetBool("RunLeft", true);
				animator.SetBool("RunRight", false);
				animator.SetBool("RunUp", false);
				animator.SetBool("RunDown", false);
				if(canMoveLeft)
					gameObject.transform.Translate(-0.2f, 0f, 0f);
			}else if(hit.transform.name == "Arrow_White_Special_Right")
			{
				animator.SetBool("RunRight", true);
				animator.SetBool("RunLeft", false);
				animator.SetBool("RunUp", false);
				animator.SetBool("RunDown", false);
				if(canMoveRight)
					gameObject.transform.Translate(0.2f, 0, 0);
			}
			else if (animInfo.nameHash != Animator.StringToHash ("Base Layer.Dog_Idle")) {
				animator.SetBool("RunRight", false);
				animator.SetBool("RunLeft", false);
				animator.SetBool("RunUp", false);
				animator.SetBool("RunDown", false);
			}
		}
	}
	
	// for pc
	private void keyboardInput()
	{
		// Keyboard variant that moves 0.3 units per frame. Only one key is honoured per frame,
		// checked in the order W, S, A, D. The S branch sets no animator flag, and no branch
		// touches RunDown.
		AnimatorStateInfo animInfo = animator.GetCurrentAnimatorStateInfo (0);
		
		if(Input.GetKey(KeyCode.W))
		{
			if(canMoveUp)
				gameObject.transform.Translate(0f, 0.3f, 0f);
			animator.SetBool("RunUp", true);
			animator.SetBool("RunRight", false);
			animator.SetBool("RunLeft", false);
		}else if(Input.GetKey(KeyCode.S))
		{
			if(canMoveDown)
				gameObject.transform.Translate(0f, -0.3f, 0f);
		}else if(Input.GetKey(KeyCode.A))
		{
			animator.SetBool("RunLeft", true);
			animator.SetBool("RunRight", false);
			animator.SetBool("RunUp", false);
			if(canMoveLeft)
				gameObject.transform.Translate(-0.3f, 0f, 0f);
		}else if(Input.GetKey(KeyCode.D))
		{
			animator.SetBool("RunRight", true);
			animator.SetBool("RunLeft", false);
			animator.SetBool("RunUp", false);
			if(canMoveRight)
				gameObject.transform.Translate(0.3f, 0, 0);
		}
		else if (animInfo.nameHash != Animator.StringToHash ("Base Layer.Dog_Idle")) {
			animator.SetBool("RunRight", false);
			animator.SetBool("RunLeft", false);
			animator.SetBool("RunUp", false);
		}
	}
	
	/// <summary>
	/// Each tag maps to one direction flag. The flags are booleans, not counts, so entering a
	/// second collider with the same tag changes nothing, and the first exit restores movement.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "topCollider")
        {
            Debug.Log(collision.gameObject.name);
			canMoveUp = false;
        }
       if(collision.tag == "bottomCollider")
       {
            Debug.Log(collision.gameObject.name);
			canMoveDown = false;
       }
	   if(collision.tag == "leftCollider")
       {
            Debug.Log(collision.gameObject.name);
			canMoveLeft = false;
       }
	   if(collision.tag == "rightCollider")
       {
            Debug.Log(collision.gameObject.name);
			canMoveRight = false;
       }
    }
 
      void OnTriggerExit2D(Collider2D collision)
      {
          if (collision.tag == "topCollider")
          {
              Debug.Log(collision.gameObject.name);
			canMoveUp = true;
          }
          if(collision.tag == "bottomCollider")
          {
               Debug.Log(collision.gameObject.name);
			canMoveDown = true;
          }
		  if(collision.tag == "leftCollider")
		  {
		       Debug.Log(collision.gameObject.name);
			canMoveLeft = true;
		  }
		  if(collision.tag == "rightCollider")
		  {
		       Debug.Log(collision.gameObject.name);
			canMoveRight = true;
		  }
      }
	
}
