// DeviceStandIn: a stand-in for the NET40-W gateway module, for running and testing PriveLix without
// hardware. It is not the module's firmware. This file is its command line; Module.cs is the module.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;

namespace DeviceStandIn
{
    static class Program
    {
        const string Usage =
            "usage: DeviceStandIn.exe [--ip 127.0.0.1] [--port 9000] [--modbus-port 502] [--type 9903] [--aps file] [--tags file]\n" +
            "  --ip           address to listen on; it is also the module's own IP in its info and configuration\n" +
            "  --port         configuration port (0: any free port)\n" +
            "  --modbus-port  Modbus TCP port (0: any free port)\n" +
            "  --type         device type, hex (9903 = NAT40-W)\n" +
            "  --aps          access points for WiFi scans, one a line: ssid,mac,security,rssi,channel\n" +
            "                 e.g. Office-2G,a0:b1:c2:d3:e4:f5,3,-48,6 (security 0 none, 1 WEP, 2 WPA, 3 WPA2)\n" +
            "  --tags         tags for tag sync, one a line: type,name  e.g. 2,Motor_Speed\n" +
            "  In both files empty lines and lines starting with # are skipped; files are read at each request.";

        static int Main(string[] args)
        {
            IPAddress ip = IPAddress.Loopback;
            int port = 9000, modbusPort = 502;
            ushort type = 0x9903;
            string aps = null, tags = null;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--ip": ip = IPAddress.Parse(value); break;
                        case "--port": port = ushort.Parse(value); break;
                        case "--modbus-port": modbusPort = ushort.Parse(value); break;
                        case "--type": type = ushort.Parse(value.Replace("0x", ""), NumberStyles.HexNumber); break;
                        case "--aps": aps = CheckFile(value); break;
                        case "--tags": tags = CheckFile(value); break;
                        case "-h":
                        case "--help":
                            Console.WriteLine(Usage);
                            return 0;
                        default: throw new FormatException("unknown option " + args[i]);
                    }
                    i++;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentNullException || ex is OverflowException || ex is FileNotFoundException)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var module = new Module(ip, port, modbusPort)
            {
                DeviceType = type,
                ApFile = aps,
                TagFile = tags,
                Log = line => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + line),
            };
            module.Start();
            Console.WriteLine("NET40-W stand-in, type {0:X4}, on {1}: configuration port {2}, Modbus port {3}. Ctrl+C stops it.",
                type, ip, module.ConfigPort, module.ModbusPort);
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
            module.Stop();
            return 0;
        }

        static string CheckFile(string path)
        {
            if (path == null || !File.Exists(path))
                throw new FileNotFoundException("no such file: " + path);
            return path;
        }
    }
}
