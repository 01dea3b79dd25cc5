/*
 * Controls an enemy that acts only while a camera sees it. While the static player position
 * Org.PozYou stays more than 0.5 units below it, the enemy walks. Otherwise it goes kinematic,
 * sets uciekl, and disables itself after 1 second. A trigger hit from layer 10 or 20 calls
 * Dostalem, which spawns a bomb, hides the enemy, sends "Rozbij" to the next entry of monKont and
 * resets its state flags. Setting reset makes Resetowanie restore the start position and those
 * same flags on the next Update.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class EnemyNew : MonoBehaviour
{
	public GameObject pKrew;
	public bool zabity;
	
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
	
	public Transform trans;
	public float rand2;
	
	public Vector3 pozPoczatkowa;
	public bool reset;
	public LayerMask maska;
	public bool mRight;
	public bool uciekl;
	public bool bije;
	public GameObject kontAnim;
	public bool widze;
	public bool udezam;
	public GameObject zabijak;
	public GameObject oczy;
	public bool widze2;
	public GameObject[] monKont;
	public bool j;
	public EnemyNew()
	{
		speed = 2;
		jumpVelocity = 1;
		gravityMultiplier = 1;
	}

	public virtual void Awake ()
	{
		trans = gameObject.transform;
		// The local start position is captured in Awake, before Start, so Resetowanie can return
		// here later.
		pozPoczatkowa = trans.localPosition;
	}
	
	/// <summary>
	/// Invisibility also turns off the kontAnim object. Update then keeps the body kinematic until
	/// the enemy is seen again.
	/// </summary>
	public virtual void OnBecameInvisible()
	{
		widoczny = false;
		kontAnim.SetActive(false);
	} 

	
	public virtual void OnBecameVisible()
	{  
		widoczny = true;
		kontAnim.SetActive(true);
	}
	
	public virtual void Start()
	{
		lewo = false;
		prawo = true;
		trans = gameObject.transform;
		RecalcBounds();
	}
	
	public virtual IEnumerator Kurtyna()
	{
		// j gates the blink: the eyes go off for 0.1 s, and j is held for another 2 s, so a blink
		// starts at most about every 2.1 s even though Update starts this coroutine each frame.
		if(j == false)
		{
			j = true;
			oczy.SetActive(false);
			yield return new WaitForSeconds(0.1f);
			oczy.SetActive(true);
			yield return new WaitForSeconds(2);
			j = false;
		}
	}
	
	public virtual IEnumerator Resetowanie()
	{
		// Restores the start position, physics and every combat flag in one frame. reset is
		// cleared before the wait, so starting this again every frame does nothing until reset is
		// set again.
		if(reset)
		{
			j = false;
			reset = false;
			trans.localPosition = pozPoczatkowa;
		    rigidbody.useGravity = true;
			uciekl = false;
            rigidbody.isKinematic = false;  
			bije = false;
			widze = false;
		    udezam = false;
			zabijak.SetActive(false);
			oczy.SetActive(true);
			lewo = false;
			prawo = true;
			widze2=false;
			
			yield return new WaitForSeconds(0.5f);
			reset = false;
		}
	}
	
	public virtual IEnumerator JesliWidze()
	{
		// bije prevents overlapping attack windows. After 0.8 s the sighting is dropped and the
		// eyes flicker off for 0.01 s.
		if(widze && bije == false)
		{
			bije = true;
			yield return new WaitForSeconds(0.8f);
			widze = false;
			bije = false;
			oczy.SetActive(false);
			yield return new WaitForSeconds(0.01f);
			oczy.SetActive(true);
		}
		
		// The zabijak object is switched on for 0.1 s. Its activeSelf check keeps a second strike
		// from starting while one is still active.
		if(udezam && zabijak.activeSelf == false)
		{
			udezam = false;
			zabijak.SetActive(true);
			yield return new WaitForSeconds(0.1f);
			zabijak.SetActive(false);
			
		}
	}
	
	public virtual void Update()
	{
		StartCoroutine(Resetowanie());
		
		if(widoczny)
		{
			StartCoroutine(Kurtyna());
			StartCoroutine(JesliWidze());
			
			// With the player at y 0 and the enemy at y 1, 0 < 0.5, so it walks. At a player y of
			// 0.6 it takes the escape branch once, and uciekl blocks both branches afterwards.
			if(Org.PozYou.y < trans.position.y - 0.5f && uciekl == false)
			{
				rigidbody.isKinematic = false;  
                Move();
				
				uciekl = false;
			}
			else if(Org.PozYou.y > trans.position.y - 0.5f && uciekl == false)
			{
				uciekl = true;
				rigidbody.isKinematic = true;  
				// Wylacz disables the whole object after 1 second.
				StartCoroutine(Wylacz());
			}
			UpdateJumping();
		}
		else
			rigidbody.isKinematic = true;  
	}
	
	public virtual void Move()
	{
		// Only the lewo/prawo flags choose the movement here. Start and the resets set prawo, so
		// the enemy walks in -x with mRight false.
		if(lewo == false && prawo == false && rand == 0)
			rand = UnityEngine.Random.Range(1, 3);
		
		if(lewo == false && prawo)
		{
			transform.Translate(-speed * Time.deltaTime, 0, 0);
			mRight = false;
			rand = 0;
		}
		
		if(lewo && prawo == false)
		{
			transform.Translate(speed * Time.deltaTime, 0, 0);
			mRight = true;
			rand = 0;
		}
	}
	
	public virtual IEnumerator Jump()
	{
		if(test == false)
		{
			test = true;
			yield return new WaitForSeconds(2);
			jump = true;
			mJumpFramesLeft = 2;
			test = false;
		}
		if (jump && mJumpFramesLeft != 0)
		{
			Vector3 vel = rigidbody.velocity;
			vel.y = jumpVelocity;
			rigidbody.velocity = vel;
		}
	}
	
	public virtual void UpdateJumping()
	{
		if (mJumpFramesLeft != 0)
			mJumpFramesLeft--;
	}
	
	public virtual void Dostalem()
	{
		Instantiate(bomba, trans.position, trans.rotation);
		gameObject.SetActive(false);

	    Org.soundPlup = true;
		// IDMMonKont cycles 0,1,2,3,4,0, so monKont needs at least five entries. Each kill uses
		// the next one in turn.
		if(Org.IDMMonKont < 4)
			Org.IDMMonKont++;
		else
			Org.IDMMonKont = 0;
        
		
		// The position is passed so the receiving object can act at the point where this enemy
		// died.
		monKont[(int)Org.IDMMonKont].    SendMessage("Rozbij", trans.position); 
		rigidbody.useGravity = true;

       
		uciekl = false;
		bije = false;
		widze = false;
		udezam = false;
		zabijak.SetActive(false);
		oczy.SetActive(true);
		lewo = false;
		prawo = true;
		widze2=false;
	}
	
	public virtual IEnumerator Wylacz()
	{
		yield return new WaitForSeconds(1);
		gameObject.SetActive(false);
	}
	
	public virtual void GetBottomCenter()
	{
		getBottomCenter = collider.bounds.center + collider.bounds.extents.y * Vector3.down;
	}
	
	public virtual void RecalcBounds()
	{
		mCharacterHeight = collider.bounds.size.y;
		mCharacterWidth = collider.bounds.size.x;
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// && binds tighter than ||, so a hit from layer 10 or layer 20 counts, in each case only
		// while the object is active.
		if(other.gameObject.layer == 10 && gameObject.activeSelf || other.gameObject.layer == 20 && gameObject.activeSelf)
			Dostalem();
	}

	public virtual void Bije()
	{
			bije = true;
	}
}
