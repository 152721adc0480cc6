// Host example: the typed input listed in the README, one command a line, fed to the game as the
// engine would: frames, buttons, axes, tilt, touches, clicks, collisions, and `show`.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Turns typed command lines into engine calls and reports results to the output writer, so a whole
/// session can be scripted as plain text.
/// </summary>
public static class Host
{
    /// <summary>
    /// The quit flag is tested before each read, so a game that quits during a `frames` command
    /// stops the loop without taking another line from the input.
    /// </summary>
    public static void Run(TextReader input, TextWriter output)
    {
        string line;
        while (!Engine.quit && (line = input.ReadLine()) != null) Do(line, output);
    }

    /// <summary>A command that can't be carried out is answered and skipped.</summary>
    public static void Do(string line, TextWriter output)
    {
        // Empty entries are dropped, so `frames  3` with two spaces still gives the words
        // ["frames", "3"], and a blank or all-space line gives no words and goes to the empty
        // case.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A missing argument (w[1] on a one-word line) raises IndexOutOfRangeException, a bad
        // number raises FormatException, and an unknown object raises ArgumentException from Find.
        // All three are printed and the session goes on; any other exception leaves Do and Run.
        try
        {
            switch (w.Length == 0 ? "" : w[0])
            {
                case "":
                    break;
                case "frames":
                    // Runs up to n frames and stops early once the game quits; a count of zero or
                    // less runs none.
                    for (int n = int.Parse(w[1]); n > 0 && !Engine.quit; n--) Engine.Frame();
                    break;
                case "press":
                    Input.Press(w[1]);
                    break;
                case "axis":
                    Input.SetAxis(w[1], Number(w[2]));
                    break;
                case "tilt":
                    Input.acceleration = new Vector3(Number(w[1]), Number(w[2]), Number(w[3]));
                    break;
                case "touch":
                    // Every component with the handler gets the call, so `touch BotonIzquierdo`
                    // sets a ControlesTactiles' pulsado to true until a matching `release`.
                    foreach (IPointerDownHandler h in Find(w[1]).GetComponents<IPointerDownHandler>()) h.OnPointerDown(new PointerEventData());
                    break;
                case "release":
                    foreach (IPointerUpHandler h in Find(w[1]).GetComponents<IPointerUpHandler>()) h.OnPointerUp(new PointerEventData());
                    break;
                case "click":
                    // The optional third word is the value handed to a wired callback, used by
                    // sliders such as Volume; it is 0 when left out.
                    Click(Find(w[1]), w.Length > 2 ? Number(w[2]) : 0);
                    break;
                case "hit":
                    // Both objects get OnCollisionEnter, each with a Collision naming the other,
                    // so scripts on either side see the contact.
                    GameObject a = Find(w[1]), b = Find(w[2]);
                    Engine.Send(a, "OnCollisionEnter", new Collision(b));
                    Engine.Send(b, "OnCollisionEnter", new Collision(a));
                    break;
                case "trigger":
                    GameObject c = Find(w[1]), d = Find(w[2]);
                    // As with `hit`, each side is told, but with the other object's Collider as
                    // the argument.
                    Engine.Send(c, "OnTriggerEnter", d.GetComponent<Collider>());
                    Engine.Send(d, "OnTriggerEnter", c.GetComponent<Collider>());
                    break;
                case "show":
                    Show(output);
                    break;
                default:
                    output.WriteLine("unknown command: " + w[0]);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            output.WriteLine(e.Message);
        }
    }

    /// <summary>
    /// Parsed with the invariant culture, so the decimal point is always '.' whatever the machine's
    /// locale.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>
    /// Turns a failed lookup into an ArgumentException, which Do reports as "no active object ...".
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    /// <summary>A wired button calls its method when interactable; any other object gets OnMouseDown.</summary>
    static void Click(GameObject o, float value)
    {
        // Unwired objects get OnMouseDown. For a wired object without a Button, such as a slider,
        // `?.` gives null, and null != false holds, so it fires. A Button fires only while
        // interactable; a locked one is silently ignored.
        if (!Scenes.wiring.TryGetValue(o, out Action<float> onClick)) Engine.Send(o, "OnMouseDown");
        else if (o.GetComponent<Button>()?.interactable != false) onClick(value);
    }

    /// <summary>The active scene with the volume and time scale, every active object, then the sounds and ads since the last show.</summary>
    static void Show(TextWriter output)
    {
        var scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
        // Invariant formatting keeps the volume and time scale printed with '.' as the decimal
        // point.
        output.WriteLine(FormattableString.Invariant($"scene {scene.buildIndex} {scene.name}, volume {AudioListener.volume}, time scale {Time.timeScale}"));
        // Engine.Objects no longer holds prefabs, so they are never listed, and objects under an
        // inactive parent are skipped.
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            Transform t = o.transform;
            string line = $"  {o.name} at {t.position} rot {t.rotation} scale {t.localScale}";
            foreach (Component k in o.GetComponents<Component>())
            {
                // Each component adds at most one fragment, from the first arm that matches. A
                // disabled Text and an interactable Button add nothing. The Animator shows only
                // EjeHorizontal, which reads 0 until it is set.
                line += k switch
                {
                    Text x when x.enabled => $" text \"{x.text}\"",
                    Button x when !x.interactable => " locked",
                    Rigidbody x => $" velocity {x.velocity}",
                    Animator x => $" EjeHorizontal {x.GetFloat("EjeHorizontal")}",
                    SpriteRenderer x => $" color {x.color}",
                    ParticleSystem x => $" color {x.main.startColor}",
                    _ => ""
                };
            }
            output.WriteLine(line);
        }
        // Events are cleared after printing, so each `show` reports only the sounds and ads since
        // the previous `show`, or since Engine.Start, which also clears them.
        foreach (string e in Engine.events) output.WriteLine("  " + e);
        Engine.events.Clear();
    }
}
