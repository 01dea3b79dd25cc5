/*
 * Drives an enemy that walks sideways and jumps on a timer. Each frame, Update starts the Jump
 * coroutine twice, refreshes the bottom-center point, moves, counts down the jump frames, and then
 * casts side rays. Because NaBoki runs after Move, Move always acts on the lewo/prawo flags from
 * the previous frame. The flags test and zabity gate the jump timer and the death spawns, so that
 * repeated calls do not stack.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Enemy : MonoBehaviour
{
	public GameObject pKrew;
	
	public bool zabity;
	public Transform player;
	public float speed;
	public int jumpVelocity;
	public bool jump;
	public bool mInJump;
	public float mJumpFramesLeft;
	public bool test;
	public bool mOnGround;
	public float gravityMultiplier;
	public float mCharacterHeight;
	public float mCharacterWidth;
	public Vector3 getBottomCenter;
	public bool lewo;
	public bool prawo;
	public int rand;
	public GameObject bomba;
	public bool widoczny;
	public float rand2;
	public Transform trans;
	
	/// <summary>
	/// Defaults that the Inspector can override: 2 units per second horizontally and an upward
	/// speed of 1 while jumping.
	/// </summary>
	public Enemy()
	{
		speed = 2;
		jumpVelocity = 1;
		gravityMultiplier = 1;
	}
	
	public virtual void Start()
	{
		trans = gameObject.transform;
		// Width and height are read once here, so later changes to the collider size are not
		// picked up.
		RecalcBounds();
	}
	
	public virtual void Update()
	{
		StartCoroutine(Jump());
		GetBottomCenter();
		Move();
		UpdateJumping();
		StartCoroutine(Jump());
		NaBoki();
	}
	
	public virtual void NaBoki()
	{
		// The side rays reach 0.6 of the collider width; for a width of 1, any hit within 0.6
		// units sets the flag.
		var width = mCharacterWidth * 0.6f;
		Vector3 right = trans.TransformDirection(new Vector3(width, 0f, 0f));
		Vector3 left = trans.TransformDirection(new Vector3(-width, 0f, 0f));
		
		// The fourth argument is the time in seconds the debug line stays visible, here tied to
		// the same width value.
		Debug.DrawRay(trans.position, right, Color.green, width);
		Debug.DrawRay(trans.position, left, Color.blue, width);
		
		if (Physics.Raycast(trans.position, right ,  width))
			prawo = true;
		else
			prawo = false;
		
		if(Physics.Raycast(trans.position, left,  width))
			lewo = true;
		else
			lewo = false;
	}
	
	public virtual void Move()
	{
		
		// Range(1, 3) with ints excludes the upper bound, so rand becomes 1 (move right) or 2
		// (move left). It stays fixed until a side hit resets it to 0.
		if(lewo == false && prawo == false && rand == 0)
			rand = UnityEngine.Random.Range(1, 3);
		
		if(lewo == false && prawo == false && rand == 1)
			trans.Translate(speed * Time.deltaTime, 0, 0);
		
		if(lewo == false && prawo == false && rand == 2)
			trans.Translate(-speed * Time.deltaTime, 0, 0);
		
		// A hit on the right only pushes the enemy left. rand is cleared so that a fresh random
		// direction is drawn once both sides are free. When both sides are hit, no branch moves
		// it.
		if(lewo == false && prawo)
		{
			trans.Translate(-speed * Time.deltaTime, 0, 0);
			rand = 0;
		}
		
		if(lewo && prawo == false)
		{
			trans.Translate(speed * Time.deltaTime, 0, 0);
			rand = 0;
		}
	}
	
	public virtual IEnumerator Jump()
	{
		// Only one 2-second timer runs at a time. Calls made while test is true skip the wait and
		// go straight to the velocity check below.
		if(test == false)
		{
			test = true;
			yield return new WaitForSeconds(2);
			jump = true;
			mJumpFramesLeft = 2;
			test = false;
		}
		// While mJumpFramesLeft is nonzero, every call forces the vertical velocity to
		// jumpVelocity. With 2 frames and UpdateJumping decrementing between the two Jump calls in
		// Update, the lift lasts about two frames.
		if (jump && mJumpFramesLeft != 0)
		{
			Vector3 vel = rigidbody.velocity;
			vel.y = jumpVelocity;
			rigidbody.velocity = vel;
		}
	}
	
	public virtual void UpdateGroundInfo()
	{
		// Ground probe length is a tenth of the character height: a height of 2 casts a 0.2-unit
		// ray down from the bottom center.
		float t = mCharacterHeight / 10;
		print("extraHeight" + t);
		Vector3 p = getBottomCenter;
		
		Debug.DrawRay(p, new Vector3(0f, -t, 0f), Color.green, 0.01f);
		
		if (Physics.Raycast(p, new Vector3(0f, -t, 0f), t))
			mOnGround = true;
		else
			mOnGround = false;
	}
	
	public virtual void UpdateJumping()
	{
		if (mJumpFramesLeft != 0)
			mJumpFramesLeft--;
	}
	
	public virtual void ApplyGravity()
	{
		print(mOnGround);
		// Extra gravity is added only while not jumping. While jumping, vertical velocity is
		// zeroed instead.
		if (!jump)
			rigidbody.AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
		else
		{
			Vector3 vel = rigidbody.velocity;
			vel.y = 0;
			rigidbody.velocity = vel;
		}
	}
	
	public virtual void Dostalem()
	{
		// Destroy takes effect at the end of the frame, so the spawns below still run. zabity
		// keeps a second call in the same frame from spawning blood and a bomb again.
		Destroy(gameObject);
		
		if(zabity == false)
		{
			zabity = true;
			Instantiate(pKrew, trans.position, trans.rotation);
			Instantiate(bomba, trans.position, trans.rotation);
		}
	}
	
	public virtual void GetBottomCenter()
	{
		// Bottom center is the bounds center lowered by half the height, e.g. center y 1 with
		// extent 0.5 gives y 0.5.
		getBottomCenter = collider.bounds.center + collider.bounds.extents.y * Vector3.down;
	}
	
	public virtual void RecalcBounds()
	{
		mCharacterHeight = collider.bounds.size.y;
		mCharacterWidth = collider.bounds.size.x;
	}
}
