// Does Unity's part for the game's scripts: loads the scenes that Scenes builds, starting with the
// main menu, and turns typed commands into clicks and typing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

    public static bool quit;

    static Program() {
        Application.quitting += () => quit = true;
    }

    static void Main() {
        Start();
        Console.WriteLine(Visible());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line));
    }

    public static void Start() {
        quit = false;
        Application.Boot(new Dictionary<string, Action> { { "MainMenu", Scenes.MainMenu }, { "InGame", Scenes.InGame } }, "MainMenu");
    }

    /// <summary>
    /// "click LABEL" clicks the visible button whose label starts with LABEL; "type TEXT" types
    /// into the visible input field and ends the edit. Returns what is visible after it.
    /// </summary>
    public static string Run(string line) {
        if (line.StartsWith("click ")) {
            string label = line.Substring(6);
            Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.GetComponentInChildren<Text>().text.StartsWith(label));
            if (button == null)
                return "No visible button: " + label + "\n";
            button.onClick.Invoke();
        }
        else if (line.StartsWith("type ")) {
            InputField field = UnityEngine.Object.FindObjectsOfType<InputField>().FirstOrDefault();
            if (field == null)
                return "No visible input field\n";
            field.text = line.Substring(5);
            field.onEndEdit.Invoke(field.text);
        }
        else
            return "Unknown command: " + line + "\n";
        return quit ? "The game quits.\n" : Visible();
    }

    /// <summary>
    /// Every active text, a button's label in brackets, and the input field's content.
    /// </summary>
    public static string Visible() {
        string shown = "";
        foreach (Component c in UnityEngine.Object.FindObjectsOfType<Component>()) {
            if (c is InputField field)
                shown += "Input: " + field.text + "\n";
            else if (c is Text text)
                shown += (text.transform.parent.GetComponent<Button>() != null ? "[" + text.text + "]" : text.text) + "\n";
        }
        return shown;
    }
}
