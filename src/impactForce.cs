/*
 * Estimates how hard a physics body hits things and reacts to it. FixedUpdate keeps the velocity
 * from the previous step in NewVelocity, so collision handlers see the speed from before contact
 * changed it. Each collision turns that speed, summed as |x|+|y|, into a force from the masses.
 * Depending on the other object's tag, the force breaks glass, hits an enemy or wears this body
 * down. Only one impact sound value is posted to Organizer per 0.2 s window, and the saund
 * coroutine clears wyslanySaund to open the next window.
 */
using UnityEngine;
using System.Collections;

public class impactForce : MonoBehaviour {
	
	public Vector3 oldVelocity;
	public Vector3 NewVelocity;
	
	public float kruchosc = 0;
	public float gestosc = 1;
	public float liczba;
	public float liczbaWytrzymanychKolizji = 10;
	public float SilaWytrzymImpaktu = 5;
	public float imapktSila;
	public bool wyslanySaund;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	public void FixedUpdate () {
		
		if (rigidbody.velocity.magnitude > 0.1f)
		{
			// Copies the previous step's velocity before storing the current one; at or below 0.1
			// speed NewVelocity is zero, so contact at rest gives no force.
			NewVelocity = oldVelocity;
			oldVelocity = rigidbody.velocity;
		}
		else NewVelocity = Vector3.zero;
	}
	public bool a;
	
	void Update () {
		StartCoroutine(saund());
	}
	public IEnumerator saund () {
		// The flag a keeps the coroutines started each frame from running overlapping waits.
		if(wyslanySaund==true && a==false){
			a=true;
			yield return new WaitForSeconds(0.2f);
			a=false;
			wyslanySaund=false;
		}
	}	
	void OnCollisionEnter (Collision other)	{
		if (other.gameObject.rigidbody != null && other.gameObject.tag=="F") {
			
			// Objects tagged F need an impactForce component, because i is used without a check.
			impactForce i = (impactForce) other.gameObject.GetComponent(typeof (impactForce));
			Vector3 newVelOther = i.NewVelocity;
			float xVelRel = this.NewVelocity.x - newVelOther.x;
			xVelRel *= Mathf.Sign(xVelRel);
			float yVelRel = this.NewVelocity.y - newVelOther.y;
			yVelRel *= Mathf.Sign(yVelRel);
			float RelVel = xVelRel + yVelRel;
			
			
			// Example: velocities (3,-1) and (0,1) give 3+2=5; with masses 2 and 1 the force is
			// 10, and dif=5-10=-5.
			float sila = RelVel * rigidbody.mass * other.gameObject.rigidbody.mass;
			sila*=Mathf.Sign(sila);
			float dif=SilaWytrzymImpaktu-sila;
			imapktSila=sila;
			
			if(wyslanySaund==false){
				wyslanySaund=true;
				Organizer.pac=true;
				Organizer.pacValue=sila;
			}
			// dif is on both sides, so this reduces to own mass minus kruchosc exceeding the other
			// mass; the body is destroyed only after more than liczbaWytrzymanychKolizji such hits
			// that also exceed SilaWytrzymImpaktu.
			if(dif+(rigidbody.mass-kruchosc)>other.gameObject.rigidbody.mass+dif){
				liczba+=1;
				if(liczba>liczbaWytrzymanychKolizji && dif<0)Destroy(this.gameObject);
				
			}
			
			
		}
		
		else if(other.gameObject.tag=="Szyba"){
			
			float xVelRelSz = this.NewVelocity.x - 0;
			xVelRelSz*=Mathf.Sign(xVelRelSz);
			float yVelRelSz = this.NewVelocity.y - 0;
			yVelRelSz*=Mathf.Sign(yVelRelSz);
			float RelVelSz = xVelRelSz + yVelRelSz;
			RelVelSz*=Mathf.Sign(RelVelSz);
			
			
			// Glass and enemies count as mass 1, so the force is own speed times own mass; glass
			// breaks above 2, and enemies are hit above 4.
			float silaSz = RelVelSz * rigidbody.mass * 1;
			silaSz*=Mathf.Sign(silaSz);
			imapktSila=silaSz;
			if(wyslanySaund==false){
				wyslanySaund=true;
				Organizer.pac=true;
				Organizer.pacValue=silaSz;
			}
			if(silaSz>2){
			
				Destroy(other.gameObject);
				Organizer.szklo=true;
			}
			
		}
		else if(other.gameObject.tag=="En2"){
			
			float xVelRelE = this.NewVelocity.x - 0;
			xVelRelE*=Mathf.Sign(xVelRelE);
			float yVelRelE = this.NewVelocity.y - 0;
			yVelRelE*=Mathf.Sign(yVelRelE);
			float RelVelE = xVelRelE + yVelRelE;
			RelVelE*=Mathf.Sign(RelVelE);
			
			
			float silaE = RelVelE * rigidbody.mass * 1;
			silaE*=Mathf.Sign(silaE);
			imapktSila=silaE;
			if(wyslanySaund==false){
				wyslanySaund=true;
				Organizer.pac=true;
				Organizer.pacValue=silaE;
			}
			if(silaE>4){
			
				other.gameObject.SendMessage("Dostalem");
			}
			
		}
		else if(other.gameObject.tag=="Sciana"){
			
			float xVelRelScian = this.NewVelocity.x - 0;
			xVelRelScian*=Mathf.Sign(xVelRelScian);
			float yVelRelScian = this.NewVelocity.y - 0;
			yVelRelScian*=Mathf.Sign(yVelRelScian);
			float RelVelScian = xVelRelScian + yVelRelScian;
			RelVelScian*=Mathf.Sign(RelVelScian);
			
			
			float silaScian = RelVelScian * rigidbody.mass * 1;
			silaScian*=Mathf.Sign(silaScian);
			imapktSila=silaScian;
			
			if(wyslanySaund==false){
				wyslanySaund=true;
				Organizer.pac=true;
				Organizer.pacValue=silaScian;
			}
			
		}
		
		
	}
	void OnTriggerEnter(Collider other) {
		
		if(other.gameObject.tag=="Szyba"){
			
			float xVelRelSz = this.NewVelocity.x - 0;
			xVelRelSz*=Mathf.Sign(xVelRelSz);
			float yVelRelSz = this.NewVelocity.y - 0;
			yVelRelSz*=Mathf.Sign(yVelRelSz);
			float RelVelSz = xVelRelSz + yVelRelSz;
			RelVelSz*=Mathf.Sign(RelVelSz);
			
			
			float silaSz = RelVelSz * rigidbody.mass * 1;
			silaSz*=Mathf.Sign(silaSz);
			imapktSila=silaSz;
			// Through a trigger the glass is sent Dostalem rather than destroyed, and no sound is
			// posted.
			if(silaSz>2){
				other.gameObject.SendMessage("Dostalem");
				
			}
			
		}
		
	}
	
	void OnCollisionExit(Collision other) {
	}
}
