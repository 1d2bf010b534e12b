/*
 * Draws a full-screen immediate-mode menu whose page is picked by the static menus value: 0 is the
 * main page, 2 the map choice and 666 the options page. Buttons switch that value, load a scene by
 * build index, quit, or write static settings on CarControllerV2 and driftklub. Update reads the
 * three driftklub language flags each frame and fills the caption strings that OnGUI draws, so a
 * language choice shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu : MonoBehaviour
{
    public Texture back ;
    /// <summary>
    /// Static, so all menu instances share one page value and it keeps its value across scene
    /// loads; any value other than 0, 2 or 666 draws no page.
    /// </summary>
    public static int menus;
    bool sis;
    public Texture2D arr;
    public Texture2D wh;
    public Texture2D ara;
    public Texture2D ruz;
    public Texture2D engol;
    public Texture2D map1;
    public Texture2D map2;
    public Texture2D map3;
    public Texture2D map4;
    /// <summary>
    /// Captions are written only in Update and stay unset until one driftklub flag is true.
    /// </summary>
    string lang;
    string start;
    string options;
    string exit;
    string backs;
    string control;
    string garage;
    string back1;
    public GUISkin dick;
    public GUISkin gar;

	/// <summary>
	/// The pages are tested in order 0, 666, 2, so a click on page 0 that sets 2 or 666 draws the
	/// new page in the same pass.
	/// </summary>
	void OnGUI () {
        // Reset on every pass because the map page switches to the gar skin partway through.
        GUI.skin = dick;
        if (menus == 0)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back); 
           // Buttons form a centred column a third of the screen wide; integer division runs
           // before the multiply, so at a height of 1080 the rows start at 83, 332, 581 and 830,
           // each 180 tall.
           if (GUI.Button(new Rect(Screen.width / 3, Screen.height / 13, Screen.width / 3, Screen.height / 6), start))
            {
                menus = 2;
            }
            if (GUI.Button(new Rect(Screen.width / 3, Screen.height / 13 * 4, Screen.width / 3, Screen.height / 6),garage))
            {
                Application.LoadLevel(1);
            }
            if (GUI.Button(new Rect(Screen.width / 3, Screen.height / 13 * 7, Screen.width / 3, Screen.height / 6), options))
            {
                menus = 666;
            }
            if (GUI.Button(new Rect(Screen.width / 3, Screen.height / 13 * 10, Screen.width / 3, Screen.height / 6), exit))
            {
                Application.Quit();
            }
        }
        if (menus == 666)
        {   
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 10, Screen.height / 10, Screen.width / 5, Screen.height / 2),
                control
            );
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height / 2, Screen.width/4, Screen.height / 2),
              lang
            );

            // These two square buttons are sized from the width on both axes and choose the
            // steering mode only through the static CarControllerV2 flag.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 8 - Screen.width / 15, Screen.height / 5, Screen.width / 8, Screen.width / 8), wh))
            {
                CarControllerV2.steeringWheelControl = true;
            }

            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 15, Screen.height / 5, Screen.width / 8, Screen.width / 8),arr))
            {
                CarControllerV2.steeringWheelControl = false;
            }
            if (GUI.Button(new Rect(Screen.width / 25, Screen.height / 10 * 8, Screen.height / 4, Screen.height / 7), backs))
            {
                menus = 0;
            }
            // Each language button sets exactly one of the three flags, so Update applies a single
            // caption set.
            if (GUI.Button(new Rect(Screen.width / 9 * 2, Screen.height/1.7f, Screen.width / 9, Screen.width / 10), ruz))
            {
                driftklub.rus = true;
                driftklub.eng = false;
                driftklub.arab = false;
            }
            if (GUI.Button(new Rect(Screen.width / 9 * 4, Screen.height / 1.7f, Screen.width / 9, Screen.width / 10), engol))
            {
                driftklub.rus = false;
                driftklub.eng = true;
                driftklub.arab = false;
            }
            if (GUI.Button(new Rect(Screen.width / 9 * 6, Screen.height / 1.7f, Screen.width / 9, Screen.width / 10), ara))
            {
                driftklub.rus = false;
                driftklub.eng = false;
                driftklub.arab = true;
            }
        }
        if (menus == 2)
        {
            GUI.skin = dick;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back);
            // Previews are laid out two by two; Screen.width / 4 * 2.5f divides as integers first,
            // so at 1920 wide the right column starts at 480 * 2.5 = 1200.
            GUI.DrawTexture(new Rect(Screen.width / 8,  Screen.height / 15,  Screen.width / 4, Screen.height / 15 * 4), map1);
            GUI.DrawTexture(new Rect(Screen.width / 4 * 2.5f, Screen.height / 15, Screen.width / 4, Screen.height / 15 * 4), map2);
            GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 15 * 7, Screen.width / 4, Screen.height / 15 * 4), map3);
            GUI.DrawTexture(new Rect(Screen.width / 4 * 2.5f, Screen.height / 15 * 7, Screen.width / 4, Screen.height / 15 * 4), map4);
            if (GUI.Button(new Rect(Screen.width/2f - Screen.width/6,Screen.height / 15 * 13, Screen.width / 3, Screen.height / 10), back1))
            {
                menus = 0;
            }

            // Switched after the back button so only the four empty-caption buttons use gar; their
            // rectangles match the previews drawn above, making each preview clickable.
            GUI.skin = gar;
            if (GUI.Button(new Rect(Screen.width / 8,  Screen.height / 15,  Screen.width / 4, Screen.height / 15 * 4),""))
            {
                // Each preview loads its own scene, indices 2 to 5.
                Application.LoadLevel(2);
            }
            if (GUI.Button(new Rect(Screen.width / 4 * 2.5f, Screen.height / 15, Screen.width / 4, Screen.height / 15 * 4), ""))
            {
                Application.LoadLevel(3);
            }
            if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 15 * 7, Screen.width / 4, Screen.height / 15 * 4), ""))
            {
                Application.LoadLevel(4);
            }
            if (GUI.Button(new Rect(Screen.width / 4 * 2.5f, Screen.height / 15 * 7, Screen.width / 4, Screen.height / 15 * 4), ""))
            {
                Application.LoadLevel(5);
            }
            // Map names stay English in every language and sit just under each preview, whose
            // bottom edge is at five fifteenths of the height.
            GUI.Label(new Rect(Screen.width / 8, Screen.height/15*5, Screen.width / 4, Screen.height / 13), "GREEN HILLS");
            GUI.Label(new Rect(Screen.width / 8, Screen.height / 15 * 11, Screen.width / 4, Screen.height / 13), "MINES");
            GUI.Label(new Rect(Screen.width / 4 * 2.5f, Screen.height / 15 *5, Screen.width / 4, Screen.height / 13), "CASTLE PARK");
            GUI.Label(new Rect(Screen.width / 4 * 2.5f, Screen.height / 15 * 11, Screen.width / 4, Screen.height / 13), "RIVERSIDE");
            
        }
    }
    /// <summary>
    /// The three blocks are not exclusive: if several flags are true, English, checked last, wins,
    /// then Russian over Arabic.
    /// </summary>
    void Update () 
    {   
        if (driftklub.arab)
        {
            lang = "لغة";
            exit = "خروج";
            options = "خيارات";
            start = "بدء لعبة";
            control = "سيطرة";
            backs = "ظهر";
            garage = "مرآب";
            back1 = "ظهر";
        }
        if (driftklub.rus)
        {
            lang = "Язык";
            exit = "выход";
            options = "Настройки";
            start = "Начать игру";
            control = "Управление";
            backs = "Назад";
            garage = "Гараж";
            back1 = "Назад";

        }
        if (driftklub.eng)
        {   
            lang = "Language";
            exit = "exit";
            options = "options";
            start = "start game";
            control = "Control";
            backs = "Back";
            garage = "Garage"; 
            back1 = "Back";
        } 
    
   
    }
}
