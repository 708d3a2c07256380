// The editor's part: plays the game, a line "KEY [FRAMES]" of standard input at a time.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Builds the start scene, then for each command holds the key for the given number of 1/60-second
// frames and prints the clock, both scores and each object.
Scenes.Load();
// A zero-length frame builds the scene that Scenes.Load asked for, so the first print shows it.
Engine.Frame(0, KeyCode.None);
Print();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int frames = 1;
    if (words.Length is < 1 or > 2 || !Enum.TryParse(words[0], true, out KeyCode key) || words.Length == 2 && !int.TryParse(words[1], out frames))
    {
        Console.WriteLine("usage: KEY [FRAMES], KEY one of None, Space, R, UpArrow, DownArrow");
        continue;
    }
    for (int i = 0; i < frames; i++)
    {
        Engine.Frame(1 / 60f, key);
    }
    // This frame with no key held makes Input.GetKeyUp true for the key just released.
    Engine.Frame(1 / 60f, KeyCode.None);
    Print();
}

void Print()
{
    Console.WriteLine($"time {Time.time:0.00} score {Player.score} best {Player.AllTimescore}");
    foreach (var o in Engine.objects)
    {
        Console.WriteLine($"  {o.name} {o.transform.position}{(o.activeSelf ? "" : " hidden")} {o.components.OfType<Text>().FirstOrDefault()?.text}");
    }
}
