/*
 * Drives the game from the console: Main loads the scene, prints the screen, then passes each
 * typed line to Run until input ends or Engine.quit is set. Run turns a command into an engine
 * action and returns Screen's dump, or says what it couldn't do. Find and Screen both walk
 * Engine.Objects(), so only active objects count, in scene order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

//Does the engine's part: loads the scene, runs frames and takes typed taps
public static class Host
{
    public static void Main()
    {
        Scene.Load();
        Console.WriteLine(Screen());
        string line;
        // quit is checked first, so an exit tap ends the loop without waiting for one more line.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    //Runs one command (tap NAME [N], pick N or wait SECONDS) and returns the screen, or what it couldn't do
    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 1 ? words[0] : "";
        int number = 1;
        float seconds;
        // && binds tighter than ||, so the index is parsed only when there are three words; with
        // two, number stays 1 and the first match is tapped.
        if (command == "tap" && (words.Length == 2 || words.Length == 3 && int.TryParse(words[2], out number)))
        {
            GameObject target = Find(words[1], number);
            if (target == null)
            {
                return "nothing to tap: " + words[1] + " " + number;
            }
            Engine.Tap(target);
            Engine.Frame(0);
        }
        else if (command == "pick" && words.Length == 2 && int.TryParse(words[1], out number))
        {
            // Only the first active dropdown in scene order is ever picked; "pick 2" sets value 1,
            // since the screen numbers options from 1.
            Dropdown dropdown = Engine.Objects().Select(obj => obj.GetComponent<Dropdown>()).FirstOrDefault(d => d != null);
            if (dropdown == null || number < 1 || number > dropdown.options.Count)
            {
                return "no option to pick: " + number;
            }
            dropdown.value = number - 1;
            Engine.Frame(0);
        }
        else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            // Time runs in rounded tenths of a second, rounded to even: wait 0.25 gives
            // Math.Round(2.5) = 2 frames of 0.1; a frame that sets quit stops the rest.
            for (int i = 0; i < Math.Round(seconds * 10) && !Engine.quit; i++)
            {
                Engine.Frame(0.1f);
            }
        }
        else
        {
            return "can't read: " + line;
        }
        return Screen();
    }

    //The n-th active object whose name starts with the given one
    public static GameObject Find(string name, int n = 1)
    {
        // This is an ordinal prefix match, so the three places of a land, which share one name,
        // are reached with N = 1 to 3; an N past the matches gives null.
        return n < 1 ? null : Engine.Objects().Where(obj => obj.name.StartsWith(name, StringComparison.Ordinal)).Skip(n - 1).FirstOrDefault();
    }

    //Each active object that shows a text, takes a tap or is drawn, a line each
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder();
        foreach (GameObject obj in Engine.Objects())
        {
            List<string> shown = new List<string>();
            Text text = obj.GetComponent<Text>();
            TextMesh mesh = obj.GetComponent<TextMesh>();
            Slider slider = obj.GetComponent<Slider>();
            Dropdown dropdown = obj.GetComponent<Dropdown>();
            Button button = obj.GetComponent<Button>();
            if (text != null)
            {
                shown.Add(Paint(text.text, text.color));
            }
            if (mesh != null)
            {
                shown.Add(Paint(mesh.text, mesh.color));
            }
            if (slider != null)
            {
                shown.Add(slider.value.ToString("0.0") + " of " + slider.maxValue.ToString("0.0"));
            }
            if (dropdown != null)
            {
                shown.Add(string.Join(", ", dropdown.options.Select((option, i) => i + 1 + ") " + option)));
            }
            if (Engine.TakesTap(obj))
            {
                shown.Add(button == null || button.interactable ? "[tap]" : "[locked]");
            }
            if (shown.Count > 0 || obj.GetComponent<MeshRenderer>() != null)
            {
                // TrimEnd strips the ": " left when nothing is shown, so a drawn object with no
                // parts prints only its name; it also strips trailing spaces or colons from the
                // last part.
                screen.AppendLine((obj.name + ": " + string.Join(" ", shown)).TrimEnd(' ', ':'));
            }
        }
        return screen.ToString();
    }

    private static string Paint(string text, Color color)
    {
        // Null text becomes empty and line breaks become " / ", which keeps one line per object; a
        // colour is marked only when every field equals Color.red.
        return (text ?? "").Trim().Replace("\n", " / ") + (color.Equals(Color.red) ? " [red]" : "");
    }
}
