/*
 * Loads a saved connect response from the JSON file named by the first argument, logs its device
 * summary and one line per port mapping, then prints the log's tail to the console.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace rms2
{
    class Program
    {
        // Usage: example <connect response JSON file>
        static void Main(string[] args)
        {
            ApplyConnectResponse response = JsonConvert.DeserializeObject<ApplyConnectResponse>(File.ReadAllText(args[0]));
            ApplyInfo info = response.data;
            Logger.Write(response.code + " " + response.message + ": " + info.device_name + " mac " + info.device_mac
                + " version " + info.device_version + " company " + info.company_name
                + " plc " + info.plcIp + " hmi " + info.hmiIp + " ssh " + info.ssh_port);
            foreach (ConnectPortInfo port in info.ports)
            {
                Logger.Write(port.ip + ":" + port.localPort + " -> " + port.serverPort);
            }
            Console.WriteLine(Logger.ReadTail());
        }
    }
}
