// 替身: 遊戲伺服器與公開 IP 查詢服務的主程式。
// 用法: Server <遊戲埠> [公開IP埠]; 每行輸入送給客戶端成一個封包, 印出客戶端送來的每個封包。
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        GameServer tServer = new GameServer(int.Parse(args[0]));
        tServer.OnReceive = delegate(byte[] byPacket) { Console.WriteLine("< " + string.Join(" ", byPacket)); };
        Console.WriteLine("game server on 127.0.0.1:" + tServer.Port);
        if (args.Length > 1)
            Console.WriteLine("public-IP service on 127.0.0.1:" + new IpServer(int.Parse(args[1])).Port);
        string strLine;
        while ((strLine = Console.ReadLine()) != null)
        {
            if (strLine.Trim() == "close")
            {
                tServer.CloseClient();
                continue;
            }
            try
            {
                tServer.Send(strLine);
                Console.WriteLine("> " + strLine);
            }
            catch (Exception e)
            {
                Console.WriteLine("! " + e.Message);
            }
        }
        tServer.Stop();
    }
}
