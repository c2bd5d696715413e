/*
 * Moves a runner forward at a speed that grows each frame up to MaxSpeed. Device tilt or the A and
 * D keys steer it sideways within x of -4 to 4. It jumps on a jump-button touch or Space only
 * while a downward ray finds ground. Hitting a Dead Items object stops control and marks death,
 * unless GameControl.ActiveSuperFool is set, in which case the item is destroyed. Reaching a
 * Winner Point stops control and marks completion.
 */
using System;
using UnityEngine;

[Serializable]
public class Controller : MonoBehaviour
{
	public float Xforce;

	public float direction;

	public float Speed;

	public GameObject JumpBtrron;

	public float distToGround;

	public float jumpSpeed;

	public Animator anim;

	public float MaxSpeed;

	public bool SuperFool;

	public bool PlayerCompliteLevel;

	public bool PlayerDead;

	public bool IsGroundAir;

	public Controller()
	{
		MaxSpeed = 30;
	}

	/// <summary>
	/// This flag is static, so every Controller shares it, and Start resets it to true.
	/// </summary>
	[NonSerialized] public static bool CanControl = true;

	public virtual void Start()
	{
		JumpBtrron = GameObject.FindWithTag("Jump");
		JumpBtrron.SetActive(true);
		CanControl = true;
		// This is half the collider's height. The ground ray reaches this far below the centre,
		// plus 0.1.
		distToGround = GetComponent<Collider>().bounds.extents.y;
		anim = GetComponent<Animator>();
	}
	
	public virtual void Update()
	{
		SuperFool = GameControl.ActiveSuperFool;
		// The clamp runs before the forward move, so the move never uses more than MaxSpeed, even
		// though Speed is raised again after the move.
		if ( Speed >= MaxSpeed )
		{
			Speed = MaxSpeed;
		}
		if ( CanControl )
		{
			transform.Translate(Input.acceleration.x / Xforce, 0, 0);
			transform.Translate(Vector3.forward * Time.deltaTime * Speed);
			// Adds a third of the frame time, which is one unit of speed every three seconds. For
			// example, starting from 0, Speed reaches MaxSpeed 30 after 90 seconds.
			Speed += Time.deltaTime / 3;
			if ( transform.position.x >= 4 )
			{
				Vector3 rightLimit= transform.position;
				rightLimit.x = 4;
				transform.position = rightLimit;
			}
			if ( transform.position.x <= -4 )
			{
				Vector3 leftLimit= transform.position;
				leftLimit.x = -4;
				transform.position = leftLimit;
			}
			for ( var i= 0; i < Input.touches.Length; i++ )
			{
				if ( JumpBtrron.GetComponent<GUITexture>().HitTest(Input.touches[i].position) && (Input.touches[i].phase != TouchPhase.Ended) && IsGrounded() )
				{
					Vector3 touchJumpVelocity= GetComponent<Rigidbody>().velocity;
					touchJumpVelocity.y = jumpSpeed;
					GetComponent<Rigidbody>().velocity = touchJumpVelocity;
				}
			}
			if ( Input.GetKey(KeyCode.A) )
			{
				transform.Translate(-0.08f, 0, 0);
			}
			if ( Input.GetKey(KeyCode.D) )
			{
				transform.Translate(0.08f, 0, 0);
			}
			if ( Input.GetKeyDown(KeyCode.Space) && IsGrounded() )
			{
				Vector3 keyJumpVelocity= GetComponent<Rigidbody>().velocity;
				keyJumpVelocity.y = jumpSpeed;
				GetComponent<Rigidbody>().velocity = keyJumpVelocity;
			}
		}
		if ( Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f) )
		{
			IsGroundAir = false;
		}
		else
		{
			IsGroundAir = true;
		}
		if ( IsGroundAir )
		{
			anim.SetBool("Jump", true);
		}
		else
		{
			anim.SetBool("Jump", false);
		}
	}
	
	public virtual bool IsGrounded()
	{
		return Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f);
	}
	
	public virtual void OnTriggerEnter( Collider col  )
	{
		if ( !SuperFool && col.gameObject.tag == "Dead Items" )
		{
			CanControl = false;
			anim.SetBool("Dead", true);
			PlayerDead = true;
		}
		if ( SuperFool && col.gameObject.tag == "Dead Items" )
		{
			Destroy(col.gameObject);
		}
		if ( col.gameObject.tag == "Winner Point" )
		{
			CanControl = false;
			anim.SetBool("Dead", true);
			PlayerCompliteLevel = true;
		}
	}
	
	public virtual void OnCollisionEnter( Collision col  )
	{
		if ( SuperFool && col.gameObject.tag == "Dead Items" )
		{
			Destroy(col.gameObject);
		}
	}
}
