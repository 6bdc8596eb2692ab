// 替身: Unity 引擎的 Component。
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get { return m_gameObject; } internal set { m_gameObject = value; } } private GameObject m_gameObject;
    }
}
