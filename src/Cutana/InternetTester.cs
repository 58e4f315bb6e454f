using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Cutana
{
    /// <summary>
    /// Two ways of reaching a host: Test pings it, CheckFirewall asks it over HTTP as this program.
    /// A ping that gets through while HTTP does not points to a firewall that blocks the program.
    /// </summary>
    public class InternetTester
    {
        public bool Test(string host, int timeout)
        {
            try
            {
                using (var ping = new Ping())
                {
                    return ping.Send(host, timeout).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the host sends any HTTP answer, an error status included.
        /// </summary>
        public bool CheckFirewall(string host, int timeout)
        {
            WebRequest request = WebRequest.Create("http://" + host + "/");
            request.Timeout = timeout;
            try
            {
                request.GetResponse().Close();
                return true;
            }
            catch (WebException ex)
            {
                return ex.Response != null;
            }
        }
    }
}
