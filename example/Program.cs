using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Starts in scene 1 and reads lines until input ends: "wait S" plays S seconds, "NAME" or "NAME N"
// presses the loaded scene's button that calls the script's public method NAME. After each line it
// prints what changed on screen.
Scenes.Register();
Engine.Load(1);
List<string> shown = new List<string>();
int shownScene = 1;
Report();
string line;
while (Application.loadedLevel != 0 && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
    {
        Scenes.Play(seconds);
    }
    else
    {
        Press(words);
    }
    if (Application.loadedLevel != 0)
    {
        Report();
    }
}
if (Application.loadedLevel == 0)
{
    Console.WriteLine("scene 0 is the main menu, which is not part of this project: the run ends");
}

void Press(string[] words)
{
    object script = UnityEngine.Object.FindObjectOfType(Application.loadedLevel == 1 ? typeof(loading) : typeof(gameplay));
    MethodInfo method = script?.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
    int number = 0;
    bool takesNumber = method?.GetParameters().Length == 1;
    if (method == null || (takesNumber && (words.Length < 2 || !int.TryParse(words[1], out number))))
    {
        Console.WriteLine(method == null ? "no button " + words[0] : "usage: " + words[0] + " N");
        return;
    }
    try
    {
        method.Invoke(script, takesNumber ? new object[] { number } : null);
    }
    catch (TargetInvocationException e)
    {
        Console.WriteLine("error in " + words[0] + ": " + e.InnerException.Message);
    }
    Engine.EndFrame();
}

// Each entry is "+name" for an object that is on, "name=text" for a label, "skybox NAME".
void Report()
{
    if (Application.loadedLevel != shownScene)
    {
        shown.Clear();
        shownScene = Application.loadedLevel;
    }
    List<string> now = new List<string>();
    foreach (GameObject g in Engine.objects)
    {
        if (g.activeSelf)
        {
            now.Add("+" + g.name);
        }
        Text label = g.GetComponent<Text>();
        if (label != null && label.text != null)
        {
            now.Add(g.name + "=" + label.text);
        }
    }
    if (RenderSettings.skybox != null)
    {
        now.Add("skybox " + RenderSettings.skybox.name);
    }
    IEnumerable<string> changes = now.Except(shown).Concat(shown.Where(e => e[0] == '+' && !now.Contains(e)).Select(e => "-" + e.Substring(1)));
    Console.WriteLine(("scene " + Application.loadedLevel + ": " + string.Join(" ", changes)).TrimEnd());
    shown = now;
}
