/// <summary>
/// At start, moves this object to a bottom corner of the main camera's view, 8 units in front of
/// the camera: type 1 goes to bottom-left, type 2 to bottom-right, and any other type stays where
/// it is.
/// </summary>
[System.Serializable]
public class bord : UnityEngine.MonoBehaviour
{
    public int type;
    private UnityEngine.Camera cam;

    public bord()
    {
    }

    public virtual void Start()
    {
        this.cam = UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").camera;
        if (this.type == 1)
            this.transform.position = this.cam.ScreenToWorldPoint(new UnityEngine.Vector3((float)0, (float)0, (float)8));
        else if (this.type == 2)
            this.transform.position = this.cam.ScreenToWorldPoint(new UnityEngine.Vector3((float)UnityEngine.Screen.width, (float)0, (float)8));
    }

    public virtual void Main()
    {
    }
}
