/*
 * Runs a lane-based runner character each frame. Touch swipes, or A/D and Space on a keyboard,
 * choose one of three lanes or trigger a jump, and the body slides toward that lane's x while
 * moving forward at a speed that grows up to a cap. A downward raycast sets the Animator's "Jump"
 * flag. The static CanControl flag, set in Start and cleared by a "Dead Items" or "Winner Point"
 * trigger, stops all input and movement. While SuperFool is on, dead items are destroyed instead.
 */
using UnityEngine;
[System.Serializable]
public class SwipeControler : MonoBehaviour
{
    public float Xforce;
    public float PlayerSpeed;
    public float distToGround;
    public float jumpSpeed;
    public Animator anim;
	public float MaxSpeed = 30;
	/// <summary>
	/// Touch positions are in pixels, so a finger must travel more than 20 pixels to count as a
	/// swipe.
	/// </summary>
	float minMovement = 20f;
    [System.NonSerialized]
    public static bool CanControl = true;
    private Vector3 jumpVelocity;
	public float speed;
	/// <summary>
	/// Lanes sit at x = -2, 0 and 2.
	/// </summary>
	int PosationMove = 2;
	/// <summary>
	/// Clamped to -1..1 only at the start of each Update. A swipe right from 1 gives 2, and no lane
	/// branch moves the player until the next frame clamps it back.
	/// </summary>
	public int LineNumper;
	Vector2 StartPos;
	/// <summary>
	/// -1 means no finger is being tracked.
	/// </summary>
	int SwipeID = -1;
    public GameObject HideJumpButton;
    public bool SuperFool;
    public bool PlayerCompliteLevel;
    public bool PlayerDead;
    public bool IsGroundAir;
    public void Start()
    {
     HideJumpButton = GameObject.FindWithTag("Jump");
     HideJumpButton.SetActive(false);
        // Half the collider height, so the ground ray reaches 0.1 below the bottom of the
        // collider.
        distToGround = GetComponent<Collider>().bounds.extents.y;
        anim = GetComponent<Animator>();
        CanControl = true;
    }
    public void Update()
    {
        SuperFool = GameControl.ActiveSuperFool;



     if(PlayerSpeed < MaxSpeed){}
     else
     PlayerSpeed = MaxSpeed;
        if(CanControl == true){
        if(LineNumper >= 1){
            LineNumper = 1;
        }
        if(LineNumper <= -1){
            LineNumper = -1;
        }
        foreach(Touch t in Input.touches)
		{
			Vector2 pos = t.position;
			// Only a touch that begins while no finger is tracked starts a swipe.
			if(t.phase == TouchPhase.Began && SwipeID == -1)
			{
				SwipeID = t.fingerId;
				StartPos = pos;
			}
			else if(t.fingerId == SwipeID)
			{
				Vector2 offset = pos - StartPos;
				if(t.phase==TouchPhase.Moved && offset.magnitude > minMovement)
				{
					// Resetting here counts each swipe once; the next swipe needs a fresh touch.
					SwipeID = -1;
                    //swipe left or right?
					if(Mathf.Abs(offset.x) > Mathf.Abs(offset.y))
					{
						if(offset.x > 0)
						{
							LineNumper += 1;
							
							Debug.Log("Swipe Right Found");
						}
						else
						{
							LineNumper -= 1;
						}
						
						
					}
					else{
                        //swipe up or down?
						if(offset.y > 0)
						{
                            if (IsGrounded() == true)
                            {
                                // Keeps the current x and z velocity and replaces only y.
                                jumpVelocity = GetComponent<Rigidbody>().velocity;
                                jumpVelocity.y = jumpSpeed;
                                 GetComponent<Rigidbody>().velocity = jumpVelocity;
                            Debug.Log("Swipe Up Found");
                            }
                          
                            
                        }
                        else
                              Debug.Log("Swipe Down Found");
							
                    }
                    
                    
				}
				else if(t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
				SwipeID = -1;
			}
		}
		
		// MoveTowards never overshoots, so the player stops exactly on the lane's x.
		float step = speed * Time.deltaTime;
        if (LineNumper == 0){
        transform.position = Vector3.MoveTowards(transform.position,new Vector3(0, transform.position.y, transform.position.z),step);
        }
		if(LineNumper == -1){
			transform.position = Vector3.MoveTowards(transform.position,new Vector3(-PosationMove, transform.position.y, transform.position.z),step);
            
		}
		if(LineNumper == 1){
			transform.position = Vector3.MoveTowards(transform.position,new Vector3(PosationMove, transform.position.y, transform.position.z),step);
            
		}
		
		// player Speed 
        transform.Translate(Vector3.forward * Time.deltaTime * PlayerSpeed);
        // Speed rises by one third per second. From 10 it reaches the cap of 30 after 60 seconds.
        PlayerSpeed = PlayerSpeed + (Time.deltaTime/3);

            
        
    
		//block player outside of the screens
		if(transform.position.x < 4){
		}

		else
		{ 
			// Keeps x within -4..4. The A/D nudges run after this, so they can pass the edge until
			// the next frame.
			transform.position = new Vector3(4, transform.position.y, transform.position.z);
		}
		if(transform.position.x > -4){
		}
		else
		{
            
            transform.position = new Vector3(-4, transform.position.y, transform.position.z);
        }

                //for pc
		if(Input.GetKey("a"))
		{ 
			// A fixed 0.08 per frame in local space, and the lane step pulls back against it.
			transform.Translate(-0.08f, 0f, 0f);
		}
		if(Input.GetKey("d"))
		{
			transform.Translate(0.08f, 0f, 0f);
        }
         if (Input.GetKeyDown(KeyCode.Space) && IsGrounded() == true)
        {
                jumpVelocity = GetComponent<Rigidbody>().velocity;
                jumpVelocity.y = jumpSpeed;
                 GetComponent<Rigidbody>().velocity = jumpVelocity;
        }
        }
        // Runs even when control is off, so the jump animation still follows the ground state.
        if(Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f) == true){
            IsGroundAir = false;
        }
        else 
        IsGroundAir = true;




        if(IsGroundAir == true){
            anim.SetBool("Jump", true);
        }
        else
        {
               anim.SetBool("Jump", false);
                  }
        
	}
    public bool IsGrounded()
    {
        return Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f);
    }
    public void OnTriggerEnter( Collider col )
    {
        // SuperFool decides which branch runs: death when off, destroying the item when on.
        if( !SuperFool && col.gameObject.tag == "Dead Items" )
        {
            CanControl = false;
            anim.SetBool( "Dead", true );
            PlayerDead = true;
        }
        if( SuperFool && col.gameObject.tag == "Dead Items" )
            Destroy( col.gameObject );

        if( col.gameObject.tag == "Winner Point" )
        {
            CanControl = false;
            // Reaching the goal also sets the "Dead" animator flag.
            anim.SetBool( "Dead", true );
            PlayerCompliteLevel = true;
        }
    }
    public void OnCollisionEnter( Collision col )
    {
        // Solid, non-trigger colliders only get this destroy path; they never kill the player
        // here.
        if( SuperFool && col.gameObject.tag == "Dead Items" )
            Destroy( col.gameObject );
    }


}
