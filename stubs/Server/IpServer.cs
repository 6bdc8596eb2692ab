// 替身: 公開 IP 查詢服務 (如 http://ip.3322.org/)。任何 HTTP GET 都回答呼叫者的位址加換行。
// 經由代理設定 (http_proxy) 指過來時, 請求行是完整網址, 一樣回答。
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class IpServer
{
    private TcpListener m_tListener;

    public IpServer(int iPort)
    {
        m_tListener = new TcpListener(IPAddress.Loopback, iPort);
        m_tListener.Start();
        new Thread(AcceptLoop) { IsBackground = true }.Start();
    }

    public int Port { get { return ((IPEndPoint)m_tListener.LocalEndpoint).Port; } }

    private void AcceptLoop()
    {
        try
        {
            while (true)
            {
                using (Socket tClient = m_tListener.AcceptSocket())
                {
                    StringBuilder sRequest = new StringBuilder();
                    byte[] bys = new byte[4096];
                    while (!sRequest.ToString().Contains("\r\n\r\n"))
                    {
                        int iLen = tClient.Receive(bys);
                        if (iLen == 0)
                            break;
                        sRequest.Append(Encoding.ASCII.GetString(bys, 0, iLen));
                    }
                    string strBody = ((IPEndPoint)tClient.RemoteEndPoint).Address + "\n";
                    string strAnswer = "HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + strBody.Length
                        + "\r\nConnection: close\r\n\r\n" + strBody;
                    tClient.Send(Encoding.ASCII.GetBytes(strAnswer));
                }
            }
        }
        catch (System.Exception)
        {
        }
    }
}
