// 替身: NGUI 的 UIInput 輸入框, 只有程式用到的 value。
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public string value { get { return m_strValue; } set { m_strValue = value; } } private string m_strValue = string.Empty;
}
