// A stand-in for the Unity engine's logger, which is not on these machines: Log writes to
// standard output and LogError to standard error. Nothing else of the engine is here.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
