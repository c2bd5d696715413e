/*
 * Drives the player runner: a forward speed that grows each frame up to MaxSpeed, sideways
 * movement held between x of -4 and 4, jumps gated by a downward ground ray, and the death and win
 * states. The PlayerInput preference chooses the controls. One option is tilt steering with a jump
 * button. The other is swipe control, which moves between lanes at x of -2.5, 0 and 2.5 and jumps
 * on an upward swipe. GameControl.ActiveSuperFool decides what hitting an obstacle does, and a
 * death is also reported through Restart.PlayerDead.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerControl : MonoBehaviour
{
	public float Xforce;

	public float direction;

	public float PlayerSpeed;

	public GameObject JumpBtrron;

	public float distToGround;

	public float jumpSpeed;

	public Animator anim;

	public float MaxSpeed;

	/// <summary>
	/// The minimum drag length, in screen pixels, before a touch counts as a swipe.
	/// </summary>
	private float minMovement;

	public float speed;

	private float PosationMove;

	/// <summary>
	/// The lane index. It is held to -1, 0 or 1 before it picks the target x.
	/// </summary>
	public int LineNumper;

	private Vector2 StartPos;

	/// <summary>
	/// The fingerId of the touch being tracked as a swipe, or -1 when no touch is tracked.
	/// </summary>
	private int SwipeID;

	public bool InputSlop;

	public bool InputSwip;

	public int PlayerNumperInput;

	public AudioClip JumpSoundEffect;

	public AudioClip HitSoundEffect;

	public GameObject ObjectSoundEffect;

	public GameObject FoolPlayerEffect;

	public GameObject FoolDestroyEffect;

	public bool SuperFool;

	public bool PlayerCompliteLevel;

	public bool PlayerDead;

	public bool IsGroundAir;

	public PlayerControl()
	{
		MaxSpeed = 30;
		minMovement = 20f;
		PosationMove = 2.5f;
		SwipeID = -1;
	}

	/// <summary>
	/// This flag is static, so GameControl reads the same value and adds score only while it is
	/// true.
	/// </summary>
	[NonSerialized] public static bool CanControl = true;

	public virtual void Start()
	{
		ObjectSoundEffect = GameObject.Find("SoundEffect");
		JumpBtrron = GameObject.FindWithTag("Jump");
		JumpBtrron.SetActive(true);
		distToGround = GetComponent<Collider>().bounds.extents.y;
		anim = GetComponent<Animator>();
		CanControl = true;
	}

	public virtual void Update()
	{
		// Read every frame; as the menu saves it, 1 turns tilt (rotation) on and 0 turns swipe
		// (touch) on, and neither flag is ever cleared, so both may end up active.
		PlayerNumperInput = PlayerPrefs.GetInt("PlayerInput");
		if ( PlayerNumperInput == 1 )
		{
			InputSlop = true;
		}
		if ( PlayerNumperInput == 0 )
		{
			InputSwip = true;
		}
		SuperFool = GameControl.ActiveSuperFool;
		if ( PlayerSpeed >= MaxSpeed )
		{
			PlayerSpeed = MaxSpeed;
		}
		// The position is clamped here as well as after movement, so it is corrected even on
		// frames when control is off.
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
		if ( CanControl && (Time.timeScale > 0) )
		{
			if ( InputSlop )
			{
				transform.Translate(Input.acceleration.x / Xforce, 0, 0);
				for ( var i= 0; i < Input.touches.Length; i++ )
				{
					if ( JumpBtrron.GetComponent<GUITexture>().HitTest(Input.touches[i].position) && (Input.touches[i].phase != TouchPhase.Ended) && IsGrounded() )
					{
						Vector3 touchJumpVelocity= GetComponent<Rigidbody>().velocity;
						touchJumpVelocity.y = jumpSpeed;
						GetComponent<Rigidbody>().velocity = touchJumpVelocity;
						ObjectSoundEffect.GetComponent<AudioSource>().PlayOneShot(JumpSoundEffect);
					}
				}
			}
			if ( InputSwip )
			{
				// A swipe past an outer lane leaves the index at 2 or -2 for one frame. On that
				// frame no lane move matches, and the next frame clamps the index back.
				if ( LineNumper >= 1 )
				{
					LineNumper = 1;
				}
				if ( LineNumper <= -1 )
				{
					LineNumper = -1;
				}
				for ( var j= 0; j < Input.touches.Length; j++ )
				{
					var touchPosition= Input.touches[j].position;
					// Tracking starts only when no swipe is being tracked, so other fingers are
					// ignored until the tracked touch ends.
					if ( (Input.touches[j].phase == TouchPhase.Began) && (SwipeID == -1) )
					{
						SwipeID = Input.touches[j].fingerId;
						StartPos = touchPosition;
					}
					else if ( Input.touches[j].fingerId == SwipeID )
					{
						var direction= touchPosition - StartPos;
						// For example, a drag of (30, 10) pixels has a magnitude of about 31.6,
						// which is over 20. It is mostly horizontal with a positive x, so it steps
						// one lane right.
						if ( (Input.touches[j].phase == TouchPhase.Moved) && (direction.magnitude > minMovement) )
						{
							// Tracking stops at the first qualifying move, so one drag gives
							// exactly one swipe.
							SwipeID = -1;
							if ( Mathf.Abs(direction.x) > Mathf.Abs(direction.y) )
							{
								if ( direction.x > 0 )
								{
									LineNumper++;
									Debug.Log("Swipe Right Found");
								}
								else
								{
									LineNumper--;
								}
							}
							else if ( direction.y > 0 )
							{
								if ( IsGrounded() )
								{
									Vector3 swipeJumpVelocity= GetComponent<Rigidbody>().velocity;
									// A swipe jump is 10 percent stronger than a button jump.
									swipeJumpVelocity.y = jumpSpeed * 1.1f;
									GetComponent<Rigidbody>().velocity = swipeJumpVelocity;
									ObjectSoundEffect.GetComponent<AudioSource>().PlayOneShot(JumpSoundEffect);
									Debug.Log("Swipe Up Found");
								}
							}
							else
							{
								Debug.Log("Swipe Down Found");
							}
						}
						else if ( (Input.touches[j].phase == TouchPhase.Canceled) || (Input.touches[j].phase == TouchPhase.Ended) )
						{
							SwipeID = -1;
						}
					}
				}
				// MoveTowards never overshoots, so the player settles exactly on the lane's x.
				var step= speed * Time.deltaTime;
				if ( LineNumper == 0 )
				{
					transform.position = Vector3.MoveTowards(transform.position, new Vector3(0, transform.position.y, transform.position.z), step);
				}
				if ( LineNumper == -1 )
				{
					transform.position = Vector3.MoveTowards(transform.position, new Vector3(-PosationMove, transform.position.y, transform.position.z), step);
				}
				if ( LineNumper == 1 )
				{
					transform.position = Vector3.MoveTowards(transform.position, new Vector3(PosationMove, transform.position.y, transform.position.z), step);
				}
			}
			transform.Translate(Vector3.forward * Time.deltaTime * PlayerSpeed);
			// Speed rises by one unit every three seconds. The clamp at the top of Update limits
			// it on the next frame.
			PlayerSpeed += Time.deltaTime / 3;
			if ( transform.position.x >= 4 )
			{
				Vector3 movedRightLimit= transform.position;
				movedRightLimit.x = 4;
				transform.position = movedRightLimit;
			}
			if ( transform.position.x <= -4 )
			{
				Vector3 movedLeftLimit= transform.position;
				movedLeftLimit.x = -4;
				transform.position = movedLeftLimit;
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
		if ( SuperFool )
		{
			FoolPlayerEffect.SetActive(true);
		}
		else
		{
			FoolPlayerEffect.SetActive(false);
		}
	}
	
	public virtual bool IsGrounded()
	{
		return Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f);
	}
	
	public virtual void OnTriggerEnter( Collider col  )
	{
		// Without the power-up, a Dead Items hit plays the hit sound, stops control, and sets both
		// the local death flag and the Restart death flag. With the power-up, the item is
		// destroyed with an effect instead.
		if ( !SuperFool && col.gameObject.tag == "Dead Items" )
		{
			ObjectSoundEffect.GetComponent<AudioSource>().PlayOneShot(HitSoundEffect);
			CanControl = false;
			anim.SetBool("Dead", true);
			Restart.PlayerDead = true;
			PlayerDead = true;
		}
		if ( SuperFool && col.gameObject.tag == "Dead Items" )
		{
			Instantiate(FoolDestroyEffect, col.transform.position, Quaternion.identity);
			Destroy(col.gameObject);
		}
		if ( col.gameObject.tag == "Winner Point" )
		{
			CanControl = false;
			anim.SetBool("Win", true);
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
