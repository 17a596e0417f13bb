/*
 * Counts collected prey per shell and, when the count reaches the current shell's threshold, hides
 * prey through the scene's PreySpawner, switches to the dark music and spawns a wave of three
 * gulls on the canvas around the player. Each gull is handed references back to this player, the
 * canvas and the game-over page. EndGullWave switches back to the calm music and destroys the
 * spawned gulls. Update also loads scene 2 once shellNdx reaches the last accessible shell.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    [Tooltip("Player shell index")][SerializeField]
    public uint shellNdx;

    [Tooltip("Maximum number of accessible shells")][SerializeField]
    public uint maxNumShells;

    [Tooltip("Player movement speed")][SerializeField]
    public float speed = 1f;

    [Tooltip("Amount of prey needed for each shell")]
    public uint[] preyPerShell;

    [Tooltip("Prey count since the last shell (or the start of the game)")]
    public uint currPreyCount;

    [HideInInspector]
    public bool gullsActive;

    [SerializeField]
    private GameObject gullProto;

    [SerializeField]
    private Canvas canvas;
    [HideInInspector]
    private List<GameObject> gullSet;

    [Tooltip("Two-dimensional collision distance, needed for bird/player intersection")]
    [SerializeField]
    public float collRadius2D;

    [Tooltip("Seagull call")]
    [SerializeField]
    public AudioSource gullCall;

    [Tooltip("Dark bgm")]
    [SerializeField]
    public AudioSource bgmDark;

    [Tooltip("Calm bgm")]
    [SerializeField]
    public AudioSource bgmCalm;

    [Tooltip("Game-over page")]
    [SerializeField]
    public GameObject gameOverPage;


    // Start is called before the first frame update
    void Start()
    {
        // GullWaveInit adds to this list, so it has to exist before the first wave starts.
        gullSet = new List<GameObject>();
    }

    /// <summary>
    /// Pushes the player away from a shell while within the repel distance
    /// </summary>
    public IEnumerator Repel(Vector3 repelVec, Vector3 shellP, float repelForce)
    {
        Vector3 pos = transform.localPosition;
        
        // repelForce serves as both the push strength and the distance within which pushing
        // happens.
        if (Vector3.Magnitude(pos - shellP) < repelForce)
        {
            transform.localPosition += repelVec * repelForce * Time.deltaTime;
        }

        // Yields after at most one frame of movement, so the caller has to start it again to keep
        // pushing.
        yield return null;
    }

    /// <summary>
    /// Starts a wave of seagulls spawned around the player
    /// </summary>
    private void GullWaveInit() 
    {
        bgmCalm.Pause();
        gullCall.Play();
        bgmDark.Play();
        for (int i = 0; i < 3; i++)
        {
            Vector2 spawnPoint  = new Vector2(Random.value, Random.value);
            Vector2 playerPos = Camera.main.WorldToScreenPoint(transform.position);
            RectTransform CanvasRect = canvas.GetComponent<RectTransform>();
            Vector2 offset = CanvasRect.sizeDelta * 0.5f;
            // spawnPoint lies in [0,1], so a gull lands inside a canvas-sized box centred on the
            // player; for an 800x600 canvas, (0.5,0.5) gives offset (400,300) and spawns exactly
            // at playerPos.
            Vector2 ViewportPosition = spawnPoint * CanvasRect.sizeDelta - offset + playerPos;
            gullSet.Add(Instantiate(gullProto, new Vector3(ViewportPosition.x, ViewportPosition.y, 
                0), Quaternion.identity, canvas.transform));
            // The gull just instantiated is the last element of the list.
            Gull currGull = gullSet[gullSet.Count - 1].GetComponent<Gull>();
            currGull.playerObj = gameObject;
            currGull.playerRef = this;
            currGull.canvasRect = CanvasRect;
            currGull.gameOverPage = gameOverPage;
        }
    }
    
    /// <summary>
    /// Get rid of the remaining gulls after all the prey has been collected
    /// </summary>
    internal void EndGullWave()
    {
        bgmDark.Pause();
        bgmCalm.Play();
        for (int i = 0; i < gullSet.Count; i++)
        {
            Destroy(gullSet[i]);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // shellNdx must be a valid index into preyPerShell; resetting the count afterwards means
        // each threshold triggers one wave.
        if (currPreyCount == this.preyPerShell[this.shellNdx])
        {
            var currPreySpawner = GameObject.FindObjectOfType<PreySpawner>();
            currPreySpawner.HidePrey(true);
            gullsActive = true;
            GullWaveInit();
            currPreyCount = 0;
        }

        // Both values are unsigned, so a maxNumShells of 0 wraps this subtraction to
        // uint.MaxValue.
        if (shellNdx == maxNumShells - 1)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        }    

    }

}
