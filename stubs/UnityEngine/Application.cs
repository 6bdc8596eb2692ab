// 替身: Unity 引擎的 Application: Quit 記下遊戲已結束, OpenURL 把網址交給主機 (印出),
// LoadLevel 記下載入的場景名。
namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// IsQuit has no counterpart in Unity's Application class.
        /// </summary>
        public static bool IsQuit { get { return ms_bQuit; } } private static bool ms_bQuit;
        public static string loadedLevelName { get { return ms_strLevel; } } private static string ms_strLevel = string.Empty;

        public static void Quit()
        {
            ms_bQuit = true;
            Debug.Log("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }

        public static void LoadLevel(string name)
        {
            ms_strLevel = name;
            Debug.Log("Application.LoadLevel " + name);
        }
    }
}
