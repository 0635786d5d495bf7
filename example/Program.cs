// The start: plays Unity's part for one script, ET or EditText, clicks the buttons given (0-9, BS, ENTER) in order
// and prints the screen after each click.
using System;
using System.Linq;

// args[0] names the script; each later argument is one button.
var scene = new Scene(args[0]);
foreach (var button in args.Skip(1))
{
    if (!scene.Click(button)) Console.WriteLine(button + " is hidden");
    // CursorAt counts from 0.
    Console.WriteLine(button + ": digits " + scene.Birthday + ", cursor at digit " + (scene.CursorAt + 1)
        + ", V " + string.Join(" ", scene.V.Select(t => t.text)) + ", buttons " + scene.ShownButtons
        + ", result " + (scene.Result.sprite?.name ?? "none"));
}
