/*
 * Lets the player place up to pointNUM path points by clicking, and shows how many remain in a
 * GUIText. Update turns a click into the fl flag when neither cancel nor quest is active.
 * FixedUpdate then converts the mouse position to world space, spawns a point and a marker, and
 * advances i. Setting destr removes the last point while the play button's fl is false. The end
 * window is told to show a win once the path script is playing and its j equals i.
 */
using UnityEngine;

public class pointControllerScript : MonoBehaviour
{
    public float fontsize;
    int fonty;
    public int pointNUM;
    public bool destr;
    public GameObject camera;
    float t;
    public Transform[] pointPath = new Transform[100];
    public Transform[] pointsLeft = new Transform[100];
    public Transform PointPrefab;
    public GameObject PathPoint;
    public PathPointScript _path;
    public Transform PointsLeftPrefab;
    public GameObject play;
    public PlayButtonScript _play;
    public GameObject Cancel;
    public CancelLastScript _cancel;

    Vector3 pos;

    public bool[] pointEnable;

    public AudioClip audos;
    public GameObject EndWindow;
    public LevelEndWindowScript _window;

    public Vector3[] pointsCoord;
    bool fl;
    public bool fll;
    public int i;
    public GameObject questGO;
    public QuestScript _quest;

    /// <summary>
    /// Counts scene loads in "5lvls"; on the 14th load it shows an interstitial ad and restarts the
    /// count.
    /// </summary>
    void Awake ()
    {
        PlayerPrefs.SetInt("5lvls", PlayerPrefs.GetInt("5lvls") + 1);
        if (PlayerPrefs.GetInt("5lvls") >= 14)
        {
            HZInterstitialAd.show("default");
            PlayerPrefs.SetInt("5lvls", 0);
        }

    }

    void Start()
    {
        // GameObject.Find returns null when no object has the name, so each of these scene names
        // must exist.
        questGO = GameObject.Find ("Quest");
        _quest = questGO.GetComponent<QuestScript> ();
        camera = GameObject.Find("Main Camera");
         t = 0f;
         fonty = 22;
        play = GameObject.Find("PlayButton");
        _play = play.GetComponent<PlayButtonScript>();
        pos = new Vector3(Screen.width * 0.84f, Screen.height * 0.99f, 0f);
        pos.z = 9f;
        transform.position = Camera.main.ScreenToViewportPoint(pos);
        Cancel = GameObject.Find("CancelLast");
        _cancel = Cancel.GetComponent<CancelLastScript>();
        PathPoint = GameObject.Find("PathPoint");
        _path = PathPoint.GetComponent<PathPointScript>();
        EndWindow = GameObject.Find("LevelEndWindow");
        _window = EndWindow.GetComponent<LevelEndWindowScript>();

        Time.timeScale = 1f;
       
    }

    void Update()
    {
        t += Time.deltaTime * 1f;

        // After a click sets fonty to 27, it shrinks by one every 0.05 s back to 22, about a
        // quarter second.
        if (fonty > 22 && t >= 0.05f)
        {
            fonty--;
            t = 0f;
        }

        fontsize = Mathf.Min(Screen.width, Screen.height) * 0.006f;
        // The cast applies before the multiply: a 1080-pixel short side gives 6.48, then 6, then 6
        // × 22 = 132.
        guiText.fontSize = (int)fontsize * fonty;
        // i is the number of points already placed, so this is the number still available.
        guiText.text = (pointNUM - i).ToString ();

        if (fll == true && _window.win == 1)
        {
            _window.fll = true;
            _window.appear = true;
        }
       
        if (Input.GetMouseButtonDown(0))
        {
            t = 0f;
            // Clicks made while a cancel or the quest is active do not place a point.
            if (_cancel.fll == false && _quest.quest == false)
            {
                fl = true;
                fonty = 27;
                _cancel.fll = false;
            }
        }

        // Removing the last point needs i of at least 1, and it runs only while the play button's
        // fl is false.
        if (destr == true && _play.fl == false)
        {
            fl = false;
            Destroy(pointPath[i - 1].gameObject);
            i--;
            destr = false;
        }
    }

    void FixedUpdate()
    {
        if (fl == true && _path.play == true && _path.j == i)
        {
            _window.fll = false;
            _window.win = 1;
            _window.appear = true;
        }
        // A point is placed only on a flagged click, while points remain, the path isn't playing,
        // no cancel is pending and the quest animation is off.
        if (fl == true && i < pointNUM && _path.play == false && _cancel.fll == false 
            && _quest.quest == false && _quest.anim.GetBool("animate") == false)
        {
            if(PlayerPrefs.GetInt("Sound") == 1)
            {
                audio.clip = audos;
                audio.Play();
            } 
            Vector3 mousePos;

			mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f);

            // The depth is set to the camera's distance from z 0, so the converted point lands on
            // that plane.
            mousePos.z = -1f * camera.transform.position.z;
            pointsCoord[i] = Camera.main.ScreenToWorldPoint(mousePos);
            pointsCoord[i].z = -0.01f;
            pointPath[i] = (Transform) Instantiate(PointPrefab, pointsCoord[i], transform.rotation);
            // The marker is offset 6% of the width left and 14% of the height up from the click
            // before conversion.
            pointsLeft[i] = (Transform) Instantiate(PointsLeftPrefab, Camera.main.ScreenToViewportPoint(mousePos - new Vector3(Screen.width * 0.06f, -Screen.height * 0.14f, 0f)), transform.rotation);
            pointPath[i].renderer.material.color = Color.black;
            pointPath[i].transform.localScale = new Vector3(0.7f, 0.7f, 1f);
            i++;
            // Clearing fl limits each click to a single point.
            fl = false;
        }
    }
}
