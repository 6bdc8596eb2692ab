/*
 * Keeps one TCP connection to the server and turns its byte stream into whole packet strings. Each
 * frame, Update moves the bytes that have arrived into a receive buffer, cuts complete
 * length-prefixed frames off its front and queues them. Callers then call PopStringMsg until it
 * returns null, and SendPacket frames and writes outgoing packets. SetConnect must come before
 * Connect. Disconnect clears the socket and any buffered or queued data.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;

namespace Game.Connect
{
    // 與遊戲伺服器的 TCP 連線: 每個封包前有 2 bytes little-endian 的長度
    public class GameSocket
    {
        /// <summary>
        /// Sets whether the socket stays blocking after connect. Update polls with a zero timeout
        /// and SendPacket switches modes temporarily, so both work with either setting.
        /// </summary>
        private bool m_bBlocking;
        private string m_strIP;
        private ushort m_usPort;
        private Socket m_tSocket;
        /// <summary>
        /// Holds bytes received but not yet forming a whole frame. It is kept across Update calls
        /// because one frame can arrive split over several reads.
        /// </summary>
        private List<byte> m_RevBuff = new List<byte>();
        private Queue<string> m_RevPackets = new Queue<string>();

        public GameSocket(bool bBlocking)
        {
            m_bBlocking = bBlocking;
        }

        public void SetConnect(string ip, ushort port)
        {
            m_strIP = ip;
            m_usPort = port;
        }

        public void Connect()
        {
            // Closing first drops any old socket and half-received data, so bytes from an earlier
            // connection never mix into the new one.
            Disconnect();
            try
            {
                m_tSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                m_tSocket.Connect(m_strIP, m_usPort);
                m_tSocket.Blocking = m_bBlocking;
            }
            catch (SocketException)
            {
                // A failed connect leaves the socket null, which Enable reports as false. The
                // exception does not reach the caller.
                Disconnect();
            }
        }

        public void Disconnect()
        {
            if (m_tSocket != null)
                m_tSocket.Close();
            m_tSocket = null;
            m_RevBuff.Clear();
            m_RevPackets.Clear();
        }

        public bool Enable()
        {
            return m_tSocket != null;
        }

        // 收下已到的資料, 切成封包; 對方關閉連線時 Enable 變為 false
        public void Update()
        {
            if (m_tSocket == null)
                return;
            try
            {
                // A zero-timeout Poll returns at once. It is true when data is waiting or the peer
                // has closed, so the loop reads everything already arrived without waiting for
                // more.
                while (m_tSocket.Poll(0, SelectMode.SelectRead))
                {
                    byte[] bys = new byte[4096];
                    int iLen = m_tSocket.Receive(bys);
                    // Receive returning 0 after a successful read poll means the peer closed the
                    // connection.
                    if (iLen == 0)
                    {
                        m_tSocket.Close();
                        m_tSocket = null;
                        break;
                    }
                    for (int i = 0; i < iLen; i++)
                        m_RevBuff.Add(bys[i]);
                }
            }
            catch (SocketException)
            {
                m_tSocket.Close();
                m_tSocket = null;
            }
            // Frames are still parsed after the socket was closed in this call, so whole packets
            // that arrived before the close are still queued.
            while (m_RevBuff.Count >= 2)
            {
                // Example: the buffer 05 00 41 42 43 44 45 gives iSize 5 and a 5-character packet.
                // If only four body bytes were present, the loop stops and waits for the next
                // Update.
                int iSize = m_RevBuff[0] | (m_RevBuff[1] << 8);
                if (m_RevBuff.Count < 2 + iSize)
                    break;
                StringBuilder sPacket = new StringBuilder();
                for (int i = 0; i < iSize; i++)
                    sPacket.Append(CBaseConnect.ByteToChar(m_RevBuff[2 + i]));
                // Only the consumed frame is removed, which leaves the start of any next frame at
                // index 0 for the next pass.
                m_RevBuff.RemoveRange(0, 2 + iSize);
                m_RevPackets.Enqueue(sPacket.ToString());
            }
        }

        /// <summary>
        /// Returns queued packets in arrival order, and null once the queue is empty.
        /// </summary>
        public string PopStringMsg()
        {
            if (m_RevPackets.Count == 0)
                return null;
            return m_RevPackets.Dequeue();
        }

        public void SendPacket(string strPacket)
        {
            if (m_tSocket == null)
                return;
            byte[] bys = new byte[2 + strPacket.Length];
            // The length goes low byte first, the same order Update uses to read incoming frames.
            bys[0] = (byte)strPacket.Length;
            bys[1] = (byte)(strPacket.Length >> 8);
            for (int i = 0; i < strPacket.Length; i++)
                bys[2 + i] = (byte)strPacket[i];
            try
            {
                // The socket is made blocking so that Send returns only after the whole frame is
                // written. The configured mode is restored afterwards.
                m_tSocket.Blocking = true;
                m_tSocket.Send(bys);
                m_tSocket.Blocking = m_bBlocking;
            }
            catch (SocketException)
            {
                // A failed send drops the connection along with any received data still waiting.
                Disconnect();
            }
        }
    }
}
