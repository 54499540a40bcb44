/*
 * Moves and animates a horse through a four-stage run in the "Dalrevan" scene, keeping its state
 * in static fields shared with Dalrevan, Global and DalrevanMobileInputs. Start places the horse
 * and sets up its animation states. Update turns each accepted swipe into speed and decays that
 * speed while the horse moves forward. On a brake input it scores the speed through CheckSpeed and
 * CalculaPontosVelocidade, then a drag phase brings the horse to a stop. Each stop starts Wait,
 * which runs the stage picked by the first unset flag among Dalrevan.dash01 to dash04, locks
 * input, plays animations and camera shots, and then sets that flag. Once all four are set,
 * ScoreAnimation, HorseFinishPosition and AndarParaTras move the horse into its closing pose and
 * raise Dalrevan.isDalrevanEnd.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HorseBehaviorDalrevan : MonoBehaviour
{
    /// <summary>
    /// Forward speed shared across the scene. Update moves the horse by twice this value in units
    /// per second, so a speed of 3 covers 6 units each second.
    /// </summary>
    [NonSerialized]
    public static float moveSpeed;

    /// <summary>
    /// Set to 1 while the horse moves and to 0 whenever it stops; this class only writes it.
    /// </summary>
    [NonSerialized]
    public static float targetMovementWeight;

    /// <summary>
    /// Set to 0 in the walk branch of Update and to 1 in the gallop branch; this class only writes
    /// it.
    /// </summary>
    [NonSerialized]
    public static float throttle;

    /// <summary>
    /// While set, Update moves the horse and decays its speed. It is cleared once speed falls to
    /// 0.8 or below.
    /// </summary>
    [NonSerialized]
    public static bool isHorseMoving;

    /// <summary>
    /// Chosen from speed at the end of each Update: above 0 and under 5 means walk, 5 or more means
    /// gallop, and 0.8 or below clears both.
    /// </summary>
    [NonSerialized]
    public static bool isHorseWalk;

    /// <summary>
    /// Set, with isHorseWalk cleared, once speed reaches 5.
    /// </summary>
    [NonSerialized]
    public static bool isHorseGallop;

    [NonSerialized]
    public static bool stopAnimation;

    [NonSerialized]
    public static bool horseReset;

    /// <summary>
    /// When set, Update puts the horse back at its start pose once and clears the flag.
    /// </summary>
    [NonSerialized]
    public static bool restartHorsePosition;

    /// <summary>
    /// Forward speed during the turn steps. Wait sets it to 2 before each turn, and a turn that
    /// completes sets it to 0.
    /// </summary>
    [NonSerialized]
    public static float turnSpeed = 2.5f;

    [NonSerialized]
    public static float walkSpeed = 3f;

    /// <summary>
    /// Speed of the backward walk in AndarParaTras. It is set to 0 once the horse reaches an x of
    /// 2, so later backward steps move nothing.
    /// </summary>
    [NonSerialized]
    public static float backSpeed = 1.5f;

    /// <summary>
    /// Filled from the "freio" clip in Start and used by Wait as the first delay of every stage.
    /// </summary>
    public float freioAnimationLength;

    public float giroAnimationLength;

    public float leftAnimationLength;

    /// <summary>
    /// Delay in stages one and three before the dash flag is set. Nothing in this class assigns it,
    /// so its value comes from the serialized component.
    /// </summary>
    public float rightAnimationLength;

    public bool isHorseDuringAnimation;

    /// <summary>
    /// Set when the drag phase ends at 0.8 or below; while it is set, FreioParticles spawns
    /// nothing. Wait clears it when its stage finishes.
    /// </summary>
    public bool isFreioDone;

    /// <summary>
    /// This flag and the two after it let one narrator or judges call happen only once per
    /// component.
    /// </summary>
    public bool narradorOnce;

    public bool fimDeProvaOnce;

    public bool juradosOnce;

    /// <summary>
    /// These flags keep the right-then-left turn clip pair in stages one and three from playing
    /// again. Being static, they keep their value beyond this component's lifetime.
    /// </summary>
    [NonSerialized]
    public static bool oneTimeRight01;

    [NonSerialized]
    public static bool oneTimeRight03;

    [NonSerialized]
    public static bool oneTimeLeft01;

    [NonSerialized]
    public static bool oneTimeLeft03;

    [NonSerialized]
    public static bool oneTimeStop;

    /// <summary>
    /// Starts true and is cleared by each accepted swipe. The end of a drag phase therefore raises
    /// Dalrevan.scoreNumber only if a swipe came before it, and only once.
    /// </summary>
    public bool isScoreNumberIncreased = true;

    /// <summary>
    /// Prefab copied by FreioParticles at the position of the ParticleSpawn child.
    /// </summary>
    public Transform particulaFreio;

    public GUISkin customSkin;

    public AudioClip walkSound;

    public AudioClip runSound;

    public AudioClip dragSound;

    public AudioClip relincheSound1;

    public AudioClip relincheSound2;

    /// <summary>
    /// Each of these three flags makes its camera shot in Wait (1, 2 and 3) play once.
    /// </summary>
    public bool camAnimFreio1;

    public bool camAnimFreio2;

    public bool camAnimFim;

    /// <summary>
    /// Keeps Update from starting ScoreAnimation more than once after all four dash flags are set;
    /// Start clears it.
    /// </summary>
    private bool callScoreAnimOnce;

    /// <summary>
    /// Set by HorseFinishPosition. While it is set, Update starts AndarParaTras every frame.
    /// </summary>
    private bool canWalkBack;

    /// <summary>
    /// Receives the "Inicio", "MeiaProva" and "FimProva" messages through SendMessage, each with a
    /// random int argument.
    /// </summary>
    public GameObject narrador;

    public virtual void Start()
    {
        this.callScoreAnimOnce = false;
        HorseBehaviorDalrevan.moveSpeed = 0;
        // Same start pose that restartHorsePosition restores in Update.
        this.transform.position = new Vector3((float)1, (float)0.1, (float)-60);
        this.transform.rotation = Quaternion.Euler((float)0, (float)0, (float)0);
        // The looping base moves stay on layer 0, with walk at double clip speed and run at 1.5
        // times.
        this.animation["idle"].wrapMode = WrapMode.Loop;
        this.animation["walk"].wrapMode = WrapMode.Loop;
        this.animation["walk"].speed = (float)2;
        this.animation["run"].wrapMode = WrapMode.Loop;
        this.animation["run"].speed = (float)1.5;
        // The turn and brake clips go on layer 1 and play once. They override the base loop while
        // they run and then hand back to it.
        this.animation["right"].layer = 1;
        this.animation["left"].layer = 1;
        this.animation["freio"].layer = 1;
        this.animation["right"].wrapMode = WrapMode.Once;
        this.animation["left"].wrapMode = WrapMode.Once;
        this.animation["freio"].wrapMode = WrapMode.Once;
        this.animation["right"].speed = (float)1.45;
        this.animation["left"].speed = (float)1.4;
        // Cached so that Wait can pause for exactly one brake clip.
        this.freioAnimationLength = this.animation["freio"].length;
        // Random.Range with int arguments excludes the maximum, so the message gets 1, 2 or 3.
        this.narrador.SendMessage("Inicio", UnityEngine.Random.Range(1, 4));
    }

    public virtual void Update()
    {
        // Movement and scoring run only in this scene. The walk-back check at the end of Update
        // runs in any scene.
        if (Global.sceneControl == "Dalrevan")
        {
            if (HorseBehaviorDalrevan.restartHorsePosition)
            {
                this.transform.position = new Vector3((float)1, (float)0.1, (float)-60);
                this.transform.rotation = Quaternion.Euler((float)0, (float)0, (float)0);
                HorseBehaviorDalrevan.restartHorsePosition = false;
            }

            if (Global.isPlayerAllowed)
            {
                // Each accepted swipe adds exactly 1 to the speed, capped at Dalrevan.horseSpeed.
                // Swipes are ignored once a brake has started.
                if (DalrevanMobileInputs.swipeOk && !Dalrevan.isHorseStop)
                {
                    // Points stay blocked from this swipe until the drag phase ends.
                    HorseBehaviorDalrevan.isHorseMoving = true;
                    Dalrevan.isPointsAllowed = false;
                    this.isScoreNumberIncreased = false;
                    HorseBehaviorDalrevan.moveSpeed = HorseBehaviorDalrevan.moveSpeed + 1;

                    if (HorseBehaviorDalrevan.moveSpeed >= Dalrevan.horseSpeed)
                    {
                        HorseBehaviorDalrevan.moveSpeed = Dalrevan.horseSpeed;
                    }
                }

                // A brake counts only while Dalrevan.isBrakeAllowed is set. Wait clears that flag at
                // every stage, so one brake is taken per mark.
                if (DalrevanMobileInputs.freioInput && Dalrevan.isBrakeAllowed)
                {
                    // CheckSpeed runs first, so the speed is rounded and scored as it is at the
                    // moment of the brake, before drag lowers it.
                    this.CheckSpeed();

                    if (!this.animation.IsPlaying("freio"))
                    {
                        this.animation.CrossFade("freio");
                    }

                    // Spawns one particle copy this frame unless isFreioDone is set.
                    this.FreioParticles();

                    if (Global.isSoundFXAllowed && this.audio.clip != this.dragSound)
                    {
                        this.audio.PlayOneShot(this.dragSound);
                    }

                    // Half of all brakes add a neigh. Each of the two clips is picked half of that
                    // time, so each plays on about a quarter of brakes.
                    float dragBrakeSound1 = UnityEngine.Random.value;

                    if (dragBrakeSound1 >= (float)0.5)
                    {
                        float dragBrakeSound2 = UnityEngine.Random.value;

                        if (dragBrakeSound2 >= (float)0.5)
                        {
                            if (Global.isSoundFXAllowed && this.audio.clip != this.relincheSound1)
                            {
                                this.audio.PlayOneShot(this.relincheSound1);
                            }
                        }
                        else if (Global.isSoundFXAllowed && this.audio.clip != this.relincheSound2)
                        {
                            this.audio.PlayOneShot(this.relincheSound2);
                        }
                    }

                    // Setting this ends swipe acceptance above and starts the drag phase below on
                    // the same frame.
                    Dalrevan.isHorseStop = true;
                }
            }

            if (HorseBehaviorDalrevan.isHorseMoving)
            {
                // Clearing the swipe flag here means one swipe adds speed on one frame only.
                DalrevanMobileInputs.swipeOk = false;
                HorseBehaviorDalrevan.targetMovementWeight = 1;
                // Speed decays by a constant 0.7 per second. A speed of 4 with no further swipes
                // falls to 0.8 and ends the movement after about 4.6 seconds.
                HorseBehaviorDalrevan.moveSpeed = HorseBehaviorDalrevan.moveSpeed - (float)0.7 * Time.deltaTime;
                this.transform.position = this.transform.position + (this.transform.forward * (HorseBehaviorDalrevan.moveSpeed * (float)2) * Time.deltaTime);

                if (HorseBehaviorDalrevan.isHorseWalk)
                {
                    if (!this.animation.IsPlaying("walk"))
                    {
                        this.animation.CrossFade("walk");
                    }

                    HorseBehaviorDalrevan.throttle = 0;

                    // A clip is only set up when nothing is playing, so a running clip finishes
                    // before the walk or run sound replaces it.
                    if (Global.isSoundFXAllowed && !this.audio.isPlaying)
                    {
                        if (this.audio.clip != this.walkSound)
                        {
                            this.audio.Stop();
                        }

                        this.audio.clip = this.walkSound;
                        this.audio.Play();
                    }
                }
                else if (HorseBehaviorDalrevan.isHorseGallop)
                {
                    if (!this.animation.IsPlaying("run"))
                    {
                        this.animation.CrossFade("run");
                    }

                    HorseBehaviorDalrevan.throttle = 1;

                    if (Global.isSoundFXAllowed && !this.audio.isPlaying)
                    {
                        if (this.audio.clip != this.runSound)
                        {
                            this.audio.Stop();
                        }

                        this.audio.clip = this.runSound;
                        this.audio.Play();
                    }
                }
            }
            else if (!Dalrevan.isHorseStop)
            {
                // This idle branch runs only when the horse is neither moving nor braking. It
                // zeroes speed and stops audio.
                if (!this.animation.IsPlaying("idle"))
                {
                    this.animation.CrossFade("idle");
                }

                HorseBehaviorDalrevan.moveSpeed = 0;
                HorseBehaviorDalrevan.targetMovementWeight = 0;
                HorseBehaviorDalrevan.isHorseMoving = false;
                this.audio.Stop();
            }

            if (Dalrevan.isHorseStop)
            {
                // In the drag phase, speed falls by Dalrevan.horseDrag per second. At 0.8 or below,
                // the stop is final, points are allowed, and the score count goes up once.
                HorseBehaviorDalrevan.moveSpeed = HorseBehaviorDalrevan.moveSpeed - Dalrevan.horseDrag * Time.deltaTime;
                this.FreioParticles();

                if (HorseBehaviorDalrevan.moveSpeed <= (float)0.8)
                {
                    this.isFreioDone = true;
                    HorseBehaviorDalrevan.moveSpeed = 0;
                    Dalrevan.isPointsAllowed = true;
                    HorseBehaviorDalrevan.targetMovementWeight = 0;
                    HorseBehaviorDalrevan.isHorseMoving = false;

                    if (!this.isScoreNumberIncreased)
                    {
                        Debug.Log("Pode pontuar");
                        Dalrevan.scoreNumber = Dalrevan.scoreNumber + 1;
                        this.isScoreNumberIncreased = true;
                        Dalrevan.freioControl = Dalrevan.freioControl + 1;
                    }

                    this.audio.Stop();
                }

                // Wait runs the stage for this stop, and it clears Dalrevan.isHorseStop once its
                // stage moves on.
                this.StartCoroutine(this.Wait());
            }

            // Examples: a speed of 3 gives walk, and 5.2 gives gallop. At 0.5 all flags are
            // cleared and walk is set again, but isHorseMoving stays false, so nothing moves.
            if (HorseBehaviorDalrevan.moveSpeed <= (float)0.8)
            {
                HorseBehaviorDalrevan.isHorseMoving = false;
                HorseBehaviorDalrevan.isHorseWalk = false;
                HorseBehaviorDalrevan.isHorseGallop = false;
            }

            if (HorseBehaviorDalrevan.moveSpeed > 0 && HorseBehaviorDalrevan.moveSpeed < 5)
            {
                HorseBehaviorDalrevan.isHorseWalk = true;
                HorseBehaviorDalrevan.isHorseGallop = false;
            }

            if (HorseBehaviorDalrevan.moveSpeed >= 5)
            {
                HorseBehaviorDalrevan.isHorseWalk = false;
                HorseBehaviorDalrevan.isHorseGallop = true;
            }

            // Completing all four marks starts the ending once, unless the game is already over.
            if (Dalrevan.dash01 && Dalrevan.dash02 && Dalrevan.dash03 && Dalrevan.dash04 && !Dalrevan.isGameOver && !this.callScoreAnimOnce)
            {
                this.callScoreAnimOnce = true;
                this.StartCoroutine(this.ScoreAnimation());
            }

            // Game over holds speed, points and input off on every frame.
            if (Dalrevan.isGameOver)
            {
                HorseBehaviorDalrevan.moveSpeed = 0;
                Dalrevan.isPointsAllowed = false;
                Global.isPlayerAllowed = false;
            }
        }

        // Started every frame while the flag is set. Each started coroutine applies a single
        // backward step after its own three-second delay.
        if (this.canWalkBack)
        {
            this.StartCoroutine(this.AndarParaTras());
        }
    }

    /// <summary>
    /// Runs one stage, chosen by the first unset flag among Dalrevan.dash01 to dash04 in that
    /// order. Each stage blocks input and brakes, waits for the brake clip, plays its move, sets
    /// its dash flag and clears Dalrevan.isHorseStop, which ends the drag phase in Update. With all
    /// four flags already set, no stage runs and only the canMove flags are set.
    /// </summary>
    public virtual IEnumerator Wait()
    {
        if (!Dalrevan.dash01)
        {
            if (!this.camAnimFreio1)
            {
                CameraDalrevanControl.callAnim(1);
                this.camAnimFreio1 = true;
            }

            if (!this.animation.IsPlaying("idle"))
            {
                this.animation.CrossFade("idle");
            }

            // Input and brakes are blocked for the whole stage. Input comes back at the end of the
            // stage, while Dalrevan.isBrakeAllowed is not set again anywhere in this class.
            Global.isPlayerAllowed = false;
            Dalrevan.isBrakeAllowed = false;
            yield return new WaitForSeconds(this.freioAnimationLength);
            yield return new WaitForSeconds((float)1);

            // Plays the right turn clip, then the left one four seconds later, each with idle
            // queued after it. The static once-flags keep this pair from replaying.
            if (!this.animation.IsPlaying("right") && !HorseBehaviorDalrevan.oneTimeRight01)
            {
                this.animation.CrossFade("right");
                this.animation.CrossFade("idle");
                HorseBehaviorDalrevan.oneTimeRight01 = true;
                yield return new WaitForSeconds((float)4);
                this.animation.CrossFade("left");
                this.animation.CrossFade("idle");
                HorseBehaviorDalrevan.oneTimeLeft01 = true;
            }

            yield return new WaitForSeconds(this.rightAnimationLength);
            // Marking the stage done and clearing the stop before the 8-second pause lets the next
            // stop pick the next stage. Input stays blocked until the pause ends.
            Dalrevan.dash01 = true;
            Dalrevan.isHorseStop = false;
            yield return new WaitForSeconds((float)8);
            this.isFreioDone = false;
            Global.isPlayerAllowed = true;
        }
        else if (!Dalrevan.dash02)
        {
            if (!this.animation.IsPlaying("idle"))
            {
                this.animation.CrossFade("idle");
            }

            Global.isPlayerAllowed = false;
            Dalrevan.isBrakeAllowed = false;
            yield return new WaitForSeconds(this.freioAnimationLength);
            // Reset to 2 because a finished turn leaves it at 0.
            HorseBehaviorDalrevan.turnSpeed = 2;
            // One call applies only one frame's step of the left turn.
            this.TurnHorse180Left();
            Dalrevan.dash02 = true;
            Dalrevan.isHorseStop = false;
            yield return new WaitForSeconds((float)2);

            if (!this.narradorOnce)
            {
                this.narradorOnce = true;
                // Int arguments give the message 1 or 2.
                this.narrador.SendMessage("MeiaProva", UnityEngine.Random.Range(1, 3));
            }

            this.isFreioDone = false;
            Global.isPlayerAllowed = true;
        }
        else if (!Dalrevan.dash03)
        {
            // Same stage shape as the first one, with camera shot 2 and its own once-flags.
            if (!this.camAnimFreio2)
            {
                CameraDalrevanControl.callAnim(2);
                this.camAnimFreio2 = true;
            }

            if (!this.animation.IsPlaying("idle"))
            {
                this.animation.CrossFade("idle");
            }

            Global.isPlayerAllowed = false;
            Dalrevan.isBrakeAllowed = false;
            yield return new WaitForSeconds(this.freioAnimationLength);
            yield return new WaitForSeconds((float)1);

            if (!this.animation.IsPlaying("right") && !HorseBehaviorDalrevan.oneTimeRight03)
            {
                this.animation.CrossFade("right");
                this.animation.CrossFade("idle");
                HorseBehaviorDalrevan.oneTimeRight03 = true;
                yield return new WaitForSeconds((float)4);
                this.animation.CrossFade("left");
                this.animation.CrossFade("idle");
                HorseBehaviorDalrevan.oneTimeLeft03 = true;
            }

            yield return new WaitForSeconds(this.rightAnimationLength);
            Dalrevan.dash03 = true;
            Dalrevan.isHorseStop = false;
            yield return new WaitForSeconds((float)8);
            this.isFreioDone = false;
            Global.isPlayerAllowed = true;
        }
        else if (!Dalrevan.dash04)
        {
            if (!this.camAnimFim)
            {
                CameraDalrevanControl.callAnim(3);
                this.camAnimFim = true;
            }

            if (!this.animation.IsPlaying("idle"))
            {
                this.animation.CrossFade("idle");
            }

            Global.isPlayerAllowed = false;
            Dalrevan.isBrakeAllowed = false;
            yield return new WaitForSeconds(this.freioAnimationLength);
            HorseBehaviorDalrevan.turnSpeed = 2;
            // Unlike the other stages, this one does not give input back itself; only a completed
            // turn in TurnHorse180Right does.
            Dalrevan.isCGPlaying = true;
            this.TurnHorse180Right();
            Dalrevan.dash04 = true;
            Dalrevan.isHorseStop = false;
            this.isFreioDone = false;
        }

        // Reached after every stage, and at once when all four dash flags are already set.
        NewGradualTrigger.canMove = true;
        Planes.canMove = true;
    }

    /// <summary>
    /// Takes one step of a left turn: it walks forward by turnSpeed times the frame time and lowers
    /// yaw by 120 degrees per second. Once the yaw reads 180 or less, it snaps to exactly 180, sets
    /// turnSpeed to 0, goes idle and gives input back. Example: from yaw 0 with a 0.02 s frame, yaw
    /// becomes 357.6, which is above 180, so no snap happens.
    /// </summary>
    public virtual void TurnHorse180Left()
    {
        Global.isPlayerAllowed = false;
        this.animation.CrossFade("walk");
        this.transform.position = this.transform.position + (this.transform.forward * HorseBehaviorDalrevan.turnSpeed * Time.deltaTime);
        // The two-argument Vector3 leaves z at 0. The yaw change is -60 times 2, which is -120
        // degrees per second.
        this.transform.eulerAngles = this.transform.eulerAngles + new Vector3((float)0, -60 * Time.deltaTime * 2);

        if (this.transform.localEulerAngles.y <= (float)180)
        {
            this.transform.eulerAngles = new Vector3((float)0, (float)180, (float)0);
            HorseBehaviorDalrevan.turnSpeed = 0;
            this.animation.CrossFade("idle");
            Global.isPlayerAllowed = true;
        }
    }

    /// <summary>
    /// Takes one step of a right turn. Subtracting a negative vector raises yaw by 120 degrees per
    /// second. It snaps yaw to 0, zeroes turnSpeed, goes idle and gives input back only when the
    /// yaw reads exactly 360 or from 1 to 60. Example: from 180 with a 0.02 s frame, yaw becomes
    /// 182.4, which is above 60, so the call returns.
    /// </summary>
    public virtual void TurnHorse180Right()
    {
        Global.isPlayerAllowed = false;
        // The walk clip speed set here stays after the turn, because this method does not restore
        // it.
        this.animation["walk"].speed = (float)1.5;
        this.animation.CrossFade("walk");
        this.transform.position = this.transform.position + (this.transform.forward * HorseBehaviorDalrevan.turnSpeed * Time.deltaTime);
        this.transform.eulerAngles = this.transform.eulerAngles - new Vector3((float)0, -120 * Time.deltaTime);

        if (this.transform.localEulerAngles.y != (float)360)
        {
            if (this.transform.localEulerAngles.y < (float)1)
            {
                return;
            }

            if (this.transform.localEulerAngles.y > 60)
            {
                return;
            }
        }

        Vector3 angles = this.transform.localEulerAngles;
        angles.y = 0;
        this.transform.localEulerAngles = angles;
        HorseBehaviorDalrevan.turnSpeed = 0;
        this.animation.CrossFade("idle");
        Global.isPlayerAllowed = true;
    }

    /// <summary>
    /// Blocks input, waits two seconds, then starts HorseFinishPosition without waiting for it. It
    /// sends the final narrator message once, and int Range(1,5) gives it 1 to 4.
    /// </summary>
    public virtual IEnumerator ScoreAnimation()
    {
        Global.isPlayerAllowed = false;
        yield return new WaitForSeconds((float)2);
        this.StartCoroutine(this.HorseFinishPosition());

        if (!this.fimDeProvaOnce)
        {
            this.fimDeProvaOnce = true;
            this.narrador.SendMessage("FimProva", UnityEngine.Random.Range(1, 5));
        }
    }

    /// <summary>
    /// Places the horse at its finish pose facing yaw 270. On a 2, 4 and 3 second timeline it turns
    /// on the walk-back, triggers Jurados.anim once, and then, nine seconds after it began, sets
    /// Dalrevan.isDalrevanEnd and stops all animation.
    /// </summary>
    public virtual IEnumerator HorseFinishPosition()
    {
        this.transform.localPosition = new Vector3((float)-2.8, (float)0.09, (float)0);
        this.transform.eulerAngles = new Vector3((float)0, (float)270, (float)0);
        yield return new WaitForSeconds((float)2);
        this.canWalkBack = true;
        yield return new WaitForSeconds((float)4);

        if (!this.juradosOnce)
        {
            this.juradosOnce = true;
            Jurados.anim = true;
        }

        yield return new WaitForSeconds((float)3);
        Dalrevan.isDalrevanEnd = true;
        this.animation.Stop();
    }

    /// <summary>
    /// Each started copy waits three seconds and then moves the horse back one frame's step, with
    /// the walk clip at -1.5 so it plays in reverse. Facing yaw 270, the forward vector points
    /// along negative x, so stepping back raises x. At 2 or more, x is clamped to 2 and backSpeed
    /// is zeroed, so later steps move nothing.
    /// </summary>
    public virtual IEnumerator AndarParaTras()
    {
        Global.isPlayerAllowed = false;
        yield return new WaitForSeconds((float)3);
        this.transform.position = this.transform.position - (this.transform.forward * HorseBehaviorDalrevan.backSpeed * Time.deltaTime);
        this.animation["walk"].speed = (float)-1.5;
        this.animation.CrossFade("walk");

        if (this.transform.position.x >= 2)
        {
            this.transform.position = new Vector3((float)2, this.transform.position.y, this.transform.position.z);
            this.animation.CrossFade("idle");
            HorseBehaviorDalrevan.backSpeed = 0;
        }
    }

    /// <summary>
    /// Stores the brake speed and its points in the slot picked by Dalrevan.triggerForVel, which is 1
    /// to 4. Any other value stores nothing.
    /// </summary>
    public virtual void CheckSpeed()
    {
        // Floors to one decimal and writes the result back into moveSpeed, so drag starts from the
        // rounded value: 7.86 becomes 7.8.
        HorseBehaviorDalrevan.moveSpeed = Mathf.Floor(HorseBehaviorDalrevan.moveSpeed * 10) / 10;

        if (Dalrevan.triggerForVel == 1)
        {
            Dalrevan.getSpeed1 = HorseBehaviorDalrevan.moveSpeed;

            Dalrevan.ptsVelocidade1 =
                this.CalculaPontosVelocidade(Dalrevan.getSpeed1);
        }
        else if (Dalrevan.triggerForVel == 2)
        {
            Dalrevan.getSpeed2 = HorseBehaviorDalrevan.moveSpeed;

            Dalrevan.ptsVelocidade2 =
                this.CalculaPontosVelocidade(Dalrevan.getSpeed2);
        }
        else if (Dalrevan.triggerForVel == 3)
        {
            Dalrevan.getSpeed3 = HorseBehaviorDalrevan.moveSpeed;

            Dalrevan.ptsVelocidade3 =
                this.CalculaPontosVelocidade(Dalrevan.getSpeed3);
        }
        else if (Dalrevan.triggerForVel == 4)
        {
            Dalrevan.getSpeed4 = HorseBehaviorDalrevan.moveSpeed;

            Dalrevan.ptsVelocidade4 =
                this.CalculaPontosVelocidade(Dalrevan.getSpeed4);
        }
    }

    /// <summary>
    /// Floors vel to one decimal, finds its band, sets Dalrevan.showPopUpVel and showPopUp for that
    /// band, and returns the band's points. From 7.8 to 8.0 scores 5. Faster bands drop by 0.25 per
    /// half unit down to 4 at 9.6 to 10. Slower bands score 4.75, 4.5, 4.25, 4 and 3.75 down to
    /// 5.1. Speeds of 5 or less show "LENTODEMAIS" and score 0, and speeds above 10 score 0 and
    /// leave the popup flags as they were.
    /// </summary>
    public virtual float CalculaPontosVelocidade(float vel)
    {
        // Flooring again gives the same result whether or not the caller rounded first. Example:
        // 8.57 becomes 8.5, which scores 4.75 with "RAPIDO".
        vel = Mathf.Floor(vel * 10) / 10;
        float n;

        if (vel >= (float)7.8 && vel <= 8)
        {
            Dalrevan.showPopUpVel = "PERFEITO";
            Dalrevan.showPopUp = true;
            n = 5;
        }
        else
        {
            if (vel >= (float)8.1 && vel <= (float)8.5)
            {
                Dalrevan.showPopUpVel = "RAPIDO";
                Dalrevan.showPopUp = true;
                n = (float)4.75;
            }
            else
            {
                if (vel >= (float)8.6 && vel <= (float)9)
                {
                    Dalrevan.showPopUpVel = "RAPIDO";
                    Dalrevan.showPopUp = true;
                    n = (float)4.5;
                }
                else
                {
                    if (vel >= (float)9.1 && vel <= (float)9.5)
                    {
                        Dalrevan.showPopUpVel = "RAPIDODEMAIS";
                        Dalrevan.showPopUp = true;
                        n = (float)4.25;
                    }
                    else
                    {
                        if (vel >= (float)9.6 && vel <= 10)
                        {
                            Dalrevan.showPopUpVel = "RAPIDODEMAIS";
                            Dalrevan.showPopUp = true;
                            n = 4;
                        }
                        else
                        {
                            if (vel >= (float)5.1 && vel <= (float)5.5)
                            {
                                Dalrevan.showPopUpVel = "LENTO";
                                Dalrevan.showPopUp = true;
                                n = (float)3.75;
                            }
                            else
                            {
                                if (vel >= (float)5.6 && vel <= 6)
                                {
                                    Dalrevan.showPopUpVel = "LENTO";
                                    Dalrevan.showPopUp = true;
                                    n = 4;
                                }
                                else
                                {
                                    if (vel >= (float)6.1 && vel <= (float)6.5)
                                    {
                                        Dalrevan.showPopUpVel = "LENTO";
                                        Dalrevan.showPopUp = true;
                                        n = (float)4.25;
                                    }
                                    else
                                    {
                                        if (vel >= (float)6.6 && vel <= (float)7.2)
                                        {
                                            Dalrevan.showPopUpVel = "QUASE";
                                            Dalrevan.showPopUp = true;
                                            n = (float)4.5;
                                        }
                                        else
                                        {
                                            if (vel >= (float)7.3 && vel <= (float)7.7)
                                            {
                                                Dalrevan.showPopUpVel = "QUASE";
                                                Dalrevan.showPopUp = true;
                                                n = (float)4.75;
                                            }
                                            else
                                            {
                                                // The only band that shows a popup and still scores
                                                // zero.
                                                if (vel <= 5)
                                                {
                                                    Dalrevan.showPopUpVel = "LENTODEMAIS";
                                                    Dalrevan.showPopUp = true;
                                                    n = 0;
                                                }
                                                else
                                                {
                                                    n = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        return n;
    }

    /// <summary>
    /// Spawns one copy of particulaFreio at the "ParticleSpawn" child with no rotation, unless
    /// isFreioDone is set. Update calls it on each frame of braking and drag, so copies keep being
    /// added until the stop is final.
    /// </summary>
    public virtual void FreioParticles()
    {
        if (!this.isFreioDone)
        {
            Transform obj = this.transform.Find("ParticleSpawn");

            UnityEngine.Object.Instantiate(
                this.particulaFreio,
                obj.transform.position,
                Quaternion.identity);
        }
    }

    public virtual void Main()
    {
    }
}
