/*
 * Plain data classes with no logic of their own. ApplyConnectResponse carries a status code, a
 * message and an ApplyInfo payload, which describes a device, its PLC, HMI and SSH settings, and
 * an array of ConnectPortInfo entries, each pairing an IP with a local and a server port.
 */
namespace rms2
{
    public class ApplyToken
    {
        /// <summary>
        /// Stores both arguments unchanged, with no checks for null or empty.
        /// </summary>
        public ApplyToken(string id_rsa, string token)
        {
            this.id_rsa = id_rsa;
            this.token = token;
        }

        public string id_rsa { get; set; }
        public string token { get; set; }
    }

    public class ApplyConnectResponse
    {
        public int code { get; set; }
        public string message { get; set; }
        public ApplyInfo data { get; set; }
    }

    public class ApplyInfo
    {
        public string device_name { get; set; }
        public string device_mac { get; set; }
        public string device_version { get; set; }
        public string company_name { get; set; }

        public string plcIp { get; set; }
        public string hmiIp { get; set; }
        public string ssh_port { get; set; }

        /// <summary>
        /// Stays null unless it is assigned.
        /// </summary>
        public ConnectPortInfo[] ports { get; set; }
    }

    public class ConnectPortInfo
    {
        public string ip { get; set; }
        public int localPort { get; set; }
        public int serverPort { get; set; }
    }
}
