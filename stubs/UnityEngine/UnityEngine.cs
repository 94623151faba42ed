// Stand-in for the Unity engine's UnityEngine assembly, which no registry serves: only what this
// library calls. Debug stands in for the engine's console and writes each message as one line to
// standard output.
using System;

namespace UnityEngine
{
    public class Object
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void Log(object message, Object context)
        {
            Log(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogWarning(object message, Object context)
        {
            LogWarning(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }

        public static void LogError(object message, Object context)
        {
            LogError(message);
        }

        public static void ClearDeveloperConsole()
        {
            Console.Clear();
        }
    }
}
