/// <summary>
/// Draws IMGUI buttons that control whichever of two path objects is active by sending it Play,
/// Pause, Stop and Seek messages by name. SWITCH stops the active path, swaps to the other one and
/// plays it.
/// </summary>
[System.Serializable]
public class ExternalControlExampleJS : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    private UnityEngine.GameObject patha;

    [UnityEngine.SerializeField]
    private UnityEngine.GameObject pathb;

    private UnityEngine.GameObject usePath;

    public ExternalControlExampleJS()
    {
    }

    public virtual void Start()
    {
        // If patha is unset, usePath stays null and OnGUI draws no buttons.
        if ((UnityEngine.Object)this.patha == (UnityEngine.Object)null)
            return;
        this.usePath = this.patha;
    }

    public virtual void OnGUI()
    {
        if ((UnityEngine.Object)this.usePath == (UnityEngine.Object)null)
            return;
        if (UnityEngine.GUILayout.Button("START", new UnityEngine.GUILayoutOption[0]))
            this.usePath.SendMessage("Play");
        if (UnityEngine.GUILayout.Button("PAUSE", new UnityEngine.GUILayoutOption[0]))
            this.usePath.SendMessage("Pause");
        if (UnityEngine.GUILayout.Button("STOP", new UnityEngine.GUILayoutOption[0]))
            this.usePath.SendMessage("Stop");
        if (UnityEngine.GUILayout.Button("PLAY FROM HALFWAY", new UnityEngine.GUILayoutOption[0]))
        {
            // Seek is sent before Play, so playback starts from the position given by 0.5.
            this.usePath.SendMessage("Seek", (object)0.5f);
            this.usePath.SendMessage("Play");
        }
        if (UnityEngine.GUILayout.Button("SWITCH", new UnityEngine.GUILayoutOption[0]))
        {
            this.usePath.SendMessage("Stop");
            // Any active path other than patha switches to patha.
            this.usePath = (UnityEngine.Object)this.usePath == (UnityEngine.Object)this.patha ? this.pathb : this.patha;
            this.usePath.SendMessage("Play");
        }
    }

    public virtual void Main()
    {
    }
}
