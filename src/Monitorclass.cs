/*
 * Checks whether a host answers ICMP echo: ping makes up to RETRY single attempts through
 * ping_once and stops at the first reply.
 */
using System;
using System.Net.NetworkInformation;

namespace LDProgrammer
{
    /// <summary>
    /// ノードの疎通確認（ICMP ping）
    /// </summary>
    public class Monitorclass
    {
        private const int RETRY = 3;
        private const int TIMEOUT = 500;

        /// <summary>
        /// 数回 ping し、一度でも応答があれば true
        /// </summary>
        public static bool ping(string ip)
        {
            // With no reply at all, the three attempts of 500 ms each make one call take about 1.5
            // seconds.
            for (int i = 0; i < RETRY; i++)
            {
                if (ping_once(ip))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 一回だけ ping
        /// </summary>
        public static bool ping_once(string ip)
        {
            try
            {
                using (var p = new Ping())
                {
                    return p.Send(ip, TIMEOUT).Status == IPStatus.Success;
                }
            }
            catch
            {
                // A bad address string, a null or a failed send also give false, the same as
                // silence.
                return false;
            }
        }
    }
}
