/*
 * Collects error lines in order, each made of the owner's runtime type name and the exception
 * message, and logs each one; a null owner throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Utility
{
    public class CDebugLog
    {
        public List<string> ErrLogs { get { return m_ErrLogs; } } private List<string> m_ErrLogs = new List<string>();

        public void AddErrLog(object owner, Exception ex)
        {
            string strLog = owner.GetType().Name + ": " + ex.Message;
            m_ErrLogs.Add(strLog);
            Debug.Log("[错误] " + strLog);
        }
    }
}
