/*
 * Runs a patrolling robot enemy. A chain of coroutines switches between resting and walking by
 * toggling ide. Each frame, Update probes both sides with raycasts, walks, turns the inner model,
 * feeds the Animator and handles aiming while widzeCel is set. A shot is spawned when the
 * Animator's "Strzal" curve reaches 0.5. Dostalem destroys the robot and spawns its debris.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class robotEnemy : MonoBehaviour {
public GameObject pKrew;
public bool zabity;
public Transform player;
public float speed = 2;
public int jumpVelocity = 1;
public bool jump;
public bool mInJump;
public float mJumpFramesLeft;
public bool test;
public bool mOnGround;
public float gravityMultiplier = 1;
public float mCharacterHeight;
public float mCharacterWidth;
public Vector3 getBottomCenter;
public bool lewo;
public bool prawo;
public int rand;
public GameObject bomba;
public bool widoczny;
public float rand2;
public bool ideWprawo;
public Transform PlayerInside;
public bool ide;
public Animator animator;
public bool widzeCel;
public bool a;
public bool strzela;
public bool oddanieStrzalku;
public float Wystrzel;
public bool boomStrzal;
public float lookWeight;
public bool zainteresowany;
public bool mysli;
public float skala;
public float skala2;
public GameObject FlashR;
public GameObject FlashL;
public GameObject BuletR;
public GameObject BuletL;
public GameObject ludekZrob;
public Transform LufaR;
public Transform LufaL;
public bool bylWPrawo;
public bool mamNaCel;
private Transform trans;

public virtual void Start()  {
trans = gameObject.transform;
RecalcBounds();
StartCoroutine(OdliczanieDoOdpoczynku());
}

/// <summary>
/// Starts a repeating cycle: after 1.2 to 5.3 s the robot starts walking unless it sees its target,
/// then poczkeaj stops it after 5.2 to 14.3 s and poczkeaj2 starts this coroutine again.
/// </summary>
public virtual IEnumerator OdliczanieDoOdpoczynku()  {
var Rand = UnityEngine.Random.Range(1.2f,5.3f);
yield return new WaitForSeconds(Rand);
if(!widzeCel) ide = true;
StartCoroutine(poczkeaj());
}

public virtual IEnumerator poczkeaj()  {
var Rand = UnityEngine.Random.Range(5.2f,14.3f);
yield return new WaitForSeconds(Rand);
ide = false;
poczkeaj2();
}

public virtual void poczkeaj2()  {
StartCoroutine(OdliczanieDoOdpoczynku());
}

public virtual void Update()  {
// Jump is started every frame, but the test flag lets only one 2-second timer run at a time.
StartCoroutine(Jump());
GetBottomCenter();
// The robot doesn't walk while aiming, shooting or seeing its target.
if(ide && !strzela && !oddanieStrzalku && !widzeCel) Move();
UpdateJumping();
NaBoki();
Obrancanie();
ObslugaAnimacji();
if(widzeCel) StartCoroutine(Strzela());
Wystrzel = animator.GetFloat("Strzal");
// Clearing Wystrzel here is local only, because the curve is read again next frame. boomStrzal
// stops repeated calls during the 0.3 s window from firing twice.
if(Wystrzel >= 0.5f)  {
Wystrzel = 0;
StartCoroutine(OddanieStrzalu());
}
// lookWeight eases toward 0.8 while zainteresowany is set and back to 0 otherwise. At 0.2 per
// second, each ramp takes 5 s. Each branch zeroes the other branch's counter, so the next ramp
// starts from its beginning.
if(zainteresowany)  {
if(lookWeight < 0.8f)  {
skala += Time.deltaTime * 0.2f;
skala2 = 0;
lookWeight = UnityEngine.Mathf.Lerp(0,0.8f,skala);
}
}
else  {
if(lookWeight > 0)  {
skala2 += Time.deltaTime * 0.2f;
skala = 0;
lookWeight = UnityEngine.Mathf.Lerp(0.8f,0,skala2);
}
}
}

/// <summary>
/// Picks the right or left muzzle from ideWprawo and parents the flash to that muzzle so it moves
/// with it. The bullet is spawned at the same spot.
/// </summary>
public virtual IEnumerator OddanieStrzalu()  {
if(!boomStrzal) {
boomStrzal = true;
Organizer.fireRobot = true;
GameObject blask;
if(ideWprawo)  {
blask = (GameObject)Instantiate(FlashR,LufaR.position,LufaR.rotation);
blask.transform.parent = LufaR;
Instantiate(BuletR,LufaR.position,LufaR.rotation);
}
else  {
blask = (GameObject)Instantiate(FlashL,LufaL.position,LufaL.rotation);
blask.transform.parent = LufaL;
Instantiate(BuletL,LufaL.position,LufaL.rotation);
}
print("Strzaaaal");
yield return new WaitForSeconds(0.3f);
boomStrzal = false;
}
}

/// <summary>
/// Sets zainteresowany for 2 s. Then, after a 0.5 s pause, it raises Animator layer 1 to full
/// weight and holds oddanieStrzalku for 0.5 s. The mysli and oddanieStrzalku flags stop the
/// coroutines started each frame from overlapping.
/// </summary>
public virtual IEnumerator Strzela()  {
if(widzeCel && !zainteresowany)  {
zainteresowany = true;
yield return new WaitForSeconds(2);
zainteresowany = false;
}
if(!mysli)  {
mysli = true;
yield return new WaitForSeconds(0.5f);
mysli = false;
if(!oddanieStrzalku)  {
animator.SetLayerWeight(1,1);
oddanieStrzalku = true;
yield return new WaitForSeconds(0.5f);
oddanieStrzalku = false;
}
}
}

public virtual void ObslugaAnimacji()  {
animator.SetBool("wPrawo",ideWprawo);
animator.SetBool("ide",ide);
animator.SetBool("strzela",oddanieStrzalku);
animator.SetBool("mysli",mysli);
animator.SetLookAtWeight(lookWeight);
if(player != null) animator.SetLookAtPosition(player.position);
}

/// <summary>
/// Casts two rays from just above the collider's bottom centre, each 0.6 of the collider's width
/// long, one each way along local x. prawo and lewo then tell Move which side is blocked. The 0.01
/// lift keeps the ray origin off the floor.
/// </summary>
public virtual void NaBoki()  {
float szer = mCharacterWidth * 0.6f;
Vector3 doPrawa = transform.TransformDirection(new Vector3(szer , 0 , 0));
Vector3 doLewa = transform.TransformDirection(new Vector3(-szer , 0 , 0));
Vector3 punkt = new Vector3(getBottomCenter.x , getBottomCenter.y + 0.01f , getBottomCenter.z);
Debug.DrawRay(punkt , doPrawa, UnityEngine.Color.green, szer);
Debug.DrawRay(punkt , doLewa, UnityEngine.Color.blue, szer);
if(Physics.Raycast(punkt , doPrawa, szer)) prawo = true;
else prawo = false;
if(Physics.Raycast(punkt , doLewa, szer)) lewo = true;
else lewo = false;
 }

/// <summary>
/// Eases the inner model's yaw toward 180 when facing left and toward 0 when facing right, and
/// stops once it is within one degree.
/// </summary>
public virtual void Obrancanie()  {
if(PlayerInside.localEulerAngles.y < 179 && !ideWprawo) PlayerInside.localEulerAngles = UnityEngine.Vector3.Lerp(PlayerInside.localEulerAngles, new Vector3(PlayerInside.localEulerAngles.x,180,PlayerInside.localEulerAngles.z), 10 * Time.deltaTime);
if(PlayerInside.localEulerAngles.y > 1 && ideWprawo) PlayerInside.localEulerAngles = UnityEngine.Vector3.Lerp(PlayerInside.localEulerAngles, new Vector3(PlayerInside.localEulerAngles.x,0,PlayerInside.localEulerAngles.z), 10 * Time.deltaTime);
}

/// <summary>
/// When both sides are clear, Random.Range(1,3) draws 1 or 2, and rand keeps that direction. When
/// one side is blocked, the robot walks the other way and rand is cleared, so a new direction is
/// drawn once both sides are clear again.
/// </summary>
public virtual void Move()  {
if(!lewo && !prawo && rand == 0) rand = UnityEngine.Random.Range(1,3);
if(!lewo && !prawo && rand == 1)  {
ideWprawo = true;
transform.Translate(speed * Time.deltaTime,0 ,0);
}
if(!lewo && !prawo && rand == 2)  {
ideWprawo = false;
transform.Translate((-speed) * Time.deltaTime,0 ,0);
}
if(!lewo && prawo)  {
transform.Translate((-speed) * Time.deltaTime,0 ,0);
ideWprawo = false;
rand = 0;
}
if(lewo && !prawo)  {
transform.Translate(speed * Time.deltaTime,0 ,0);
ideWprawo = true;
rand = 0;
}
}

/// <summary>
/// Every 2 seconds this sets jump and gives two jump frames. While jump is set and frames remain,
/// the vertical velocity is forced to jumpVelocity. UpdateJumping counts mJumpFramesLeft down by
/// one each frame.
/// </summary>
public virtual IEnumerator Jump()  {
if(!test)  {
test = true;
yield return new WaitForSeconds(2);
jump = true;
mJumpFramesLeft = 2;
test = false;
}
if(jump && mJumpFramesLeft != 0)  {
var vel = rigidbody.velocity;
vel.y = jumpVelocity;
rigidbody.velocity = vel;
}
}

public virtual void UpdateGroundInfo()  {
// Ground ray length is one tenth of the collider height, cast straight down from the bottom
// centre.
float dlugosc = mCharacterHeight / 10f;
print("extraHeight" + dlugosc);
Vector3 spod = getBottomCenter;
Debug.DrawRay(spod , new Vector3(0 , -dlugosc , 0), UnityEngine.Color.green, 0.01f);
if(Physics.Raycast(spod , new Vector3(0 , -dlugosc , 0), dlugosc)) mOnGround = true;
else mOnGround = false;
}

public virtual void UpdateJumping()  {
if(mJumpFramesLeft != 0) mJumpFramesLeft -= 1;
}

public virtual void ApplyGravity()  {
print(mOnGround);
if(!jump) rigidbody.AddForce(Physics.gravity * gravityMultiplier , ForceMode.Acceleration);
else  {
var vel = rigidbody.velocity;
vel.y = 0;
rigidbody.velocity = vel;
}
}

public virtual void Dostalem()  {
// Destroy takes effect at the end of the frame, so the code below still runs. zabity stops a
// second hit in the same frame from spawning the effects twice.
Destroy(gameObject);
if(!zabity)  {
Organizer.roboExplo = true;
zabity = true;
Instantiate(bomba, transform.position , transform.rotation);
Instantiate(ludekZrob , transform.position , transform.rotation);
Instantiate(pKrew , transform.position , transform.rotation);
}
}

public virtual void OnTriggerEnter(Collider other)  {
// Touching an object named "OR" reverses the walking direction and sets rand to match, so Move
// keeps going the new way.
if(other.gameObject.name == "OR")  {
if(!ideWprawo) ideWprawo = true;
else ideWprawo = false;
if(ideWprawo) rand = 1;
else rand = 2;
}
}

public virtual void GetBottomCenter()  {
// This is the lowest point of the collider's world bounds, at its horizontal centre.
getBottomCenter = collider.bounds.center + collider.bounds.extents.y * Vector3.down;
 }

public virtual void RecalcBounds()  {
// Size is read only once, in Start, so later changes to the collider are not picked up here.
mCharacterHeight = collider.bounds.size.y;
mCharacterWidth = collider.bounds.size.x;
 }
}
