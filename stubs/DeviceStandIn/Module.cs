// DeviceStandIn: a stand-in for the NET40-W gateway module, for running and testing PriveLix without
// hardware. It is not the module's firmware: it answers the tool's configuration protocol (TCP, port 9000,
// DESIGN.md "Wire protocol") and Modbus TCP (port 502, FC01 and FC03) from its own state, keeps what is
// written to it, counts what it does, and pings, telnets and tests PLC connections for real.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    /// <summary>The stand-in module: <c>Start()</c> opens the two ports, <c>Stop()</c> closes them.</summary>
    public class Module : IDisposable
    {
        public const int ConfigLength = 2048;        // the Ex family's fixed configuration image
        public const int DiagLength = 512;
        public const int S7DiagLength = 1024;
        public const int TableSize = 10000;          // Modbus coils and holding registers
        const int ChunkMax = 1024;
        const byte Ok = 0, Busy = 1, BadRequest = 2, Fail = 3;

        static readonly Encoding Gbk = Encoding.GetEncoding(936);
        static readonly string[] StatusNames = { "ok", "busy", "bad request", "fail" };
        static readonly Dictionary<byte, string> CommandNames = new Dictionary<byte, string>
        {
            { 0x01, "INFO" }, { 0x02, "CFG_READ" }, { 0x03, "CFG_WRITE" }, { 0x04, "MAP_READ" }, { 0x05, "MAP_WRITE" },
            { 0x06, "RESET" }, { 0x07, "DIAG_READ" }, { 0x08, "DIAG_CLEAR" }, { 0x09, "S7DIAG_READ" }, { 0x0A, "WIFI_SCAN" },
            { 0x0B, "PING" }, { 0x0C, "TELNET" }, { 0x0D, "PLC_TEST" }, { 0x0E, "TAG_READ" }, { 0x10, "TEST_START" },
            { 0x11, "TEST_STOP" }, { 0x12, "TEST_SWITCH" }, { 0x13, "FIRMWARE" },
        };

        // Diagnostic counters, zeroed by DIAG_CLEAR.
        class Counters
        {
            public uint ConfigRequests, ModbusRequests, Accepted, Closed, Outgoing, OutgoingOk, Restarts;
        }

        class PendingWrite
        {
            public byte[] Data;
            public int Next;
        }

        readonly object sync = new object();
        readonly List<TcpClient> clients = new List<TcpClient>();
        readonly int[] commandCounts = new int[256];
        readonly byte[] pingArea = new byte[24];     // P..P+23 of the diagnostics
        TcpListener configListener, modbusListener;
        volatile bool running;
        int generation, pingJob;                     // background work of an older generation or job ends
        byte[] config, map = new byte[0], firmware, tagBlob;
        int tagCount;
        bool tagUploading;
        DateTime tagUploadEnd, bootTime, restartUntil;
        Counters diag = new Counters();
        long bytesIn, bytesOut;                      // every byte moved on both ports
        bool testRunning;
        int testInterface;                           // 0 LAN1, 1 LAN2, 2 WiFi STA, 3 WiFi AP
        DateTime testStart;
        long testIn0, testOut0;
        float testRecvKbs, testSendKbs;
        int requests, modbusRequests, resets;

        public Module(IPAddress address, int configPort = 9000, int modbusPort = 502)
        {
            if (address == null || address.AddressFamily != AddressFamily.InterNetwork)
                throw new ArgumentException("an IPv4 address is needed", "address");
            Address = address;
            ConfigPort = configPort;
            ModbusPort = modbusPort;
            HoldingRegisters = new ushort[TableSize];
            Coils = new bool[TableSize];
            for (int i = 0; i < TableSize; i++)
            {
                HoldingRegisters[i] = (ushort)i;
                Coils[i] = (i & 1) == 1;
            }
        }

        public IPAddress Address { get; private set; }
        /// <summary>The configuration port; after Start the bound one (0 asks for a free port).</summary>
        public int ConfigPort { get; private set; }
        /// <summary>The Modbus TCP port; after Start the bound one (0 asks for a free port).</summary>
        public int ModbusPort { get; private set; }
        public ushort DeviceType { get; set; } = 0x9903;
        /// <summary>Name in the device info; null gives "NAT40-W" for 9903, else "NET-" and the type.</summary>
        public string DeviceName { get; set; }
        /// <summary>Access point file for WIFI_SCAN: one AP a line, <c>ssid,mac,security,rssi,channel</c>.</summary>
        public string ApFile { get; set; }
        /// <summary>Tag file for TAG_READ: one tag a line, <c>type,name</c>.</summary>
        public string TagFile { get; set; }
        /// <summary>Start of the ping/telnet area in the diagnostics; unless set, by type: 460 NET40 (99xx), 360 the WG gateways (91xx), 400 else (NET300).</summary>
        public int PingOffset
        {
            get { return pingOffset ?? ((DeviceType >> 8) == 0x99 ? 460 : (DeviceType >> 8) == 0x91 ? 360 : 400); }
            set { pingOffset = value; }
        }
        int? pingOffset;
        /// <summary>How long TAG_READ answers busy after a sync starts (the PLC upload).</summary>
        public TimeSpan TagUploadTime { get; set; } = TimeSpan.FromSeconds(0.5);
        /// <summary>How long connections are refused after RESET.</summary>
        public TimeSpan RestartTime { get; set; } = TimeSpan.FromSeconds(1);
        /// <summary>Gets one line per request handled.</summary>
        public Action<string> Log { get; set; }

        public ushort[] HoldingRegisters { get; private set; }
        public bool[] Coils { get; private set; }
        public bool IsRunning { get { return running; } }
        public byte[] ConfigImage { get { lock (sync) return Copy(config); } }
        public byte[] MapBlob { get { lock (sync) return Copy(map); } }
        /// <summary>The last firmware image downloaded, or null.</summary>
        public byte[] Firmware { get { lock (sync) return Copy(firmware); } }
        public int Requests { get { lock (sync) return requests; } }
        public int ModbusRequests { get { lock (sync) return modbusRequests; } }
        public int Resets { get { lock (sync) return resets; } }
        public int ConnectionCount { get { lock (sync) return clients.Count; } }
        public TimeSpan Uptime { get { lock (sync) return DateTime.UtcNow - bootTime; } }

        /// <summary>Requests received with this command byte since the module was created.</summary>
        public int CommandCount(byte cmd)
        {
            lock (sync) return commandCounts[cmd];
        }

        public void Start()
        {
            if (running)
                return;
            configListener = new TcpListener(Address, ConfigPort);
            modbusListener = new TcpListener(Address, ModbusPort);
            configListener.Start();
            try
            {
                modbusListener.Start();
            }
            catch
            {
                configListener.Stop();
                throw;
            }
            ConfigPort = ((IPEndPoint)configListener.LocalEndpoint).Port;
            ModbusPort = ((IPEndPoint)modbusListener.LocalEndpoint).Port;
            lock (sync)
            {
                if (config == null)
                    config = InitialConfig();
                bootTime = DateTime.UtcNow;
                running = true;
            }
            StartThread(() => AcceptLoop(configListener, false));
            StartThread(() => AcceptLoop(modbusListener, true));
        }

        public void Stop()
        {
            if (!running)
                return;
            running = false;
            configListener.Stop();
            modbusListener.Stop();
            DropConnections();
        }

        public void Dispose()
        {
            Stop();
        }

        // ---- connections ----

        void AcceptLoop(TcpListener listener, bool modbus)
        {
            while (running)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    continue;
                }
                lock (sync)
                {
                    if (!running || DateTime.UtcNow < restartUntil)
                    {
                        client.Close();
                        continue;
                    }
                    clients.Add(client);
                    diag.Accepted++;
                }
                StartThread(() => Serve(client, modbus));
            }
        }

        void Serve(TcpClient client, bool modbus)
        {
            string peer = "?";
            try
            {
                peer = client.Client.RemoteEndPoint.ToString();
                client.NoDelay = true;
                NetworkStream stream = client.GetStream();
                var pending = new Dictionary<byte, PendingWrite>();
                while (running && (modbus ? ServeModbus(stream, peer) : ServeConfig(stream, peer, pending)))
                {
                }
            }
            catch (Exception ex)
            {
                if (!(ex is IOException || ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException))
                    Say("{0}: {1}", peer, ex);
            }
            finally
            {
                lock (sync)
                {
                    if (clients.Remove(client))
                        diag.Closed++;
                }
                client.Close();
            }
        }

        void DropConnections()
        {
            List<TcpClient> all;
            lock (sync)
            {
                all = new List<TcpClient>(clients);
                diag.Closed += (uint)clients.Count;
                clients.Clear();
            }
            foreach (TcpClient c in all)
                c.Close();
        }

        bool ReadExact(Stream s, byte[] buf, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = s.Read(buf, got, n - got);
                if (r <= 0)
                {
                    if (got == 0)
                        return false;
                    throw new IOException("connection closed inside a frame");
                }
                got += r;
            }
            Interlocked.Add(ref bytesIn, n);
            return true;
        }

        void Send(Stream s, byte[] frame)
        {
            s.Write(frame, 0, frame.Length);
            Interlocked.Add(ref bytesOut, frame.Length);
        }

        // ---- configuration protocol: A5, cmd, status, len(u16 LE), payload ----

        bool ServeConfig(Stream s, string peer, Dictionary<byte, PendingWrite> pending)
        {
            var head = new byte[5];
            if (!ReadExact(s, head, 5))
                return false;
            if (head[0] != 0xA5)
            {
                Say("{0} config: no A5 sync byte (0x{1:X2}), connection dropped", peer, head[0]);
                return false;
            }
            byte cmd = head[1];
            var req = new byte[head[3] | head[4] << 8];
            if (!ReadExact(s, req, req.Length))
                return false;
            lock (sync)
            {
                requests++;
                commandCounts[cmd]++;
                diag.ConfigRequests++;
            }
            byte[] data;
            string note;
            byte status = Handle(cmd, req, pending, out data, out note);
            if (data == null)
                data = new byte[0];
            if (data.Length > 0xFFFF)
            {
                status = Fail;
                note = "reply too long";
                data = new byte[0];
            }
            var frame = new byte[5 + data.Length];
            frame[0] = 0xA5;
            frame[1] = cmd;
            frame[2] = status;
            frame[3] = (byte)data.Length;
            frame[4] = (byte)(data.Length >> 8);
            Buffer.BlockCopy(data, 0, frame, 5, data.Length);
            Send(s, frame);
            string name;
            CommandNames.TryGetValue(cmd, out name);
            Say("{0} {1:X2} {2} ({3} bytes) -> {4}, {5} bytes{6}", peer, cmd, name ?? "unknown", req.Length,
                StatusNames[status], data.Length, string.IsNullOrEmpty(note) ? "" : ": " + note);
            if (cmd == 0x06 && status == Ok)
            {
                Restart();
                return false;
            }
            return true;
        }

        byte Handle(byte cmd, byte[] req, Dictionary<byte, PendingWrite> pending, out byte[] data, out string note)
        {
            data = null;
            note = null;
            switch (cmd)
            {
                case 0x01:
                    data = BuildInfo();
                    return Ok;
                case 0x02:
                    lock (sync) return ReadChunk(req, config, ConfigValidLength(), out data, out note);
                case 0x04:
                    lock (sync) return ReadChunk(req, map, map.Length, out data, out note);
                case 0x03:
                case 0x05:
                case 0x13:
                    return WriteChunk(cmd, req, pending, cmd == 0x03 ? 0x10000 : cmd == 0x05 ? 0x20000 : 0x1000000, out note);
                case 0x06:
                    note = "restarting";
                    return Ok;
                case 0x07:
                    data = BuildDiag();
                    return Ok;
                case 0x08:
                    lock (sync)
                    {
                        diag = new Counters();
                        testRecvKbs = testSendKbs = 0;
                    }
                    return Ok;
                case 0x09:
                    if (req.Length < 3)
                        return BadRequest;
                    data = BuildS7Diag((short)(req[0] | req[1] << 8));
                    note = "start " + (short)(req[0] | req[1] << 8) + ", type " + req[2];
                    return Ok;
                case 0x0A:
                    return Scan(out data, out note);
                case 0x0B:
                    if (req.Length < 5 || req[4] == 0)
                        return BadRequest;
                    StartPing(IpAt(req, 0), req[4]);
                    note = IpAt(req, 0) + " x" + req[4];
                    return Ok;
                case 0x0C:
                    if (req.Length < 6)
                        return BadRequest;
                    StartTelnet(IpAt(req, 0), req[4] | req[5] << 8);
                    note = IpAt(req, 0) + ":" + (req[4] | req[5] << 8);
                    return Ok;
                case 0x0D:
                    if (req.Length < 13)
                        return BadRequest;
                    data = PlcTest(req);
                    note = Encoding.ASCII.GetString(data, 1, data.Length - 1);
                    return Ok;
                case 0x0E:
                    return TagRead(req, out data, out note);
                case 0x10:
                    if (req.Length < 1)
                        return BadRequest;
                    lock (sync)
                    {
                        testInterface = req[0] % 4;
                        BeginSpeedWindow();
                    }
                    note = "mode " + req[0] + ", interface " + InterfaceName(req[0] % 4);
                    return Ok;
                case 0x11:
                    lock (sync)
                    {
                        SampleSpeed();
                        testRunning = false;
                        note = string.Format("recv {0:0.00} kB/s, send {1:0.00} kB/s", testRecvKbs, testSendKbs);
                    }
                    return Ok;
                case 0x12:
                    lock (sync)
                    {
                        testInterface = (testInterface + 1) % 4;
                        testRecvKbs = testSendKbs = 0;
                        if (testRunning)
                            BeginSpeedWindow();
                        note = "interface " + InterfaceName(testInterface);
                    }
                    return Ok;
                default:
                    return BadRequest;
            }
        }

        // READ {u32 offset, u16 max} -> {u32 total, u32 offset, data}
        static byte ReadChunk(byte[] req, byte[] block, int total, out byte[] data, out string note)
        {
            data = null;
            note = null;
            if (req.Length < 6)
                return BadRequest;
            uint offset = BitConverter.ToUInt32(req, 0);
            if (offset > total)
                return BadRequest;
            int n = Math.Min(Math.Min(req[4] | req[5] << 8, ChunkMax), total - (int)offset);
            data = new byte[8 + n];
            Put32(data, 0, (uint)total);
            Put32(data, 4, offset);
            Buffer.BlockCopy(block, (int)offset, data, 8, n);
            note = offset + "+" + n + " of " + total;
            return Ok;
        }

        // WRITE {u32 total, u32 offset, data}: chunks in order on one connection; commit at offset + n == total.
        byte WriteChunk(byte cmd, byte[] req, Dictionary<byte, PendingWrite> pending, int max, out string note)
        {
            note = null;
            if (req.Length < 8)
                return BadRequest;
            uint total = BitConverter.ToUInt32(req, 0), offset = BitConverter.ToUInt32(req, 4);
            int n = req.Length - 8;
            if (total > max || n > ChunkMax || (long)offset + n > total)
                return BadRequest;
            PendingWrite p;
            if (offset == 0)
                pending[cmd] = p = new PendingWrite { Data = new byte[total] };
            else if (!pending.TryGetValue(cmd, out p) || p.Data.Length != total || p.Next != offset)
                return BadRequest;
            Buffer.BlockCopy(req, 8, p.Data, (int)offset, n);
            p.Next = (int)offset + n;
            note = offset + "+" + n + " of " + total;
            if (p.Next < total)
                return Ok;
            pending.Remove(cmd);
            lock (sync)
            {
                if (cmd == 0x03)
                {
                    int t = p.Data.Length;
                    bool variable = t >= 512 && p.Data[508] == 0xDC && p.Data[509] == 0xCD;  // MainBase family: header, no tail
                    if (!variable && (t < 16 || p.Data[t - 4] != 0xCE || p.Data[t - 3] != 0xCE || p.Data[t - 2] != 0xCE || p.Data[t - 1] != 0xCE))
                    {
                        note += ", refused: no 0xCE tail";
                        return Fail;
                    }
                    config = p.Data;
                    note += ", configuration stored";
                }
                else if (cmd == 0x05)
                {
                    map = p.Data;
                    note += ", map stored";
                }
                else
                {
                    firmware = p.Data;
                    note += ", firmware image stored";
                }
            }
            return Ok;
        }

        void Restart()
        {
            lock (sync)
            {
                generation++;
                resets++;
                diag.Restarts++;
                bootTime = DateTime.UtcNow;
                restartUntil = bootTime + RestartTime;
                tagUploading = false;
                tagBlob = null;
                testRunning = false;
                testRecvKbs = testSendKbs = 0;
                Array.Clear(pingArea, 0, pingArea.Length);
            }
            DropConnections();
        }

        // ---- device info (128 bytes, mainbase_spec 4.1) ----

        byte[] BuildInfo()
        {
            var d = new byte[128];
            byte[] ip = Address.GetAddressBytes();
            Put16(d, 5, DeviceType);
            Buffer.BlockCopy(ip, 0, d, 7, 4);
            Buffer.BlockCopy(Mac(0), 0, d, 19, 6);
            DateTime made = File.GetLastWriteTime(typeof(Module).Assembly.Location);
            d[27] = (byte)(made.Year >> 8);
            d[28] = (byte)made.Year;
            d[29] = (byte)made.Month;
            d[30] = (byte)made.Day;
            Version v = typeof(Module).Assembly.GetName().Version;
            d[36] = (byte)v.Major;
            d[33] = (byte)v.Minor;
            d[34] = (byte)v.Build;
            d[35] = (byte)v.Revision;
            PutText(d, 37, 24, Encoding.UTF8, DeviceName ?? (DeviceType == 0x9903 ? "NAT40-W" : "NET-" + DeviceType.ToString("X4")));
            lock (sync)
            {
                Buffer.BlockCopy(config, 4, d, 11, 8);          // mask and gateway as configured
                for (int i = 0; i < 32 && config[20 + i] != 0 && config[20 + i] != 0xFF; i++)
                    d[61 + i] = config[20 + i];                   // description = configured DeviceDesc
            }
            d[121] = 0xEA;                                        // class and type follow: 99 03 -> PLC_TYPE 3
            d[122] = (byte)(DeviceType >> 8);
            d[123] = (byte)DeviceType;
            return d;
        }

        // Locally administered MAC derived from the listening address; the WiFi interfaces add 1 and 2.
        byte[] Mac(int port)
        {
            byte[] ip = Address.GetAddressBytes();
            return new byte[] { 0x02, 0x4E, 0x40, ip[1], ip[2], (byte)(ip[3] + port) };
        }

        // ---- configuration image (NET40 layout: frmNET40_W mSettingAttrs, frmExclibConfig) ----

        // The MainBase family (netX-Pro, NET300: variable-length images) marks [508..509] = DC CD and keeps the
        // valid length at 510; a read reports that length, else the whole image (the Ex family's fixed struct).
        int ConfigValidLength()
        {
            int len = config[510] | config[511] << 8;
            return config[508] == 0xDC && config[509] == 0xCD && len >= 512 && len <= config.Length ? len : config.Length;
        }

        byte[] InitialConfig()
        {
            var c = new byte[ConfigLength];
            for (int i = 1132; i < ConfigLength - 4; i++)
                c[i] = 0xFF;                                      // unused: erased flash
            for (int i = ConfigLength - 4; i < ConfigLength; i++)
                c[i] = 0xCE;
            byte[] ip = Address.GetAddressBytes();
            string net = ip[0] + "." + ip[1] + "." + ip[2] + ".";
            PutIp(c, 0, Address.ToString());
            PutIp(c, 4, "255.255.255.0");
            PutIp(c, 8, net + "1");
            Put16(c, 12, DeviceType);
            c[15] = 3;                                            // X1: 9600, 8 data bits, no parity, 1 stop bit
            c[16] = 1;
            c[19] = 3;                                            // X1 retries
            PutText(c, 20, 32, Encoding.UTF8, "NET40-W stand-in " + Address);
            c[84] = 3;                                            // X2 and X3 like X1
            c[85] = 1;
            c[88] = 3;
            c[89] = 1;
            Put16(c, 92, 100);                                    // X1 send interval ms
            c[95] = 1;                                            // Modbus address
            PutIp(c, 96, "192.168.2.100");                        // LAN2
            for (int i = 0; i < 8; i++)                           // IP map records, disabled
            {
                PutIp(c, 132 + i * 20, "192.168.1." + (10 + i));
                Put16(c, 136 + i * 20, 502);
                Put16(c, 138 + i * 20, (ushort)(5020 + i));
            }
            PutIp(c, 292, "255.255.255.0");
            PutIp(c, 296, "192.168.2.1");
            c[300] = 1;                                           // WiFi AP on, with DHCP
            c[302] = 1;
            PutIp(c, 316, "192.168.4.1");
            PutIp(c, 320, "255.255.255.0");
            PutIp(c, 324, "192.168.4.1");
            PutIp(c, 328, "192.168.4.100");
            PutIp(c, 332, "192.168.4.200");
            PutIp(c, 336, "192.168.4.1");
            PutIp(c, 340, "114.114.114.114");
            PutText(c, 348, 32, Gbk, "NAT40-W_" + BitConverter.ToString(Mac(0), 4).Replace("-", ""));
            PutText(c, 380, 16, Encoding.ASCII, "12345678");
            PutIp(c, 416, "192.168.1.150");                       // WiFi STA, static address, WPA2
            PutIp(c, 420, "255.255.255.0");
            PutIp(c, 424, "192.168.1.1");
            c[429] = 1;
            c[430] = 3;
            PutText(c, 448, 32, Gbk, "车间无线");
            PutText(c, 480, 16, Encoding.ASCII, "88888888");
            Put16(c, 498, 5000);                                  // UDP port
            Put16(c, 502, 60);                                    // watchdog off, 60 s
            Put16(c, 504, (ushort)ModbusPort);
            Put16(c, 506, 1000);                                  // X1 timeout ms
            Put16(c, 509, 60);                                    // MQTT off: heartbeat, interval, port
            Put32(c, 512, 1000);
            Put16(c, 516, 1883);
            PutText(c, 646, 128, Encoding.UTF8, "nat40w/pub");
            PutText(c, 774, 128, Encoding.UTF8, "nat40w/will");
            Put16(c, 922, 1000);
            PutText(c, 934, 128, Encoding.UTF8, "nat40w/sub");
            PutText(c, 1100, 32, Encoding.UTF8, "nat40w-" + BitConverter.ToString(Mac(0), 3).Replace("-", ""));
            int family = DeviceType >> 8;
            if (family != 0x90 && family != 0x91 && family != 0x99)   // not an Ex-family gateway: empty item list
            {
                c[508] = 0xDC;
                c[509] = 0xCD;
                Put16(c, 510, 512);
            }
            return c;
        }

        // ---- diagnostics (512 bytes, frmNET40_W mDiacrisisAttrs) ----

        byte[] BuildDiag()
        {
            var d = new byte[DiagLength];
            lock (sync)
            {
                int open = clients.Count;
                d[30] = Cfg(15);                                  // X1 / X2 serial settings as configured
                d[31] = Cfg(16);
                d[32] = Cfg(17);
                d[33] = Cfg(18);
                d[35] = Cfg(84);
                d[36] = Cfg(85);
                d[37] = Cfg(86);
                d[38] = Cfg(87);
                d[93] = (byte)Math.Min(open, 255);                // lan1_count: open connections
                d[95] = d[93];                                    // total_count
                Put32(d, 96, (uint)(DateTime.UtcNow - bootTime).TotalSeconds);
                bool apOn = Cfg(300) != 0, staOn = Cfg(429) != 0;
                // Whether the STA link counts as up depends only on the configured SSID appearing
                // in the AP file. No radio is involved, so no network is actually joined.
                bool staLinked = staOn && ApListed(CfgText(448, 32));
                d[113] = (byte)(apOn || staOn ? 1 : 0);           // wifi ready
                d[114] = (byte)(staLinked ? 1 : staOn ? 2 : 0);   // STA: connected when its SSID is in the AP file
                d[115] = (byte)(apOn ? 2 : 0);                    // AP: hotspot created
                Put32(d, 124, diag.Restarts);                     // sys_rst_count: RESETs
                Put32(d, 128, diag.Closed);                       // lan1_rst_count: connections ended
                byte[] poolMax = { 4, 0, 8, 32, 16, 8, 8, 4, 4 };
                byte[] poolUsed = { 0, 2, 2, (byte)Math.Min(open, 32), (byte)Math.Min(open, 16), 0, 0, 0, 0 };
                poolMax[1] = (byte)Math.Min(open + 2, 255);       // TCP PCBs: 2 listening + active
                for (int i = 0; i < 9; i++)
                {
                    d[140 + i] = poolMax[i];
                    d[149 + i] = poolUsed[i];
                }
                d[158] = d[93];                                   // tcp active; time-wait and backlog 0
                Put32(d, 162, diag.Accepted);
                Put32(d, 166, diag.Outgoing);
                Put32(d, 170, diag.OutgoingOk);
                Put16(d, 174, (ushort)open);
                d[184] = (byte)(Cfg(500) != 0 ? 1 : 0);
                SampleSpeed();
                int[] recvAt = { 188, 192, 204, 208 }, sendAt = { 196, 200, 212, 216 };
                PutFloat(d, recvAt[testInterface], testRecvKbs);
                PutFloat(d, sendAt[testInterface], testSendKbs);
                Buffer.BlockCopy(Mac(1), 0, d, 224, 6);
                Put32(d, 256, diag.ConfigRequests);               // dia_LAN1_count1: configuration requests
                Put32(d, 264, diag.ModbusRequests);               // dia_LAN1_count2: Modbus requests
                if (apOn)
                    CopyCfg(d, 324, 316, 4);
                if (staLinked)
                    CopyCfg(d, 320, 416, 4);
                Buffer.BlockCopy(Address.GetAddressBytes(), 0, d, 440, 4);
                CopyCfg(d, 444, 96, 4);
                Buffer.BlockCopy(Mac(2), 0, d, 448, 6);
                int p = PingOffset;
                if (p >= 0 && p + pingArea.Length <= d.Length)
                    Buffer.BlockCopy(pingArea, 0, d, p, pingArea.Length);
                pingArea[0] = 0;                                  // results are read-clear
                pingArea[20] = 0;
            }
            return d;
        }

        byte[] BuildS7Diag(short start)
        {
            var d = new byte[S7DiagLength];
            lock (sync)
            {
                for (int i = 0; i < Math.Min(tagCount, 1024); i++)
                    d[9 + i / 8] |= (byte)(1 << (i % 8));         // tags known from the last sync
                Put16(d, 265, (ushort)start);
                for (int k = 0; k < 20; k++)
                {
                    int row = start + k;
                    if (row < 0 || row >= TableSize)
                        continue;                                 // state 0: no such row
                    d[267 + 10 * k] = 1;
                    Put32(d, 268 + 10 * k, HoldingRegisters[row]);
                }
                d[505] = (byte)Math.Min(tagCount, 255);
                for (int i = 0; i < 8; i++)
                    d[510 + i] = (byte)(i < clients.Count ? 1 : 0);
            }
            return d;
        }

        byte Cfg(int i)
        {
            return i < config.Length ? config[i] : (byte)0;
        }

        void CopyCfg(byte[] d, int at, int from, int n)
        {
            if (from + n <= config.Length)
                Buffer.BlockCopy(config, from, d, at, n);
        }

        string CfgText(int at, int n)
        {
            int len = 0;
            while (len < n && at + len < config.Length && config[at + len] != 0 && config[at + len] != 0xFF)
                len++;
            return Gbk.GetString(config, Math.Min(at, config.Length), len);
        }

        // ---- speed test: the bytes moved on both ports while it runs ----

        void BeginSpeedWindow()
        {
            testRunning = true;
            testStart = DateTime.UtcNow;
            testIn0 = Interlocked.Read(ref bytesIn);
            testOut0 = Interlocked.Read(ref bytesOut);
            testRecvKbs = testSendKbs = 0;
        }

        void SampleSpeed()
        {
            if (!testRunning)
                return;
            double seconds = (DateTime.UtcNow - testStart).TotalSeconds;
            if (seconds <= 0)
                return;
            testRecvKbs = (float)((Interlocked.Read(ref bytesIn) - testIn0) / 1024.0 / seconds);
            testSendKbs = (float)((Interlocked.Read(ref bytesOut) - testOut0) / 1024.0 / seconds);
        }

        static string InterfaceName(int i)
        {
            return new[] { "LAN1", "LAN2", "WiFi STA", "WiFi AP" }[i];
        }

        // ---- WiFi scan: the AP file ----

        byte Scan(out byte[] data, out string note)
        {
            data = null;
            try
            {
                List<string[]> aps = ReadAps();
                var blocks = new List<string>();
                for (int i = 0; i < aps.Count; i++)
                {
                    string[] a = aps[i];
                    blocks.Add("SSID:" + a[0] + "\r\nMAC:" + a[1] + "\r\nSecurity:" + a[2] + "\r\nRSSI:" + a[3] +
                        "\r\nCNN:" + a[4] + "\r\nEncrypt:" + a[2] + "\r\nIndex:" + i);
                }
                data = Gbk.GetBytes(string.Join("\r\n\r\n", blocks));
                note = aps.Count + " access points";
                return Ok;
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is UnauthorizedAccessException)
            {
                note = ex.Message;
                return Fail;
            }
        }

        // Lines "ssid,mac,security,rssi,channel" (the SSID may hold commas, not ':'); '#' starts a comment.
        List<string[]> ReadAps()
        {
            var aps = new List<string[]>();
            if (ApFile == null)
                return aps;
            string[] lines = File.ReadAllLines(ApFile, Encoding.UTF8);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line[0] == '#')
                    continue;
                string[] f = line.Split(',');
                int k = f.Length - 4;
                int security, rssi, channel;
                string ssid = k >= 1 ? string.Join(",", f, 0, k).Trim() : "";
                string mac = k >= 1 ? f[k].Trim().ToLowerInvariant() : "";
                if (ssid.Length == 0 || ssid.Contains(":") || !IsMac(mac) || !int.TryParse(f[k + 1].Trim(), out security) ||
                    security < 0 || security > 255 || !int.TryParse(f[k + 2].Trim(), out rssi) || !int.TryParse(f[k + 3].Trim(), out channel))
                    throw new FormatException(ApFile + " line " + (n + 1) + ": expected ssid,aa:bb:cc:dd:ee:ff,security 0-255,rssi,channel");
                aps.Add(new[] { ssid, mac, security.ToString(), Math.Abs(rssi).ToString(), channel.ToString() });
            }
            return aps;
        }

        bool ApListed(string ssid)
        {
            try
            {
                return ssid.Length > 0 && ReadAps().Exists(a => a[0] == ssid);
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        static bool IsMac(string s)
        {
            string[] parts = s.Split(':');
            if (parts.Length != 6)
                return false;
            foreach (string part in parts)
            {
                byte b;
                if (part.Length != 2 || !byte.TryParse(part, System.Globalization.NumberStyles.HexNumber, null, out b))
                    return false;
            }
            return true;
        }

        // ---- tags: the tag file, served after a simulated PLC upload ----

        byte TagRead(byte[] req, out byte[] data, out string note)
        {
            data = null;
            note = null;
            if (req.Length < 6)
                return BadRequest;
            lock (sync)
            {
                if (BitConverter.ToUInt32(req, 0) == 0 && !tagUploading)
                {
                    try
                    {
                        tagBlob = BuildTagBlob(out tagCount);
                    }
                    catch (Exception ex) when (ex is IOException || ex is FormatException || ex is UnauthorizedAccessException)
                    {
                        note = ex.Message;
                        return Fail;
                    }
                    tagUploading = true;
                    tagUploadEnd = DateTime.UtcNow + TagUploadTime;
                }
                if (tagUploading)
                {
                    if (DateTime.UtcNow < tagUploadEnd)
                    {
                        note = "PLC upload running, " + tagCount + " tags";
                        return Busy;
                    }
                    tagUploading = false;
                }
                if (tagBlob == null)
                    return BadRequest;
                return ReadChunk(req, tagBlob, tagBlob.Length, out data, out note);
            }
        }

        // EE EE EE EE, u16 LE total (header and final 0 included), {00, type, ASCII name}..., 00
        byte[] BuildTagBlob(out int count)
        {
            var blob = new List<byte> { 0xEE, 0xEE, 0xEE, 0xEE, 0, 0 };
            count = 0;
            if (TagFile != null)
            {
                string[] lines = File.ReadAllLines(TagFile, Encoding.UTF8);
                for (int n = 0; n < lines.Length; n++)
                {
                    string line = lines[n].Trim();
                    if (line.Length == 0 || line[0] == '#')
                        continue;
                    int comma = line.IndexOf(',');
                    byte type;
                    string name = comma > 0 ? line.Substring(comma + 1).Trim() : "";
                    if (comma <= 0 || !byte.TryParse(line.Substring(0, comma).Trim(), out type) || type == 0 ||
                        name.Length == 0 || Encoding.UTF8.GetByteCount(name) != name.Length)
                        throw new FormatException(TagFile + " line " + (n + 1) + ": expected type 1-255,ASCII name");
                    blob.Add(0);
                    blob.Add(type);
                    blob.AddRange(Encoding.ASCII.GetBytes(name));
                    count++;
                }
            }
            blob.Add(0);
            if (blob.Count > 0xFFFF)
                throw new FormatException(TagFile + ": the tags take more than 64 KiB");
            blob[4] = (byte)blob.Count;
            blob[5] = (byte)(blob.Count >> 8);
            return blob.ToArray();
        }

        // ---- ping, telnet, PLC test: real network attempts ----

        void StartPing(IPAddress ip, int count)
        {
            int gen, job;
            lock (sync)
            {
                gen = generation;
                job = ++pingJob;
                pingArea[1] = (byte)count;
            }
            StartThread(() =>
            {
                for (int i = 0; i < count; i++)
                {
                    var sw = Stopwatch.StartNew();
                    int ms;
                    bool answered = Probe(ip, out ms);
                    lock (sync)
                    {
                        if (!running || gen != generation || job != pingJob)
                            return;
                        pingArea[0] = (byte)(answered ? 1 : 2);
                        pingArea[1] = (byte)(count - i - 1);
                        Put16(pingArea, 2, (ushort)Math.Min(ms, 0xFFFF));
                        Buffer.BlockCopy(ip.GetAddressBytes(), 0, pingArea, 4, 4);
                    }
                    Say("ping {0}: {1}", ip, answered ? ms + " ms" : "timeout");
                    if (i + 1 < count && sw.ElapsedMilliseconds < 1000)
                        Thread.Sleep(1000 - (int)sw.ElapsedMilliseconds);
                }
            });
        }

        // ICMP echo where the system allows it (mono needs root or a ping binary); otherwise a TCP connect to
        // port 7 (echo), in which a refused connection counts as an answer: the host is there and replied with
        // a reset. Behind a proxy that accepts every connection the fallback finds every host reachable.
        bool Probe(IPAddress ip, out int ms)
        {
            var sw = Stopwatch.StartNew();
            try
            {
                using (var ping = new Ping())
                {
                    PingReply reply = ping.Send(ip, 1000);
                    ms = (int)reply.RoundtripTime;
                    return reply.Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                SocketError error;
                bool answered = TryConnect(ip, 7, 1000, out error) || error == SocketError.ConnectionRefused;
                ms = (int)sw.ElapsedMilliseconds;
                return answered;
            }
        }

        void StartTelnet(IPAddress ip, int port)
        {
            int gen;
            lock (sync)
                gen = generation;
            StartThread(() =>
            {
                SocketError error;
                bool ok = TryConnect(ip, port, 3000, out error);
                lock (sync)
                {
                    if (!running || gen != generation)
                        return;
                    pingArea[20] = (byte)(ok ? 1 : 2);
                }
                Say("telnet {0}:{1}: {2}", ip, port, ok ? "connected" : error.ToString());
            });
        }

        // {ip[4], u16 port, serial[4], u8 area, u16 db} -> {u8 ok, ASCII text}
        byte[] PlcTest(byte[] req)
        {
            IPAddress ip = IpAt(req, 0);
            int port = req[4] | req[5] << 8, area = req[10], db = req[11] | req[12] << 8;
            SocketError error;
            bool ok = TryConnect(ip, port, 3000, out error);
            string text = ok
                ? string.Format("PLC {0}:{1} connected (area {2}, DB {3})", ip, port, area, db)
                : string.Format("PLC {0}:{1} not reachable: {2}", ip, port, error);
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            var data = new byte[1 + bytes.Length];
            data[0] = (byte)(ok ? 1 : 0);
            Buffer.BlockCopy(bytes, 0, data, 1, bytes.Length);
            return data;
        }

        bool TryConnect(IPAddress ip, int port, int timeoutMs, out SocketError error)
        {
            lock (sync)
                diag.Outgoing++;
            using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                try
                {
                    IAsyncResult ar = socket.BeginConnect(ip, port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(timeoutMs))
                    {
                        error = SocketError.TimedOut;
                        return false;
                    }
                    socket.EndConnect(ar);
                }
                catch (SocketException ex)
                {
                    error = ex.SocketErrorCode;
                    return false;
                }
            }
            lock (sync)
                diag.OutgoingOk++;
            error = SocketError.Success;
            return true;
        }

        // ---- Modbus TCP: FC01 read coils, FC03 read holding registers ----

        bool ServeModbus(Stream s, string peer)
        {
            var head = new byte[7];
            if (!ReadExact(s, head, 7))
                return false;
            int len = head[4] << 8 | head[5];
            if (len < 2 || len > 254)
            {
                Say("{0} modbus: bad MBAP length {1}, connection dropped", peer, len);
                return false;
            }
            var pdu = new byte[len - 1];
            if (!ReadExact(s, pdu, pdu.Length))
                return false;
            lock (sync)
            {
                modbusRequests++;
                diag.ModbusRequests++;
            }
            string note;
            byte[] answer = ModbusAnswer(pdu, out note);
            var frame = new byte[7 + answer.Length];
            Buffer.BlockCopy(head, 0, frame, 0, 4);               // transaction and protocol id echoed
            frame[4] = (byte)((answer.Length + 1) >> 8);
            frame[5] = (byte)(answer.Length + 1);
            frame[6] = head[6];                                   // unit id echoed
            Buffer.BlockCopy(answer, 0, frame, 7, answer.Length);
            Send(s, frame);
            Say("{0} modbus unit {1} FC{2:X2} -> {3}", peer, head[6], pdu[0], note);
            return true;
        }

        byte[] ModbusAnswer(byte[] pdu, out string note)
        {
            byte fc = pdu[0];
            if (fc != 1 && fc != 3)
                return ModbusException(fc, 1, out note);
            if (pdu.Length < 5)
                return ModbusException(fc, 3, out note);
            int start = pdu[1] << 8 | pdu[2], count = pdu[3] << 8 | pdu[4];
            if (count < 1 || count > (fc == 1 ? 2000 : 125))
                return ModbusException(fc, 3, out note);
            if (start + count > TableSize)
                return ModbusException(fc, 2, out note);
            byte[] answer;
            lock (sync)
            {
                if (fc == 1)
                {
                    answer = new byte[2 + (count + 7) / 8];
                    for (int i = 0; i < count; i++)
                        if (Coils[start + i])
                            answer[2 + i / 8] |= (byte)(1 << (i % 8));
                }
                else
                {
                    answer = new byte[2 + count * 2];
                    for (int i = 0; i < count; i++)
                    {
                        answer[2 + i * 2] = (byte)(HoldingRegisters[start + i] >> 8);
                        answer[3 + i * 2] = (byte)HoldingRegisters[start + i];
                    }
                }
            }
            answer[0] = fc;
            answer[1] = (byte)(answer.Length - 2);
            note = string.Format("{0} {1} from {2}", count, fc == 1 ? "coils" : "registers", start);
            return answer;
        }

        static byte[] ModbusException(byte fc, byte code, out string note)
        {
            note = "exception " + code;
            return new byte[] { (byte)(fc | 0x80), code };
        }

        // ---- helpers ----

        void Say(string format, params object[] args)
        {
            Action<string> log = Log;
            if (log != null)
                log(string.Format(format, args));
        }

        static void StartThread(ThreadStart start)
        {
            new Thread(start) { IsBackground = true }.Start();
        }

        static byte[] Copy(byte[] b)
        {
            return b == null ? null : (byte[])b.Clone();
        }

        static IPAddress IpAt(byte[] b, int at)
        {
            return new IPAddress(new[] { b[at], b[at + 1], b[at + 2], b[at + 3] });
        }

        static void Put16(byte[] b, int at, ushort v)
        {
            b[at] = (byte)v;
            b[at + 1] = (byte)(v >> 8);
        }

        static void Put32(byte[] b, int at, uint v)
        {
            Put16(b, at, (ushort)v);
            Put16(b, at + 2, (ushort)(v >> 16));
        }

        static void PutFloat(byte[] b, int at, float v)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(v), 0, b, at, 4);
        }

        static void PutIp(byte[] b, int at, string ip)
        {
            Buffer.BlockCopy(IPAddress.Parse(ip).GetAddressBytes(), 0, b, at, 4);
        }

        static void PutText(byte[] b, int at, int size, Encoding encoding, string text)
        {
            byte[] bytes = encoding.GetBytes(text);
            Array.Clear(b, at, size);
            Buffer.BlockCopy(bytes, 0, b, at, Math.Min(bytes.Length, size));
        }
    }
}
