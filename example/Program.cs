// 起動: 如 Unity 載入第一個場景時所做: 建立掛著 CGameManager 的 GameObject, 連到命令列給的
// ip 與埠 (登入畫面所做的), 每秒約 30 幀, 印出畫面所顯示的, 直到遊戲結束。
// 輸入 ok / cancel 即按下警告對話框的確定 / 取消。
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;
using Game.Logic;

public static class Program
{
    public static void Main(string[] args)
    {
        GameObject go = new GameObject("GameManager");
        go.AddComponent<CGameManager>();
        // args[0] is the host and args[1] must parse as an int port. With fewer than two arguments
        // or a non-numeric port, this line throws before the loop starts.
        Debug.Log("连线 " + args[0] + ":" + args[1] + " " + (WL.GameManager.FConnect.DoConnect(args[0], int.Parse(args[1])) ? "成功" : "失败"));
        Debug.Log("公网IP: " + WL.GameManager.FConnect.MyIP);

        BlockingCollection<string> tInputs = new BlockingCollection<string>();
        // Console input is read on a background thread so ReadLine never blocks the frame loop,
        // and IsBackground lets the process exit while the thread is still waiting. Lines are
        // trimmed and handed over through the thread-safe collection.
        new Thread(delegate()
        {
            string strLine;
            while ((strLine = Console.ReadLine()) != null)
                tInputs.Add(strLine.Trim());
        }) { IsBackground = true }.Start();

        while (!Application.IsQuit)
        {
            string strInput;
            // Every line typed since the previous frame is drained before stepping; inputs other
            // than ok or cancel are dropped.
            while (tInputs.TryTake(out strInput))
            {
                if (strInput == "ok")
                    UIHandle.WarningMsgForm.OnOkClick();
                else if (strInput == "cancel")
                    UIHandle.WarningMsgForm.OnCancelClick();
            }
            // Each frame advances game time by a fixed 1/30 s, however long the frame really took;
            // the sleep only paces the loop.
            MonoBehaviour.RunFrame(1.0f / 30);
            Thread.Sleep(33);
        }
    }
}
