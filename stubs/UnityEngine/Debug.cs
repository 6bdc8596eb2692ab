// 替身: Unity 引擎的 Debug: 印出一行, 即畫面上顯示的內容。
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            // Unity writes to its console and log; this prints to standard output.
            System.Console.WriteLine(message);
        }
    }
}
