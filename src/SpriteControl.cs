/*
 * Moves coloured indicator sprites along the z axis to show, for each of four players, one score
 * indicator from a five-colour row and one speed indicator from a four-colour row. Start pushes
 * all 36 indicators referenced by the Inspector fields to z = -10, and Unity runs Start before the
 * first Update, so this reset always comes before any change made by ShowSprites. Each frame
 * Update polls the static flag Dalrevan.showScore and, while it is set, calls ShowSprites.
 * ShowSprites reads Dalrevan's static scores and speeds, picks at most one indicator per player
 * and group, looks it up by name and sets its z to -0.1.
 */
using System;
using Boo.Lang.Runtime;
[Serializable()]
public class SpriteControl : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Twenty score indicators, five per player, in the order Verde, Amarelo, LaranjaClaro,
    /// LaranjaEscuro, Vermelho; ShowSprites matches them, in that order, to scores of exactly 5,
    /// 4.5, 4, 3.5 and 0. Start reads these fields, so each must be assigned in the Inspector.
    /// ShowSprites ignores the fields and finds objects by the same names instead, so the two only
    /// act on the same objects if the assigned objects carry these names.
    /// </summary>
    public UnityEngine.GameObject Freio01_Verde;
    public UnityEngine.GameObject Freio01_Amarelo;
    public UnityEngine.GameObject Freio01_LaranjaClaro;
    public UnityEngine.GameObject Freio01_LaranjaEscuro;
    public UnityEngine.GameObject Freio01_Vermelho;
    public UnityEngine.GameObject Freio02_Verde;
    public UnityEngine.GameObject Freio02_Amarelo;
    public UnityEngine.GameObject Freio02_LaranjaClaro;
    public UnityEngine.GameObject Freio02_LaranjaEscuro;
    public UnityEngine.GameObject Freio02_Vermelho;
    public UnityEngine.GameObject Freio03_Verde;
    public UnityEngine.GameObject Freio03_Amarelo;
    public UnityEngine.GameObject Freio03_LaranjaClaro;
    public UnityEngine.GameObject Freio03_LaranjaEscuro;
    public UnityEngine.GameObject Freio03_Vermelho;
    public UnityEngine.GameObject Freio04_Verde;
    public UnityEngine.GameObject Freio04_Amarelo;
    public UnityEngine.GameObject Freio04_LaranjaClaro;
    public UnityEngine.GameObject Freio04_LaranjaEscuro;
    public UnityEngine.GameObject Freio04_Vermelho;
    /// <summary>
    /// Sixteen speed indicators, four per player, with a single Laranja instead of light and dark
    /// orange. The one Laranja object is raised for both the top band (9.1 to 10) and a low band
    /// (5.1 to 6.5), and Amarelo likewise serves both 8.1 to 9 and 6.6 to 7.5.
    /// </summary>
    public UnityEngine.GameObject Vel1_Verde;
    public UnityEngine.GameObject Vel1_Amarelo;
    public UnityEngine.GameObject Vel1_Laranja;
    public UnityEngine.GameObject Vel1_Vermelho;
    public UnityEngine.GameObject Vel2_Verde;
    public UnityEngine.GameObject Vel2_Amarelo;
    public UnityEngine.GameObject Vel2_Laranja;
    public UnityEngine.GameObject Vel2_Vermelho;
    public UnityEngine.GameObject Vel3_Verde;
    public UnityEngine.GameObject Vel3_Amarelo;
    public UnityEngine.GameObject Vel3_Laranja;
    public UnityEngine.GameObject Vel3_Vermelho;
    public UnityEngine.GameObject Vel4_Verde;
    public UnityEngine.GameObject Vel4_Amarelo;
    public UnityEngine.GameObject Vel4_Laranja;
    public UnityEngine.GameObject Vel4_Vermelho;
    /// <summary>
    /// Unity creates MonoBehaviour instances itself; this constructor does no setup, so all initial
    /// placement happens in Start.
    /// </summary>
    public SpriteControl()
    {
    }
    /// <summary>
    /// Start changes only the z coordinate, so x and y of each indicator stay where the scene put
    /// them. Each of the 36 blocks reads its object through a field, so an unassigned field makes
    /// Start throw at that block and leaves every later indicator at its scene depth.
    /// </summary>
    public virtual void Start()
    {
        // The depth starts as an int and is cast to float two lines below; -10 converts exactly,
        // so z becomes -10f.
        int freio01VerdeDepth = -10;
        // Transform.position returns a Vector3, which is a struct, so this is a copy; setting z on
        // the copy has no effect until the assignment below writes it back.
        UnityEngine.Vector3 freio01VerdePosition = Freio01_Verde.transform.position;
        float freio01VerdeZ = (float)freio01VerdeDepth;
        freio01VerdePosition.z = freio01VerdeZ;
        // Transform.position is in world space; if the indicator has a parent, Unity recomputes
        // its local position so that this world z holds.
        Freio01_Verde.transform.position = freio01VerdePosition;
        int freio01AmareloDepth = -10;
        UnityEngine.Vector3 freio01AmareloPosition = Freio01_Amarelo.transform.position;
        float freio01AmareloZ = (float)freio01AmareloDepth;
        freio01AmareloPosition.z = freio01AmareloZ;
        Freio01_Amarelo.transform.position = freio01AmareloPosition;
        int freio01LaranjaClaroDepth = -10;
        UnityEngine.Vector3 freio01LaranjaClaroPosition = Freio01_LaranjaClaro.transform.position;
        float freio01LaranjaClaroZ = (float)freio01LaranjaClaroDepth;
        freio01LaranjaClaroPosition.z = freio01LaranjaClaroZ;
        Freio01_LaranjaClaro.transform.position = freio01LaranjaClaroPosition;
        int freio01LaranjaEscuroDepth = -10;
        UnityEngine.Vector3 freio01LaranjaEscuroPosition = Freio01_LaranjaEscuro.transform.position;
        float freio01LaranjaEscuroZ = (float)freio01LaranjaEscuroDepth;
        freio01LaranjaEscuroPosition.z = freio01LaranjaEscuroZ;
        Freio01_LaranjaEscuro.transform.position = freio01LaranjaEscuroPosition;
        int freio01VermelhoDepth = -10;
        UnityEngine.Vector3 freio01VermelhoPosition = Freio01_Vermelho.transform.position;
        float freio01VermelhoZ = (float)freio01VermelhoDepth;
        freio01VermelhoPosition.z = freio01VermelhoZ;
        Freio01_Vermelho.transform.position = freio01VermelhoPosition;
        // Player two's five score indicators get the same -10 depth; each block writes only its
        // own object, so the order of the blocks does not change the result.
        int freio02VerdeDepth = -10;
        UnityEngine.Vector3 freio02VerdePosition = Freio02_Verde.transform.position;
        float freio02VerdeZ = (float)freio02VerdeDepth;
        freio02VerdePosition.z = freio02VerdeZ;
        Freio02_Verde.transform.position = freio02VerdePosition;
        int freio02AmareloDepth = -10;
        UnityEngine.Vector3 freio02AmareloPosition = Freio02_Amarelo.transform.position;
        float freio02AmareloZ = (float)freio02AmareloDepth;
        freio02AmareloPosition.z = freio02AmareloZ;
        Freio02_Amarelo.transform.position = freio02AmareloPosition;
        int freio02LaranjaClaroDepth = -10;
        UnityEngine.Vector3 freio02LaranjaClaroPosition = Freio02_LaranjaClaro.transform.position;
        float freio02LaranjaClaroZ = (float)freio02LaranjaClaroDepth;
        freio02LaranjaClaroPosition.z = freio02LaranjaClaroZ;
        Freio02_LaranjaClaro.transform.position = freio02LaranjaClaroPosition;
        int freio02LaranjaEscuroDepth = -10;
        UnityEngine.Vector3 freio02LaranjaEscuroPosition = Freio02_LaranjaEscuro.transform.position;
        float freio02LaranjaEscuroZ = (float)freio02LaranjaEscuroDepth;
        freio02LaranjaEscuroPosition.z = freio02LaranjaEscuroZ;
        Freio02_LaranjaEscuro.transform.position = freio02LaranjaEscuroPosition;
        int freio02VermelhoDepth = -10;
        UnityEngine.Vector3 freio02VermelhoPosition = Freio02_Vermelho.transform.position;
        float freio02VermelhoZ = (float)freio02VermelhoDepth;
        freio02VermelhoPosition.z = freio02VermelhoZ;
        Freio02_Vermelho.transform.position = freio02VermelhoPosition;
        int freio03VerdeDepth = -10;
        UnityEngine.Vector3 freio03VerdePosition = Freio03_Verde.transform.position;
        float freio03VerdeZ = (float)freio03VerdeDepth;
        freio03VerdePosition.z = freio03VerdeZ;
        Freio03_Verde.transform.position = freio03VerdePosition;
        int freio03AmareloDepth = -10;
        UnityEngine.Vector3 freio03AmareloPosition = Freio03_Amarelo.transform.position;
        float freio03AmareloZ = (float)freio03AmareloDepth;
        freio03AmareloPosition.z = freio03AmareloZ;
        Freio03_Amarelo.transform.position = freio03AmareloPosition;
        int freio03LaranjaClaroDepth = -10;
        UnityEngine.Vector3 freio03LaranjaClaroPosition = Freio03_LaranjaClaro.transform.position;
        float freio03LaranjaClaroZ = (float)freio03LaranjaClaroDepth;
        freio03LaranjaClaroPosition.z = freio03LaranjaClaroZ;
        Freio03_LaranjaClaro.transform.position = freio03LaranjaClaroPosition;
        int freio03LaranjaEscuroDepth = -10;
        UnityEngine.Vector3 freio03LaranjaEscuroPosition = Freio03_LaranjaEscuro.transform.position;
        float freio03LaranjaEscuroZ = (float)freio03LaranjaEscuroDepth;
        freio03LaranjaEscuroPosition.z = freio03LaranjaEscuroZ;
        Freio03_LaranjaEscuro.transform.position = freio03LaranjaEscuroPosition;
        int freio03VermelhoDepth = -10;
        UnityEngine.Vector3 freio03VermelhoPosition = Freio03_Vermelho.transform.position;
        float freio03VermelhoZ = (float)freio03VermelhoDepth;
        freio03VermelhoPosition.z = freio03VermelhoZ;
        Freio03_Vermelho.transform.position = freio03VermelhoPosition;
        int freio04VerdeDepth = -10;
        UnityEngine.Vector3 freio04VerdePosition = Freio04_Verde.transform.position;
        float freio04VerdeZ = (float)freio04VerdeDepth;
        freio04VerdePosition.z = freio04VerdeZ;
        Freio04_Verde.transform.position = freio04VerdePosition;
        int freio04AmareloDepth = -10;
        UnityEngine.Vector3 freio04AmareloPosition = Freio04_Amarelo.transform.position;
        float freio04AmareloZ = (float)freio04AmareloDepth;
        freio04AmareloPosition.z = freio04AmareloZ;
        Freio04_Amarelo.transform.position = freio04AmareloPosition;
        int freio04LaranjaClaroDepth = -10;
        UnityEngine.Vector3 freio04LaranjaClaroPosition = Freio04_LaranjaClaro.transform.position;
        float freio04LaranjaClaroZ = (float)freio04LaranjaClaroDepth;
        freio04LaranjaClaroPosition.z = freio04LaranjaClaroZ;
        Freio04_LaranjaClaro.transform.position = freio04LaranjaClaroPosition;
        int freio04LaranjaEscuroDepth = -10;
        UnityEngine.Vector3 freio04LaranjaEscuroPosition = Freio04_LaranjaEscuro.transform.position;
        float freio04LaranjaEscuroZ = (float)freio04LaranjaEscuroDepth;
        freio04LaranjaEscuroPosition.z = freio04LaranjaEscuroZ;
        Freio04_LaranjaEscuro.transform.position = freio04LaranjaEscuroPosition;
        int freio04VermelhoDepth = -10;
        UnityEngine.Vector3 freio04VermelhoPosition = Freio04_Vermelho.transform.position;
        float freio04VermelhoZ = (float)freio04VermelhoDepth;
        freio04VermelhoPosition.z = freio04VermelhoZ;
        Freio04_Vermelho.transform.position = freio04VermelhoPosition;
        // The speed indicators get the same -10 as the score indicators, so before the first
        // ShowSprites call all 36 sit at one common depth.
        int vel1VerdeDepth = -10;
        UnityEngine.Vector3 vel1VerdePosition = Vel1_Verde.transform.position;
        float vel1VerdeZ = (float)vel1VerdeDepth;
        vel1VerdePosition.z = vel1VerdeZ;
        Vel1_Verde.transform.position = vel1VerdePosition;
        int vel1AmareloDepth = -10;
        UnityEngine.Vector3 vel1AmareloPosition = Vel1_Amarelo.transform.position;
        float vel1AmareloZ = (float)vel1AmareloDepth;
        vel1AmareloPosition.z = vel1AmareloZ;
        Vel1_Amarelo.transform.position = vel1AmareloPosition;
        int vel1LaranjaDepth = -10;
        UnityEngine.Vector3 vel1LaranjaPosition = Vel1_Laranja.transform.position;
        float vel1LaranjaZ = (float)vel1LaranjaDepth;
        vel1LaranjaPosition.z = vel1LaranjaZ;
        Vel1_Laranja.transform.position = vel1LaranjaPosition;
        int vel1VermelhoDepth = -10;
        UnityEngine.Vector3 vel1VermelhoPosition = Vel1_Vermelho.transform.position;
        float vel1VermelhoZ = (float)vel1VermelhoDepth;
        vel1VermelhoPosition.z = vel1VermelhoZ;
        Vel1_Vermelho.transform.position = vel1VermelhoPosition;
        int vel2VerdeDepth = -10;
        UnityEngine.Vector3 vel2VerdePosition = Vel2_Verde.transform.position;
        float vel2VerdeZ = (float)vel2VerdeDepth;
        vel2VerdePosition.z = vel2VerdeZ;
        Vel2_Verde.transform.position = vel2VerdePosition;
        int vel2AmareloDepth = -10;
        UnityEngine.Vector3 vel2AmareloPosition = Vel2_Amarelo.transform.position;
        float vel2AmareloZ = (float)vel2AmareloDepth;
        vel2AmareloPosition.z = vel2AmareloZ;
        Vel2_Amarelo.transform.position = vel2AmareloPosition;
        int vel2LaranjaDepth = -10;
        UnityEngine.Vector3 vel2LaranjaPosition = Vel2_Laranja.transform.position;
        float vel2LaranjaZ = (float)vel2LaranjaDepth;
        vel2LaranjaPosition.z = vel2LaranjaZ;
        Vel2_Laranja.transform.position = vel2LaranjaPosition;
        int vel2VermelhoDepth = -10;
        UnityEngine.Vector3 vel2VermelhoPosition = Vel2_Vermelho.transform.position;
        float vel2VermelhoZ = (float)vel2VermelhoDepth;
        vel2VermelhoPosition.z = vel2VermelhoZ;
        Vel2_Vermelho.transform.position = vel2VermelhoPosition;
        int vel3VerdeDepth = -10;
        UnityEngine.Vector3 vel3VerdePosition = Vel3_Verde.transform.position;
        float vel3VerdeZ = (float)vel3VerdeDepth;
        vel3VerdePosition.z = vel3VerdeZ;
        Vel3_Verde.transform.position = vel3VerdePosition;
        int vel3AmareloDepth = -10;
        UnityEngine.Vector3 vel3AmareloPosition = Vel3_Amarelo.transform.position;
        float vel3AmareloZ = (float)vel3AmareloDepth;
        vel3AmareloPosition.z = vel3AmareloZ;
        Vel3_Amarelo.transform.position = vel3AmareloPosition;
        int vel3LaranjaDepth = -10;
        UnityEngine.Vector3 vel3LaranjaPosition = Vel3_Laranja.transform.position;
        float vel3LaranjaZ = (float)vel3LaranjaDepth;
        vel3LaranjaPosition.z = vel3LaranjaZ;
        Vel3_Laranja.transform.position = vel3LaranjaPosition;
        int vel3VermelhoDepth = -10;
        UnityEngine.Vector3 vel3VermelhoPosition = Vel3_Vermelho.transform.position;
        float vel3VermelhoZ = (float)vel3VermelhoDepth;
        vel3VermelhoPosition.z = vel3VermelhoZ;
        Vel3_Vermelho.transform.position = vel3VermelhoPosition;
        int vel4VerdeDepth = -10;
        UnityEngine.Vector3 vel4VerdePosition = Vel4_Verde.transform.position;
        float vel4VerdeZ = (float)vel4VerdeDepth;
        vel4VerdePosition.z = vel4VerdeZ;
        Vel4_Verde.transform.position = vel4VerdePosition;
        int vel4AmareloDepth = -10;
        UnityEngine.Vector3 vel4AmareloPosition = Vel4_Amarelo.transform.position;
        float vel4AmareloZ = (float)vel4AmareloDepth;
        vel4AmareloPosition.z = vel4AmareloZ;
        Vel4_Amarelo.transform.position = vel4AmareloPosition;
        int vel4LaranjaDepth = -10;
        UnityEngine.Vector3 vel4LaranjaPosition = Vel4_Laranja.transform.position;
        float vel4LaranjaZ = (float)vel4LaranjaDepth;
        vel4LaranjaPosition.z = vel4LaranjaZ;
        Vel4_Laranja.transform.position = vel4LaranjaPosition;
        int vel4VermelhoDepth = -10;
        UnityEngine.Vector3 vel4VermelhoPosition = Vel4_Vermelho.transform.position;
        float vel4VermelhoZ = (float)vel4VermelhoDepth;
        vel4VermelhoPosition.z = vel4VermelhoZ;
        // After this block every indicator has z = -10; ShowSprites later sets selected ones to
        // -0.1, which is 9.9 units greater on z.
        Vel4_Vermelho.transform.position = vel4VermelhoPosition;
    }
    /// <summary>
    /// ShowSprites runs on every frame while Dalrevan.showScore is true. Nothing here ever returns an
    /// indicator to -10, so anything brought forward stays forward. If a score or speed changes
    /// while scores are shown, a second indicator of another colour also comes forward for that
    /// player.
    /// </summary>
    public virtual void Update()
    {
        // The flag is read every frame, so switching showScore takes effect on the next frame;
        // while it is off, ShowSprites does not run and indicators keep whatever z they already
        // have.
        if (Dalrevan.showScore)
            ShowSprites();
        else if (Dalrevan.isGameOver)
        {
        }
    }
    /// <summary>
    /// Runs eight independent chains: four score chains on p1Score to p4Score, then four speed
    /// chains on getSpeed1 to getSpeed4. Each chain is an if/else-if ladder, so it raises at most
    /// one indicator, which gives at most eight GameObject.Find lookups per call. Every selected
    /// block does the same steps: find the object by name, fetch its UISprite, copy its position,
    /// set z to -0.1 and write the position back.
    /// </summary>
    public virtual void ShowSprites()
    {
        // Scores are compared with ==, so only the exact values 5, 4.5, 4, 3.5 and 0 select an
        // indicator. A score of 3, or one between listed values such as 4.25, raises nothing for
        // player one this frame, and a computed value that ends a rounding error away from 4.5
        // misses as well.
        if (Dalrevan.p1Score == 5)
        {
            // GameObject.Find searches by name and only finds active objects; it does not use the
            // Freio01_Verde field. If no active object has this name, or the object has no
            // UISprite, the next access to its transform throws, which ends this ShowSprites call
            // before later chains run. If several active objects share the name, Find returns one
            // of them and only that one moves.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio01_Verde").GetComponent(typeof(UISprite)));
            // -0.1 is the raised depth; compared with Start's -10, a raised indicator's z is 9.9
            // greater than that of one never selected.
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            // Only z changes; x and y come from the sprite's current position, so the indicator
            // keeps its place in the plane.
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p1Score == 4.5000f)
        {
            // Reached only when p1Score is not exactly 5; the tested values are all distinct, so
            // at most one branch can match and their order does not change which indicator is
            // chosen.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio01_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p1Score == 4.00000f)
        {
            // 4 maps to LaranjaClaro and 3.5 to LaranjaEscuro, so the score row steps down through
            // both oranges before Vermelho.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio01_LaranjaClaro").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p1Score == 3.50000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio01_LaranjaEscuro").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p1Score == 0)
        {
            // Vermelho is tied to exactly 0, not to a range below 3.5; scores such as 1 or 3, and
            // negative scores, select nothing.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio01_Vermelho").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        // This chain starts with if, not else-if, so it is always evaluated whatever player one's
        // score was, and every player can have an indicator raised in the same frame.
        if (Dalrevan.p2Score == 5)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio02_Verde").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p2Score == 4.5000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio02_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p2Score == 4.00000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio02_LaranjaClaro").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p2Score == 3.50000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio02_LaranjaEscuro").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p2Score == 0)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio02_Vermelho").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        // A throwing lookup in player one's or two's chain stops the method before this point, so
        // player three's indicator is only raised when every lookup before it succeeded.
        if (Dalrevan.p3Score == 5)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio03_Verde").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p3Score == 4.5000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio03_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p3Score == 4.00000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio03_LaranjaClaro").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p3Score == 3.50000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio03_LaranjaEscuro").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p3Score == 0)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio03_Vermelho").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        // Player four's score chain is the last of the four; the speed chains run after it, so a
        // throw in any score lookup also leaves every speed indicator untouched for that frame.
        if (Dalrevan.p4Score == 5)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio04_Verde").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p4Score == 4.5000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio04_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p4Score == 4.00000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio04_LaranjaClaro").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p4Score == 3.50000f)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio04_LaranjaEscuro").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (Dalrevan.p4Score == 0)
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Freio04_Vermelho").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        // !(x < 7.6f) && !(x > 8f) holds exactly when 7.6 <= x <= 8, both ends inclusive. For
        // getSpeed1: 7.8 selects Verde, 8.5 Amarelo, 9.5 Laranja, 6.0 Laranja, 7.0 Amarelo and 4.0
        // Vermelho. Values in the gaps between bands, such as 5.05, 6.55, 7.55, 8.05 or 9.05, and
        // any value above 10, match no branch, so no speed indicator is raised.
        if (!(Dalrevan.getSpeed1 < 7.6000f) && !(Dalrevan.getSpeed1 > 8.00000f))
        {
            // The six bands do not overlap, so their order only decides which test runs first, not
            // which indicator wins. Because both tests are negated, a floating-point NaN speed
            // would pass them and select this first branch.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel1_Verde").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed1 < 8.1000f) && !(Dalrevan.getSpeed1 > 9.00000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel1_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed1 < 9.1000f) && !(Dalrevan.getSpeed1 > 10.0000f))
        {
            // 9.1 to 10 is the top band and shares Vel1_Laranja with the 5.1 to 6.5 band, so a
            // raised Vel1_Laranja alone does not show which of the two bands was hit.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel1_Laranja").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed1 < 5.1000f) && !(Dalrevan.getSpeed1 > 6.50000f))
        {
            // A speed of 6.0 fails the three higher bands and lands here, raising the same object
            // as the 9.1 to 10 branch.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel1_Laranja").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed1 < 6.6000f) && !(Dalrevan.getSpeed1 > 7.50000f))
        {
            // 6.6 to 7.5 reuses Vel1_Amarelo, the same object as the 8.1 to 9 band.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel1_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed1 > 5.00000f))
        {
            // The last branch has no lower bound: any speed up to and including 5, zero and
            // negative values included, selects Vermelho.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel1_Vermelho").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        // Player two's speed chain repeats player one's bands and name pattern with getSpeed2; it
        // starts with if, so it runs whatever player one's speed was.
        if (!(Dalrevan.getSpeed2 < 7.6000f) && !(Dalrevan.getSpeed2 > 8.00000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel2_Verde").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed2 < 8.1000f) && !(Dalrevan.getSpeed2 > 9.00000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel2_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed2 < 9.1000f) && !(Dalrevan.getSpeed2 > 10.0000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel2_Laranja").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed2 < 5.1000f) && !(Dalrevan.getSpeed2 > 6.50000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel2_Laranja").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed2 < 6.6000f) && !(Dalrevan.getSpeed2 > 7.50000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel2_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed2 > 5.00000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel2_Vermelho").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        // Player three's speed chain uses getSpeed3 with the same six bands and the same gaps
        // between them.
        if (!(Dalrevan.getSpeed3 < 7.6000f) && !(Dalrevan.getSpeed3 > 8.00000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel3_Verde").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed3 < 8.1000f) && !(Dalrevan.getSpeed3 > 9.00000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel3_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed3 < 9.1000f) && !(Dalrevan.getSpeed3 > 10.0000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel3_Laranja").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed3 < 5.1000f) && !(Dalrevan.getSpeed3 > 6.50000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel3_Laranja").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed3 < 6.6000f) && !(Dalrevan.getSpeed3 > 7.50000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel3_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed3 > 5.00000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel3_Vermelho").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        // Player four's speed chain is the last work of the frame; it is not reached if any lookup
        // before it threw.
        if (!(Dalrevan.getSpeed4 < 7.6000f) && !(Dalrevan.getSpeed4 > 8.00000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel4_Verde").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed4 < 8.1000f) && !(Dalrevan.getSpeed4 > 9.00000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel4_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed4 < 9.1000f) && !(Dalrevan.getSpeed4 > 10.0000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel4_Laranja").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed4 < 5.1000f) && !(Dalrevan.getSpeed4 > 6.50000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel4_Laranja").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed4 < 6.6000f) && !(Dalrevan.getSpeed4 > 7.50000f))
        {
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel4_Amarelo").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
        else if (!(Dalrevan.getSpeed4 > 5.00000f))
        {
            // Vel4_Vermelho covers every getSpeed4 up to 5; each frame this block writes the same
            // z again, which leaves the position unchanged while the speed stays in this band.
            UISprite sprite = ((UISprite)UnityEngine.GameObject.Find("Vel4_Vermelho").GetComponent(typeof(UISprite)));
            float depth = -0.100f;
            UnityEngine.Vector3 position = sprite.transform.position;
            position.z = depth;
            sprite.transform.position = position;
        }
    }
}
