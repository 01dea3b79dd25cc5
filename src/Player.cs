/*
 * Moves the player by the horizontal axis and jumps on the "z" key, feeding the results to the
 * Animator. Update starts a new Move coroutine every frame, so several run at once, and the flags
 * a and a2 keep their waiting parts from overlapping. Rays to the left and right against layerMask
 * stop movement into whatever they hit. A ray down sets graunded.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
	public bool wGore;
	public Transform trans;
	public float sterowanieX;
	public float speed = 5;
	public float speedJump = 5;
	public bool jump;
	public bool inJump;
	public bool a;
	public bool jumOdliczanie;
	public bool graunded;
	public LayerMask layerMask;
	public int skokRand;
	public Transform target;
	public bool nadPrzepascia;
	public bool biegnie;
	public float bieganieF;
	public bool a2;
	public Animator animator;
	public virtual void Start()
	{
		trans = gameObject.transform;
	}

	public virtual void Update()
	{
		StartCoroutine(Move());
	}

	public virtual IEnumerator Move()
	{
		// Here sterowanieX still holds the previous frame's value, because it is read from input
		// further down.
		if (sterowanieX == 0)
		{
			biegnie = false;
			bieganieF = 0;
		}
		else
		{
			biegnie = true;
		}

		// bieganieF rises by 1 right away and again each half second of running, so it passes 1
		// about half a second into a run on the ground.
		if (bieganieF > 1 && graunded)
		{
			nadPrzepascia = true;
		}
		else
		{
			nadPrzepascia = false;
		}

		sterowanieX = Input.GetAxis("Horizontal") * speed;
		animator.SetFloat("SterX", sterowanieX);
		animator.SetBool("Jump", inJump);
		animator.SetBool("NadPrzepascia", nadPrzepascia);
		animator.SetFloat("JumpRand", skokRand);
		var fwd = transform.TransformDirection(new Vector3(0.201f, 0, 0));
		var fwd2 = transform.TransformDirection(new Vector3(-0.201f, 0, 0));
		var fwd3 = transform.TransformDirection(new Vector3(0, -0.23f, 0));
		Debug.DrawRay(transform.position, fwd, Color.green, 0.201f);
		Debug.DrawRay(transform.position, fwd2, Color.blue, 0.201f);
		Debug.DrawRay(transform.position, fwd3, Color.yellow, 0.23f);
		// Input toward a hit within 0.201 units is zeroed. The downward ray of 0.23 units has no
		// layer mask and so tests all layers.
		if (Physics.Raycast(transform.position, fwd, 0.201F, layerMask.value) && sterowanieX > 0)
		{
			sterowanieX = 0;
		}

		if (Physics.Raycast(transform.position, fwd2, 0.201F, layerMask.value) && sterowanieX < 0)
		{
			sterowanieX = 0;
		}

		if (Physics.Raycast(transform.position, fwd3, 0.23F))
		{
			graunded = true;
		}
		else
		{
			graunded = false;
		}

		trans.Translate(sterowanieX * Time.deltaTime, 0, 0);
		// skokRand flips between 0 and 1 on each jump, and the Animator gets it as JumpRand.
		if (Input.GetKeyDown("z") && graunded && !inJump)
		{
			jump = true;
			jumOdliczanie = true;
			if (skokRand == 0)
			{
				skokRand = 1;
			}
			else
			{
				skokRand = 0;
			}
		}

		// While the player is airborne in a jump, inJump is cleared after one second if it is
		// still set. The flag a keeps other coroutines from starting this wait meanwhile.
		if (inJump && !graunded && jumOdliczanie && !a)
		{
			a = true;
			jumOdliczanie = true;
			yield return new WaitForSeconds(1);
			if (inJump && jumOdliczanie)
			{
				inJump = false;
				jumOdliczanie = false;
			}
			a = false;
			yield break;
		}

		if (inJump && graunded)
		{
			inJump = false;
			jumOdliczanie = false;
		}

		if (jump && graunded)
		{
			// This gives an upward impulse of speedJump. If the player is still grounded 0.1 s
			// later, inJump is cleared.
			rigidbody.AddForce(new Vector3(0, 1 * speedJump, 0), ForceMode.Impulse);
			jump = false;
			inJump = true;
			yield return new WaitForSeconds(0.1f);
			if (graunded)
			{
				inJump = false;
			}
			yield break;
		}

		if (!graunded)
		{
			// When the player falls faster than 5 units per second, the fall speed is cut by 5% on
			// each pass: -10 becomes -9.5.
			if (rigidbody.velocity.y >= -5)
			{
			}
			else
			{
				Vector3 velocity;
				velocity = rigidbody.velocity;
				velocity.y = rigidbody.velocity.y * 0.95f;
				rigidbody.velocity = velocity;
			}
		}

		if (a2)
		{
		}
		else
		{
			// The flag a2 lets only one coroutine at a time add to bieganieF, so it rises once per
			// half second.
			a2 = true;
			bieganieF += 1;
			yield return new WaitForSeconds(0.5f);
			a2 = false;
		}
	}
}
