/// <summary>
/// Each frame, while the shared static newPositionIsAllowed flag is true, copies the Horse object's
/// z position onto this object and keeps its own x and y; Dalrevan.ResetVars clears the flag.
/// </summary>
[System.Serializable]
public class AcompanhaZ : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Horse;
    [System.NonSerialized]
    public static bool newPositionIsAllowed;

    public AcompanhaZ()
    {
    }

    static AcompanhaZ()
    {
    }

    public virtual void Update()
    {
        if (!AcompanhaZ.newPositionIsAllowed)
            return;
        UnityEngine.Vector3 vector3 = this.transform.position;
        vector3.z = this.Horse.transform.position.z;
        this.transform.position = vector3;
    }

    public virtual void Main()
    {
    }
}
