// 替身: Unity 引擎的 MonoBehaviour。RunFrame 是替身自己的一幀 (Unity 沒有公開的),
// 只給 example/ 與測試用: 推進 Time.time, 再呼叫每個還在的元件的 Update;
// 如 Unity, Update 丟出的例外印出後繼續下一個。
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal static List<MonoBehaviour> Live = new List<MonoBehaviour>();

        internal void Call(string strMethod)
        {
            MethodInfo method = GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, null);
        }

        public static void RunFrame(float fDeltaTime)
        {
            Time.time += fDeltaTime;
            Live.RemoveAll(delegate(MonoBehaviour mb) { return !mb; });
            foreach (MonoBehaviour mb in Live.ToArray())
            {
                try
                {
                    // Only activeSelf is checked here; Unity also skips Update on a disabled
                    // component and on an object whose parent is inactive.
                    if (mb && mb.gameObject.activeSelf)
                        mb.Call("Update");
                }
                catch (TargetInvocationException ex)
                {
                    Debug.Log(ex.InnerException);
                }
            }
        }
    }
}
