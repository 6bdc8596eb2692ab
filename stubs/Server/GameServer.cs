// 替身: 遊戲伺服器。在 127.0.0.1 的指定埠等客戶端連線, 把一行文字 (如 "26 1 i:100")
// 做成一個封包送出, 並記下客戶端送來的每個封包。封包前有 2 bytes little-endian 的長度。
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class GameServer
{
    private TcpListener m_tListener;
    private Socket m_tClient;
    public BlockingCollection<byte[]> Received = new BlockingCollection<byte[]>();
    public Action<byte[]> OnReceive;

    public GameServer(int iPort)
    {
        m_tListener = new TcpListener(IPAddress.Loopback, iPort);
        m_tListener.Start();
        new Thread(AcceptLoop) { IsBackground = true }.Start();
    }

    public int Port { get { return ((IPEndPoint)m_tListener.LocalEndpoint).Port; } }

    public bool HasClient { get { return m_tClient != null; } }

    private void AcceptLoop()
    {
        try
        {
            while (true)
            {
                Socket tClient = m_tListener.AcceptSocket();
                m_tClient = tClient;
                new Thread(delegate() { ReceiveLoop(tClient); }) { IsBackground = true }.Start();
            }
        }
        catch (Exception)
        {
        }
    }

    private void ReceiveLoop(Socket tClient)
    {
        try
        {
            while (true)
            {
                byte[] byHead = ReadAll(tClient, 2);
                byte[] byPacket = ReadAll(tClient, byHead[0] | (byHead[1] << 8));
                Received.Add(byPacket);
                if (OnReceive != null)
                    OnReceive(byPacket);
            }
        }
        catch (Exception)
        {
        }
    }

    private static byte[] ReadAll(Socket tClient, int iCount)
    {
        byte[] bys = new byte[iCount];
        int iRead = 0;
        while (iRead < iCount)
        {
            int iLen = tClient.Receive(bys, iRead, iCount - iRead, SocketFlags.None);
            if (iLen == 0)
                throw new SocketException((int)SocketError.ConnectionReset);
            iRead += iLen;
        }
        return bys;
    }

    // 一行: 以空白分隔; N 或 b:N 為 byte, w:N ushort, i:N int, f:N float, d:N double, s:文字
    public static byte[] MakePacket(string strLine)
    {
        List<byte> bys = new List<byte>();
        foreach (string strToken in strLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int iColon = strToken.IndexOf(':');
            string strKind = iColon < 0 ? "b" : strToken.Substring(0, iColon);
            string strValue = strToken.Substring(iColon + 1);
            CultureInfo tInv = CultureInfo.InvariantCulture;
            switch (strKind)
            {
                case "b":
                    bys.Add(byte.Parse(strValue));
                    break;
                case "w":
                    bys.AddRange(BitConverter.GetBytes(ushort.Parse(strValue)));
                    break;
                case "i":
                    bys.AddRange(BitConverter.GetBytes(int.Parse(strValue)));
                    break;
                case "f":
                    bys.AddRange(BitConverter.GetBytes(float.Parse(strValue, tInv)));
                    break;
                case "d":
                    bys.AddRange(BitConverter.GetBytes(double.Parse(strValue, tInv)));
                    break;
                case "s":
                    byte[] byText = Encoding.UTF8.GetBytes(strValue);
                    bys.Add((byte)byText.Length);
                    bys.AddRange(byText);
                    break;
                default:
                    throw new FormatException("不認得的欄位: " + strToken);
            }
        }
        return bys.ToArray();
    }

    public void Send(string strLine)
    {
        byte[] byPacket = MakePacket(strLine);
        byte[] bys = new byte[2 + byPacket.Length];
        bys[0] = (byte)byPacket.Length;
        bys[1] = (byte)(byPacket.Length >> 8);
        byPacket.CopyTo(bys, 2);
        m_tClient.Send(bys);
    }

    // 關閉與客戶端的連線
    public void CloseClient()
    {
        if (m_tClient != null)
            m_tClient.Close();
        m_tClient = null;
    }

    public void Stop()
    {
        CloseClient();
        m_tListener.Stop();
    }
}
