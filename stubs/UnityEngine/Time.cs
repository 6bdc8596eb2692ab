// 替身: Unity 引擎的 Time, 由 MonoBehaviour.RunFrame 推進。
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Changes only through RunFrame; Unity moves it ahead every frame itself.
        /// </summary>
        public static float time { get { return ms_fTime; } internal set { ms_fTime = value; } } private static float ms_fTime;
    }
}
