// Stand-in for Unity's UnityEngine.Application, which is not rebuilt here: only the two members
// this library reads. The game has focus, and persistent data lives in the system temp folder.
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static bool isFocused => true;

        public static string persistentDataPath => Path.GetTempPath();
    }
}
