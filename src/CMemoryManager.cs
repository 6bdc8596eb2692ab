using System;
using UnityEngine;
using Game.Type;
using static WL;

public class CMemoryManager : MonoBehaviour
{
    const float C_CheckCD = 90;
    public bool AutoCheck = true;

    /// <summary>
    /// Starts at the current time, so the first Update after creation polls immediately.
    /// </summary>
    DateTime m_tNextCheckTime = System.DateTime.Now;
    /// <summary>
    /// -1 means no reading yet, which CanDownloadRoleAtlas treats as permission to download.
    /// </summary>
    public long FreeMemory = -1;

    public static long GetFreeMemory()
    {
        return CAndroidPlugin.GetFreeRamSize();
    }

    void Update()
    {
        if (!AutoCheck)
        {
            return;
        }
        if ((System.DateTime.Now) < m_tNextCheckTime)
        {
            return;
        }
        // Polls at most once every 90 seconds.
        m_tNextCheckTime = System.DateTime.Now.AddSeconds(C_CheckCD);
        FreeMemory = GetFreeMemory();
    }

    public bool CanDownloadRoleAtlas()
    {
        if (GameManager.CurrGameStatus.SceneStatus == E_GameScene.LoginScreen)
        {
            return true;
        }
        // A reading of 80 blocks downloads outside a fight but not during one.
        if (FreeMemory != -1 && !WL.IsFighting)
        {
            if (FreeMemory < 100)
            {
                return false;
            }
        }
        return true;
    }
}
