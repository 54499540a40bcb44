/// <summary>
/// Turns touch gestures into two static flags. A two-finger touch raises freioInput, but only while
/// Dalrevan.isBrakeAllowed is true, and every swipe end lowers it. swipeOk records whether the last
/// swipe went up.
/// </summary>
[System.Serializable]
public class DalrevanMobileInputs : UnityEngine.MonoBehaviour
{
    public string textSample;
    [System.NonSerialized]
    public static bool swipeOk;
    [System.NonSerialized]
    public static bool freioInput;

    public DalrevanMobileInputs()
    {
    }

    static DalrevanMobileInputs()
    {
    }

    public virtual void On_SwipeEnd(Gesture gesture)
    {
        if (DalrevanMobileInputs.freioInput)
            DalrevanMobileInputs.freioInput = false;
        float andDragAngle = gesture.GetSwipeOrDragAngle();
        // Overwritten on every swipe end, so a swipe in any other direction clears an earlier
        // true.
        DalrevanMobileInputs.swipeOk = ((System.Enum)gesture.swipe).ToString() == "Up";
    }

    public virtual void On_TouchStart2Fingers(Gesture gesture)
    {
        if (!Dalrevan.isBrakeAllowed)
            return;
        DalrevanMobileInputs.freioInput = true;
    }

    public virtual void Main()
    {
    }
}
