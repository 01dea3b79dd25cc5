/*
 * Drives a rigidbody character one physics step at a time. FixedUpdate samples the collider
 * bottom, moves sideways by translating the transform, and, when canWallJump is set, refreshes the
 * side and ground raycasts, advances the jump timer, adds extra gravity and damps velocity. It
 * then handles the fire button (grab, throw or spray), the jump, the facing rotation and the
 * weapon visibility. Input arrives through the public direction, fire and jump fields, which each
 * step copies from Organizer's KontrolX, Fire and Jump (the on-screen buttons). Update
 * copies this state into animator parameters and starts the sound and drinking coroutines, which
 * check flags so that repeated starts do nothing while one is running. Results go out through
 * Organizer's static fields.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerMoj : MonoBehaviour
{
    /// <summary>
    /// Walk treats a magnitude of 1 as full speed; mStoppingForce becomes 1 - |direction|, so a
    /// value beyond ±1 makes it negative and skips ground friction.
    /// </summary>
    public float direction = 0.0f;
    /// <summary>
    /// FireObsluga clears this in its spray branch, so spraying continues only while the input
    /// source keeps setting it every step.
    /// </summary>
    public bool fire = false;
    /// <summary>
    /// While true, FixedUpdate calls Jump every step, which keeps mJumpPressed set so the jump is
    /// not cut short.
    /// </summary>
    public bool jump = false;
    public float gravityMultiplier = 3.5f;
    /// <summary>
    /// The number of steps the upward velocity is forced; at a 0.02 s fixed step, 15 gives at most
    /// 0.3 s of rise.
    /// </summary>
    public int jumpTimeFrames = 15;
    /// <summary>
    /// Added horizontally, pointing away from the wall, when jumping off a wall.
    /// </summary>
    public float wallJumpVelocity = 15;
    public float jumpVelocity = 12;
    public bool canDoubleJump = false;
    /// <summary>
    /// The along-ground velocity factor per step at full stopping force: Lerp(1, 0.9, 1) keeps 90%.
    /// </summary>
    public float moveFriction = 0.9f;
    /// <summary>
    /// Applied to the whole velocity every step, on the ground and in the air alike.
    /// </summary>
    public float airFriction = 0.98f;
    public float accelerationWalking = 35;
    public float accelerationSprinting = 60;
    public float maxSpeedWalking = 15;
    public float maxSpeedSprinting = 20;
    /// <summary>
    /// When |x| speed is below this and there was no walk input (mStoppingForce exactly 1), x
    /// velocity snaps to zero.
    /// </summary>
    public float speedToStopAt = 5.0f;
    private Transform trans;
    public Vector3 StartPosition;
    /// <summary>
    /// Filled by RecalcBounds from the world collider bounds; all probe rays scale with it.
    /// </summary>
    public float mCharacterHeight = 0.0f;
    public float mCharacterWidth = 0.0f;
    public bool canWallJump = true;
    /// <summary>
    /// The collider's bottom centre, recomputed every step before any ray uses it.
    /// </summary>
    public Vector3 getBottomCenter;
    public bool mOnGround = false;
    public bool mSprinting = false;
    /// <summary>
    /// A unit tangent along the ground under the feet; reset to right when no ground is found.
    /// </summary>
    public Vector3 mGroundDirection = Vector3.right;
    private float maxGroundWalkingAngle = 50.0f;
    public bool mOnWall = false;
    public float mWallStickynessLeft = 0.0f;
    public bool mWallIsOnRightSide = false;
    public bool mGoingRight = true;
    public float wallStickyness = 0.5f;
    public bool mInJump = false;
    public bool mJumpPressed = false;
    public int mJumpFramesLeft = 0;
    public bool mSecondJumpLeft = true;
    /// <summary>
    /// 0 while walking at full input and 1 with none; Walk writes it and ApplyMovementFriction
    /// consumes it and resets it to 1.
    /// </summary>
    public float mStoppingForce = 0.0f;
    /// <summary>
    /// lewa and prawa record whether the side rays from UpdateWallInfo hit; Walk refuses to move
    /// into a side that hit.
    /// </summary>
    public bool lewa = false;
    public bool prawa = false;
    public LayerMask layerMask;
    public Widok WidokS;
    public GameObject Widok;
    public bool MamGun = true;
    public GameObject Gun;
    public Transform lufa;
    public Transform lufa2;
    public Transform Panel;
    public GameObject Pocisk1;
    public GameObject Pocisk2;
    public bool LandedOnGround = false;
    public bool LandedOnWall = false;
    public bool ReleasedWall = false;
    public bool StartedWallJump = false;
    public bool StartedJump = false;
    public bool GoLeft = false;
    public bool GoRight = false;
    public Transform PlayerInside;
    public GameObject PSzyba;
    public float spped = 0.0f;
    /// <summary>
    /// Holds the speed from the previous physics step; the glass trigger and collision checks
    /// compare it with 0.3.
    /// </summary>
    public float sppedNew = 0.0f;
    public bool spedBoll = false;
    public float interCzas = 0.0f;
    public float interCzas2 = 0.0f;
    public float time = 10;
    public GameObject zgniatacz;
    private float i = 0;
    private float rate = 0f;
    private float staraLiczba = 0.0f;
    public float iloscPartikliZSikawki = 20;
    public ParticleSystem sikawka;
    public ParticleEmitter sikawka2;
    /// <summary>
    /// The current spray speed; it ramps toward 6 while spraying and back toward 0 afterwards.
    /// </summary>
    public float silaSikawki = 0.0f;
    /// <summary>
    /// skala is the 0..1 Lerp parameter of the current ramp, and skalaOld is the strength the ramp
    /// started from.
    /// </summary>
    public float skala;
    public float skalaOld;
    /// <summary>
    /// True while ramping down; each branch of FireObsluga flips it once on entry so the new ramp
    /// restarts from the current strength.
    /// </summary>
    public bool blokada = false;
    /// <summary>
    /// True while an object is held; it switches firing from spraying to throwing.
    /// </summary>
    public bool nosze = false;
    public bool unlockPoPusczeniu = false;
    public bool unlockPoPusczeniu2 = false;
    public GameObject nosidlo;
    public nosidlo Snosidlo;
    /// <summary>
    /// A cooldown flag set when a throw is armed and cleared one second after release.
    /// </summary>
    public bool poczekajka = false;
    /// <summary>
    /// When true, pressing and releasing fire grabs the object instead of spraying.
    /// </summary>
    public bool widzeObiekt = false;
    public GameObject chwytak;
    public Vector3 pozycjaKropki;
    public bool dotykany = false;
    public bool ladujeSile = false;
    public float moc = 0.0f;
    public GameObject strzalka;
    public Animator animator;
    public float wprawo = 0.0f;
    public float run = 0.0f;
    public bool podnosze = false;
    public bool leje = false;
    public AudioClip AudioWalk1;
    public AudioClip AudioWalk2;
    public AudioClip AudioWalk3;
    public bool dzwiekBlokada = false;
    public AudioClip kunfu1;
    public AudioClip kunfu2;
    public AudioClip kunfu3;
    public AudioClip kunfu4;
    public int kungFuId = 0;
    public AudioClip Jump1;
    public AudioClip Jump2;
    public AudioClip Jump3;
    public AudioClip Jump4;
    public AudioClip Jump5;
    public AudioClip Jump6;
    public AudioClip Jump7;
    public AudioClip Jump8;
    public AudioClip Jump9;
    public bool pije = false;
    private bool zacPicie = false;
    public GameObject butelka;
    public float poziomWody = 100;
    /// <summary>
    /// Set while a voice clip plays, so the footstep logic doesn't stop or replace it.
    /// </summary>
    public bool mowie = false;
    public GameObject prtiklePoMonecie;
    public bool zabity = false;
    public SmoothFollow KamHolderSkrypt;
    public GameObject krew;
    public GameObject EmptyObj;

    // Use this for initialization
    public virtual void Start()
    {
        // Requires a scene object named "camHolder" carrying SmoothFollow, or this cast and the
        // later calls fail.
        KamHolderSkrypt = ((SmoothFollow)(GameObject.Find("camHolder").GetComponent(typeof(SmoothFollow))));
        trans = this.gameObject.transform;
        // Organizer.SpawnPosition must already be assigned when this runs.
        trans.position = Organizer.SpawnPosition.position;
        RecalcBounds();
        // Animator layer 1 is fully on and layer 2 is at 60%; PijeSobie later turns layer 3 on.
        animator.SetLayerWeight(1, 1);
        animator.SetLayerWeight(2, 0.6f);
        KamHolderSkrypt.targetTrans = this.gameObject.transform;
    }

    public virtual void Reset()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        ObslugaAnimacji();
        // These coroutines are started every frame; their guard flags make the extra instances end
        // at once.
        StartCoroutine(Audio());
        StartCoroutine(PijeSobie());
        Organizer.XYPlayer = trans.position;
        // Pressing X spawns Pocisk1 at lufa's position, using lufa2's rotation.
        if (Input.GetKeyDown("x")) Instantiate(Pocisk1, lufa.position, lufa2.rotation);
    }

    /// <summary>
    /// A drink shows the bottle for one second, then refills poziomWody to 100 and clears pije;
    /// zacPicie keeps the per-frame restarts from overlapping.
    /// </summary>
    public virtual IEnumerator PijeSobie()
    {
        if (pije && !zacPicie)
        {
            animator.SetLayerWeight(3, 1);
            zacPicie = true;
            butelka.SetActive(true);
            yield return new WaitForSeconds(1);
            butelka.SetActive(false);
            poziomWody = 100;
            pije = false;
            zacPicie = false;
        }
    }

    public virtual IEnumerator Audio()
    {
        // A footstep plays when the animator float Stopki exceeds 0.2 on the ground with no voice
        // playing, then dzwiekBlokada blocks the next one for one second.
        if ((!(animator.GetFloat("Stopki") <= 0.2f) && !dzwiekBlokada && mOnGround) && !mowie)
        {
            dzwiekBlokada = true;
            float rand = UnityEngine.Random.Range(0.87f, 0.98f);
            audio.pitch = rand;
            audio.volume = 1;
            // The integer Random.Range excludes its upper bound, so this picks 1, 2 or 3.
            int rand2 = UnityEngine.Random.Range(1, 4);
            print(rand2 + "randooom");
            if (rand2 == 1)
            {
                audio.clip = AudioWalk1;
                audio.Play();
            }
            else
            {
                if (rand2 == 2)
                {
                    audio.clip = AudioWalk2;
                    audio.Play();
                }
                else
                {
                    if (rand2 == 3)
                    {
                        audio.clip = AudioWalk3;
                        audio.Play();
                    }
                }
            }

            yield return new WaitForSeconds(1);
            dzwiekBlokada = false;
        }

        // While running on the ground, the current clip is looped.
        if (((run > 0.5f && mOnGround) && !audio.loop) && !(animator.GetFloat("Stopki") <= 0.2f) && !mowie)
        {
            audio.loop = true;
            audio.Play();
        }

        // The loop stops when airborne, when run is below 0.5 or when either wall ray hits; a
        // playing voice clip is not stopped.
        if (!(((mOnGround && run >= 0.5f) && !lewa) && !prawa))
        {
            if (audio.loop && !mowie) audio.Stop();
            audio.loop = false;
        }

        // StartedJump is a one-shot flag raised by Jump and consumed here.
        if (StartedJump)
        {
            StartedJump = false;
            if (!mowie)
            {
                mowie = true;
                int rando = UnityEngine.Random.Range(1, 10);
                if (rando == 1)
                {
                    audio.loop = false;
                    audio.pitch = 1;
                    audio.clip = Jump1;
                    audio.Play();
                }
                else
                {
                    if (rando == 2)
                    {
                        audio.loop = false;
                        audio.pitch = 1;
                        audio.clip = Jump2;
                        audio.Play();
                    }
                    else
                    {
                        if (rando == 3)
                        {
                            audio.loop = false;
                            audio.pitch = 1;
                            audio.clip = Jump3;
                            audio.Play();
                        }
                        else
                        {
                            if (rando == 4)
                            {
                                audio.loop = false;
                                audio.pitch = 1;
                                audio.clip = Jump4;
                                audio.Play();
                            }
                            else
                            {
                                if (rando == 5)
                                {
                                    audio.loop = false;
                                    audio.pitch = 1;
                                    audio.clip = Jump5;
                                    audio.Play();
                                }
                                else
                                {
                                    if (rando == 6)
                                    {
                                        audio.loop = false;
                                        audio.pitch = 1;
                                        audio.clip = Jump6;
                                        audio.Play();
                                    }
                                    else
                                    {
                                        if (rando == 7)
                                        {
                                            audio.loop = false;
                                            audio.pitch = 1;
                                            audio.clip = Jump7;
                                            audio.Play();
                                        }
                                        else
                                        {
                                            if (rando == 8)
                                            {
                                                audio.loop = false;
                                                audio.pitch = 1;
                                                audio.clip = Jump8;
                                                audio.Play();
                                            }
                                            else
                                            {
                                                if (rando == 9)
                                                {
                                                    audio.loop = false;
                                                    audio.pitch = 1;
                                                    audio.clip = Jump9;
                                                    audio.Play();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // After 0.2 s the voice lock lifts and the clip returns to AudioWalk1 for the
                // footstep loop.
                yield return new WaitForSeconds(0.2f);
                mowie = false;
                audio.clip = AudioWalk1;
            }
        }
    }

    /// <summary>
    /// Runs only once per life because of zabity. A carried object is released first (moc set,
    /// Puszczam sent) before the object is destroyed; Destroy takes effect at the end of the frame,
    /// so the blood and camera lines below still run.
    /// </summary>
    public virtual IEnumerator Dostalem()
    {
        if (!zabity)
        {
            zabity = true;
            if (nosze)
            {
                moc = 0.1f;
                nosidlo.SendMessage("Puszczam");
                yield return new WaitForSeconds(0.01f);
                Destroy(this.gameObject);
            }

            Instantiate(krew, this.transform.position, this.transform.rotation);
            GameObject pusty = ((GameObject)(Instantiate(EmptyObj, this.transform.position, this.transform.rotation)));
            // The camera is handed to an empty object left at the death point, since the player
            // object is going away.
            KamHolderSkrypt.targetTrans = pusty.transform;
            if (!nosze) Destroy(this.gameObject);
            Organizer.zabityLudek = true;
        }
    }

    /// <summary>
    /// This shifts a two-step speed history: after steps at speed 4 and then 0.1, sppedNew is 4 and
    /// spped is 0.1.
    /// </summary>
    public virtual void TimeSlow()
    {
        spedBoll = true;
        sppedNew = spped;
        spped = this.rigidbody.velocity.magnitude;
        spedBoll = false;
    }

    /// <summary>
    /// Walk runs before UpdateWallInfo, so it blocks against the previous step's wall rays.
    /// UpdateJumping clears mJumpPressed before Jump sets it again, so the next step can tell
    /// whether jump was still held. ApplyMovementFriction comes after Walk so that it sees this
    /// step's mStoppingForce.
    /// </summary>
    public virtual void FixedUpdate()
    {
        direction = Organizer.KontrolX;
        fire = Organizer.Fire;
        jump = Organizer.Jump;
        TimeSlow();
        GetBottomCenter();
        Walk(direction);
        Zgniatacz();
        // Without canWallJump, no ground detection, gravity or friction runs, and mOnGround keeps
        // its last value.
        if (canWallJump)
        {
            UpdateWallInfo();
            UpdateGroundInfo();
            UpdateJumping();
            ApplyGravity();
            ApplyMovementFriction();
        }

        StartCoroutine(FireObsluga());
        if (jump) Jump();
        Obrancanie();
        ObslugaBroni();
    }

    public virtual void ObslugaAnimacji()
    {
        animator.SetBool("MonRight", mGoingRight);
        // This maps the facing to -1 or 1 for the OnRight float.
        if (!mGoingRight) wprawo = -1;
        else wprawo = 1;
        animator.SetFloat("OnRight", wprawo);
        run = Mathf.Abs(direction);
        animator.SetFloat("run", run);
        animator.SetBool("StartedJump", mJumpPressed);
        // This leaves podnosze true only while unlockPoPusczeniu2 and nosze are both true; with
        // unlockPoPusczeniu2 true and nosze false it is set and then cleared again.
        if (unlockPoPusczeniu2) podnosze = true;
        if ((!unlockPoPusczeniu2) || (unlockPoPusczeniu2 && (!nosze))) podnosze = false;
        animator.SetBool("podnosze", podnosze);
        animator.SetBool("onGraund", mOnGround);
        animator.SetBool("niesie", nosze);
        animator.SetBool("Leje", leje);
        animator.SetBool("Pije", pije);
    }

    /// <summary>
    /// The fire button works in three modes. With an object in view, press and release grabs it.
    /// While carrying, press arms a charged throw and release throws it, with a one-second
    /// cooldown. Otherwise the spray strength ramps up while held and down after release.
    /// </summary>
    public virtual IEnumerator FireObsluga()
    {
        // The arrow is shown exactly while something is carried.
        if (nosze && (!this.strzalka.activeSelf)) this.strzalka.SetActive(true);
        if ((!nosze) && this.strzalka.activeSelf) this.strzalka.SetActive(false);
        if ((fire && widzeObiekt) && (!unlockPoPusczeniu2)) unlockPoPusczeniu2 = true;
        // On releasing fire after arming a grab, chwytak is told to send its object info, and the
        // view flag is cleared.
        if ((((!fire) && widzeObiekt) && unlockPoPusczeniu2))
        {
            unlockPoPusczeniu2 = false;
            chwytak.SendMessage("WysylajInfoOobiekcie");
            widzeObiekt = false;
        }

        // On releasing while armed, carrying and charging stop at once; one second later the
        // cooldown and arm flags clear, so a new throw or spray can start.
        if (((!fire) && nosze) && unlockPoPusczeniu)
        {
            nosze = false;
            ladujeSile = false;
            yield return new WaitForSeconds(1);
            poczekajka = false;
            unlockPoPusczeniu = false;
        }

        if (((fire && nosze) && (!unlockPoPusczeniu)) && (!poczekajka))
        {
            poczekajka = true;
            unlockPoPusczeniu = true;
            ladujeSile = true;
            moc = 0;
        }

        // While charging, the throw's force grows with the time held, up to 1.
        if (ladujeSile) moc = Mathf.Clamp01(moc + Time.deltaTime);

        if (((fire && (!nosze)) && (!poczekajka)) && (!widzeObiekt))
        {
            // Coming from the ramp-down, the ramp-up restarts from the current strength, not from
            // zero.
            if (blokada)
            {
                blokada = false;
                skala = 0;
                skalaOld = silaSikawki;
            }

            fire = false;
            // skala grows by 1.8 per second, so the strength reaches 6 after about 0.56 s; at 0.02
            // s per step that is about 28 steps.
            skala = (skala + (1.8f * Time.deltaTime));
            silaSikawki = Mathf.Lerp(skalaOld, 6, skala);
            Fire();
        }
        else
        {
            leje = false;
            if (!blokada)
            {
                blokada = true;
                skalaOld = silaSikawki;
                skala = 0;
            }

            // The ramp-down uses the same rate; Lerp clamps at 0 once skala passes 1.
            if (!(silaSikawki <= 0))
            {
                skala = (skala + (1.8f * Time.deltaTime));
                silaSikawki = Mathf.Lerp(skalaOld, 0, skala);
                this.sikawka.startSpeed = silaSikawki;
                Vector3 velocity = sikawka2.localVelocity;
                velocity.z = silaSikawki;
                sikawka2.localVelocity = velocity;
            }

            // Emission is switched off only once the strength reaches zero, so the stream fades
            // out instead of cutting off.
            if (!(silaSikawki > 0))
            {
                this.sikawka.emissionRate = 0;
                sikawka2.emit = false;
            }
        }
    }

    public virtual void ObslugaBroni()
    {
        // Widok and Gun follow MamGun, and are only toggled when their state differs.
        if (MamGun && (!this.Widok.activeSelf))
        {
            this.Widok.SetActive(true);
            Gun.SetActive(true);
        }

        if (((!MamGun) && this.Widok.activeSelf))
        {
            this.Widok.SetActive(false);
            Gun.SetActive(false);
        }
    }

    public virtual void Zgniatacz()
    {
        // While airborne and falling faster than 0.05 units/s, an inactive zgniatacz is switched
        // on; in every other case, including it already being on, it is switched off.
        if (!mOnGround) if (!(rigidbody.velocity.y >= -0.05f) && !this.zgniatacz.activeSelf)
            {
                this.zgniatacz.SetActive(true);
                return;
            }

        this.zgniatacz.SetActive(false);
    }

    /// <summary>
    /// Both particle systems get the current strength as their forward speed and are set to emit.
    /// </summary>
    public virtual void Fire()
    {
        leje = true;
        this.sikawka.emissionRate = iloscPartikliZSikawki;
        sikawka2.emit = true;
        this.sikawka.startSpeed = silaSikawki;
        Vector3 velocity = sikawka2.localVelocity;
        velocity.z = silaSikawki;
        sikawka2.localVelocity = velocity;
    }

    public virtual void Obrancanie()
    {
        // PlayerInside turns about z toward 180 when facing left and toward 0 when facing right,
        // covering 10·dt of the remaining gap each call; the 179 and 1 thresholds stop the
        // approach near the target.
        if ((!(PlayerInside.localEulerAngles.z >= 179)) && (!mGoingRight)) PlayerInside.localEulerAngles = Vector3.Lerp(PlayerInside.localEulerAngles, new Vector3(PlayerInside.localEulerAngles.x, PlayerInside.localEulerAngles.y, 180), 10 * Time.deltaTime);
        if ((!(PlayerInside.localEulerAngles.z <= 1)) && mGoingRight) PlayerInside.localEulerAngles = Vector3.Lerp(PlayerInside.localEulerAngles, new Vector3(PlayerInside.localEulerAngles.x, PlayerInside.localEulerAngles.y, 0), 10 * Time.deltaTime);
    }

    public virtual void Jump()
    {
        mJumpPressed = true;
        // A new jump starts only when the timer is empty and the previous jump has ended, that is,
        // after jump was released.
        if ((mJumpFramesLeft == 0) && (!mInJump))
        {
            // A mid-air jump needs canDoubleJump and an unused second jump; landing with a ground
            // jump restores it.
            if ((((!mOnGround) && (mSecondJumpLeft)) && (canDoubleJump)))
            {
                mSecondJumpLeft = false;
                mJumpFramesLeft = jumpTimeFrames;
                mInJump = true;
                StartedJump = true;
            }

            if (mOnGround)
            {
                mSecondJumpLeft = true;
                mJumpFramesLeft = jumpTimeFrames;
                mInJump = true;
                if (mOnWall)
                {
                    // A wall jump adds horizontal velocity away from the wall side on top of the
                    // normal upward jump.
                    if (mWallIsOnRightSide) rigidbody.velocity = rigidbody.velocity + (wallJumpVelocity * Vector3.left);
                    else rigidbody.velocity = rigidbody.velocity + (wallJumpVelocity * Vector3.right);
                    StartedWallJump = true;
                }
                else StartedJump = true;
            }
        }

        // While frames remain, y velocity is forced to jumpVelocity, so holding jump longer gives
        // a higher jump, up to jumpTimeFrames steps.
        if (mJumpFramesLeft != 0)
        {
            Vector3 velocity = rigidbody.velocity;
            velocity.y = jumpVelocity;
            rigidbody.velocity = velocity;
        }
    }

    public virtual void UpdateWallInfo()
    {
        // The rays reach 10% of the width past each side; for a width of 1 the ray length is 0.6
        // from the centre.
        float rayLength = ((mCharacterWidth * 0.5f) + (mCharacterWidth / 10));
        // The rays start at mid-height, so low steps and the floor don't count as walls.
        Vector3 rayOrigin = getBottomCenter + (Vector3.up * mCharacterHeight * 0.5f);
        Vector3 rightDirection = transform.TransformDirection(new Vector3(rayLength, 0, 0));
        Vector3 leftDirection = transform.TransformDirection(new Vector3(-rayLength, 0, 0));
        Debug.DrawRay(rayOrigin, rightDirection, Color.green, rayLength);
        Debug.DrawRay(rayOrigin, leftDirection, Color.blue, rayLength);
        if (Physics.Raycast(rayOrigin, rightDirection, rayLength, layerMask.value)) prawa = true;
        else prawa = false;
        if (Physics.Raycast(rayOrigin, leftDirection, rayLength, layerMask.value)) lewa = true;
        else lewa = false;
    }

    public virtual void GetBottomCenter()
    {
        getBottomCenter = collider.bounds.center + (collider.bounds.extents.y * Vector3.down);
    }

    /// <summary>
    /// Two downward rays start at 85% of the height, 20% of the width to each side of the centre. A
    /// hit counts if it is within rayHeight + 0.04; for a height of 2 that is under 1.74, i.e. up
    /// to 0.04 below the feet. The left ray is tried only when the right one fails, and hits on the
    /// listed tags or on layer 2 are rejected.
    /// </summary>
    public virtual void UpdateGroundInfo()
    {
        float margin = 0.04f;
        float rayHeight = mCharacterHeight * 0.85f;
        float sideOffset = mCharacterWidth * 0.2f;
        Vector3 rightOrigin = getBottomCenter + (Vector3.right * sideOffset) + (Vector3.up * rayHeight);
        Vector3 leftOrigin = getBottomCenter + (Vector3.left * sideOffset) + (Vector3.up * rayHeight);
        Vector3 down = Vector3.down;
        RaycastHit hit;
        if (Physics.Raycast(rightOrigin, down, out hit) && !(hit.distance >= (rayHeight + margin)) && hit.collider.gameObject.tag != "Player" && hit.collider.gameObject.tag != "Ogien" && hit.collider.gameObject.tag != "Bomba" && hit.collider.gameObject.tag != "Money" && hit.collider.gameObject.layer != 2) HitGround(rightOrigin, hit);
        else
        {
            if (Physics.Raycast(leftOrigin, down, out hit) && !(hit.distance >= (rayHeight + margin)) && hit.collider.gameObject.tag != "Player" && hit.collider.gameObject.tag != "Ogien" && hit.collider.gameObject.tag != "Bomba" && hit.collider.gameObject.tag != "Money" && hit.collider.gameObject.layer != 2) HitGround(leftOrigin, hit);
            else
            {
                mOnGround = false;
                mGroundDirection = Vector3.right;
            }
        }
    }

    public virtual void HitGround(Vector3 origin, RaycastHit hit)
    {
        // Rotating the normal by -90° gives the ground tangent; a flat normal (0,1) gives (1,0).
        // The angle to its horizontal projection is the slope: the normal (-0.5,0.866) gives the
        // tangent (0.866,0.5), which is 30°, so it counts as walkable.
        mGroundDirection = new Vector3(hit.normal.y, -hit.normal.x, 0);
        float angle = Vector3.Angle(mGroundDirection, new Vector3(mGroundDirection.x, 0, 0));
        if (!(angle > maxGroundWalkingAngle))
        {
            // LandedOnGround is raised only on the air-to-ground transition.
            if (!mOnGround) LandedOnGround = true;
            Debug.DrawLine(hit.point + Vector3.up, hit.point, Color.green);
            Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.magenta);
            mOnGround = true;
            mOnWall = false;
        }
        else Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.grey);
    }

    /// <summary>
    /// Releasing jump ends the jump at once; otherwise the counter runs down. With 15 frames, Jump
    /// sets 15 and the next 15 steps count it down, so upward velocity is applied for 15 steps.
    /// Then mInJump stays true until release, so holding jump never starts a second jump.
    /// </summary>
    public virtual void UpdateJumping()
    {
        if ((!mJumpPressed && mInJump))
        {
            mJumpFramesLeft = 0;
            mInJump = false;
        }

        mJumpPressed = false;
        if (mJumpFramesLeft != 0) mJumpFramesLeft--;
    }

    public virtual void ApplyGravity()
    {
        // Extra gravity is applied only in the air, as an acceleration that doesn't depend on
        // mass.
        if (!mOnGround)
            rigidbody.AddForce((Physics.gravity * gravityMultiplier), ForceMode.Acceleration);
    }

    public virtual void ApplyMovementFriction()
    {
        Vector3 velocity = rigidbody.velocity;
        if (mOnGround && !(mStoppingForce <= 0))
        {
            // Only the part of the velocity along the ground is slowed. For (10,0) at stopping
            // force 1: 9 remains, then airFriction gives 8.82.
            Vector3 groundVelocity = Vector3.Dot(velocity, mGroundDirection) * mGroundDirection;
            Vector3 slowedVelocity = groundVelocity * Mathf.Lerp(1.0f, moveFriction, mStoppingForce);
            // Walk moves by translation, so this friction affects only velocity from physics,
            // jumps and wall pushes.
            velocity = velocity - (groundVelocity - slowedVelocity);
        }

        velocity = velocity * airFriction;
        float speedX = Mathf.Abs(velocity.x);
        float maxSpeed = maxSpeedWalking;
        if (mSprinting) maxSpeed = maxSpeedSprinting;
        // The x speed is clamped to the walking or sprinting maximum; 20 becomes 15 when walking.
        if (!(speedX <= maxSpeed)) velocity.x = velocity.x * (maxSpeed / speedX);
        if ((!(speedX >= speedToStopAt) && mStoppingForce == 1.0f)) velocity.x = 0;
        rigidbody.velocity = velocity;
        // This resets to full stopping force, so a step in which Walk doesn't set it counts as
        // having no input.
        mStoppingForce = 1.0f;
    }

    public virtual void Walk(float direction)
    {
        // While stuck to a wall, pushing away drains the stickiness by the step time and there is
        // no movement; ReleasedWall is raised once it runs out.
        if (mOnWall && !(mWallStickynessLeft <= 0))
        {
            if ((mWallIsOnRightSide && direction < 0) || ((!mWallIsOnRightSide) && !(direction <= 0))) mWallStickynessLeft -= Time.fixedDeltaTime;
            if (!(mWallStickynessLeft > 0)) ReleasedWall = true;
        }
        else
        {
            // Input toward a side whose wall ray hit is dropped.
            if ((prawa && !(direction <= 0))) direction = 0;
            if ((lewa && !(direction >= 0))) direction = 0;
            // Translate moves in local space; at full input and a 0.02 s step this is 15 × 0.02 =
            // 0.3 units.
            trans.Translate(direction * maxSpeedWalking * Time.deltaTime, 0, 0);
            mStoppingForce = (1 - Mathf.Abs(direction));
            // Facing flips only on non-zero input; GoLeft and GoRight are set here but not cleared
            // here.
            if ((!(direction >= 0) && mGoingRight))
            {
                mGoingRight = false;
                GoLeft = true;
            }

            if ((!(direction <= 0) && !mGoingRight))
            {
                mGoingRight = true;
                GoRight = true;
            }
        }
    }

    public virtual void RecalcBounds()
    {
        // World-space bounds, so scale and rotation are included.
        mCharacterHeight = collider.bounds.size.y;
        mCharacterWidth = collider.bounds.size.x;
    }

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        // Inside a TNK trigger, layer 13 switches to 9; OnTriggerExit switches it back.
        if ((other.gameObject.tag == "TNK") && (this.gameObject.layer == 13)) this.gameObject.layer = 9;
        else
        {
            if (other.gameObject.tag == "Szyba")
            {
                // Glass breaks when last step's speed exceeded 0.3, and a voice line follows with
                // a one-in-three chance (the values 0, 1 or 2).
                if (!(sppedNew <= 0.3f))
                {
                    other.gameObject.SendMessage("Dostalem");
                    int rand = UnityEngine.Random.Range(0, 3);
                    if ((rand == 2) && (!mowie))
                    {
                        kungFuId = (kungFuId + 1);
                        if (kungFuId == 1)
                        {
                            mowie = true;
                            audio.clip = kunfu1;
                            audio.loop = false;
                            audio.Play();
                        }

                        if (kungFuId == 2)
                        {
                            mowie = true;
                            audio.clip = kunfu2;
                            audio.loop = false;
                            audio.Play();
                        }

                        if (kungFuId == 3)
                        {
                            mowie = true;
                            audio.clip = kunfu3;
                            audio.loop = false;
                            audio.Play();
                        }

                        if (kungFuId == 4)
                        {
                            mowie = true;
                            audio.clip = kunfu4;
                            audio.loop = false;
                            audio.Play();
                        }

                        yield return new WaitForSeconds(1);
                        if (kungFuId > 3) kungFuId = 0;
                        mowie = false;
                    }
                }
                else other.gameObject.collider.isTrigger = false;
            }
            else
            {
                if (other.gameObject.layer == 14)
                {
                    // Destroy is deferred to the end of the frame, so the object's transform can
                    // still be read on the next line.
                    Destroy(other.gameObject);
                    Instantiate(prtiklePoMonecie, other.gameObject.transform.position, other.gameObject.transform.rotation);
                    Organizer.zebranyMoneta = true;
                }
                else
                {
                    // Layer-15 objects are consumed only when not carrying, and they start the
                    // drinking coroutine through pije.
                    if ((other.gameObject.layer == 15) && (!nosze))
                    {
                        Destroy(other.gameObject);
                        pije = true;
                    }
                }
            }
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if ((other.gameObject.tag == "TNK") && (this.gameObject.layer == 9)) this.gameObject.layer = 13;
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Szyba")
        {
            if ((!(sppedNew <= 0.3f)))
            {
            }
        }
        else
        {
            // Layer-14 objects are handled the same way as in the trigger path.
            if (other.gameObject.layer == 14)
            {
                Destroy(other.gameObject);
                Instantiate(prtiklePoMonecie, other.gameObject.transform.position, other.gameObject.transform.rotation);
                Organizer.zebranyMoneta = true;
            }
        }
    }

    public virtual void OnCollisionExit(Collision other)
    {
        // Leaving solid glass slower than 0.3 turns it back into a trigger, so a faster hit can
        // break it.
        if ((other.gameObject.tag == "Szyba") && (!(sppedNew >= 0.3f)))
        {
            print("szyba");
            other.gameObject.collider.isTrigger = true;
        }
    }
}
