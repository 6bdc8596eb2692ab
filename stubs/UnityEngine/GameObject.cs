// 替身: Unity 引擎的 GameObject: 掛上元件時呼叫其 Awake。
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> Components = new List<Component>();

        /// <summary>
        /// The name is discarded here, whereas Unity's constructor sets the object's name.
        /// </summary>
        public GameObject(string name)
        {
        }

        public bool activeSelf { get { return m_bActive; } } private bool m_bActive = true;

        public void SetActive(bool bActive)
        {
            m_bActive = bActive;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T comp = new T();
            comp.gameObject = this;
            Components.Add(comp);
            MonoBehaviour mb = comp as MonoBehaviour;
            if (mb != null)
            {
                MonoBehaviour.Live.Add(mb);
                mb.Call("Awake");
            }
            return comp;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component comp in Components)
            {
                if (comp is T && comp)
                    return (T)comp;
            }
            return null;
        }
    }
}
