// Plays Unity's part for the birthday screen: builds the scene's objects, hands them to the script (ET or EditText),
// calls Start and Update, and delivers each button click to the script's method of that name.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    readonly Text[] digits = new Text[8];
    readonly Text cursor = New<Text>();
    public readonly Text[] V;
    public readonly GameObject[] Buttons = new GameObject[10];
    public readonly Image Result = New<Image>();
    readonly MonoBehaviour script;

    static T New<T>() where T : Component, new() { return new GameObject().AddComponent<T>(); }

    public Scene(string name)
    {
        for (int i = 0; i < 8; i++)
        {
            digits[i] = New<Text>();
            digits[i].text = "0";
            // Each digit gets its own x, so CursorAt can tell them apart by the cursor's position.
            digits[i].gameObject.transform.position = new Vector3(i, 0, 0);
        }
        for (int i = 0; i < 10; i++) Buttons[i] = new GameObject();
        // The sprites are named 1 to 12, so index n holds the name n+1.
        var pictures = Enumerable.Range(1, 12).Select(n => new Sprite { name = n.ToString() }).ToArray();
        if (name == "ET")
        {
            var et = new GameObject().AddComponent<ET>();
            V = new[] { et.txtV = New<Text>() };
            // ET takes the cursor Text last, at index 8, after the eight digits.
            et.txtBirthDay = digits.Append(cursor).ToArray();
            et.goBtn = Buttons;
            et.goImgResult = Result.gameObject;
            et.spResults = pictures;
            script = et;
        }
        else if (name == "EditText")
        {
            var editText = new GameObject().AddComponent<EditText>();
            V = editText.txtV = Enumerable.Range(0, 13).Select(_ => New<Text>()).ToArray();
            // EditText takes the cursor Text first, at index 0.
            editText.txtBirthDay = digits.Prepend(cursor).ToArray();
            editText.goImgResult = Result.gameObject;
            editText.spResults = pictures;
            script = editText;
        }
        else throw new ArgumentException("no script " + name + ": ET or EditText");
        Call("Start");
        Call("Update");
    }

    public string Birthday => string.Concat(digits.Select(t => t.text));

    // The digit (0-7) whose position the cursor Text stands on.
    public int CursorAt => Array.FindIndex(digits, d => d.gameObject.transform.position.Equals(cursor.gameObject.transform.position));

    public string ShownButtons => string.Concat(Enumerable.Range(0, 10).Where(i => Buttons[i].activeSelf));

    // A Button's OnClick, then one frame; false when the digit's button is hidden and so can't be clicked.
    public bool Click(string button)
    {
        var method = script.GetType().GetMethod("btn" + button) ?? throw new ArgumentException("no button " + button);
        // Only digit buttons can be hidden; BS and ENTER always count as shown.
        bool shown = !int.TryParse(button, out int digit) || Buttons[digit].activeSelf;
        if (shown) Call(method);
        // A frame passes even when the click is refused.
        Call("Update");
        return shown;
    }

    /// <summary>
    /// Start and Update are found only as non-public instance methods.
    /// </summary>
    void Call(string name) { Call(script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)); }

    // As Unity's console: an exception from the script is printed, and the game goes on.
    void Call(MethodInfo method)
    {
        // Only exceptions thrown by the script itself are caught; errors from the reflection call
        // itself still propagate.
        try { method.Invoke(script, null); }
        catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
    }
}
