/*
 * Builds the menu scene as plain objects, starts it, drives it with typed commands and reports
 * what it shows. Layout makes the UI object holding both UIController and the ad script, linked to
 * each other, plus a game-over trigger and four inactive balls that each carry a manager. It then
 * fills each public UIController field still null by reflection through Make. Begin sends Awake
 * and then Start. Command turns one line into a time step, a ball event or a reflected click, and
 * Snapshot flattens the fields into name/value strings that can be compared between commands. The
 * constructor sets SceneManager.host, so a scene load lays out and starts everything again, and
 * ui, menu, ads, balls and gameover then point at new objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the menu scene: lays its objects out as the menu first shows,
/// starts them, and turns typed commands into button clicks and engine events.
/// </summary>
public class Host
{
    /// <summary>
    /// Every Layout replaces these, so a reference taken before a scene load still points at the
    /// old scene's objects.
    /// </summary>
    public GameObject ui;
    public UIController menu;
    public GoogleMobileAdsDemoScript ads;
    public GameObject[] balls;
    public triggerDetect gameover;
    /// <summary>
    /// Layout and Snapshot both walk this list. A field shows in Snapshot only if its value is one
    /// of the kinds Snapshot handles.
    /// </summary>
    static readonly FieldInfo[] MenuFields = typeof(UIController).GetFields(BindingFlags.Public | BindingFlags.Instance);
    /// <summary>
    /// Parallel to Colours, index for index: Snapshot finds a material's colour in Colours and
    /// prints the name at the same index, so (1,0,0) prints "red".
    /// </summary>
    static readonly string[] ColourNames = { "white", "red", "green", "blue", "yellow", "cyan", "magenta", "grey", "black" };
    static readonly Color[] Colours =
    {
        new Color(1f, 1f, 1f), new Color(1f, 0f, 0f), new Color(0f, 1f, 0f), new Color(0f, 0f, 1f), new Color(1f, 1f, 0f),
        new Color(0f, 1f, 1f), new Color(1f, 0f, 1f), new Color(0.5f, 0.5f, 0.5f), new Color(0f, 0f, 0f)
    };
    // Two translated texts, a word each in the seven languages.
    static readonly Dictionary<string, string[]> Words = new Dictionary<string, string[]>
    {
        { "English", new[] { "Play", "Store" } },
        { "china", new[] { "开始", "商店" } },
        { "French", new[] { "Jouer", "Boutique" } },
        { "Spanish", new[] { "Jugar", "Tienda" } },
        { "German", new[] { "Spielen", "Laden" } },
        { "Russian", new[] { "Играть", "Магазин" } },
        { "Japan", new[] { "プレイ", "ストア" } }
    };
    /// <summary>
    /// GameObject fields with these names start active, and every other GameObject field starts
    /// inactive.
    /// </summary>
    static readonly string[] OnAtFirst = { "ModePanel", "RateButton", "webbtn", "facebtn" };

    /// <summary>
    /// Screen.width is set before anything is laid out, so the Start methods that Begin later calls
    /// read the given width.
    /// </summary>
    public Host(int width)
    {
        Screen.width = width;
        // The build index is ignored, so any scene load rebuilds this menu. LoadScene clears
        // pending Invoke calls before it calls the hook.
        SceneManager.host = index =>
        {
            Layout();
            Begin();
        };
        // The scene is laid out but not started. Callers must call Begin, and Program snapshots in
        // between so its first report shows what Awake and Start changed.
        Layout();
    }

    /// <summary>
    /// Lays the scene out anew: every public field of UIController gets an object of its own.
    /// </summary>
    void Layout()
    {
        ui = new GameObject("UI");
        menu = ui.AddComponent<UIController>();
        ads = ui.AddComponent<GoogleMobileAdsDemoScript>();
        // The menu and the ad script reference each other. The ad script's mmobj is not set here,
        // so it stays null until a sport is chosen.
        menu.adobj = ads;
        ads.uiobj = menu;
        gameover = new GameObject("gameoverObj").AddComponent<triggerDetect>();
        menu.gameoverObj = gameover;
        // The two arrays pair up by index, so manager i sits on ball i's object. Both names must
        // match public UIController fields, or GetField returns null.
        string[] ballFields = { "CricketBall", "BaseBall", "TennisBall", "TTennisball" };
        string[] managerFields = { "Cricketmanager", "BaseballManager", "tennismanager", "ttmanager" };
        balls = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            balls[i] = new GameObject(ballFields[i]);
            // The Collider is what a miss passes to the trigger, and the trigger finds the
            // MyManager on the collider's object.
            balls[i].AddComponent<Rigidbody>();
            balls[i].AddComponent<Collider>();
            // Balls start inactive. hit and miss act on the first active ball, so until something
            // activates one they print "no ball in play".
            balls[i].SetActive(false);
            typeof(UIController).GetField(ballFields[i]).SetValue(menu, balls[i]);
            typeof(UIController).GetField(managerFields[i]).SetValue(menu, balls[i].AddComponent<MyManager>());
        }
        // Only null fields reach Make, so the fields set above keep their objects. Value-type
        // fields box to a non-null default and keep it.
        foreach (FieldInfo field in MenuFields.Where(field => field.GetValue(menu) == null))
        {
            field.SetValue(menu, Make(field));
        }
    }

    /// <summary>
    /// Picks what to build from the field's type. The last branch needs a public parameterless
    /// constructor, as Material has, and Activator throws for a type without one.
    /// </summary>
    static object Make(FieldInfo field)
    {
        string name = field.Name;
        Type type = field.FieldType;
        if (type == typeof(GameObject))
        {
            GameObject made = new GameObject(name);
            made.SetActive(OnAtFirst.Contains(name));
            return made;
        }
        if (type == typeof(GameObject[]))
        {
            // Nine store slots a sport, locks on and open marks off; seven language labels.
            return Enumerable.Range(1, name == "Langtexts" ? 7 : 9).Select(n =>
            {
                // Elements are named from 1, e.g. "CBLOCKS 1" to "CBLOCKS 9"; Snapshot uses these
                // names as its keys.
                GameObject made = new GameObject(name + " " + n);
                // Elements of arrays whose name ends in LOCKS start on, and all others start off.
                made.SetActive(name.EndsWith("LOCKS"));
                return made;
            }).ToArray();
        }
        if (type == typeof(Text))
        {
            return new GameObject(name).AddComponent<Text>();
        }
        if (type == typeof(Text[]))
        {
            // Two labels, matching the two words each language has in Words.
            return Enumerable.Range(1, 2).Select(n => new GameObject(name + " " + n).AddComponent<Text>()).ToArray();
        }
        if (type == typeof(Transform))
        {
            return new GameObject(name).transform;
        }
        if (type == typeof(AudioSource))
        {
            return new GameObject(name).AddComponent<AudioSource>();
        }
        if (type == typeof(Color[]))
        {
            // Each Color[] field gets its own copy, so changes to one field's array do not reach
            // Colours or another field.
            return Colours.ToArray();
        }
        if (type == typeof(string[]))
        {
            // The same array is handed out on every layout, and a string[] field whose name is not
            // a key in Words throws KeyNotFoundException.
            return Words[name];
        }
        return Activator.CreateInstance(type);
    }

    /// <summary>
    /// Calls Awake on every behaviour, then Start, as the engine does.
    /// </summary>
    public void Begin()
    {
        // The order is ui, the trigger, then the balls in ballFields order. The two loops make
        // every Awake run before any Start.
        GameObject[] scripted = new[] { ui, gameover.gameObject }.Concat(balls).ToArray();
        foreach (GameObject each in scripted)
        {
            each.SendMessage("Awake");
        }
        foreach (GameObject each in scripted)
        {
            each.SendMessage("Start");
        }
    }

    /// <summary>
    /// Runs one typed command: a button click by name, with a number argument or the clicked
    /// button's name, or one of the engine's events hit, miss and wait.
    /// </summary>
    public void Command(string line)
    {
        // Runs of spaces are collapsed. Only the first two words count and the rest are ignored.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        string name = words[0];
        string argument = words.Length > 1 ? words[1] : null;
        if (name == "wait")
        {
            // With no argument float.Parse(null) throws; Program reports it and goes on. The
            // invariant culture parses "2.5" with a dot, and due Invoke calls run here.
            Time.Pass(float.Parse(argument, CultureInfo.InvariantCulture));
        }
        else if (name == "hit" || name == "miss")
        {
            // The first active ball in ballFields order is the one in play.
            GameObject ball = balls.FirstOrDefault(each => each.activeSelf);
            if (ball == null)
            {
                Console.WriteLine("no ball in play");
            }
            else if (name == "hit")
            {
                // The hit reaches MyManager.OnCollisionEnter, which adds to the score only while
                // inPlay is set.
                ball.SendMessage("OnCollisionEnter", new Collision());
            }
            else
            {
                // The miss reaches triggerDetect.OnTriggerEnter with the ball's collider; it acts
                // only while the trigger's value is 1 to 4.
                gameover.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
            }
        }
        else if (name == "InappFivek" || name == "inappEverything")
        {
            // Only the billing host calls these, after payment; here every purchase is unpaid.
            Console.WriteLine("purchase not paid");
        }
        else if (name == "Home")
        {
            // The home button is on the game panel of the sport chosen last.
            if (ads.mmobj == null)
            {
                Console.WriteLine("no sport chosen");
            }
            else
            {
                // mmobj sits on the chosen sport's ball object, so Home runs MyManager.Home there
                // and reloads the scene.
                ads.mmobj.gameObject.SendMessage(name);
            }
        }
        else
        {
            // DeclaredOnly keeps inherited members such as Invoke and GetComponent from counting
            // as commands. An overloaded name makes GetMethod throw AmbiguousMatchException.
            BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            // UIController is searched first, so a name that both scripts declare goes to
            // UIController. Both are on ui, so one SendMessage reaches either.
            MethodInfo method = typeof(UIController).GetMethod(name, flags) ?? typeof(GoogleMobileAdsDemoScript).GetMethod(name, flags);
            if (method == null)
            {
                Console.WriteLine("unknown command: " + name);
            }
            else if (method.GetParameters().Length == 1)
            {
                // One-parameter handlers take an int, as in "ModetoAfterMode 2". With no argument
                // int.Parse(null) throws.
                ui.SendMessage(name, int.Parse(argument));
            }
            else
            {
                if (argument != null)
                {
                    // The second word names a new object made the current selection, for handlers
                    // that read the clicked button. Without a word the last selection stays.
                    EventSystem.current.currentSelectedGameObject = new GameObject(argument);
                }
                ui.SendMessage(name);
            }
        }
    }

    /// <summary>
    /// What the screen shows: objects on or off, label texts, store slot scales, ball colours, the
    /// side bars, and whether the audio listener is paused.
    /// </summary>
    public Dictionary<string, string> Snapshot()
    {
        // Keys are field names, or element names for arrays. A key met twice keeps its last value.
        Dictionary<string, string> shown = new Dictionary<string, string>();
        foreach (FieldInfo field in MenuFields)
        {
            object value = field.GetValue(menu);
            if (value is GameObject)
            {
                shown[field.Name] = ((GameObject)value).activeSelf ? "on" : "off";
            }
            else if (value is GameObject[])
            {
                foreach (GameObject each in (GameObject[])value)
                {
                    shown[each.name] = each.activeSelf ? "on" : "off";
                    if (field.Name.EndsWith("LOCKS"))
                    {
                        // Only LOCKS arrays report a scale, the x component in invariant form,
                        // e.g. "1.1".
                        shown[each.name + " scale"] = each.transform.localScale.x.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
            else if (value is Text)
            {
                shown[field.Name] = ((Text)value).text;
            }
            else if (value is Text[])
            {
                foreach (Text each in (Text[])value)
                {
                    // Keyed by element name, e.g. "TranslationTexts 1" for the first label.
                    shown[each.gameObject.name] = each.text;
                }
            }
            else if (value is Material)
            {
                // IndexOf compares the Color structs field by field and needs exact floats; a
                // colour not in the table prints "none".
                int index = Array.IndexOf(Colours, ((Material)value).color);
                shown[field.Name] = index < 0 ? "none" : ColourNames[index];
            }
            else if (value is Transform)
            {
                Transform bar = (Transform)value;
                // Prints e.g. "z 0.747 turned 0" for a bar moved on z and not turned.
                shown[field.Name] = string.Format(CultureInfo.InvariantCulture, "z {0} turned {1}", bar.localPosition.z, bar.localEulerAngles.y);
            }
        }
        // A fixed key for global audio state, not one of the menu's fields.
        shown["AudioListener.pause"] = AudioListener.pause ? "paused" : "playing";
        return shown;
    }
}
