/*
 * Runs a timed drift challenge as a state machine held in guichek: 0 idle, 1 intro popup with time
 * frozen, 2 countdown while points accrue, 3 result popup. Touching a Player-tagged collider
 * starts it, and OnGUI draws each state and handles its OK button. Update counts frames down and
 * ends the round with an interstitial ad and a stored best score. It also rebuilds the texts for
 * whichever static language flag is set.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;

public class driftklub : MonoBehaviour
{
    public GUISkin dick;
    int guichek;

    public static bool eng = true;
    public static bool drift;
    bool timer;

    public int scores;
    float scoresf;
    int bestscore;
    string scorestring;

    int timers;
    int timers100;

    string timerstring;

    string text;
    string text2;
    string text3score;
    string text4bestscore;

    public static bool rus;
    public static bool arab;

    private void OnTriggerEnter(Collider collision)
    {
        // A Player entering during the countdown is ignored. In any other state the round restarts
        // with zeroed scores.
        if (guichek != 2)
        {
            if(collision.gameObject.CompareTag("Player"))
        {
                guichek = 1;
                scores = 0;
                scoresf = 0;
                Time.timeScale = 0;
            }
            
        }
    }

    void OnGUI()
    {

        if (drift)
        {

            // OnGUI can run several times per frame, once per GUI event, so points grow per event
            // rather than per second. The int cast truncates, giving roughly one point per five
            // calls.
            scoresf = scoresf + 0.2f;
            scores = (int)scoresf;

        }


        

        GUI.skin = dick;
        if(guichek == 1)
        {
            
            GUI.Box(new Rect(Screen.width / 5, Screen.height / 3, Screen.width / 5 * 3, Screen.height / 2), string.Empty);
            GUI.Label(new Rect(Screen.width / 5, Screen.height / 2.7f, Screen.width / 5 * 3, Screen.height / 2), text);

            if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5/2, Screen.height / 3 + Screen.height / 2/2, Screen.width / 5, Screen.height / 8), text2))
            {
                Time.timeScale = 1;
                guichek = 2;

                // Update decrements this once per frame, so 2000 is a frame count, not
                // milliseconds.
                timers = 2000;
                
                
            }

        }

        if(guichek == 0)
        {
            // Unless clicktoloadinterstitial1.menu is 1, this resumes time on every call, which is
            // what lifts the freeze left by state 3.
            if(clicktoloadinterstitial1.menu != 1)
            {
                Time.timeScale = 1;
            }
        }

        if(guichek == 2)
        {
            GUI.Label(new Rect(Screen.width / 3, Screen.height/8, Screen.width / 3, Screen.height / 8), scorestring);

            GUI.Label(new Rect(0, Screen.height / 5, Screen.width / 7, Screen.height / 7), timerstring);
        }

        if(guichek == 3)
        {
            drift = false;

            GUI.Box(new Rect(Screen.width / 5, Screen.height / 3, Screen.width / 5 * 3, Screen.height / 2), string.Empty);
            GUI.Label(new Rect(Screen.width / 4, Screen.height / 2.7f, Screen.width / 2, Screen.height / 8), text3score);
            GUI.Label(new Rect(Screen.width / 4, Screen.height / 2.1f, Screen.width / 2, Screen.height / 8), text4bestscore);


            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.height / 3 + Screen.height / 2 / 2, Screen.width / 5, Screen.height / 8), text2))
            {
                guichek = 0;


            }


            // This runs after the button check, so the click that sets state 0 still freezes time
            // for this call; the next call, in state 0, resumes it.
            Time.timeScale = 0;
        }
        

    }

    private void Update()
    {
        if (guichek == 2 && clicktoloadinterstitial1.menu != 1)
        {
            timers--;
        }

        // Reached 2001 counted frames after OK. The reset to 2000 stops the ad and state change
        // from repeating every frame.
        if (timers < 0)
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
            guichek = 3;
            timers = 2000;


            // GetInt returns 0 for a missing key, so the first positive score becomes the best.
            if(PlayerPrefs.GetInt("bestscore") < scores)
            {
                PlayerPrefs.SetInt("bestscore", scores);
            }
        }

        // Integer division: 2000 shows 20, 1999 to 1900 show 19, and 99 to 0 show 0.
        timers100 = timers / 100;

        timerstring = timers100.ToString();

        scorestring = scores.ToString();


        if (eng == true)
        {


            text2 = "OK";
            text = "Drift as much much as you can. You have 20 seconds. Good luck!";
            text3score = "Your Score: " + scores;
            text4bestscore = "Best Score: " + PlayerPrefs.GetInt("bestscore");

        }

        // The language blocks run in order, so when several flags are true the later one wins,
        // arab over rus over eng.
        if (rus == true)
        {

            text2 = "OK";
            text = "Продрифтуй как можно больше. У тебя есть 20 сек. Удачи";
            text3score = "Ваш счет: " + scores;
            text4bestscore = "Лучший счет:" + PlayerPrefs.GetInt("bestscore");

        }

        if (arab == true)
        {
            text2 = "حسنا";
            text = "الانجراف بقدر قدر ما تستطيع. لديك 20 ثانية. حظا سعيدا!";
            text3score = scores + " :درجاتك";
            text4bestscore = PlayerPrefs.GetInt("bestscore") + " :أفضل نتيجة ";

        }
    }
}
