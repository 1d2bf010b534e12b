/*
 * Runs a garage screen that shows a car, lets the player preview and buy a paint colour for 100
 * money, and saves both money and the owned colour through PlayerPrefs. Start loads the saved
 * money and colour and caches the material arrays of nine car parts. Update repaints those
 * materials every frame from a colour code, and OnGUI draws the menus and changes the codes. Two
 * static codes are shared: ChoosedColor is the owned colour and CurrentColor is a preview, where 0
 * means none. Update paints the preview whenever it is non-zero. The screen shown is picked by
 * ekran, which only OnGUI's buttons change.
 */
using UnityEngine; 

public class garageScript : MonoBehaviour {
public GUISkin main;

/// <summary>
/// Money balance, loaded from the AllMoney key in Start and written back after each purchase.
/// </summary>
public static int money;

/// <summary>
/// Which screen OnGUI draws: 0 main menu, 1 colour palette, 2 purchase confirmation, 3 coming-soon
/// notice, 55 not-enough-money notice; it starts at 0.
/// </summary>
int ekran;

/// <summary>
/// UI labels, filled at the end of every OnGUI pass from the language flags, so the buttons of one
/// pass show the text set by the previous pass.
/// </summary>
string pokraska;
string accesorises;
string curmoney;
string sure;
string yes;
string no;
string soon;
string back; 
string play; 
string cost100;
string enough;

/// <summary>
/// Swatch images drawn on the palette screen; the colour codes come from the buttons laid over
/// them, not from these textures.
/// </summary>
public Texture2D red;
public Texture2D green;
public Texture2D yellow;
public Texture2D blue; 
public Texture2D white;
public Texture2D black; 
public Texture2D pink;

/// <summary>
/// Car parts whose materials are recoloured; each needs a renderer for Start to cache its
/// materials.
/// </summary>
public GameObject carkapot1;
public GameObject carnizkapot1;
public GameObject carbamper1;
public GameObject carnizbamper1;
public GameObject cardoorfl1;
public GameObject cardoorfr1;
public GameObject cardoorbl1;
public GameObject cardoorbr1;
public GameObject car1;

/// <summary>
/// Cached material arrays, one per part, indexed by material slot. Update writes slot 0 on
/// matskapot and matsbamper and slot 1 on the rest, so each part needs at least that many
/// materials.
/// </summary>
Material[] matskapot;
Material[] matsnizkapot;
Material[] matsbamper;
Material[] matsnizbamper;
Material[] matscar;
Material[] matsdoorfl;
Material[] matsdoorfr;
Material[] matsdoorbl;
Material[] matsdoorbr;

/// <summary>
/// Colour codes 1 to 7 are red, green, yellow, blue, white, black and RGB (1, 0.55, 0.9).
/// CurrentColor is the preview (0 for none), and ChoosedColor is the owned colour, persisted under
/// the Colors key.
/// </summary>
public static int CurrentColor;
public static int ChoosedColor;

void Start () {

// GetInt returns 0 for a key that was never saved, so a first run starts with 0 money and colour
// code 0.
money = PlayerPrefs.GetInt("AllMoney");
ChoosedColor = PlayerPrefs.GetInt("Colors");

// renderer.materials gives the renderer's own per-object materials, so colour writes on these
// cached arrays show on the car without assigning them back.
matskapot = carkapot1.renderer.materials;
matsnizkapot = carnizkapot1.renderer.materials;
matsbamper = carbamper1.renderer.materials;
matsnizbamper = carnizbamper1.renderer.materials;
matscar = car1.renderer.materials;
matsdoorfl = cardoorfl1.renderer.materials;
matsdoorfr = cardoorfr1.renderer.materials;
matsdoorbl = cardoorbl1.renderer.materials;
matsdoorbr = cardoorbr1.renderer.materials;

}


void Update () {
// A colour code of 0, as on a first run, becomes red (1); this stays in memory only until Play or
// a purchase saves it.
if (ChoosedColor == 0)
    {
    ChoosedColor = 1;
    }
    
    
// With no preview, paint the owned colour. A code outside 1 to 7 matches no branch and leaves the
// colours as they were.
if (CurrentColor == 0)
{
if (ChoosedColor == 1)
{
matscar[1].color = Color.red;		
matsdoorbl[1].color = Color.red;	
matsdoorbr[1].color = Color.red;		
matsdoorfl[1].color = Color.red;		
matsdoorfr[1].color = Color.red;		
matsbamper[0].color = Color.red; 
matsnizkapot[1].color = Color.red; 
matsnizbamper[1].color = Color.red; 
matskapot[0].color = Color.red;
}     
if (ChoosedColor == 2)
{
matscar[1].color = Color.green;		
matsdoorbl[1].color = Color.green;	
matsdoorbr[1].color = Color.green;		
matsdoorfl[1].color = Color.green;		
matsdoorfr[1].color = Color.green;		
matsbamper[0].color = Color.green; 
matsnizkapot[1].color = Color.green; 
matsnizbamper[1].color = Color.green; 
matskapot[0].color = Color.green;	
}     
if (ChoosedColor == 3)
{
matscar[1].color = Color.yellow;		
matsdoorbl[1].color = Color.yellow;	
matsdoorbr[1].color = Color.yellow;		
matsdoorfl[1].color = Color.yellow;		
matsdoorfr[1].color = Color.yellow;		
matsbamper[0].color = Color.yellow; 
matsnizkapot[1].color = Color.yellow; 
matsnizbamper[1].color = Color.yellow; 
matskapot[0].color = Color.yellow;	
}     
if (ChoosedColor == 4)
{
matscar[1].color = Color.blue;		
matsdoorbl[1].color = Color.blue;	
matsdoorbr[1].color = Color.blue;		
matsdoorfl[1].color = Color.blue;		
matsdoorfr[1].color = Color.blue;		
matsbamper[0].color = Color.blue; 
matsnizkapot[1].color = Color.blue; 
matsnizbamper[1].color = Color.blue; 
matskapot[0].color = Color.blue;	
}
if (ChoosedColor == 5)
{
matscar[1].color = Color.white;		
matsdoorbl[1].color = Color.white;	
matsdoorbr[1].color = Color.white;		
matsdoorfl[1].color = Color.white;		
matsdoorfr[1].color = Color.white;		
matsbamper[0].color = Color.white; 
matsnizkapot[1].color = Color.white; 
matsnizbamper[1].color = Color.white; 
matskapot[0].color = Color.white;	
}
if (ChoosedColor == 6)
{
matscar[1].color = Color.black;		
matsdoorbl[1].color = Color.black;	
matsdoorbr[1].color = Color.black;		
matsdoorfl[1].color = Color.black;		
matsdoorfr[1].color = Color.black;		
matsbamper[0].color = Color.black; 
matsnizkapot[1].color = Color.black; 
matsnizbamper[1].color = Color.black; 
matskapot[0].color = Color.black;	
}
if (ChoosedColor == 7)
{
matscar[1].color = new Color(1, 0.55f, 0.9f);		
matsdoorbl[1].color = new Color(1, 0.55f, 0.9f);	
matsdoorbr[1].color = new Color(1, 0.55f, 0.9f);		
matsdoorfl[1].color = new Color(1, 0.55f, 0.9f);		
matsdoorfr[1].color = new Color(1, 0.55f, 0.9f);		
matsbamper[0].color = new Color(1, 0.55f, 0.9f); 
matsnizkapot[1].color = new Color(1, 0.55f, 0.9f); 
matsnizbamper[1].color = new Color(1, 0.55f, 0.9f); 
matskapot[0].color = new Color(1, 0.55f, 0.9f);
}
}
   



// A preview code overrides the owned colour. Because this runs every frame, the car shows a swatch
// as soon as it is clicked and returns to the owned colour once CurrentColor is set back to 0.
if (CurrentColor == 1)
{
matscar[1].color = Color.red;		
matsdoorbl[1].color = Color.red;	
matsdoorbr[1].color = Color.red;		
matsdoorfl[1].color = Color.red;		
matsdoorfr[1].color = Color.red;		
matsbamper[0].color = Color.red; 
matsnizkapot[1].color = Color.red; 
matsnizbamper[1].color = Color.red; 
matskapot[0].color = Color.red;
}   

if (CurrentColor == 2)
{
matscar[1].color = Color.green;		
matsdoorbl[1].color = Color.green;	
matsdoorbr[1].color = Color.green;		
matsdoorfl[1].color = Color.green;		
matsdoorfr[1].color = Color.green;		
matsbamper[0].color = Color.green; 
matsnizkapot[1].color = Color.green; 
matsnizbamper[1].color = Color.green; 
matskapot[0].color = Color.green;	
}     
if (CurrentColor == 3)
{
matscar[1].color = Color.yellow;		
matsdoorbl[1].color = Color.yellow;	
matsdoorbr[1].color = Color.yellow;		
matsdoorfl[1].color = Color.yellow;		
matsdoorfr[1].color = Color.yellow;		
matsbamper[0].color = Color.yellow; 
matsnizkapot[1].color = Color.yellow; 
matsnizbamper[1].color = Color.yellow; 
matskapot[0].color = Color.yellow;	
}     
if (CurrentColor == 4)
{
matscar[1].color = Color.blue;		
matsdoorbl[1].color = Color.blue;	
matsdoorbr[1].color = Color.blue;		
matsdoorfl[1].color = Color.blue;		
matsdoorfr[1].color = Color.blue;		
matsbamper[0].color = Color.blue; 
matsnizkapot[1].color = Color.blue; 
matsnizbamper[1].color = Color.blue; 
matskapot[0].color = Color.blue;	
}
if (CurrentColor == 5)
{
matscar[1].color = Color.white;		
matsdoorbl[1].color = Color.white;	
matsdoorbr[1].color = Color.white;		
matsdoorfl[1].color = Color.white;		
matsdoorfr[1].color = Color.white;		
matsbamper[0].color = Color.white; 
matsnizkapot[1].color = Color.white; 
matsnizbamper[1].color = Color.white; 
matskapot[0].color = Color.white;	
}
if (CurrentColor == 6)
{
matscar[1].color = Color.black;		
matsdoorbl[1].color = Color.black;	
matsdoorbr[1].color = Color.black;		
matsdoorfl[1].color = Color.black;		
matsdoorfr[1].color = Color.black;		
matsbamper[0].color = Color.black; 
matsnizkapot[1].color = Color.black; 
matsnizbamper[1].color = Color.black; 
matskapot[0].color = Color.black;	
}
if (CurrentColor == 7)
{
matscar[1].color = new Color(1, 0.55f, 0.9f);		
matsdoorbl[1].color = new Color(1, 0.55f, 0.9f);	
matsdoorbr[1].color = new Color(1, 0.55f, 0.9f);		
matsdoorfl[1].color = new Color(1, 0.55f, 0.9f);		
matsdoorfr[1].color = new Color(1, 0.55f, 0.9f);		
matsbamper[0].color = new Color(1, 0.55f, 0.9f); 
matsnizkapot[1].color = new Color(1, 0.55f, 0.9f); 
matsnizbamper[1].color = new Color(1, 0.55f, 0.9f); 
matskapot[0].color = new Color(1, 0.55f, 0.9f);
}


	}
	
void OnGUI () {
// The skin is set at the start of every pass, before any control is drawn with it.
GUI.skin = main;
if (ekran == 0)
{
// Rects are built from integer Screen values, so divisions truncate. At 1000 pixels wide this
// button sits at x 800, y 50.
if (GUI.Button(new Rect(Screen.width - Screen.width/5,Screen.width/20,Screen.width/3,Screen.height/10),play))
{
// The chosen colour is stored here and again when a colour is bought.
PlayerPrefs.SetInt("Colors",ChoosedColor); 
menu.menus = 2;
Application.LoadLevel(0);

} 

// Leaves for scene 0 without saving the colour; a purchase has already saved its own values.
if (GUI.Button(new Rect(Screen.width/2.5f,Screen.height/1.2f,Screen.width/3,Screen.height/10),back))
{
Application.LoadLevel(0);

} 

if (GUI.Button(new Rect(Screen.width/20,Screen.width/20,Screen.width/3,Screen.height/10),pokraska))
{
ekran = 1;


} 

if (GUI.Button(new Rect(Screen.width/20,Screen.width/7,Screen.width/3,Screen.height/10),accesorises))
{
ekran = 3;


} 
}

else if (GUI.Button(new Rect(Screen.width/2.5f,Screen.height/1.2f,Screen.width/3,Screen.height/10),back))
{
// On every screen but the main menu this shared Back button returns to it and drops any preview.
// It is checked before the screen blocks below, so a click sets ekran to 0 and those blocks are
// skipped for the rest of this pass.
ekran = 0;
CurrentColor = 0;

} 

if (ekran == 1)
{
// Swatches form a two-column grid, with the seventh alone in a fourth row. At 1000 pixels wide the
// columns start at x 50 and 166 (66 + 100), the rows at y 83, 197, 311 and 425, and each square is
// 100 wide.
GUI.DrawTexture(new Rect(Screen.width/20,Screen.width/12,Screen.width/10,Screen.width/10),red);
GUI.DrawTexture(new Rect(Screen.width/15+Screen.width/10,Screen.width/12,Screen.width/10,Screen.width/10),green);

GUI.DrawTexture(new Rect(Screen.width/20,Screen.width/12+Screen.width/10 + Screen.width/70,Screen.width/10,Screen.width/10),yellow);
GUI.DrawTexture(new Rect(Screen.width/15+Screen.width/10,Screen.width/12+Screen.width/10 + Screen.width/70,Screen.width/10,Screen.width/10),blue);

GUI.DrawTexture(new Rect(Screen.width/20,Screen.width/12+Screen.width/10 + Screen.width/10 + Screen.width/70 + Screen.width/70,Screen.width/10,Screen.width/10),white);
GUI.DrawTexture(new Rect(Screen.width/15+Screen.width/10,Screen.width/12+Screen.width/10 + Screen.width/10 + Screen.width/70 + Screen.width/70,Screen.width/10,Screen.width/10),black);

GUI.DrawTexture(new Rect(Screen.width/20,Screen.width/12+Screen.width/10 + Screen.width/10 + Screen.width/70 + Screen.width/70 + Screen.width/70 + Screen.width/10,Screen.width/10,Screen.width/10),pink);

if (GUI.Button(new Rect(Screen.width - Screen.width/3,Screen.width/20,Screen.width/3,Screen.height/10),cost100))
{

}

// Each swatch is covered by a button with empty text at the same Rect. A click sets the preview
// code and opens the confirmation screen.
if (GUI.Button(new Rect(Screen.width/20,Screen.width/12,Screen.width/10,Screen.width/10),""))
{
ekran = 2;
CurrentColor = 1;

}

if (GUI.Button(new Rect(Screen.width/15+Screen.width/10,Screen.width/12,Screen.width/10,Screen.width/10),""))
{
ekran = 2;
CurrentColor = 2;
} 

if (GUI.Button(new Rect(Screen.width/20,Screen.width/12+Screen.width/10 + Screen.width/70,Screen.width/10,Screen.width/10),""))
{
ekran = 2;
CurrentColor = 3;
}

if (GUI.Button(new Rect(Screen.width/15+Screen.width/10,Screen.width/12+Screen.width/10 + Screen.width/70,Screen.width/10,Screen.width/10),""))
{
ekran = 2;
CurrentColor = 4;
}

if (GUI.Button(new Rect(Screen.width/20,Screen.width/12+Screen.width/10 + Screen.width/10 + Screen.width/70 + Screen.width/70,Screen.width/10,Screen.width/10),""))
{
ekran = 2;
CurrentColor = 5;
}

if (GUI.Button(new Rect(Screen.width/15+Screen.width/10,Screen.width/12+Screen.width/10 + Screen.width/10 + Screen.width/70 + Screen.width/70,Screen.width/10,Screen.width/10),""))
{
ekran = 2;
CurrentColor = 6;
} 

if (GUI.Button(new Rect(Screen.width/20,Screen.width/12+Screen.width/10 + Screen.width/10 + Screen.width/70 + Screen.width/70 + Screen.width/70 + Screen.width/10,Screen.width/10,Screen.width/10),""))
{
ekran = 2;
CurrentColor = 7;
}


}

if (ekran == 2)
    {
    GUI.Label(new Rect(Screen.width/4.5f,Screen.height/13,Screen.width/2,Screen.height/6),sure);
    
    if (GUI.Button(new Rect(Screen.width/2.2f - Screen.width/12,Screen.height/4,Screen.width/10,Screen.height/10),yes))
                        {
                        // A purchase needs at least 100. For example, 250 leaves 150, which is
                        // saved at once. The owned colour switches to the preview, is saved too,
                        // and the preview is cleared.
                        if (money > 99)
                        {
                        ekran = 1;
                        money = money - 100;
                        ChoosedColor = CurrentColor;
                        CurrentColor = 0;
                        PlayerPrefs.SetInt("AllMoney",money);
                        PlayerPrefs.SetInt("Colors",ChoosedColor);
                        }
                        
                        else if (money < 100)
                        {
                        // Any balance under 100 ends here: the preview is dropped and the
                        // not-enough-money screen opens.
                        CurrentColor = 0;
                        ekran = 55;
                        }
                        
                        
                        
                        }
    
        if (GUI.Button(new Rect(Screen.width/2.2f + Screen.width/12,Screen.height/4,Screen.width/10,Screen.height/10),no))
                    {
                    // Declining drops the preview and returns to the palette, leaving money and
                    // the owned colour unchanged.
                    CurrentColor = 0;
                    ekran = 1;
                        
                        
                        
                        }

    }

if (ekran == 55)
    {
    GUI.Label(new Rect(Screen.width/4.5f,Screen.height/13,Screen.width/2,Screen.height/6),enough);
    
    // This Back button uses the same Rect as the general one above. Either one returns to the main
    // menu with the preview cleared.
    if (GUI.Button(new Rect(Screen.width/2.5f,Screen.height/1.2f,Screen.width/3,Screen.height/10),back))
                    {
                    ekran = 0;
                    CurrentColor = 0;
                    
         
                        
                        
                        }

    }


// Shows only a label; the general Back button is the way out.
if (ekran == 3)
    {
    GUI.Label(new Rect(Screen.width/4.5f,Screen.height/13,Screen.width/2,Screen.height/6),soon);
    
    }

// The balance is shown on every screen after the label text, for example "Money:  150".
GUI.Label(new Rect(Screen.width - Screen.width/2.3f,Screen.height - Screen.width/10,Screen.width/2,Screen.height/10),curmoney + "  " + money);

// Flags from driftklub pick the language. If both are set, the Russian text wins because it is
// assigned last. If neither is set, the labels keep whatever they last held.
if (driftklub.eng)
    {
    pokraska = "Paint";
    accesorises = "Accesorises";
    curmoney = "Money:";
    sure = "Are you sure?";
    yes = "YES";
    no = "no";
    soon = "Coming Soon";
    back = "Back";
    play = "Play";
    cost100 = "Cost: 100";
    enough = "Not enough money";
    }

if (driftklub.rus)
    {
    pokraska = "Покраска";
    accesorises = "Аксессуары";
    curmoney = "Деньги";
    sure = "Вы уверены?";
    yes = "Да";
    no = "Нет";
    soon = "Скоро";
    back = "Назад";
    play = "Играть";
    cost100 = "Стоимость: 100";
    enough = "Недостаочно денег";
    }
}
}
