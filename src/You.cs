/*
 * Player character controller. Update turns one-shot request flags (rozw, detonuj1, WRakiecie,
 * WRakiecieOut) into actions and keeps the sprite set in step with the shrink and Halk flags.
 * FixedUpdate runs the physics steps in a fixed order: ground probes, jump, one of three movement
 * modes, jump frame countdown, side probes, gravity, then friction. Timed power-ups (ice cube,
 * Halk, shrink, magnet, booster, rocket) are coroutines that set flags at the start and undo them
 * after a wait. Most state is shared with the Org script and its static fields. During rocket
 * flights, iTween ValueTo chains feed RocketSpeedV through value1, and each completion callback
 * starts the next stage.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class You : MonoBehaviour {
    /// <summary>
    /// Scales Physics.gravity in ApplyGravity. Wyskok sets it to 2 and then 3.5, landing resets it
    /// to 3, and DetonacjaRozp sets it to 2.
    /// </summary>
    public float gravityMultiplier;
    public GameObject pKrew;
    /// <summary>
    /// Guard that lets ZabijMniee run its death sequence only once.
    /// </summary>
    public bool zabity;
    public float speed;
    /// <summary>
    /// Number of FixedUpdate steps a jump may keep the vertical velocity at jumpVelocity.
    /// UpdateJumping counts mJumpFramesLeft down from this value.
    /// </summary>
    public int jumpTimeFrames;
    public float jumpVelocity;
    [System.NonSerialized]
    public static bool jump;
    public bool mInJump;
    public float mJumpFramesLeft;
    public bool test;
    public bool mOnGround;
    public Vector3 mGroundDirection;
    public float moveFriction;
    public float airFriction;
    public float accelerationWalking;
    public float accelerationSprinting;
    public float maxSpeedWalking;
    public float maxSpeedSprinting;
    public float speedToStopAt;
    private float maxGroundWalkingAngle;
    /// <summary>
    /// Blend factor between no friction (0) and moveFriction (1). ApplyMovementFriction resets it
    /// to 1 at the end of every call.
    /// </summary>
    public float mStoppingForce;
    public float mCharacterHeight;
    public float mCharacterWidth;
    /// <summary>
    /// Written by GetBottomCenter, which runs after UpdateGroundInfo in FixedUpdate, so the ground
    /// probes use the value from the previous physics step.
    /// </summary>
    public Vector3 getBottomCenter;
    public bool mOnRight;
    /// <summary>
    /// lewo and prawo record which side last touched a wall (set in NaBoki). Move steps the
    /// character away from that side.
    /// </summary>
    public bool lewo;
    public bool prawo;
    public int rand;
    public GameObject bomba;
    public GameObject bomba2;
    public GameObject bombaMega;
    public bool widoczny;
    public bool LandedOnGround;
    public float rand2;
    public Transform trans;
    public bool StartedWallJump;
    public bool StartedJump;
    public bool mOnWall;
    public float mWallStickynessLeft;
    public bool mWallIsOnRightSide;
    public float wallJumpVelocity;
    public bool mJumpPressed;
    public bool canDoubleJump;
    public bool mSecondJumpLeft;
    public bool rozw;
    public LayerMask maska;
    /// <summary>
    /// While true, FZgniatacz switches the zgniatacz object on. DetonacjaRozp clears it once RozNr
    /// has run out.
    /// </summary>
    public bool BedzieBoom;
    public GameObject zgniatacz;
    public GameObject zgniatacz2;
    public bool wLocie;
    public bool JumpWlocie;
    public bool bylaDet;
    public bool dopalacz;
    public bool kostekLodu;
    public bool kostekLodu2;
    public bool dopBlokada;
    public bool detonuj1;
    public tk2dSprite sprite;
    public SmoothFollow cam;
    public GameObject bombShild;
    public GameObject OrgObj;
    public Org OrgSkrypt;
    public GameObject KamHolder;
    public bool grubas;
    public GameObject GrubSprite;
    public GameObject GrubDed;
    /// <summary>
    /// Extra detonations allowed before BedzieBoom is cleared. It is set to 2 while grubas, and
    /// ZBabC sets it to 0.
    /// </summary>
    public float RozNr;
    public bool babciaHit;
    public bool sprawdzBlok;
    public bool blok;
    public GameObject empty;
    public bool dotykaLewo;
    public bool dotykaPrawo;
    public GameObject kostkaLSpr1;
    public GameObject kostkaLSpr2;
    public GameObject SkrKostka;
    public GameObject partCold;
    public GameObject ColdParticle;
    public BoxCollider kol;
    public AudioClip WalkAudio;
    public AudioClip IceWalkA;
    public AudioClip BreakeIce;
    public AudioClip IceChangA;
    public AudioClip MetalRakieta;
    public AudioClip RakietaLoop;
    public AudioClip RakeitaLopDlugi;
    public AudioClip MagnPickUp;
    public AudioClip MagnPickOut;
    public AudioClip halkAud1;
    public AudioClip halkAud2;
    public AudioClip halkAud3;
    public AudioClip haklAudout;
    public int idHAudi;
    public AudioClip DethSound;
    public GameObject ASource3;
    public GameObject ASource4;
    public GameObject AsSourceB;
    public GameObject Empty;
    public GameObject duzyJa;
    public GameObject malyJa;
    public GameObject HalkJa;
    public bool Halk;
    public bool Pomniejsz;
    public GameObject sh2;
    public GameObject por1;
    public bool pauza;
    /// <summary>
    /// 0.05 while small, otherwise 0. It is subtracted from every airFriction value, so a small
    /// character loses speed faster.
    /// </summary>
    public float kiedyMaly;
    public GameObject Glowa_stand;
    public GameObject Glowa_kot;
    public GameObject Glowa_afro;
    public GameObject Glowa_punk;
    public GameObject Glowa_zajac;
    public bool frezowanie;
    public GameObject KontLudekObg;
    public AudioClip SpamAudio;
    public bool zaczeNaDobre;
    public bool zaczepiony;
    public bool naliczanie;
    public bool spadam;
    public bool stopa1Kol;
    public bool stopa2Kol;
    public GameObject magnezoSpr;
    public bool mamMagnez;
    /// <summary>
    /// True for the whole rocket flight. It selects Move3 in FixedUpdate and blocks other
    /// power-ups.
    /// </summary>
    public bool WrakiecieJest;
    public bool WRakiecie;
    public bool WRakiecieOut;
    public GameObject RakietaObj;
    public GameObject RakHolderObj;
    public Transform RakHolderObjTrans;
    public Transform RakietaObjTrans;
    public MyRakiet rakietaS;
    public bool RakietaGotowa;
    /// <summary>
    /// Rocket velocity in units per second. H comes from device tilt in Move3. V is driven by the
    /// iTween chains through value1.
    /// </summary>
    public float RocketSpeedH;
    public float RocketSpeedV;
    public GameObject KamHolder0;
    public GameObject CzastkiRakiet;
    public GameObject partikleRak;
    public GameObject RakCzopObj;
    public bool DopalCzop;
    public GameObject PartMaknIn;
    public GameObject PartMaknOut;
    public GameObject tecza;
    public GameObject paczki;
    public GameObject PartikleHalkIn;
    public GameObject PartHalkPuff;
    public GameObject KulkaObj;
    public float RecalcBoundsF;
    public GameObject BombPromi;
    public GameObject PartProm;

    /// <summary>
    /// Default values. Serialized inspector values are applied after construction and replace them.
    /// </summary>
    public You () {
        gravityMultiplier = 1.0f;
        speed = 2.0f;
        jumpTimeFrames = 15;
        jumpVelocity = 1.0f;
        mGroundDirection = Vector3.right;
        moveFriction = 0.9f;
        airFriction = 0.98f;
        accelerationWalking = 35.0f;
        accelerationSprinting = 60.0f;
        maxSpeedWalking = 15.0f;
        maxSpeedSprinting = 20.0f;
        speedToStopAt = 5.0f;
        maxGroundWalkingAngle = 50.0f;
        wallJumpVelocity = 15.0f;
        mSecondJumpLeft = true;
    }

    /// <summary>
    /// Unity calls Start once before the first Update. The objects it looks up by name must exist
    /// in the scene, or the later dereferences fail.
    /// </summary>
    public virtual void Start() {
        this.audio.clip = WalkAudio;
        this.audio.Play();
        OrgObj = GameObject.Find("Org");
        OrgSkrypt = ((Org)(OrgObj.GetComponent(typeof(Org))));
        KamHolder = GameObject.Find("kont");
        bombShild.SetActive(false);
        trans = this.gameObject.transform;
        // Fills mCharacterHeight and mCharacterWidth before the first physics step uses them for
        // probes.
        RecalcBounds();
        KamHolder0 = GameObject.Find("kamHolder00");
        cam = ((SmoothFollow)(GameObject.Find("camHolder").GetComponent(typeof(SmoothFollow))));
        SkrKostka = GameObject.Find("skrCos_Lod");
        ASource3 = GameObject.Find("ASource1");
        ASource4 = GameObject.Find("ASource4");
        AsSourceB = GameObject.Find("ASource5_bonusy");
        kol = ((BoxCollider)(this.gameObject.GetComponent(typeof(BoxCollider))));
        // Resets the static power-up flags in Org that may still be set from a previous life.
        Org.MamMagnez = false;
        mamMagnez = false;
        OrgSkrypt.magPomocniczy = true;
        Org.Halk = false;
        Org.Maly = false;
        OrgSkrypt.odlGPow = 4.4f;
        WybrGlowy();
        iTween.MoveTo(KamHolder0, new Hashtable() { {"y",(0)}, {"islocal",true}, {"easetype",("easeInOutCubic")} });
        dopalacz = false;
        // DopalaczCzop, TeczaOn and PaczekOn are one-shot requests. Each is cleared here after it
        // is acted on, so it applies to one spawn only.
        if (OrgSkrypt.DopalaczCzop) {
            DopalCzop = true;
            OrgSkrypt.DopalaczCzop = false;
            StartCoroutine(CzopRakietaIn());
        }
        else DopalCzop = false;
        if (Org.TeczaOn) {
            tecza.SetActive(true);
            Org.TeczaOn = false;
            print(("teczOn" + Org.TeczaOn));
        }
        if (Org.PaczekOn) {
            paczki.SetActive(true);
            Org.PaczekOn = false;
            print(("paczkiOn" + Org.PaczekOn));
        }
        // Casino mode. The box collider is switched off and a ball object is enabled. The
        // rigidbody gets normal gravity and drag, with only Z rotation free, plus an initial
        // downward velocity of 6.
        if (Org.wKasynie) {
            ((BoxCollider)(this.gameObject.GetComponent(typeof(BoxCollider)))).enabled = false;
            KulkaObj.SetActive(true);
            Org.wKasynie = true;
            this.rigidbody.constraints = (RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY);
            this.rigidbody.useGravity = true;
            this.rigidbody.angularDrag = (1);
            this.rigidbody.drag = (2);
            KontLudekObg.SetActive(false);
            iTween.MoveTo(KamHolder0, new Hashtable() { {"y",(1.5f)}, {"islocal",true}, {"time",2}, {"easetype",("easeInOutCubic")} });
            Vector3 v = this.rigidbody.velocity;
            v.x = 0;
            v.y = -6;
            this.rigidbody.velocity = v;
        }
        // First-run tutorial. The counter is saved as soon as it is raised, so the tutorial shows
        // once. Tut2 sends the second step 3 seconds later.
        if (OrgSkrypt.tut1Byl == 0) {
            OrgSkrypt.tut1Byl = OrgSkrypt.tut1Byl + 1;
            Save.SaveInt("tut1Byl", OrgSkrypt.tut1Byl);
            OrgObj.SendMessage("OdpTut1");
            StartCoroutine(Tut2());
        }
    }

    public virtual IEnumerator Tut2() {
        yield return new WaitForSeconds(3);
        OrgObj.SendMessage("OdpTut2");
    }

    /// <summary>
    /// Turns on the head chosen in OrgSkrypt and turns off the other four. The first true flag
    /// wins, in the order Standard, Afro, Punk, Zajac, Kot. If none is set, the heads are left
    /// unchanged.
    /// </summary>
    public virtual void WybrGlowy() {
        if (OrgSkrypt.Glowa_Standard) {
            Glowa_stand.SetActive(true);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
        }
        else if (OrgSkrypt.Glowa_Afro) {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(true);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
        }
        else if (OrgSkrypt.Glowa_Punk) {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(true);
            Glowa_zajac.SetActive(false);
        }
        else if (OrgSkrypt.Glowa_Zajac) {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(true);
        }
        else if (OrgSkrypt.Glowa_Kot) {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(true);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
        }
    }

    /// <summary>
    /// Spawns bomba, or bomba2 while in ice form, at the zgniatacz position. Trace with RozNr 2:
    /// the first call leaves 1 and the second leaves 0, both keeping BedzieBoom. The third call
    /// clears BedzieBoom. Friction and gravity go back to their post-jump values.
    /// </summary>
    public virtual void DetonacjaRozp() {
        if (kostekLodu == (false)) Instantiate(bomba, zgniatacz.transform.position, zgniatacz.transform.rotation);
        else if (kostekLodu) Instantiate(bomba2, zgniatacz.transform.position, zgniatacz.transform.rotation);
        Org.SChrup = true;
        if (!(RozNr > 0)) BedzieBoom = false;
        else RozNr = RozNr - 1;
        airFriction = (0.98f - kiedyMaly);
        gravityMultiplier = 2;
    }

    public virtual void SprawdzBlok() {}

    /// <summary>
    /// Runs every unpaused Update and only acts when the active sprite disagrees with the flags, so
    /// each change is applied once. Grubas and ice form set their own collider size, so shrinking
    /// leaves theirs alone.
    /// </summary>
    public virtual void ObslugaLudkow() {
        if (Pomniejsz && malyJa.activeSelf == (false) && Halk == (false)) {
            Org.Maly = true;
            kiedyMaly = 0.05f;
            duzyJa.SetActive(false);
            malyJa.SetActive(true);
            // Small form halves the collider width and lowers the zgniatacz. RecalcBounds keeps
            // the probe sizes matched to the new collider.
            if (grubas == (false) && kostekLodu == (false)) {
                kol.size = (new Vector3(0.12f, 0.18f, 0.24f));
                Vector3 pozZgn = zgniatacz.transform.localPosition;
                pozZgn.y = -0.3198994f;
                zgniatacz.transform.localPosition = pozZgn;
                RecalcBounds();
            }
        }
        else if (Pomniejsz == (false) && malyJa.activeSelf) {
            duzyJa.SetActive(true);
            malyJa.SetActive(false);
            Org.Maly = false;
            kiedyMaly = 0;
            if (grubas == (false) && kostekLodu == (false)) {
                kol.size = (new Vector3(0.24f, 0.24f, 0.24f));
                Vector3 pozZgn = zgniatacz.transform.localPosition;
                pozZgn.y = -0.7198994f;
                zgniatacz.transform.localPosition = pozZgn;
                RecalcBounds();
            }
        }
        // Halk overrides shrink. It hides the small sprite, clears Pomniejsz and zeroes kiedyMaly.
        // Its speed bonus of 0.7 is taken back by the matching branch below.
        if (Halk && HalkJa.activeSelf == (false)) {
            HalkJa.SetActive(true);
            duzyJa.SetActive(false);
            speed += 0.7f;
            sh2.SetActive(true);
            if (Pomniejsz) {
                malyJa.SetActive(false);
                Pomniejsz = false;
            }
            Org.Halk = true;
            Org.Maly = false;
            kiedyMaly = 0;
        }
        else if (Halk == (false) && HalkJa.activeSelf) {
            HalkJa.SetActive(false);
            duzyJa.SetActive(true);
            Org.Halk = false;
            sh2.SetActive(false);
            speed -= 0.7f;
        }
    }

    /// <summary>
    /// Leaving the x range from -2.1 to 2 kills the player. Destroy is deferred to the end of the
    /// frame, so the rest of this Update still runs.
    /// </summary>
    public virtual void Update() {
        float pozX = trans.position.x;
        if (!(pozX <= 2)) ZabijMniee();
        if (!(pozX >= -2.1f)) ZabijMniee();
        if (pauza == (false)) {
            ObslugaLudkow();
            SprawdzBlok();
            // rozw is an external request for an in-air jump. It starts Wyskok and raises the
            // static jump flag, which Jump reads on the next physics step.
            if (rozw) {
                JumpWlocie = true;
                rozw = false;
                StartCoroutine(Wyskok());
                jump = true;
                if (grubas) RozNr = 2;
            }
            if (detonuj1) {
                detonuj1 = false;
                DetonacjaRozp();
            }
            // FZgniatacz and DopalaczF are started every frame. Their own checks make them do
            // nothing when there is nothing to change.
            StartCoroutine(FZgniatacz());
            // Touching ground restores normal air friction and clears the in-flight tint that
            // Wyskok set.
            if (mOnGround) airFriction = 0.98f - kiedyMaly;
            if (wLocie && mOnGround) {
                wLocie = false;
                JumpWlocie = false;
                sprite.color = Color.white;
            }
            StartCoroutine(DopalaczF());
            SoundWalk();
        }
        else if (pauza) rigidbody.isKinematic = true;
        if (WRakiecie) {
            WRakiecie = false;
            StartCoroutine(RakietaIn());
        }
        if (WRakiecieOut) {
            WRakiecieOut = false;
            RakietaOut();
        }
    }

    /// <summary>
    /// Timeline of an in-air jump: at 0 s gravity goes to 2x, at 0.1 s BedzieBoom is raised, and at
    /// 0.2 s the sprite turns red, gravity goes to 3.5x and wLocie is set.
    /// </summary>
    public virtual IEnumerator Wyskok() {
        gravityMultiplier = 2;
        yield return new WaitForSeconds(0.1f);
        BedzieBoom = true;
        yield return new WaitForSeconds(0.1f);
        sprite.color = Color.red;
        gravityMultiplier = 3.5f;
        wLocie = true;
        airFriction = 0.97f - kiedyMaly;
    }

    /// <summary>
    /// The order matters. Ground state is refreshed before Jump reads it, and UpdateJumping follows
    /// Jump so a press made this step is seen before being cleared. NaBoki updates lewo and prawo
    /// for the next Move. Friction runs last so it also caps the velocity that gravity just
    /// changed.
    /// </summary>
    public virtual void FixedUpdate() {
        if (pauza == (false)) {
            UpdateGroundInfo();
            Org.PozYou = trans.position;
            Jump();
            GetBottomCenter();
            // Three movement modes: normal walking, a booster without a rocket that sinks straight
            // down, and rocket flight. While frezowanie is set without a booster, no movement
            // runs.
            if (dopalacz == (false) && frezowanie == (false)) StartCoroutine(Move());
            else if (dopalacz && WrakiecieJest == (false)) Move2();
            else if (dopalacz && WrakiecieJest) Move3();
            UpdateJumping();
            NaBoki();
            if (babciaHit == (false)) ApplyGravity();
            else BabciaDziala();
            ApplyMovementFriction();
        }
    }

    public virtual void Move2() {
        // Booster descent at a fixed 6 units per second along the object's local down axis, with
        // no physics velocity involved.
        trans.Translate(0, -6 * Time.deltaTime, 0);
    }

    /// <summary>
    /// Does nothing until RakietaGotowa, which is set after the rocket intro wait. Translate moves
    /// the object directly, because the body is kinematic during flight.
    /// </summary>
    public virtual void Move3() {
        if (RakietaGotowa) {
            trans.Translate(RocketSpeedH * Time.deltaTime, RocketSpeedV * Time.deltaTime, 0);
            float przechyl = Input.acceleration.x;
            // Near the edges the tilt is ignored and the rocket is pushed back inward at 10 units
            // per second. Between -1.8 and 1.5, a tilt of 0.5 gives RocketSpeedH 6.
            if (!(trans.position.x >= -1.8f)) RocketSpeedH = 10;
            else if (!(trans.position.x <= 1.5f)) RocketSpeedH = -10;
            else if (!(trans.position.x <= -1.8f)) if (!(trans.position.x >= 1.5f)) RocketSpeedH = przechyl * 12;
            // Lean angle in degrees from tilt size. A tilt of 0.5 gives 40, so the rocket aims at
            // 50 or 130 degrees instead of upright 90.
            float kat = Mathf.Abs(przechyl * 80);
            // The holder turns toward 180 while climbing and back toward 0 while falling, at a
            // rate of 4 per second.
            if (!(RocketSpeedV <= 0) && RakHolderObjTrans.localEulerAngles.z != 180) {
                RakHolderObjTrans.localEulerAngles = Vector3.Lerp(RakHolderObjTrans.localEulerAngles, new Vector3(0, 0, 180), 4 * Time.deltaTime);
            }
            else if (!(RocketSpeedV >= 0)) if (RakHolderObjTrans.localEulerAngles.z != 0) RakHolderObjTrans.localEulerAngles = Vector3.Lerp(RakHolderObjTrans.localEulerAngles, new Vector3(0, 0, 0), 4 * Time.deltaTime);
            // Almost no sideways speed (under 0.3 either way) settles the rocket toward upright.
            // Each return means only one rocket-tilt rule is applied per step.
            if (!(RocketSpeedH <= -0.3f) && !(RocketSpeedH >= 0.3f)) if (RakietaObjTrans.localEulerAngles.z != 90) {
                        RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0, 0, 90), 7 * Time.deltaTime);
                        return;
                    }
            // Climbing while moving left leans toward 90+kat, and climbing right leans toward
            // 90-kat. The two checks after these mirror the lean while falling.
            if (!(RocketSpeedH >= -0.3f)) if (RakietaObjTrans.localEulerAngles.z != 90 + kat && !(RocketSpeedV <= 0)) {
                        RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0, 0, 90 + kat), 7 * Time.deltaTime);
                        return;
                    }
            if (!(RocketSpeedH <= 0.3f)) if (RakietaObjTrans.localEulerAngles.z != 90 - kat && !(RocketSpeedV <= 0)) {
                        RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0, 0, 90 - kat), 7 * Time.deltaTime);
                        return;
                    }
            if (!(RocketSpeedH >= -0.3f)) if (RakietaObjTrans.localEulerAngles.z != 90 - kat && !(RocketSpeedV >= 0)) {
                        RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0, 0, 90 - kat), 7 * Time.deltaTime);
                        return;
                    }
            if (!(RocketSpeedH <= 0.3f)) if (RakietaObjTrans.localEulerAngles.z != 90 + kat && !(RocketSpeedV >= 0)) RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0, 0, 90 + kat), 7 * Time.deltaTime);
        }
    }

    /// <summary>
    /// dopBlokada makes the body run once per boost even though this is started every frame. The
    /// boost lasts 2 seconds and then DopOff runs.
    /// </summary>
    public virtual IEnumerator DopalaczF() {
        if (dopalacz && dopBlokada == (false)) {
            if (kostekLodu) OrgSkrypt.WKostceWann = true;
            rigidbody.isKinematic = true;
            KamHolder.SendMessage("Shake3");
            Org.Dopalacz = true;
            bombShild.SetActive(true);
            BedzieBoom = true;
            cam.dampHigh = 2;
            dopBlokada = true;
            yield return new WaitForSeconds(2);
            DopOff();
        }
    }

    /// <summary>
    /// During a rocket flight the booster flags stay on, because RakietaOut or CzopRakietaOut
    /// clears them. Only the shield is removed here.
    /// </summary>
    public virtual void DopOff() {
        if (WrakiecieJest == (false)) {
            rigidbody.isKinematic = false;
            dopalacz = false;
            dopBlokada = false;
            cam.dampHigh = 1;
            Org.Dopalacz = false;
        }
        bombShild.SetActive(false);
    }

    /// <summary>
    /// Each instance started while BedzieBoom holds and zgniatacz is off waits 0.1 s and switches
    /// it on. The same instance then switches it off again if wLocie is false, so it stays on only
    /// during an in-air jump.
    /// </summary>
    public virtual IEnumerator FZgniatacz() {
        if (zgniatacz.activeSelf == (false) && BedzieBoom) {
            yield return new WaitForSeconds(0.1f);
            zgniatacz.SetActive(true);
        }
        if (zgniatacz.activeSelf && wLocie == (false)) zgniatacz.SetActive(false);
    }

    /// <summary>
    /// Casts world-axis rays from the centre, 0.6 of the character width long, to each side. The
    /// TransformDirection vectors are used only for the debug lines.
    /// </summary>
    public virtual void NaBoki() {
        float zasieg = mCharacterWidth * 0.6f;
        Vector3 wPrawo = trans.TransformDirection(new Vector3(zasieg, 0, 0));
        Vector3 wLewo = trans.TransformDirection(new Vector3(-zasieg, 0, 0));
        Debug.DrawRay(trans.position, wPrawo, Color.green, zasieg);
        Debug.DrawRay(trans.position, wLewo, Color.blue, zasieg);
        RaycastHit trafienie;
        // Layers 14, 10, 11, 21, 16 and 30 never count as walls. Layer 11 and layer 30 are handled
        // by OnTriggerEnter instead.
        if (Physics.Raycast(trans.position, new Vector3(1, 0, 0), out trafienie, zasieg) && trafienie.collider.gameObject.layer != 14 && trafienie.collider.gameObject.layer != 10 && trafienie.collider.gameObject.layer != 11 && trafienie.collider.gameObject.layer != 21 && trafienie.collider.gameObject.layer != 16 && trafienie.collider.gameObject.layer != 30) {
            // A layer-17 hit turns the character around only when small or when zaczeNaDobre is
            // set. Any other valid hit turns it around only at normal size. dotykaPrawo records
            // any valid hit either way.
            if (trafienie.collider.gameObject.layer != 17 && Pomniejsz == (false)) {
                prawo = true;
                lewo = false;
            }
            else if (Pomniejsz || zaczeNaDobre) {
                prawo = true;
                lewo = false;
            }
            dotykaPrawo = true;
        }
        else dotykaPrawo = false;
        if (Physics.Raycast(trans.position, new Vector3(-1, 0, 0), out trafienie, zasieg) && trafienie.collider.gameObject.layer != 14 && trafienie.collider.gameObject.layer != 10 && trafienie.collider.gameObject.layer != 11 && trafienie.collider.gameObject.layer != 21 && trafienie.collider.gameObject.layer != 16 && trafienie.collider.gameObject.layer != 30) {
            if (trafienie.collider.gameObject.layer != 17 && Pomniejsz == (false)) {
                lewo = true;
                prawo = false;
            }
            else if (Pomniejsz || zaczeNaDobre) {
                lewo = true;
                prawo = false;
            }
            dotykaLewo = true;
        }
        else dotykaLewo = false;
    }

    /// <summary>
    /// With stopping force 1, Lerp gives moveFriction, so the velocity along the ground keeps 90%.
    /// Example: x 10 becomes 9, then airFriction 0.98 gives 8.82.
    /// </summary>
    public virtual void ApplyMovementFriction() {
        Vector3 predkosc = this.rigidbody.velocity;
        if (mOnGround && !(mStoppingForce <= 0)) {
            Vector3 wzdluzZiemi = Vector3.Dot(predkosc, mGroundDirection) * mGroundDirection;
            Vector3 poTarciu = wzdluzZiemi * Mathf.Lerp(1, moveFriction, mStoppingForce);
            predkosc -= wzdluzZiemi - poTarciu;
        }
        predkosc *= airFriction;
        float predkoscX = Mathf.Abs(predkosc.x);
        // Caps horizontal speed at maxSpeedWalking and keeps the sign. With the defaults, an x of
        // -20 becomes -15.
        if (!(predkoscX <= maxSpeedWalking)) predkosc.x = predkosc.x * (maxSpeedWalking / predkoscX);
        // Below speedToStopAt (5 by default), horizontal velocity is zeroed outright.
        if (!(predkoscX >= speedToStopAt) && mStoppingForce == 1) predkosc.x = 0;
        // A kinematic body's velocity is not written. Falling speed is capped at 6.5 units per
        // second.
        if (this.rigidbody.isKinematic == (false)) {
            if (!(predkosc.y >= -6.5f)) predkosc.y = -6.5f;
            this.rigidbody.velocity = predkosc;
        }
        mStoppingForce = 1f;
    }

    /// <summary>
    /// A coroutine started every FixedUpdate. Vertical speed within ±0.02 while not grounded means
    /// the character is hanging on something. If that still holds after 0.1 s, zaczeNaDobre is set,
    /// and NaBoki then treats layer 17 as a wall. naliczanie keeps only one timer running.
    /// </summary>
    public virtual IEnumerator Move() {
        var velocity = this.rigidbody.velocity;
        if (this.rigidbody.isKinematic == (false)) {
            if (!(velocity.y >= 0.02f) && !(velocity.y <= -0.02f) && mOnGround == (false)) {
                zaczepiony = true;
                if (naliczanie == (false)) {
                    naliczanie = true;
                    yield return new WaitForSeconds(0.1f);
                    naliczanie = false;
                    if (zaczepiony) zaczeNaDobre = true;
                }
            }
            if (mOnGround) {
                zaczepiony = false;
                zaczeNaDobre = false;
            }
        }
        // The step uses speed per second, away from the wall side recorded by NaBoki. The instance
        // that started the timer makes its step only after the 0.1 s wait.
        if (lewo == (false) && prawo) {
            trans.Translate(-speed * Time.deltaTime, 0, 0);
            mOnRight = false;
            rand = 0;
        }
        if (lewo && prawo == (false)) {
            trans.Translate(speed * Time.deltaTime, 0, 0);
            mOnRight = true;
            rand = 0;
        }
    }

    /// <summary>
    /// Consumes the static jump flag. A new jump starts only when no jump is running. When airborne
    /// it uses the single double jump, if allowed. When grounded it restores the double jump and,
    /// next to a wall, adds a sideways push away from it.
    /// </summary>
    public virtual void Jump() {
        if (jump) {
            jump = false;
            mJumpPressed = true;
            if (mJumpFramesLeft == 0 && mInJump == (false)) {
                if (mOnGround == (false) && mSecondJumpLeft && canDoubleJump) {
                    mSecondJumpLeft = false;
                    mJumpFramesLeft = jumpTimeFrames;
                    mInJump = true;
                    StartedJump = true;
                }
                if (mOnGround) {
                    mSecondJumpLeft = true;
                    mJumpFramesLeft = jumpTimeFrames;
                    mInJump = true;
                    if (mOnWall) {
                        if (mWallIsOnRightSide) this.rigidbody.velocity = this.rigidbody.velocity + wallJumpVelocity * Vector3.left;
                        else this.rigidbody.velocity = this.rigidbody.velocity + wallJumpVelocity * Vector3.right;
                        StartedWallJump = true;
                    }
                    else StartedJump = true;
                }
            }
            // Sets vertical velocity only on steps where jump was raised. One raise gives one step
            // at jumpVelocity: the next step sees mJumpPressed false and UpdateJumping ends the
            // jump. Holding a jump needs jump raised every step.
            if (mJumpFramesLeft != 0) {
                Vector3 predkosc = this.rigidbody.velocity;
                predkosc.y = jumpVelocity;
                this.rigidbody.velocity = predkosc;
            }
        }
    }

    /// <summary>
    /// Casts two 0.1-long rays down from points beside the bottom centre, checked against maska.
    /// Example with a 0.24 box: offsets of ±0.024, starting 0.048 up, so ground up to 0.052 below
    /// the bottom counts.
    /// </summary>
    public virtual void UpdateGroundInfo() {
        float uniesienie = mCharacterHeight * 0.2f;
        float rozstaw = mCharacterWidth * 0.1f;
        Vector3 stopa1 = getBottomCenter + (Vector3.right * rozstaw) + (Vector3.up * uniesienie);
        Vector3 stopa2 = getBottomCenter + (Vector3.left * rozstaw) + (Vector3.up * uniesienie);
        Debug.DrawRay(stopa1, new Vector3(0, -0.1f, 0), Color.green, 0.01f);
        Debug.DrawRay(stopa2, new Vector3(0, -0.1f, 0), Color.blue, uniesienie);
        if (Physics.Raycast(stopa1, Vector3.down, 0.1f, maska)) stopa1Kol = true;
        else stopa1Kol = false;
        if (Physics.Raycast(stopa2, Vector3.down, 0.1f, maska)) stopa2Kol = true;
        else stopa2Kol = false;
        if (stopa1Kol || stopa2Kol) mOnGround = true;
        else mOnGround = false;
        // Ground direction is reset to flat every step, so a slope set by HitGround lasts only
        // until the next probe.
        mGroundDirection = Vector3.right;
    }

    /// <summary>
    /// The ground tangent is the normal turned 90 degrees. Its angle to the horizontal is the
    /// slope. Example: normal (-0.5, 0.866) gives (0.866, 0.5), a 30 degree slope, which is within
    /// the default 50 and counts as ground unless jump frames remain.
    /// </summary>
    public virtual void HitGround(Vector3 origin, RaycastHit hit) {
        mGroundDirection = new Vector3(hit.normal.y, (-hit.normal.x), 0);
        float kat = Vector3.Angle(mGroundDirection, new Vector3(mGroundDirection.x, 0, 0));
        if (!(kat > maxGroundWalkingAngle) && !(mJumpFramesLeft > 0)) {
            if (mOnGround == (false)) LandedOnGround = true;
            Debug.DrawLine(hit.point + Vector3.up, hit.point, Color.green);
            Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.magenta);
            mOnGround = true;
        }
        else Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.grey);
    }

    /// <summary>
    /// Ends the jump on the first step without a press and counts the remaining frames down toward
    /// 0.
    /// </summary>
    public virtual void UpdateJumping() {
        if (mJumpPressed == (false) && mInJump) {
            mJumpFramesLeft = 0;
            mInJump = false;
        }
        mJumpPressed = false;
        if (mJumpFramesLeft != 0) mJumpFramesLeft -= 1;
    }

    /// <summary>
    /// Applies scaled gravity as an acceleration while airborne. On the first grounded step after a
    /// fall, it zeroes vertical velocity once and sets gravityMultiplier to 3.
    /// </summary>
    public virtual void ApplyGravity() {
        if (mOnGround == (false)) {
            this.rigidbody.AddForce((Physics.gravity * gravityMultiplier), ForceMode.Acceleration);
            spadam = true;
        }
        else if (mOnGround && spadam && this.rigidbody.isKinematic == (false)) {
            Vector3 predkosc = this.rigidbody.velocity;
            predkosc.y = 0;
            this.rigidbody.velocity = predkosc;
            spadam = false;
            gravityMultiplier = 3;
        }
    }

    /// <summary>
    /// Outcome of being hit, in priority order. With no protection, the player dies. Otherwise
    /// grubas is lost first, then the ice cube breaks over two hits, while Halk and the booster
    /// only pass Dostalem back to the enemy.
    /// </summary>
    public virtual void Dostalem(GameObject enemy) {
        if (grubas == (false) && kostekLodu == (false) && Halk == (false) && dopalacz == (false)) ZabijMniee();
        else if (grubas) {
            grubas = false;
            GrubasOf();
            enemy.gameObject.SendMessage("Dostalem");
        }
        else if (kostekLodu && kostekLodu2) {
            enemy.gameObject.SendMessage("Dostalem");
            StajeSieLodemOf();
        }
        else if (kostekLodu && kostekLodu2 == (false)) {
            kostekLodu2 = true;
            kostkaLSpr1.SetActive(false);
            kostkaLSpr2.SetActive(true);
            if (enemy.gameObject != null) enemy.gameObject.SendMessage("Dostalem");
            Instantiate(partCold, trans.position, trans.rotation);
            ASource4.audio.clip = BreakeIce;
            ASource4.audio.pitch = Random.Range(0.89f, 1.11f);
            ASource4.audio.Play();
        }
        else if (Halk) {
            if (enemy.gameObject != null) {
                enemy.gameObject.SendMessage("Dostalem");
                OrgSkrypt.HalkSzal = true;
            }
        }
        else if (dopalacz) if (enemy.gameObject != null) enemy.gameObject.SendMessage("Dostalem");
    }

    /// <summary>
    /// Spawns Empty at the death position as a camera target and stores it in OrgSkrypt.Duszek,
    /// destroying any previous one. Then it destroys the player and raises the death flags.
    /// </summary>
    public virtual void ZabijMniee() {
        GameObject staryDuszek = default;
        if (zabity == (false)) {
            if (OrgSkrypt.Duszek != null) staryDuszek = OrgSkrypt.Duszek;
            GameObject duszek = ((GameObject)(Instantiate(Empty, trans.position, trans.rotation)));
            cam.targetTrans = duszek.transform;
            OrgSkrypt.Duszek = duszek;
            if (staryDuszek != null) Destroy(staryDuszek);
            Destroy(this.gameObject);
            zabity = true;
            Org.zabity = true;
            AsSourceB.audio.clip = DethSound;
            AsSourceB.audio.pitch = 1;
            AsSourceB.audio.Play();
        }
    }

    /// <summary>
    /// Bottom middle of the collider bounds in world space: centre minus half the height.
    /// </summary>
    public virtual void GetBottomCenter() {
        getBottomCenter = this.collider.bounds.center + (this.collider.bounds.extents.y * Vector3.down);
    }

    /// <summary>
    /// Falls back to 0.24 by 0.24 when the bounds have no width.
    /// </summary>
    public virtual void RecalcBounds() {
        if (!(this.collider.bounds.size.x <= 0)) {
            mCharacterHeight = this.collider.bounds.size.y;
            mCharacterWidth = this.collider.bounds.size.x;
        }
        else {
            mCharacterHeight = 0.24f;
            mCharacterWidth = 0.24f;
        }
    }

    /// <summary>
    /// Enlarges the collider and raises its centre, and slows the character by 0.7. GrubasOf adds
    /// the 0.7 back, so the two must stay paired.
    /// </summary>
    public virtual void Grubas() {
        grubas = true;
        kol.size = (new Vector3(0.3f, 0.42f, 0.24f));
        kol.center = (new Vector3(0, 0.11f, 0));
        RecalcBounds();
        GrubSprite.SetActive(true);
        speed -= 0.7f;
    }

    public virtual void GrubasOf() {
        GrubSprite.SetActive(false);
        kol.size = (new Vector3(0.24f, 0.24f, 0.24f));
        kol.center = (new Vector3(0, 0, 0));
        RecalcBounds();
        // Drops a copy of the spare body with a small upward impulse and a spin.
        GameObject grubTrup = ((GameObject)(Instantiate(GrubDed, trans.position, trans.rotation)));
        grubTrup.rigidbody.AddForce(0, 0.4f, 0, ForceMode.Impulse);
        grubTrup.rigidbody.AddRelativeTorque(0, 0, 1, ForceMode.Impulse);
        speed += 0.7f;
    }

    /// <summary>
    /// Used instead of gravity while babciaHit holds, moving the character up at 10 units per
    /// second.
    /// </summary>
    public virtual void BabciaDziala() {
        trans.Translate(0, 10 * Time.deltaTime, 0);
    }

    /// <summary>
    /// Ice form lasts 10 seconds unless a hit or another power-up ends it first. The kostekLodu
    /// check stops it ending twice. Its speed change of +0.7 is undone in StajeSieLodemOf.
    /// </summary>
    public virtual IEnumerator StajeSieLodem() {
        if (kostekLodu == (false) && Halk == (false) && Pomniejsz == (false) && WrakiecieJest == (false) && WrakiecieJest == (false)) {
            ASource3.audio.clip = IceChangA;
            ASource3.audio.pitch = 1;
            ASource3.audio.Play();
            this.audio.clip = IceWalkA;
            this.audio.Play();
            kostekLodu = true;
            kostkaLSpr1.SetActive(true);
            ColdParticle.SetActive(true);
            var kol = ((BoxCollider)(this.gameObject.GetComponent(typeof(BoxCollider))));
            kol.size = (new Vector3(0.3f, 0.42f, 0.24f));
            kol.center = (new Vector3(0, 0.11f, 0));
            RecalcBounds();
            speed += 0.7f;
            yield return new WaitForSeconds(10);
            if (kostekLodu) StajeSieLodemOf();
        }
    }

    /// <summary>
    /// Restores the normal collider and walk sound, and tells SkrKostka where the cube broke. The
    /// break sound gets a random pitch between 0.89 and 1.11.
    /// </summary>
    public virtual void StajeSieLodemOf() {
        this.audio.clip = WalkAudio;
        this.audio.Play();
        kostekLodu = false;
        kostekLodu2 = false;
        var kolider = ((BoxCollider)(this.gameObject.GetComponent(typeof(BoxCollider))));
        kolider.size = (new Vector3(0.24f, 0.24f, 0.24f));
        kolider.center = (new Vector3(0, 0, 0));
        RecalcBounds();
        speed -= 0.7f;
        kostkaLSpr1.SetActive(false);
        kostkaLSpr2.SetActive(false);
        ColdParticle.SetActive(false);
        JumpWlocie = false;
        SkrKostka.SendMessage("Rozbity", trans.position);
        ASource4.audio.clip = BreakeIce;
        ASource4.audio.pitch = Random.Range(0.89f, 1.11f);
        ASource4.audio.Play();
    }

    /// <summary>
    /// Has no effect during a booster. Ice form always ends first. If Halk is active, it ends first
    /// and the shrink starts 0.1 s later. The sprite swap happens in ObslugaLudkow once Pomniejsz
    /// is set, and the shrink lasts 15 seconds.
    /// </summary>
    public virtual IEnumerator PomniejszIn() {
        if (kostekLodu) StajeSieLodemOf();
        if (dopalacz == (false)) {
            if (Halk == (false)) {
                por1.SetActive(true);
                por1.SendMessage("Porazenie1");
                Pomniejsz = true;
                yield return new WaitForSeconds(15);
                PomniejszOut();
            }
            if (Halk) {
                HalkOut();
                yield return new WaitForSeconds(0.1f);
                por1.SetActive(true);
                por1.SendMessage("Porazenie1");
                Pomniejsz = true;
                yield return new WaitForSeconds(15);
                PomniejszOut();
            }
        }
    }

    public virtual void PomniejszOut() {
        if (Pomniejsz) Pomniejsz = false;
    }

    /// <summary>
    /// Refused during rocket flight. Lasts 15 seconds. With Org.HalkMagnez, MonKolSiz is 1 while
    /// active and 0.3 afterward. The sprite swap is done by ObslugaLudkow.
    /// </summary>
    public virtual IEnumerator HalkIn() {
        if (WrakiecieJest == (false)) {
            if (kostekLodu) StajeSieLodemOf();
            Halk = true;
            Org.Halk = true;
            if (Org.HalkMagnez) Org.MonKolSiz = 1;
            var part1 = ((GameObject)(Instantiate(PartikleHalkIn, trans.position, trans.rotation)));
            part1.transform.parent = this.gameObject.transform;
            var part2 = ((GameObject)(Instantiate(PartHalkPuff, trans.position, trans.rotation)));
            part2.transform.parent = this.gameObject.transform;
            ASource3.audio.clip = halkAud1;
            ASource3.audio.pitch = 1;
            ASource3.audio.volume = 1;
            ASource3.audio.Play();
            yield return new WaitForSeconds(15);
            HalkOut();
        }
    }

    public virtual void HalkOut() {
        if (Halk) {
            var puff = ((GameObject)(Instantiate(PartHalkPuff, trans.position, trans.rotation)));
            puff.transform.parent = this.gameObject.transform;
            if (Org.HalkMagnez) Org.MonKolSiz = 0.3f;
            ASource4.audio.clip = haklAudout;
            ASource4.audio.pitch = 1;
            ASource4.audio.volume = 1;
            ASource4.audio.Play();
            Halk = false;
            Org.Halk = false;
        }
    }

    /// <summary>
    /// Drops grubas, lifts the character for 0.5 s through BabciaDziala with the shield on, then
    /// starts an in-air jump.
    /// </summary>
    public virtual IEnumerator TrzepBabci() {
        if (grubas) {
            grubas = false;
            GrubasOf();
        }
        babciaHit = true;
        bombShild.SetActive(true);
        cam.dampHigh = 3;
        yield return new WaitForSeconds(0.5f);
        jump = true;
        StartCoroutine(Wyskok());
        cam.dampHigh = 1;
        bombShild.SetActive(false);
        babciaHit = false;
    }

    /// <summary>
    /// With &amp;&amp; binding tighter than ||, the sound is muted when airborne outside the
    /// rocket, or at any time during slow motion.
    /// </summary>
    public virtual void SoundWalk() {
        if (mOnGround && OrgSkrypt.WSlowMo == (false)) this.audio.volume = 1;
        else if (mOnGround == (false) && WrakiecieJest == (false) || OrgSkrypt.WSlowMo) this.audio.volume = 0;
    }

    /// <summary>
    /// Unity calls Reset in the editor when the component is added or reset.
    /// </summary>
    public virtual void Reset() {
        this.audio.clip = WalkAudio;
    }

    /// <summary>
    /// With RozNr at 0, the next DetonacjaRozp clears BedzieBoom.
    /// </summary>
    public virtual void ZBabC() {
        RozNr = 0;
    }

    /// <summary>
    /// Freezes the body and blocks Move for 0.4 s, spawning BombPromi and PartProm halfway through.
    /// </summary>
    public virtual IEnumerator Odradzanie() {
        KontLudekObg.SendMessage("Odradzanie");
        rigidbody.isKinematic = true;
        frezowanie = true;
        RocketSpeedV = 0;
        yield return new WaitForSeconds(0.2f);
        Instantiate(BombPromi, trans.position, trans.rotation);
        Instantiate(PartProm, trans.position, trans.rotation);
        yield return new WaitForSeconds(0.2f);
        frezowanie = false;
        rigidbody.isKinematic = false;
        ASource4.audio.clip = SpamAudio;
        ASource4.audio.pitch = 1;
        ASource4.audio.Play();
    }

    /// <summary>
    /// Rocket that only descends. The holder starts at 0 degrees, RocketSpeedV goes from 0 to -3
    /// over 0.5 s, then DalejCzop1 takes it to -4 over 10 s before CzopRakietaOut. dopBlokada is
    /// set with dopalacz, so DopalaczF does not start its own 2 second boost.
    /// </summary>
    public virtual IEnumerator CzopRakietaIn() {
        yield return new WaitForSeconds(0.1f);
        if (OrgSkrypt.tut4Byl == 0) {
            OrgSkrypt.tut4Byl = OrgSkrypt.tut4Byl + 1;
            Save.SaveInt("tut4Byl", OrgSkrypt.tut4Byl);
            OrgObj.SendMessage("OdpTut4");
        }
        ASource3.audio.clip = MetalRakieta;
        ASource3.audio.pitch = 1;
        ASource3.audio.Play();
        RakietaGotowa = false;
        // Trigger collider plus kinematic body, so the rocket passes through colliders and only
        // Move3 moves it.
        this.collider.isTrigger = true;
        rigidbody.isKinematic = true;
        Org.Dopalacz = true;
        Vector3 obrHolder = RakHolderObjTrans.localEulerAngles;
        obrHolder.z = 0;
        RakHolderObjTrans.localEulerAngles = obrHolder;
        Vector3 obrRakiety = RakietaObjTrans.localEulerAngles;
        obrRakiety.z = 90;
        RakietaObjTrans.localEulerAngles = obrRakiety;
        RocketSpeedV = 0;
        BedzieBoom = true;
        cam.dampHigh = 3;
        dopBlokada = true;
        WrakiecieJest = true;
        dopalacz = true;
        RakHolderObj.SetActive(true);
        RakietaObj.SetActive(false);
        RakCzopObj.SetActive(true);
        RakCzopObj.animation.Play();
        yield return new WaitForSeconds(0.6f);
        RakietaGotowa = true;
        KontLudekObg.SetActive(false);
        this.audio.clip = RakeitaLopDlugi;
        this.audio.pitch = 1;
        this.audio.volume = 1;
        this.audio.Play();
        // iTween calls value1 with each step's value, and calls the named oncomplete method when
        // the tween ends.
        iTween.ValueTo(this.gameObject, new Hashtable() { {"from",(0)}, {"to",(-3)}, {"time",(0.5f)}, {"onupdate",("value1")}, {"oncomplete",("DalejCzop1")} });
    }

    public virtual void DalejCzop1() {
        iTween.ValueTo(this.gameObject, new Hashtable() { {"from",(-3)}, {"to",(-4)}, {"time",10}, {"onupdate",("value1")}, {"oncomplete",("DalejCzop2")} });
        KamHolder.SendMessage("Shake3");
    }

    public virtual void DalejCzop2() {
        CzopRakietaOut();
    }

    /// <summary>
    /// Ends a descent-only flight: restores physics and walking, fires DetonacjaRozp plus a mega
    /// bomb at the landing point, and shakes the camera.
    /// </summary>
    public virtual void CzopRakietaOut() {
        this.collider.isTrigger = false;
        rigidbody.isKinematic = false;
        RakietaGotowa = false;
        dopalacz = false;
        dopBlokada = false;
        cam.dampHigh = 1;
        Org.Dopalacz = false;
        WrakiecieJest = false;
        RakHolderObj.SetActive(false);
        RakCzopObj.SetActive(false);
        KontLudekObg.SetActive(true);
        this.audio.clip = WalkAudio;
        DetonacjaRozp();
        iTween.MoveTo(KamHolder0, new Hashtable() { {"y",(0)}, {"islocal",true}, {"easetype",("easeInOutCubic")} });
        Instantiate(bombaMega, trans.position, trans.rotation);
        Instantiate(partikleRak, RakHolderObjTrans.position, RakHolderObjTrans.rotation);
        KamHolder.SendMessage("Shake1");
    }

    /// <summary>
    /// Full rocket flight schedule: 1 s idle, 0 to 8 over 0.3 s, 8 to -6 over 0.7 s, -6 to -4 over
    /// 3 s, -4 to -4.5 over 5 s, -4.5 to -5.5 over 2 s, then RakietaOut, about 12 s in total.
    /// Setting RocketSpeedV to 6 is overridden as soon as the first tween starts from 0.
    /// </summary>
    public virtual IEnumerator RakietaIn() {
        if (OrgSkrypt.tut4Byl == 0) {
            OrgSkrypt.tut4Byl = OrgSkrypt.tut4Byl + 1;
            Save.SaveInt("tut4Byl", OrgSkrypt.tut4Byl);
            OrgObj.SendMessage("OdpTut4");
        }
        ASource4.audio.clip = MetalRakieta;
        ASource4.audio.pitch = 1;
        ASource4.audio.Play();
        RakietaGotowa = false;
        if (OrgSkrypt.mamRakieteFioletowa) Org.MonKolSiz = 1;
        rigidbody.isKinematic = true;
        this.collider.isTrigger = true;
        Org.Dopalacz = true;
        Vector3 obrHolder = RakHolderObjTrans.localEulerAngles;
        obrHolder.z = 180;
        RakHolderObjTrans.localEulerAngles = obrHolder;
        Vector3 obrRakiety = RakietaObjTrans.localEulerAngles;
        obrRakiety.z = 90;
        RakietaObjTrans.localEulerAngles = obrRakiety;
        RocketSpeedV = 0;
        BedzieBoom = true;
        cam.dampHigh = 3;
        dopBlokada = true;
        WrakiecieJest = true;
        dopalacz = true;
        RakHolderObj.SetActive(true);
        RakCzopObj.SetActive(false);
        RakietaObj.SetActive(true);
        RakietaObj.animation.Play();
        yield return new WaitForSeconds(1);
        RakietaGotowa = true;
        KontLudekObg.SetActive(false);
        RocketSpeedV = 6;
        this.audio.clip = RakeitaLopDlugi;
        this.audio.pitch = 1;
        this.audio.volume = 1;
        this.audio.Play();
        iTween.ValueTo(this.gameObject, new Hashtable() { {"from",(0)}, {"to",(8)}, {"time",(0.3f)}, {"onupdate",("value1")}, {"oncomplete",("Dalej1")} });
        iTween.MoveTo(KamHolder0, new Hashtable() { {"y",(2)}, {"islocal",true}, {"easetype",("easeInOutCubic")} });
    }

    /// <summary>
    /// iTween onupdate callback: the tweened value becomes the rocket's vertical speed.
    /// </summary>
    public virtual void value1(float x) {
        RocketSpeedV = x;
    }

    public virtual void Dalej1() {
        iTween.ValueTo(this.gameObject, new Hashtable() { {"from",(8)}, {"to",(-6)}, {"time",(0.7f)}, {"onupdate",("value1")}, {"oncomplete",("Dalej2")} });
        cam.dampHigh = 2;
    }

    /// <summary>
    /// At the start of the slow descent, this sets DomkiZestaw to 2, lowers the camera holder and
    /// raises OrgSkrypt.odlGPow to 5.5. RakietaOut sets it back to 4.4.
    /// </summary>
    public virtual void Dalej2() {
        Org.DomkiZestaw = 2;
        iTween.ValueTo(this.gameObject, new Hashtable() { {"from",(-6)}, {"to",(-4)}, {"time",3}, {"onupdate",("value1")}, {"oncomplete",("Dalej3")} });
        iTween.Stop(KamHolder0);
        iTween.MoveTo(KamHolder0, new Hashtable() { {"y",(-2)}, {"islocal",true}, {"easetype",("easeInOutCubic")} });
        OrgSkrypt.odlGPow = 5.5f;
    }

    /// <summary>
    /// DomkiZestaw becomes 3 partway through this 5 second stage.
    /// </summary>
    public virtual IEnumerator Dalej3() {
        iTween.ValueTo(this.gameObject, new Hashtable() { {"from",(-4)}, {"to",(-4.5f)}, {"time",5}, {"onupdate",("value1")}, {"oncomplete",("Dalej4")} });
        yield return new WaitForSeconds(3);
        Org.DomkiZestaw = 3;
    }

    public virtual void Dalej4() {
        iTween.ValueTo(this.gameObject, new Hashtable() { {"from",(-4.5f)}, {"to",(-5.5f)}, {"time",(2)}, {"onupdate",("value1")}, {"oncomplete",("Dalej5")} });
        this.audio.clip = RakietaLoop;
        this.audio.pitch = 1;
        this.audio.volume = 1;
        this.audio.Play();
    }

    public virtual void Dalej5() {
        RakietaOut();
    }

    /// <summary>
    /// Ends the full rocket flight. Mirrors CzopRakietaOut, and also resets odlGPow and MonKolSiz
    /// and spawns CzastkiRakiet.
    /// </summary>
    public virtual void RakietaOut() {
        if (OrgSkrypt.mamRakieteFioletowa) Org.MonKolSiz = 0.3f;
        OrgSkrypt.odlGPow = 4.4f;
        this.collider.isTrigger = false;
        rigidbody.isKinematic = false;
        RakietaGotowa = false;
        dopalacz = false;
        dopBlokada = false;
        cam.dampHigh = 1;
        Org.Dopalacz = false;
        WrakiecieJest = false;
        RakHolderObj.SetActive(false);
        KontLudekObg.SetActive(true);
        this.audio.clip = WalkAudio;
        DetonacjaRozp();
        iTween.MoveTo(KamHolder0, new Hashtable() { {"y",(0)}, {"islocal",true}, {"easetype",("easeInOutCubic")} });
        Instantiate(bombaMega, trans.position, trans.rotation);
        Instantiate(partikleRak, RakHolderObjTrans.position, RakHolderObjTrans.rotation);
        Instantiate(CzastkiRakiet, RakHolderObjTrans.position, RakHolderObjTrans.rotation);
        KamHolder.SendMessage("Shake1");
    }

    /// <summary>
    /// R and RF start the same flight unless one is already running. They differ only in the
    /// Rakieta2 flag set on rakietaS.
    /// </summary>
    public virtual void R() {
        if (WrakiecieJest == (false)) {
            StartCoroutine(RakietaIn());
            rakietaS.Rakieta2 = false;
        }
    }

    public virtual void RF() {
        if (WrakiecieJest == (false)) {
            StartCoroutine(RakietaIn());
            rakietaS.Rakieta2 = true;
        }
    }

    public virtual void Mg() {
        if (mamMagnez == (false)) StartCoroutine(MagnezIn());
    }

    /// <summary>
    /// The magnet lasts 16 seconds. Mg blocks a second pickup while one is running.
    /// </summary>
    public virtual IEnumerator MagnezIn() {
        Org.MamMagnez = true;
        mamMagnez = true;
        magnezoSpr.SetActive(true);
        ASource3.audio.clip = MagnPickUp;
        ASource3.audio.pitch = 1;
        ASource3.audio.volume = 1;
        ASource3.audio.Play();
        var part1 = ((GameObject)(Instantiate(PartMaknIn, trans.position, trans.rotation)));
        part1.transform.parent = this.gameObject.transform;
        yield return new WaitForSeconds(16);
        MagnezOut();
    }

    public virtual void MagnezOut() {
        Org.MamMagnez = false;
        mamMagnez = false;
        magnezoSpr.SetActive(false);
        ASource4.audio.clip = MagnPickOut;
        ASource4.audio.pitch = 1;
        ASource4.audio.volume = 1;
        ASource4.audio.Play();
        var part = ((GameObject)(Instantiate(PartMaknOut, trans.position, trans.rotation)));
        part.transform.parent = this.gameObject.transform;
    }

    /// <summary>
    /// A layer-11 trigger outside the rocket starts a booster, which DopalaczF picks up on the next
    /// Update, and passes this player to the other object. A layer-30 trigger while grounded tells
    /// that object ZabijMnie.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other) {
        if (other.gameObject.layer == 11 && WrakiecieJest == (false)) {
            dopalacz = true;
            other.gameObject.SendMessage("WWannie", this.gameObject);
        }
        else if (other.gameObject.layer == 30 && mOnGround) other.gameObject.SendMessage("ZabijMnie");
    }
}
