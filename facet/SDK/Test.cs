/*
 * Holds one connection's handle, address, two ports and credentials, and offers a static generator
 * of random session identifiers.
 */
using System;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.IO.Compression;

using System.Data.SQLite;
using System.Runtime.Serialization.Json;

namespace facet.SDK
{
    public partial class Test
    {
        private NetHandle m_netHandle;
        private String m_ip;
        private String m_userName;
        private String m_password;
        private int m_port;
        private int m_httpPort;

        /// <summary>
        /// Every argument is stored unchanged with no checks, so null strings or zero ports are
        /// kept as given.
        /// </summary>
        public Test(NetHandle netHandle, String ip, int port, int httpPort, String userName, String password)
        {
            m_netHandle = netHandle;
            m_ip = ip;
            m_userName = userName;
            m_password = password;
            m_port = port;
            m_httpPort = httpPort;
        }

        public static string getNewSessionID()
        {
            // The "N" format gives 32 lowercase hex digits with no hyphens, so each call returns a
            // new random identifier.
            return Guid.NewGuid().ToString("N").Replace("-", "");
        }
    }
}
