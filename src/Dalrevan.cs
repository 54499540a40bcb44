/// <summary>
/// Holds the scoring state for the Dalrevan event in public static fields that other scripts set
/// during play: dash and validity flags, stop and speed scores per point, and brake feedback. Start
/// applies the skybox, marks the scene, recomputes Global.pontosIntermediario and calls ResetVars,
/// which also resets static state in HorseBehaviorDalrevan, Global and other classes. Each frame,
/// Update picks an instruction phrase from the dash flags and flashes any pending brake feedback.
/// Once isDalrevanEnd is raised, LateUpdate sums the valid scores, and JuriNotes turns the total
/// into three judge marks and into pontosDalrevan.
/// </summary>
[System.Serializable]
public class Dalrevan : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Progress flags that Update reads to pick the instruction phrase; other scripts set them and
    /// ResetVars clears them.
    /// </summary>
    [System.NonSerialized]
    public static bool dash01;
    [System.NonSerialized]
    public static bool dash02;
    [System.NonSerialized]
    public static bool dash03;
    [System.NonSerialized]
    public static bool dash04;
    /// <summary>
    /// LateUpdate adds a point's stop and speed scores to the totals only when that point's flag is
    /// true.
    /// </summary>
    [System.NonSerialized]
    public static bool isPts01Valid;
    [System.NonSerialized]
    public static bool isPts02Valid;
    [System.NonSerialized]
    public static bool isPts03Valid;
    [System.NonSerialized]
    public static bool isPts04Valid;
    /// <summary>
    /// Stop score for each point, summed into totalParadaScore.
    /// </summary>
    [System.NonSerialized]
    public static float p1Score;
    [System.NonSerialized]
    public static float p2Score;
    [System.NonSerialized]
    public static float p3Score;
    [System.NonSerialized]
    public static float p4Score;
    [System.NonSerialized]
    public static bool isPointsAllowed;
    [System.NonSerialized]
    public static bool isHorseStop;
    [System.NonSerialized]
    public static bool isAnimationDone;
    /// <summary>
    /// Another script raises this to request scoring; LateUpdate lowers it on the normal path but
    /// leaves it set when isGameOver is true.
    /// </summary>
    [System.NonSerialized]
    public static bool isDalrevanEnd;
    /// <summary>
    /// Read only while isDalrevanEnd is set, where it selects the zero-score path.
    /// </summary>
    [System.NonSerialized]
    public static bool isGameOver;
    /// <summary>
    /// Allows the two-finger brake input in DalrevanMobileInputs and makes Update send phrase 5.
    /// </summary>
    [System.NonSerialized]
    public static bool isBrakeAllowed;
    [System.NonSerialized]
    public static int triggerNumber;
    [System.NonSerialized]
    public static int scoreNumber;
    [System.NonSerialized]
    public static int triggerForVel;
    [System.NonSerialized]
    public static float getSpeed1;
    [System.NonSerialized]
    public static float getSpeed2;
    [System.NonSerialized]
    public static float getSpeed3;
    [System.NonSerialized]
    public static float getSpeed4;
    /// <summary>
    /// Speed score for each point, summed into totalVelScore.
    /// </summary>
    [System.NonSerialized]
    public static float ptsVelocidade1;
    [System.NonSerialized]
    public static float ptsVelocidade2;
    [System.NonSerialized]
    public static float ptsVelocidade3;
    [System.NonSerialized]
    public static float ptsVelocidade4;
    /// <summary>
    /// totalParadaScore plus totalVelScore; JuriNotes spreads it over three judge marks.
    /// </summary>
    [System.NonSerialized]
    public static float totalScore;
    /// <summary>
    /// Two thirds of the sum of the judge marks, floored to hundredths, which comes to about half
    /// of totalScore; it becomes Global.pontosDalrevan.
    /// </summary>
    [System.NonSerialized]
    public static float newTotalScore;
    [System.NonSerialized]
    public static float totalParadaScore;
    [System.NonSerialized]
    public static float totalVelScore;
    [System.NonSerialized]
    public static bool showScore;
    [System.NonSerialized]
    public static float juri1;
    [System.NonSerialized]
    public static float juri2;
    [System.NonSerialized]
    public static float juri3;
    [System.NonSerialized]
    public static bool showPopUp;
    [System.NonSerialized]
    public static string showPopUpVel;
    [System.NonSerialized]
    public static bool showFreioFeedback;
    [System.NonSerialized]
    public static string feedbackFreio;
    [System.NonSerialized]
    public static int freioControl;
    [System.NonSerialized]
    public static bool isCGPlaying;
    [System.NonSerialized]
    public static int numberCG;
    [System.NonSerialized]
    public static float resultVel1tmp;
    [System.NonSerialized]
    public static float resultVel2tmp;
    [System.NonSerialized]
    public static float resultVel3tmp;
    [System.NonSerialized]
    public static float resultVel4tmp;
    [System.NonSerialized]
    public static float decimalJuri1;
    [System.NonSerialized]
    public static float decimalJuri2;
    [System.NonSerialized]
    public static float decimalJuri3;
    /// <summary>
    /// Start keeps a static copy of skyboxMat here so that the static ResetVars can reapply the
    /// skybox without an instance.
    /// </summary>
    [System.NonSerialized]
    public static UnityEngine.Material dalrevanSkybox;
    public UnityEngine.Material skyboxMat;
    /// <summary>
    /// ResetVars sets this back to 10; it does not touch horseDrag.
    /// </summary>
    [System.NonSerialized]
    public static float horseSpeed = 10f;
    [System.NonSerialized]
    public static float horseDrag = 9f;
    /// <summary>
    /// ResetVars does not clear these strings, the resultFreio strings, the tmp floats or
    /// decimalJuri, so they keep their values across resets.
    /// </summary>
    [System.NonSerialized]
    public static string resultVel1 = string.Empty;
    [System.NonSerialized]
    public static string resultVel2 = string.Empty;
    [System.NonSerialized]
    public static string resultVel3 = string.Empty;
    [System.NonSerialized]
    public static string resultVel4 = string.Empty;
    [System.NonSerialized]
    public static string resultFreio1 = string.Empty;
    [System.NonSerialized]
    public static string resultFreio2 = string.Empty;
    [System.NonSerialized]
    public static string resultFreio3 = string.Empty;
    [System.NonSerialized]
    public static string resultFreio4 = string.Empty;

    public Dalrevan()
    {
    }

    public virtual void Start()
    {
        Dalrevan.dalrevanSkybox = this.skyboxMat;
        UnityEngine.RenderSettings.skybox = Dalrevan.dalrevanSkybox;
        Global.sceneControl = "Dalrevan";
        // Built from scores stored before this run: pontosDalrevan 7 and pontosMangueira 8.5 give
        // 7.75.
        Global.pontosIntermediario = (Global.pontosDalrevan + Global.pontosMangueira) / 2f;
        // Floors to thousandths, so 8.66665 becomes 8.666.
        Global.pontosIntermediario = (float)UnityEngine.Mathf.Floor((float)((double)Global.pontosIntermediario * 1000.0)) / 1000f;
        // Runs after dalrevanSkybox is stored, because ResetVars applies that field to the skybox.
        Dalrevan.ResetVars();
    }

    /// <summary>
    /// LateUpdate runs after every Update in the frame, so a flag raised in another script's Update
    /// is seen here in the same frame.
    /// </summary>
    public virtual void LateUpdate()
    {
        // Scoring runs once. isDalrevanEnd is cleared before the totals are added, so the next frame
        // does not add them again.
        if (!Dalrevan.isDalrevanEnd)
            return;
        // On game over the event scores 0, and pontosIntermediario is recomputed with that 0.
        if (!Dalrevan.isGameOver)
        {
            Dalrevan.isDalrevanEnd = false;
            // showScore stays true until ResetVars lowers it.
            Dalrevan.showScore = true;
            if (Dalrevan.isPts01Valid)
            {
                Dalrevan.totalParadaScore += Dalrevan.p1Score;
                Dalrevan.totalVelScore += Dalrevan.ptsVelocidade1;
            }
            if (Dalrevan.isPts02Valid)
            {
                Dalrevan.totalParadaScore += Dalrevan.p2Score;
                Dalrevan.totalVelScore += Dalrevan.ptsVelocidade2;
            }
            if (Dalrevan.isPts03Valid)
            {
                Dalrevan.totalParadaScore += Dalrevan.p3Score;
                Dalrevan.totalVelScore += Dalrevan.ptsVelocidade3;
            }
            if (Dalrevan.isPts04Valid)
            {
                Dalrevan.totalParadaScore += Dalrevan.p4Score;
                Dalrevan.totalVelScore += Dalrevan.ptsVelocidade4;
            }
            // Two valid points with stop scores 8 and 6 and speed scores 3 and 3 give 14 + 6 = 20.
            Dalrevan.totalScore = Dalrevan.totalParadaScore + Dalrevan.totalVelScore;
            // Must run after totalScore is set, because JuriNotes reads it.
            this.JuriNotes();
        }
        else
        {
            // isDalrevanEnd stays set on this path, so this block runs again every frame with the
            // same result while both flags remain set.
            Global.pontosDalrevan = 0.0f;
            Global.pontosIntermediario = (Global.pontosDalrevan + Global.pontosMangueira) / 2f;
            Global.pontosIntermediario = (float)UnityEngine.Mathf.Floor((float)((double)Global.pontosIntermediario * 1000.0)) / 1000f;
        }
    }

    /// <summary>
    /// Returns this event and the classes it drives to their starting state: flags off, scores
    /// zeroed, horse at rest with base turn, walk and back speeds, player input off, isCGPlaying on
    /// and timeScale 1. It is static, so code without an instance can call it, as Start does.
    /// </summary>
    public static void ResetVars()
    {
        UnityEngine.RenderSettings.skybox = Dalrevan.dalrevanSkybox;
        Dalrevan.dash01 = false;
        Dalrevan.dash02 = false;
        Dalrevan.dash03 = false;
        Dalrevan.dash04 = false;
        Dalrevan.isPts01Valid = false;
        Dalrevan.isPts02Valid = false;
        Dalrevan.isPts03Valid = false;
        Dalrevan.isPts04Valid = false;
        Dalrevan.p1Score = 0.0f;
        Dalrevan.p2Score = 0.0f;
        Dalrevan.p3Score = 0.0f;
        Dalrevan.p4Score = 0.0f;
        Dalrevan.isPointsAllowed = false;
        Dalrevan.isHorseStop = false;
        Dalrevan.isAnimationDone = false;
        Dalrevan.isDalrevanEnd = false;
        Dalrevan.isGameOver = false;
        Dalrevan.isBrakeAllowed = false;
        Dalrevan.triggerNumber = 0;
        Dalrevan.scoreNumber = 0;
        Dalrevan.horseSpeed = (float)10;
        Dalrevan.triggerForVel = 0;
        Dalrevan.getSpeed1 = 0.0f;
        Dalrevan.getSpeed2 = 0.0f;
        Dalrevan.getSpeed3 = 0.0f;
        Dalrevan.getSpeed4 = 0.0f;
        Dalrevan.ptsVelocidade1 = 0.0f;
        Dalrevan.ptsVelocidade2 = 0.0f;
        Dalrevan.ptsVelocidade3 = 0.0f;
        Dalrevan.ptsVelocidade4 = 0.0f;
        Dalrevan.totalScore = 0.0f;
        Dalrevan.newTotalScore = 0.0f;
        Dalrevan.totalParadaScore = 0.0f;
        Dalrevan.totalVelScore = 0.0f;
        Dalrevan.isDalrevanEnd = false;
        Dalrevan.showScore = false;
        Dalrevan.juri1 = 0.0f;
        Dalrevan.juri2 = 0.0f;
        Dalrevan.juri3 = 0.0f;
        Dalrevan.showPopUp = false;
        Dalrevan.showPopUpVel = string.Empty;
        Dalrevan.showFreioFeedback = false;
        Dalrevan.feedbackFreio = string.Empty;
        Dalrevan.freioControl = 0;
        Dalrevan.isCGPlaying = true;
        Dalrevan.numberCG = 0;
        HorseBehaviorDalrevan.moveSpeed = 0;
        HorseBehaviorDalrevan.turnSpeed = (float)2.5;
        HorseBehaviorDalrevan.walkSpeed = (float)3;
        HorseBehaviorDalrevan.backSpeed = (float)1.5;
        HorseBehaviorDalrevan.targetMovementWeight = 0;
        HorseBehaviorDalrevan.throttle = 0;
        HorseBehaviorDalrevan.isHorseMoving = false;
        HorseBehaviorDalrevan.isHorseWalk = false;
        HorseBehaviorDalrevan.isHorseGallop = false;
        HorseBehaviorDalrevan.stopAnimation = false;
        HorseBehaviorDalrevan.restartHorsePosition = true;
        HorseBehaviorDalrevan.oneTimeRight01 = false;
        HorseBehaviorDalrevan.oneTimeRight03 = false;
        HorseBehaviorDalrevan.oneTimeLeft01 = false;
        HorseBehaviorDalrevan.oneTimeLeft03 = false;
        HorseBehaviorDalrevan.oneTimeStop = false;
        // Player input stays off until another script turns it on, and Update sends phrase 0 until
        // then.
        Global.isPlayerAllowed = false;
        Global.inGame = true;
        CrowdControl.sucessSoundTrigger = false;
        CrowdControl.failSoundTrigger = false;
        NewGradualTrigger.canMove = false;
        AcompanhaZ.newPositionIsAllowed = false;
        SmartFollow.playOnce = false;
        SmartFollow.scoreAnim = false;
        // Sets normal game speed and undoes any earlier change to timeScale.
        UnityEngine.Time.timeScale = 1f;
    }

    /// <summary>
    /// Turns totalScore into three judge marks and the event result. For totals from 1 to 39, each
    /// mark is a quarter of the total, one raised by 0.25 and one lowered by 0.25 in a random
    /// order, and RoundJuri rounds each to a quarter. Other totals get three unrounded quarters.
    /// Example: total 20 with num 1 gives 5.25, 5 and 4.75; their sum is 15, two thirds of that is
    /// 10, so pontosDalrevan is 10, and with pontosMangueira at 8, pontosIntermediario becomes 9.
    /// </summary>
    public virtual void JuriNotes()
    {
        // The int overload of Range excludes its upper bound, so num is 1, 2 or 3, one value for
        // each case.
        int num = UnityEngine.Random.Range(1, 4);
        // Both bounds are inclusive: totals of 1 and 39 get the spread and rounding, while 0 and
        // 40 do not.
        if (((double)Dalrevan.totalScore <= 39.0 ? ((double)Dalrevan.totalScore >= 1.0 ? 1 : 0) : 0) != 0)
        {
            switch (num)
            {
                case 1:
                    Dalrevan.juri1 = (float)((double)Dalrevan.totalScore / 4.0 + 0.25);
                    Dalrevan.juri2 = Dalrevan.totalScore / 4f;
                    Dalrevan.juri3 = (float)((double)Dalrevan.totalScore / 4.0 - 0.25);
                    break;
                case 2:
                    Dalrevan.juri1 = (float)((double)Dalrevan.totalScore / 4.0 - 0.25);
                    Dalrevan.juri2 = (float)((double)Dalrevan.totalScore / 4.0 + 0.25);
                    Dalrevan.juri3 = Dalrevan.totalScore / 4f;
                    break;
                case 3:
                    Dalrevan.juri1 = Dalrevan.totalScore / 4f;
                    Dalrevan.juri2 = (float)((double)Dalrevan.totalScore / 4.0 - 0.25);
                    Dalrevan.juri3 = (float)((double)Dalrevan.totalScore / 4.0 + 0.25);
                    break;
            }
            Dalrevan.juri1 = (float)this.RoundJuri(Dalrevan.juri1);
            Dalrevan.juri2 = (float)this.RoundJuri(Dalrevan.juri2);
            Dalrevan.juri3 = (float)this.RoundJuri(Dalrevan.juri3);
        }
        else
        {
            // A total of 0 gives marks of 0 and a result of 0; a total of 40 gives 10 each and a
            // result of 20.
            Dalrevan.juri1 = Dalrevan.totalScore / 4f;
            Dalrevan.juri2 = Dalrevan.totalScore / 4f;
            Dalrevan.juri3 = Dalrevan.totalScore / 4f;
        }
        // Floor, not round, so 5.257 becomes 5.25.
        Dalrevan.juri1 = (float)UnityEngine.Mathf.Floor((float)((double)Dalrevan.juri1 * 100.0)) / 100f;
        Dalrevan.juri2 = (float)UnityEngine.Mathf.Floor((float)((double)Dalrevan.juri2 * 100.0)) / 100f;
        Dalrevan.juri3 = (float)UnityEngine.Mathf.Floor((float)((double)Dalrevan.juri3 * 100.0)) / 100f;
        Dalrevan.newTotalScore = Dalrevan.juri1 + Dalrevan.juri2 + Dalrevan.juri3;
        // The three marks add up to about three quarters of totalScore, so two thirds of that sum
        // is about half of totalScore.
        float num1 = Dalrevan.newTotalScore * 2f;
        Dalrevan.newTotalScore = num1 / 3f;
        Dalrevan.newTotalScore = (float)UnityEngine.Mathf.Floor((float)((double)Dalrevan.newTotalScore * 100.0)) / 100f;
        Global.pontosDalrevan = Dalrevan.newTotalScore;
        // Recomputed here because pontosDalrevan has just changed; the formula matches Start.
        Global.pontosIntermediario = (Global.pontosDalrevan + Global.pontosMangueira) / 2f;
        Global.pontosIntermediario = (float)UnityEngine.Mathf.Floor((float)((double)Global.pontosIntermediario * 1000.0)) / 1000f;
    }

    /// <summary>
    /// Sends a phrase index every frame: 0 while player input is off, 5 while braking is allowed,
    /// and otherwise 1 to 4 depending on how far the dash flags have progressed.
    /// </summary>
    public virtual void Update()
    {
        if (Global.isPlayerAllowed)
        {
            // Braking takes priority over dash progress. When none of the conditions match, for
            // example once dash04 is set, or when dash03 is set without dash02, no phrase is sent
            // that frame.
            if (Dalrevan.isBrakeAllowed)
                FrasesDalrevan.recebeFrase(5);
            else if (!Dalrevan.dash01 && !Dalrevan.dash02 && !Dalrevan.dash03 && !Dalrevan.dash04)
                FrasesDalrevan.recebeFrase(1);
            else if (Dalrevan.dash01 && !Dalrevan.dash02 && (!Dalrevan.dash03 && !Dalrevan.dash04))
                FrasesDalrevan.recebeFrase(2);
            else if (Dalrevan.dash02 && Dalrevan.dash02 && (!Dalrevan.dash03 && !Dalrevan.dash04))
                FrasesDalrevan.recebeFrase(3);
            else if (Dalrevan.dash03 && Dalrevan.dash02 && (Dalrevan.dash03 && !Dalrevan.dash04))
                FrasesDalrevan.recebeFrase(4);
        }
        else
            FrasesDalrevan.recebeFrase(0);
        // A brake's speed verdict and stop verdict are each flashed once, then their flags lowered.
        if (Dalrevan.showPopUp)
        {
            ScoreFlash.Push(Dalrevan.showPopUpVel, UnityEngine.Color.white);
            Dalrevan.showPopUp = false;
        }
        if (Dalrevan.showFreioFeedback)
        {
            ScoreFlash.Push(Dalrevan.feedbackFreio, UnityEngine.Color.white);
            Dalrevan.showFreioFeedback = false;
        }
    }

    /// <summary>
    /// Snaps the fractional part to a quarter with cut points 0.13, 0.37, 0.62 and 0.87, and logs
    /// the floor, the fraction and the result. For example, 5.25 stays 5.25, 4.9 has fraction 0.9
    /// and gives 5, and 7.1 gives 7.
    /// </summary>
    public virtual float RoundJuri(float number)
    {
        float num1 = (float)UnityEngine.Mathf.Floor(number);
        // Floor rounds down, so the fraction is in [0,1) even for negative input: -1.3 has floor
        // -2 and fraction 0.7, which gives -1.25.
        float num2 = number - num1;
        UnityEngine.Debug.Log((object)(object)Boo.Lang.Runtime.RuntimeServices.op_Addition("floorNumber: ", (object)num1));
        UnityEngine.Debug.Log((object)(object)Boo.Lang.Runtime.RuntimeServices.op_Addition("newNumber: ", (object)num2));
        // Each branch covers a half-open range that includes its lower bound, so a fraction of
        // exactly 0.13 goes to the 0.25 branch.
        if (((double)num2 < 0 ? 0 : ((double)num2 < 0.13f ? 1 : 0)) != 0)
        {
            UnityEngine.Debug.Log((object)(object)Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("return: ", (object)num1), (object)0));
            return num1 + 0.0f;
        }
        if (((double)num2 < 0.13f ? 0 : ((double)num2 < 0.37f ? 1 : 0)) != 0)
        {
            UnityEngine.Debug.Log((object)(object)Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("return: ", (object)num1), (object)0.25f));
            return num1 + 0.25f;
        }
        if (((double)num2 < 0.37f ? 0 : ((double)num2 < 0.62f ? 1 : 0)) != 0)
        {
            UnityEngine.Debug.Log((object)(object)Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("return: ", (object)num1), (object)0.5f));
            return num1 + 0.5f;
        }
        if (((double)num2 < 0.62f ? 0 : ((double)num2 < 0.87f ? 1 : 0)) != 0)
        {
            UnityEngine.Debug.Log((object)(object)Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("return: ", (object)num1), (object)0.75f));
            return num1 + 0.75f;
        }
        // A fraction at or above 0.87 rounds up to the next whole number.
        if (((double)num2 < 0.87f ? 0 : ((double)num2 < 1 ? 1 : 0)) != 0)
        {
            UnityEngine.Debug.Log((object)(object)Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("return: ", (object)num1), (object)1));
            return num1 + 1f;
        }
        return 0;
    }

    public virtual void Main()
    {
    }
}
