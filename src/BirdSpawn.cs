/// <summary>
/// Spawns a copy of prefab at this object's position with no rotation every timeDelay seconds, for
/// as long as the object lives, and destroys each copy timeDelay times two seconds after it
/// appears.
/// </summary>
[System.Serializable]
public class BirdSpawn : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject prefab;
    public float timeDelay;

    public BirdSpawn()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        while (true)
        {
            // The wait comes before the first spawn, so nothing appears until timeDelay has
            // passed.
            yield return new UnityEngine.WaitForSeconds(this.timeDelay);
            UnityEngine.GameObject birds = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.prefab, this.transform.position, UnityEngine.Quaternion.identity);
            this.Destruir(birds);
        }
    }

    public virtual void Destruir(UnityEngine.GameObject obj)
    {
        UnityEngine.Object.Destroy((UnityEngine.Object)obj, this.timeDelay * 2);
    }

    public virtual void Main()
    {
    }
}
