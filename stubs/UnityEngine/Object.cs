// 替身: Unity 引擎的 UnityEngine.Object, 只有程式用到的部分。
namespace UnityEngine
{
    public class Object
    {
        internal bool mbDestroyed;

        public static implicit operator bool(Object exists)
        {
            return exists != null && !exists.mbDestroyed;
        }

        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            // Destruction takes effect at once here, whereas Unity delays it until after the
            // current Update loop.
            obj.mbDestroyed = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Component comp in go.Components.ToArray())
                    Destroy(comp);
                return;
            }
            MonoBehaviour mb = obj as MonoBehaviour;
            if (mb != null)
                mb.Call("OnDestroy");
        }
    }
}
