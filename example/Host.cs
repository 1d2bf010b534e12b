/*
 * Builds each level as a list of GameObjects, runs them frame by frame, and turns typed commands
 * into engine input. Load fills the list and injects fields into the new scripts by reflection.
 * Frame sends Awake and Start to newly active objects, then Update and two OnGUI passes, and
 * rebuilds the level when Application.requestedLevel is set. Run queues a GUI click, sends a
 * trigger or sets a flag, runs the frames, and reports from GUI.drawn, the objects and
 * Appodeal.shown. A click can only hit what the previous frame drew, so a Load and a first Frame
 * must run before any command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using AppodealAds.Unity.Api;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds each level's objects in code, with blank placeholder textures and
/// materials, runs frames as Unity does and turns typed commands into clicks and trigger entries.
/// </summary>
public class Host
{
    /// <summary>
    /// Built on every level but the menu, each with a Renderer holding two materials; Run reports
    /// the colour of material 1 of car1.
    /// </summary>
    static readonly string[] carParts = { "carkapot1", "carnizkapot1", "carbamper1", "carnizbamper1", "cardoorfl1", "cardoorfr1", "cardoorbl1", "cardoorbr1", "car1" };

    /// <summary>
    /// Insertion order here is the order in which every message reaches the objects.
    /// </summary>
    readonly List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Never cleared, so an object kept across a level load gets Awake and Start only once.
    /// </summary>
    readonly HashSet<GameObject> started = new HashSet<GameObject>();
    /// <summary>
    /// Holds only scripts added through Add&lt;T&gt; during the current Load; the field pass reads
    /// it, so scripts on kept objects keep their old fields.
    /// </summary>
    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    int level;

    public Host()
    {
        // The menu's Awake, Start and first drawing happen here, so the first Run already finds
        // its buttons.
        Load(0);
        Frame();
    }

    GameObject Add(string name, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        objects.Add(gameObject);
        return gameObject;
    }

    T Add<T>(string name) where T : MonoBehaviour, new()
    {
        // Components attached with AddComponent directly, such as Renderer or AudioSource, are not
        // listed, so they get no field injection.
        T script = Add(name).AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    /// <summary>Level 0 is the main menu, 1 the garage, 2 to 5 the tracks; CASTLE PARK (3) has the building sites.</summary>
    void Load(int index)
    {
        level = index;
        // Objects marked through DontDestroyOnLoad survive; everything else from the previous
        // level is dropped.
        objects.RemoveAll(o => !o.dontDestroyOnLoad);
        scripts.Clear();
        if (level == 0)
        {
            Add<menu>("menu");
            Add<AppodealInitializer>("AppodealInitializer");
        }
        else
        {
            foreach (string part in carParts)
                Add(part).AddComponent<Renderer>().materials = new[] { new Material(), new Material() };
        }
        if (level == 1)
            Add<garageScript>("garage");
        if (level >= 2)
        {
            // levelo receives the level number, so on CASTLE PARK it holds 3.
            Add<clicktoloadinterstitial1>("pause").levelo = level;
            Add<coinsall>("coinsall");
            for (int i = 1; i <= 15; i++)
                Add<coins>("coin" + i).gameObject.AddComponent<AudioSource>();
            GameObject car = Add<pintScript>("car").gameObject;
            // The enter command looks up this tag and passes this Collider to OnTriggerEnter.
            car.tag = "Player";
            car.AddComponent<Collider>();
            Add<reklama>("reklama");
            if (level == 3)
            {
                string[] sites = { "house", "zamok", "drevo" };
                for (int i = 0; i < sites.Length; i++)
                {
                    buildScript site = Add<buildScript>(sites[i]);
                    // stroika gets 1 for house, 2 for zamok and 3 for drevo; each stroikaObject
                    // starts inactive, and only house gets a ruin as oldStroika.
                    site.stroika = i + 1;
                    site.stroikaObject = Add(sites[i] + " building", false);
                    if (i == 0)
                        site.oldStroika = Add("ruin");
                }
            }
            else
            {
                Add<driftklub>("driftklub");
            }
        }
        // Public fields get placeholder skins and textures named after the field, and the object of their name.
        foreach (MonoBehaviour script in scripts)
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // Runs after all objects exist, so a GameObject field finds any object of the same
                // name; with no match it keeps its current value.
                if (field.FieldType == typeof(GUISkin))
                    field.SetValue(script, new GUISkin());
                else if (typeof(Texture).IsAssignableFrom(field.FieldType))
                    field.SetValue(script, new Texture2D { name = field.Name });
                else if (field.FieldType == typeof(GameObject))
                    field.SetValue(script, objects.Find(o => o.name == field.Name) ?? field.GetValue(script));
            }
    }

    void Send(string message)
    {
        // Iterates a copy so the list may change during the pass; activeSelf is read at each send,
        // so an object switched off earlier in the same pass is skipped.
        foreach (GameObject gameObject in objects.ToArray())
            if (gameObject.activeSelf)
                gameObject.SendMessage(message);
    }

    /// <summary>
    /// Awake and Start once, then Update, then OnGUI to every active object, as Unity does: OnGUI
    /// twice, once for the input event that a pending click makes, then once to draw. Then the
    /// level that a script asked for, and its first frame.
    /// </summary>
    void Frame()
    {
        // started.Add is true only on an object's first active frame, so the filter also records
        // it; ToList runs that before any message, and every fresh object gets Awake before any
        // gets Start.
        List<GameObject> fresh = objects.Where(o => o.activeSelf && started.Add(o)).ToList();
        foreach (string message in new[] { "Awake", "Start" })
            foreach (GameObject gameObject in fresh)
                gameObject.SendMessage(message);
        Send("Update");
        // This pass lets a Button take the pending click; clearing click and drawn afterwards
        // leaves only the second pass recorded, which Run prints and the next click searches.
        Send("OnGUI");
        GUI.click = null;
        GUI.drawn.Clear();
        Send("OnGUI");
        // The new level is built and gets its first frame within this same call; requestedLevel is
        // reset before recursing, so it repeats only if the new level asks again.
        if (Application.requestedLevel >= 0 && !Application.quitRequested)
        {
            Load(Application.requestedLevel);
            Application.requestedLevel = -1;
            Frame();
        }
    }

    /// <summary>Runs one typed command and the frames it takes, and tells what the last frame showed.</summary>
    public string Run(string command)
    {
        // The name keeps its spaces, so "click start game" gives "start game"; an empty or unknown
        // command matches no case and just runs one frame.
        string[] words = command.Trim().Split(' ', 2);
        string name = words.Length > 1 ? words[1] : "";
        StringBuilder text = new StringBuilder();
        int frames = 1;
        switch (words[0])
        {
            case "click":
                // Drawn is a struct, so a failed Find returns a default whose kind is null; a
                // button wins over a texture with the same text.
                GUI.Drawn drawn = GUI.drawn.Find(d => d.kind == "Button" && d.text == name);
                if (drawn.kind == null)
                    drawn = GUI.drawn.Find(d => d.kind == "Texture" && d.text == name);
                if (drawn.kind == null)
                    text.AppendLine("nothing drawn as " + name);
                else
                    GUI.click = new[] { drawn.rect.x + drawn.rect.width / 2, drawn.rect.y + drawn.rect.height / 2 };
                break;
            case "enter":
                GameObject car = objects.Find(o => o.activeSelf && o.CompareTag("Player"));
                GameObject target = objects.Find(o => o.activeSelf && o.name == name);
                if (car == null || target == null)
                    text.AppendLine("no car or no " + name + " here");
                else
                    target.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
                break;
            case "drift":
                // Any word other than "on" switches drift off.
                driftklub.drift = name == "on";
                break;
            case "wait":
                // TryParse sets frames to 0 when the number is missing or bad, so the command then
                // only reports.
                int.TryParse(name, out frames);
                break;
            case "quit":
                Application.Quit();
                return "";
        }
        // Stops early if a script quits during one of the frames.
        for (int i = 0; i < frames && !Application.quitRequested; i++)
            Frame();
        text.AppendLine("level " + level + ", time scale " + Time.timeScale + ", money " + garageScript.money
            + ", steering " + (CarControllerV2.steeringWheelControl ? "wheel" : "arrows"));
        foreach (GUI.Drawn drawn in GUI.drawn)
            text.AppendLine("  " + drawn.kind + " " + drawn.text.Replace("\n", "\n    "));
        text.AppendLine("objects: " + string.Join(", ", objects.Where(o => o.activeSelf).Select(o => o.name)));
        GameObject body = objects.Find(o => o.name == "car1");
        if (body != null)
            text.AppendLine("car colour: " + body.renderer.materials[1].color);
        // Lists the ads shown since the last Run, then clears them so each is reported once.
        foreach (int ad in Appodeal.shown)
            text.AppendLine("ad shown: " + (ad == Appodeal.REWARDED_VIDEO ? "rewarded video" : "interstitial"));
        Appodeal.shown.Clear();
        if (Application.quitRequested)
            text.AppendLine("the game quits");
        return text.ToString();
    }
}
