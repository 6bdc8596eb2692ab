// 替身: Unity 引擎的 Mathf。
namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>
        /// Only int pairs here; Unity also has float and params overloads.
        /// </summary>
        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }

        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }
    }
}
