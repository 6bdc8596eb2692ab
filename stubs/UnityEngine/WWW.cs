// 替身: Unity 引擎的 WWW: 用 HttpClient 真的做一次 HTTP GET; 代理設定 (http_proxy 或
// HttpClient.DefaultProxy) 把它指向本機的公開 IP 替身。text 等到取完為止, 失敗時為空字串。
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        private Task<string> m_tGet;

        public WWW(string url)
        {
            m_tGet = new HttpClient().GetStringAsync(url);
        }

        public string text
        {
            get
            {
                try
                {
                    return m_tGet.Result;
                }
                catch (System.AggregateException)
                {
                    return string.Empty;
                }
            }
        }
    }
}
