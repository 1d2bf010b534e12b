/*
 * Sells a one-time building at a trigger zone. When the player enters, the game pauses and an
 * immediate-mode GUI dialog offers to build it, paid from the shared money total. The integer
 * guichek works as a small state machine: 1 shows the offer, 2 shows a not-enough-money notice, 0
 * resumes play, and 3 means built and deactivates this object. A purchase is saved in PlayerPrefs
 * under a per-building key, and the remaining money under "AllMoney", so Start can restore the
 * building on a later load. Update rebuilds the dialog strings each frame from driftklub's
 * language flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class buildScript : MonoBehaviour
{
    public GUISkin dick;

    /// <summary>
    /// Dialog state read by OnGUI: 0 idle, 1 offer, 2 no money, 3 built; it starts at 0.
    /// </summary>
    int guichek;

    bool timer;
    public int scores;
    float scoresf;
    int bestscore;
    string scorestring;

    int timers;
    int timers100;
    string timerstring;

    /// <summary>
    /// Chooses the building this instance sells. Value 1 uses key "house", costs 200 and also hides
    /// oldStroika. Values 2 ("zamok") and 3 ("drevo") cost 100. Any other value never builds
    /// anything.
    /// </summary>
    public int stroika;
    public int houseCost;
    public int drevoCost;
    public int zamokCost;

    public GameObject stroikaObject;
    public GameObject oldStroika;

    string text;
    string text2;

    string text3prise;
    string textnomoney;
    string text4bestscore;

    public static bool eng = true;
    public static bool rus = false;
    public static bool arab = false;

    void Start()
    {
        // Restoring sets guichek to 3, so the first OnGUI pass resumes time and deactivates this
        // trigger object, as if the building had just been bought.
        if (stroika == 1)
        {
            if (PlayerPrefs.GetInt("house") == 1)
            {
                stroikaObject.SetActive(true);
                oldStroika.SetActive(false);
                guichek = 3;
            }
        }
        if (stroika == 2)
        {
            if (PlayerPrefs.GetInt("zamok") == 1)
            {
                stroikaObject.SetActive(true);
                guichek = 3;
            }
        }
        if (stroika == 3)
        {
            if (PlayerPrefs.GetInt("drevo") == 1)
            {
                stroikaObject.SetActive(true);
                guichek = 3;
            }
        }
    }
    void OnTriggerEnter(Collider  collision)
    {
        
        if(collision.gameObject.CompareTag("Player"))
        {
            guichek = 1;
            // A time scale of zero freezes physics and time-scaled motion while the dialog waits,
            // but OnGUI keeps running.
            Time.timeScale = 0;
        }
    }
    void OnGUI()
    {
        GUI.skin = dick;
        if (guichek == 1)
        {
            Time.timeScale = 0;
            // Layout example: a 1000x800 screen gives a box at x 200 with width 600, and y 266
            // with height 400. The button below is then x 400, width 200, y 466, height 100,
            // centred in the box's lower half.
            GUI.Box(new Rect(Screen.width/5,Screen.height/3, Screen.width/5*3, Screen.height/2), "");
            GUI.Label(new Rect(Screen.width/5, Screen.height/2.7f, Screen.width/5*3, Screen.height/2), text);
            

            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.height / 3 + Screen.height / 2 / 2, Screen.width / 5, Screen.height / 8), text2))
            {
                // Money is reloaded from PlayerPrefs before the check. Example: 150 saved with
                // stroika 1 fails the 200 check and shows the notice with nothing charged; with
                // stroika 2 it leaves 50, written back under "AllMoney".
                garageScript.money = PlayerPrefs.GetInt("AllMoney");
                if (stroika == 1)
                {
                    if (garageScript.money >= 200)
                    {
                        stroikaObject.SetActive(true);
                        oldStroika.SetActive(false);
                        garageScript.money = garageScript.money - 200;
                        PlayerPrefs.SetInt("house", 1);
                        PlayerPrefs.SetInt("AllMoney", garageScript.money);
                        guichek = 3;
                    }
                    else
                    {
                        guichek = 2;
                    }
                   
                }
                else if (stroika == 2)
                {
                    if (garageScript.money >= 100)
                    {
                        stroikaObject.SetActive(true);
                        garageScript.money = garageScript.money - 100;
                        PlayerPrefs.SetInt("zamok", 1);
                        PlayerPrefs.SetInt("AllMoney", garageScript.money);
                        guichek = 3;
                    }
                    else
                    {
                        guichek = 2;
                    }
                }
                else if (stroika == 3)
                {
                    if (garageScript.money >= 100)
                    {
                        stroikaObject.SetActive(true);
                        garageScript.money = garageScript.money - 100;
                        PlayerPrefs.SetInt("drevo", 1);
                        PlayerPrefs.SetInt("AllMoney", garageScript.money);
                        guichek = 3;
                    }
                    else
                    {
                        guichek = 2;
                    }
                }
            }
        }
        // Runs on every OnGUI call, so while idle it keeps forcing normal speed unless
        // clicktoloadinterstitial1.menu is 1, in which case the time scale is left alone.
        if (guichek == 0)
        {
            if(clicktoloadinterstitial1.menu != 1 )
                Time.timeScale = 1;
        }
        if (guichek == 3)
        {
            if(clicktoloadinterstitial1.menu != 1 )
	        {
            Time.timeScale = 1;
            // Deactivating the object stops its trigger and GUI, so the offer cannot reappear. If
            // menu is 1, this waits for a later call.
            gameObject.SetActive(false);
        }
        }
        if (guichek == 2)
        {
            GUI.Box(new Rect(Screen.width / 5, Screen.height / 3, Screen.width / 5 * 3, Screen.height / 2), "");
            GUI.Label(new Rect(Screen.width / 5, Screen.height / 2.7f, Screen.width / 5 * 3, Screen.height / 2), textnomoney);


            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.height / 3 + Screen.height / 2 / 2, Screen.width / 5, Screen.height / 8), text2))
            {
                // Goes back to 0 rather than 1: the dialog closes, the next OnGUI pass resumes
                // time, and the player must re-enter the trigger to try again.
                guichek = 0;
            }
        }
    }
    /// <summary>
    /// The strings are recomputed every frame, so a language switch shows at once. If no driftklub
    /// flag is set, the texts keep their previous values.
    /// </summary>
    void Update()
    {
        if (driftklub.eng)
        {
            text2 = "OK";
            if (stroika == 1)
            {
                text3prise = "200";
            }
            else if (stroika == 2)
            {
                text3prise = "100";
            }
            else if (stroika == 3)
            {
                text3prise = "100";
            }
            text = "Build construction? \n Cost: " + text3prise;
            textnomoney = "Not enough money";
        }

        if(driftklub.rus)
        {
            text2 = "OK";
            if (stroika == 1)
            {
                text3prise = "200";
            }
            else if (stroika == 2)
            {
                text3prise = "100";
            }
            else if (stroika == 3)
            {
                text3prise = "100";
            }
            text = "Возвести постройку? \n Стоимость: " + text3prise;
            textnomoney = "Недостаточно денег";
        }
        if (driftklub.arab)
        {
            text2 = "حسنا";
            if (stroika == 1)
            {
                text3prise = "200";
            }
            else if (stroika == 2)
            {
                text3prise = "100";
            }
            else if (stroika == 3)
            {
                text3prise = "100";
            }
            text = "بناء البناء؟ \n " + text3prise + "كلفة" ;
            textnomoney = " مال غير كاف";

        }
    }
}
