using System;
using TelmeLor.Framework;

// The game's part: logs each argument, then a warning and an error with a context object, prints
// the stored history, clears it and prints how many entries remain.
foreach(string arg in args)
{
    DebugConsole.Log(arg);
}

UnityEngine.Object context = new UnityEngine.Object();
DebugConsole.LogWarning("low memory", context);
DebugConsole.LogError("save failed", context);

foreach(DebugMessage debugMessage in DebugConsole.messageQueue)
{
    Console.WriteLine(debugMessage.level + " " + debugMessage.message);
}

DebugConsole.Clear();
Console.WriteLine(DebugConsole.messageQueue.Count);
