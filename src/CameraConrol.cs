/*
 * Runs a timed camera sequence driven by PlayerPrefs flags. Start sets every flag to 1. Update
 * polls the flags each frame. In the first stage, a timer runs while FirstInst is 1, switches on
 * SmoothFollow for mainView2 after 3 s and clears FirstInst once. When SecInst or thirdInst reads
 * 0, the camera follows another target and, after 7 s, clears the matching Bool key.
 */
using UnityEngine;

public class CameraConrol : MonoBehaviour
{
    public Camera cockpitView;
    public Camera diggingView;
    public Camera mainView;
    public Camera mainView2;
    public Camera roofview;

    public GUISkin gameGUI;

    private int cameraValue;

    public GamePlayGUI GPGObjExcavator;

    private float timer;
    private float timer2;
    private float timer3;

    private int firstBool;
    private int secondBool;
    private int thirdBool;

    public Transform secondTarget;
    public Transform thirdTarget;

    private bool oneTime = true;
    private bool twoTime = true;
    private bool threeTime = true;

    void Start()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("FirstInst", 1);
        PlayerPrefs.SetInt("SecInst", 1);
        PlayerPrefs.SetInt("SecInstBool", 1);

        PlayerPrefs.SetInt("thirdInst", 1);
        PlayerPrefs.SetInt("thirdInstBool", 1);
        // Save writes these reset values to storage, so a restart always begins the sequence
        // again.
        PlayerPrefs.Save();
        cameraValue = 1;
    }

    void Update()
    {
        firstBool = PlayerPrefs.GetInt("FirstInst");
        if (firstBool == 1)
        {
            timer += Time.deltaTime;
        }
        if (timer > 3 && firstBool == 1)
        {
            mainView2.GetComponent<SmoothFollow>().enabled = true;
            // FirstInst is cleared only by a frame whose timer lands between 13 and 14 s.
            if (timer > 13 && timer < 14 && oneTime)
            {
                PlayerPrefs.SetInt("FirstInst", 0);
                Debug.Log("HAS");
                oneTime = false;
            }
        }
        secondBool = PlayerPrefs.GetInt("SecInst");
        if (secondBool == 0)
        {
            timer2 += Time.deltaTime;
            // The target is reassigned every frame while the flag is 0.
            mainView2.GetComponent<SmoothFollow>().target = secondTarget;
            if (timer2 > 7 && twoTime)
            {
                PlayerPrefs.SetInt("SecInstBool", 0);
                twoTime = false;
            }
        }
        thirdBool = PlayerPrefs.GetInt("thirdInst");
        if (thirdBool == 0)
        {
            timer3 += Time.deltaTime;
            // If both SecInst and thirdInst are 0, this later assignment wins, so the camera
            // follows thirdTarget.
            mainView2.GetComponent<SmoothFollow>().target = thirdTarget;
            if (timer3 > 7 && threeTime)
            {
                PlayerPrefs.SetInt("thirdInstBool", 0);
                threeTime = false;
            }
        }
    }

    void OnGUI()
    {
    }
}
