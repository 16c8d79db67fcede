/*
 * Drives the game from text commands. Start registers and loads the scene that MainScene builds.
 * Run then parses one command per line, acts on it and advances frames through StandIn.RunFrame.
 * Pointer commands go to StandIn.SetMouse, while click and hit look objects up with a depth-first
 * search over the active scene's active objects and call their handlers directly. Show walks the
 * same hierarchy and prints each active object on its own indented line. The pointer position is
 * the only state kept between commands.
 */
using System;
using System.Globalization;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: runs frames, feeds the pointer, reports the ball's contacts and prints the screen.
/// </summary>
public static class Host
{
    /// <summary>
    /// Converts the seconds of a wait command into frames: "wait 0.5" gives 30 frames, and "wait
    /// 0.001" rounds to 0 and is raised to 1.
    /// </summary>
    private const int k_FramesPerSecond = 60;

    /// <summary>
    /// Last position set by press or move, kept so that release lets the button go where it was
    /// last held; it starts at the origin.
    /// </summary>
    private static Vector3 s_Pointer;

    public static void Start()
    {
        StandIn.RegisterScene(MainScene.k_Name, MainScene.Build);
        SceneManager.LoadScene(MainScene.k_Name);
        // In Unity, SceneManager.LoadScene finishes on the next frame, so one frame runs before
        // the caller's first Show.
        StandIn.RunFrame();
    }

    /// <summary>
    /// Runs one command, then at least one frame.
    /// </summary>
    public static void Run(string i_Line)
    {
        // Splitting drops empty entries, so runs of spaces count as one; a blank line returns
        // without running any frame.
        string[] t_Words = i_Line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (t_Words.Length == 0)
        {
            return;
        }

        // Every word after the command, joined by single spaces, names the object for click and
        // hit: "click Next  Button" looks for "Next Button".
        string t_Name = string.Join(" ", t_Words, 1, t_Words.Length - 1);
        int t_Frames = 1;
        switch (t_Words[0])
        {
            case "press":
            case "move":
                // Both press and move hold the button down; a command without two coordinates
                // throws IndexOutOfRangeException, and a word that is not a number throws from
                // float.Parse.
                s_Pointer = new Vector3(number(t_Words[1]), number(t_Words[2]), 0);
                StandIn.SetMouse(s_Pointer, true);
                break;
            case "release":
                StandIn.SetMouse(s_Pointer, false);
                break;
            case "click":
                click(t_Name);
                break;
            case "hit":
                hit(t_Name);
                break;
            case "wait":
                t_Frames = Math.Max(1, (int)Math.Round(number(t_Words[1]) * k_FramesPerSecond));
                break;
            case "show":
                // Show prints before this command's frame runs, so it reflects the state after the
                // previous frame.
                Show();
                break;
            default:
                // An unknown command is reported but still advances one frame.
                Console.WriteLine("unknown command: " + i_Line);
                break;
        }

        for (int i = 0; i < t_Frames; i++)
        {
            StandIn.RunFrame();
        }
    }

    /// <summary>
    /// The active object of that name in the scene, or null.
    /// </summary>
    public static GameObject Find(string i_Name)
    {
        // With duplicate names the first one in search order wins: a parent comes before its
        // children, and earlier siblings come before later ones.
        return find(t => t.name == i_Name);
    }

    private static GameObject find(Predicate<GameObject> i_Match)
    {
        // Roots are searched in the order GetRootGameObjects gives them, and the search stops at
        // the first match.
        foreach (GameObject t_Root in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            GameObject t_Found = find(t_Root.transform, i_Match);
            if (t_Found != null)
            {
                return t_Found;
            }
        }
        return null;
    }

    private static GameObject find(Transform i_Transform, Predicate<GameObject> i_Match)
    {
        // An inactive object cuts off its whole subtree, since its children are then inactive in
        // the hierarchy as well.
        if (!i_Transform.gameObject.activeInHierarchy)
        {
            return null;
        }
        if (i_Match(i_Transform.gameObject))
        {
            return i_Transform.gameObject;
        }
        for (int i = 0; i < i_Transform.childCount; i++)
        {
            GameObject t_Found = find(i_Transform.GetChild(i), i_Match);
            if (t_Found != null)
            {
                return t_Found;
            }
        }
        return null;
    }

    private static void click(string i_Name)
    {
        GameObject t_Object = Find(i_Name);
        // A name that finds no object and an object without a Button both print the same message.
        Button t_Button = t_Object != null ? t_Object.GetComponent<Button>() : null;
        if (t_Button == null)
        {
            Console.WriteLine("no button " + i_Name);
        }
        else if (!t_Button.interactable)
        {
            Console.WriteLine(i_Name + " can't be clicked");
        }
        else
        {
            // Invoking onClick calls the button's listeners directly, with no pointer event; in
            // MainScene those listeners are the ButtonBase scripts' Down or the rate-us menu
            // methods.
            t_Button.onClick.Invoke();
        }
    }

    /// <summary>
    /// The ball touches the object: a trigger hears OnTriggerEnter2D, a solid one OnCollisionEnter2D.
    /// </summary>
    private static void hit(string i_Name)
    {
        GameObject t_Object = Find(i_Name);
        // The ball is the first active object tagged "Ball", found in the same order that Find
        // uses.
        GameObject t_Ball = find(t => t.CompareTag("Ball"));
        if (t_Object == null || t_Ball == null)
        {
            Console.WriteLine("nothing to hit: " + i_Name);
            return;
        }

        Collider2D t_Ball2D = t_Ball.GetComponent<Collider2D>();
        Collider2D t_Collider = t_Object.GetComponent<Collider2D>();
        // Only a Collider2D marked as a trigger takes the trigger path; an object with no
        // Collider2D at all is sent a collision.
        if (t_Collider != null && t_Collider.isTrigger)
        {
            // SendMessage reaches the scripts on this object only, not on its parents or children,
            // so the name must be that of the object holding the handler.
            t_Object.SendMessage("OnTriggerEnter2D", t_Ball2D);
        }
        else
        {
            // The collision carries the ball's collider and its current world position.
            t_Object.SendMessage("OnCollisionEnter2D", new Collision2D(t_Ball2D, t_Ball.transform.position));
        }
    }

    /// <summary>
    /// Prints each active object in hierarchy order with its text, image, button and, outside the UI, its position.
    /// </summary>
    public static void Show()
    {
        // The whole screen is built first and then written with a single Console.Write.
        StringBuilder t_Screen = new StringBuilder();
        foreach (GameObject t_Root in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            show(t_Root.transform, 0, t_Screen);
        }
        Console.Write(t_Screen.ToString());
    }

    private static void show(Transform i_Transform, int i_Depth, StringBuilder i_Screen)
    {
        GameObject t_Object = i_Transform.gameObject;
        if (!t_Object.activeInHierarchy)
        {
            return;
        }

        // Each depth level indents two spaces, so a grandchild of a root starts with four spaces.
        i_Screen.Append(' ', i_Depth * 2).Append(t_Object.name);
        Text t_Text = t_Object.GetComponent<Text>();
        TextMeshProUGUI t_TextMesh = t_Object.GetComponent<TextMeshProUGUI>();
        Image t_Image = t_Object.GetComponent<Image>();
        Button t_Button = t_Object.GetComponent<Button>();
        if (t_Text != null)
        {
            // An object holding both a Text and a TextMeshProUGUI prints two text entries.
            i_Screen.Append(" text \"").Append(t_Text.text).Append('"');
        }
        if (t_TextMesh != null)
        {
            i_Screen.Append(" text \"").Append(t_TextMesh.text).Append('"');
        }
        // An Image with no sprite, such as the win-menu stars that MainScene creates with null,
        // adds nothing to the line.
        if (t_Image != null && t_Image.sprite != null)
        {
            i_Screen.Append(" image ").Append(t_Image.sprite.name);
        }
        if (t_Button != null)
        {
            i_Screen.Append(t_Button.interactable ? " [button]" : " [button, can't be clicked]");
        }
        // Only objects without a RectTransform, which are the ones MainScene builds with make,
        // print a world position, using a dot and two decimals: x 1.5 prints as 1.50.
        if (t_Object.GetComponent<RectTransform>() == null)
        {
            Vector3 t_Position = i_Transform.position;
            i_Screen.Append(string.Format(CultureInfo.InvariantCulture, " at ({0:0.00}, {1:0.00})", t_Position.x, t_Position.y));
        }
        i_Screen.AppendLine();

        for (int i = 0; i < i_Transform.childCount; i++)
        {
            show(i_Transform.GetChild(i), i_Depth + 1, i_Screen);
        }
    }

    private static float number(string i_Word)
    {
        // InvariantCulture makes "0.5" parse the same way under any system locale.
        return float.Parse(i_Word, CultureInfo.InvariantCulture);
    }
}
