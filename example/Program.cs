/*
 * Drives the game from standard input. After both scene builders are registered and scene 0 is
 * loaded, each line goes to Run, which splits it into words. Run then advances the frame loop,
 * feeds input, or acts on an object looked up by name in Scenes.objects. Use turns a method name
 * and an optional fourth word into a SendMessage call. Any exception a command raises, including
 * one thrown inside a game script, is printed as one error line and the loop goes on.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

//description: plays the host's part. It starts the title scene, then reads commands, one a line,
//until the input ends or the game quits. What the game does is printed as it happens.

public static class Program
{
    public static void Main()
    {
        // Registration must come before LoadScene, which looks up the builder by index in a
        // dictionary and throws for an index never registered.
        Scenes.Register();
        SceneManager.LoadScene(0);
        string line;
        // hasQuit is tested before the read, so once a command makes the game quit, no further
        // line is consumed.
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            // A missing word (words[1] out of range), a number that fails to parse, or an
            // exception that Host.Call rethrows from a script all land here.
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine($"error: {e.Message}");
            }
        }
    }

    /// <summary>Carries out one command: wait, key, move, enter, exit, use or select.</summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        GameObject target = null;
        // Object commands need a second word that is a key of Scenes.objects. When that word is
        // absent, ElementAtOrDefault gives null and the message reads "no object ".
        if (words[0] is "enter" or "exit" or "use" or "select" && (words.Length < 2 || !Scenes.objects.TryGetValue(words[1], out target)))
        {
            Console.WriteLine($"no object {words.ElementAtOrDefault(1)}");
            return;
        }
        switch (words[0])
        {
            case "wait":
                // Each second becomes 50 frames of 0.02 s. "wait 0.1" runs 5 frames and "wait 31"
                // runs 1550. Math.Round rounds halves to even, so "wait 0.01" gives 0.5, which
                // rounds to 0 and runs no frame. The loop stops early if a frame makes the game
                // quit.
                for (int frame = (int)Math.Round(float.Parse(words[1]) * 50); frame > 0 && !Application.hasQuit; frame--)
                    Host.Frame(0.02f);
                break;
            case "key":
                if (!Enum.TryParse(words[1], true, out KeyCode key))
                {
                    Console.WriteLine($"no key {words[1]}");
                    return;
                }
                Input.Press(key);
                // One frame runs at once because Host.Frame clears pressed keys at its end. The
                // press is seen by exactly this frame and never leaks into a later wait.
                Host.Frame(0.02f);
                break;
            case "move":
                // Axis values persist until the next move command, and nothing advances here, so
                // the player moves only during a later wait.
                Input.Hold("Horizontal", float.Parse(words[1]));
                Input.Hold("Vertical", float.Parse(words[2]));
                break;
            case "enter":
                // The player's collider is the argument, so trigger scripts comparing other.tag
                // with "Player" see the tag Scenes.Level gives it.
                target.SendMessage("OnTriggerEnter", Scenes.Obj("player").GetComponent<Collider>());
                break;
            case "exit":
                target.SendMessage("OnTriggerExit", Scenes.Obj("player").GetComponent<Collider>());
                break;
            case "use":
                Use(target, words);
                break;
            case "select":
                // EventSystem.current is the last EventSystem constructed, which is the one built
                // by the scene loaded most recently.
                EventSystem.current.SetSelectedGameObject(target);
                break;
            default:
                Console.WriteLine($"unknown command {words[0]}");
                break;
        }
    }

    /// <summary>Calls the object's public method, as a button click or the player's use would.</summary>
    static void Use(GameObject target, string[] words)
    {
        // The method is taken from the first MonoBehaviour whose class has a public instance
        // method of that name. With fewer than three words, method is null and the command only
        // prints the message below.
        MethodInfo method = words.Length < 3 ? null : target.GetComponents<MonoBehaviour>()
            .Select(b => b.GetType().GetMethod(words[2])).FirstOrDefault(m => m != null && !m.IsStatic);
        if (method == null)
        {
            Console.WriteLine($"{words[1]} has no method {words.ElementAtOrDefault(2)}");
            return;
        }
        object argument = null;
        // A fourth word "true" or "false" (any case) becomes a bool argument. Any other fourth
        // word must name an object, as in "use CameraController startCameraMove newView".
        if (words.Length > 3 && bool.TryParse(words[3], out bool flag))
            argument = flag;
        else if (words.Length > 3)
        {
            if (!Scenes.objects.TryGetValue(words[3], out GameObject named))
            {
                Console.WriteLine($"no object {words[3]}");
                return;
            }
            // The object is passed as its Transform only when the method's first parameter is a
            // Transform, and otherwise as the GameObject itself.
            argument = method.GetParameters().FirstOrDefault()?.ParameterType == typeof(Transform) ? named.transform : named;
        }
        // SendMessage calls the name on every MonoBehaviour of the target, not just the one found
        // above. Host.Call drops the argument for a method with no parameters.
        target.SendMessage(words[2], argument);
    }
}
