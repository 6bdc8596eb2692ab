// 替身: Android 裝置的外掛。GetFreeRamSize 回傳這台機器可用的記憶體 (MB), 讀自 /proc/meminfo。
using System.IO;

public static class CAndroidPlugin
{
    public static long GetFreeRamSize()
    {
        foreach (string strLine in File.ReadAllLines("/proc/meminfo"))
        {
            if (strLine.StartsWith("MemAvailable:"))
                return long.Parse(strLine.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[1]) / 1024;
        }
        return -1;
    }
}
