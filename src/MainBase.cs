using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PriveLix
{
    /// <summary>
    /// 模块配置窗体的基类: 一个工作线程, 一次一个请求, TCP mIPAddress:9000
    /// 帧 (双向): A5, cmd, status, len(u16 LE), payload[len]; 状态 0 成功, 1 忙, 2 请求错误, 3 失败
    /// </summary>
    public class MainBase : Form
    {
        /// <summary>
        /// Openning, Opening and Connecting share the value 1 and compare equal.
        /// </summary>
        public enum DeviceStatus { Close = 0, Openning = 1, Opening = 1, Connecting = 1, Open = 2 }

        public delegate void WriteConfigEvent();

        /// <summary>下载配置成功后在界面线程调用</summary>
        public WriteConfigEvent WriteConfigComplete;
        public string mIPAddress;

        protected DeviceStatus mDeviceStatus = DeviceStatus.Close;
        protected readonly List<string[]> mSettingAttrs = new List<string[]>();
        protected readonly List<string[]> mDiacrisisAttrs = new List<string[]>();

        protected byte[] mDeviceInfo = new byte[128];
        protected byte[] mConfigBytes;
        protected int mConfigBytesLen;
        protected int mConfigBytesReadLen;
        protected readonly int mConfigBytesMaxLen;
        protected bool mConfigBytesNew;

        protected byte[] mDiacrisisInfo = new byte[512];
        protected byte[] mDiacrisisModbusS7Info = new byte[1024];
        protected bool mGetDiacrisisModbusS7New;

        protected byte[] mTagReadData = new byte[65536];
        protected int mTagReadBytes;
        /// <summary>
        /// This is written by both the form and the worker, hence volatile. 0 means idle, 1 means
        /// requested, 2 means reading and 3 means finished.
        /// </summary>
        protected volatile int cmd_read_tag_read;

        protected readonly List<string> mWifiAps = new List<string>();
        protected readonly List<string> mMessage = new List<string>();
        protected readonly object mMessageLock = new object();

        internal const int ConfigPort = 9000;
        internal const int DefaultTimeout = 2000, ScanTimeout = 12000, LongTimeout = 5000;
        private const int ReconnectDelay = 3000, PollInterval = 500, TagTimeout = 60000, ChunkSize = 1024;
        private const byte CMD_INFO = 0x01, CMD_CFG_READ = 0x02, CMD_CFG_WRITE = 0x03, CMD_RESET = 0x06;
        private const byte CMD_DIAG_READ = 0x07, CMD_DIAG_CLEAR = 0x08, CMD_S7DIAG_READ = 0x09, CMD_WIFI_SCAN = 0x0A;
        private const byte CMD_PING = 0x0B, CMD_TELNET = 0x0C, CMD_PLC_TEST = 0x0D, CMD_TAG_READ = 0x0E;
        internal const byte STATUS_OK = 0, STATUS_BUSY = 1;

        // 界面线程的状态 (工作线程通过 BeginInvoke 设置)
        private bool mIsReadGernal, mDeviceInfoFlag, mIsReadConfig, mReadConfigFlag, mWriteConfigFlag;
        private bool mReadMapDone, mGetDiacrisisFlag, mIsScanWifi;
        /// <summary>
        /// The start value lies far in the past, so the first poll after startup passes the 500 ms
        /// check while the clock is still near 0.
        /// </summary>
        private long mDiagLast = -100000, mS7DiagLast = -100000;
        /// <summary>
        /// These flags are set on the UI thread and cleared on the worker.
        /// </summary>
        private volatile bool mDiagBusy, mS7DiagBusy;

        // 工作线程
        private readonly Queue<WorkItem> mRequests = new Queue<WorkItem>();
        private readonly AutoResetEvent mWake = new AutoResetEvent(false);
        private Thread mWorker;
        private volatile bool mStop;
        /// <summary>
        /// This is read by OnFormClosed on the UI thread to break a blocking read.
        /// </summary>
        private volatile TcpClient mClient;
        private NetworkStream mStream;
        /// <summary>
        /// mLastConnect starts in the past, so the first diagnostic poll or tag read may connect at
        /// once.
        /// </summary>
        private long mLastConnect = -100000, mReconnectAt, mTagStart, mTagNext;
        private int mTagPos;
        private readonly byte[] mTagBuf = new byte[65536];

        private static readonly Stopwatch sClock = Stopwatch.StartNew();
        private static readonly object sInitLock = new object();
        private static bool sDeviceInfoInit;
        private static Encoding sGbk;

        private enum WorkOp { Startup, Info, Config, Write, Reset, DiagClear, Diag, S7Diag, Scan, Command, PlcTest }

        private sealed class WorkItem
        {
            public WorkOp Op;
            public byte Cmd;
            public byte[] Payload, Data, Data2;
            public string FailText;

            public WorkItem(WorkOp op, string failText)
            {
                Op = op;
                FailText = failText;
            }
        }

        /// <summary>模块回复了错误状态 (链路正常)</summary>
        private sealed class DeviceException : Exception
        {
            public DeviceException(byte status) : base("状态 " + status) { }
        }

        public MainBase() : this(32768)
        {
        }

        protected MainBase(int configSize)
        {
            mConfigBytes = new byte[configSize];
            mConfigBytesMaxLen = configSize;
            // 0xFF matches the erased-flash value that BytesToText treats as the end of a string.
            Fill(mConfigBytes, 0, 0xFF);
            lock (sInitLock)
            {
                if (!sDeviceInfoInit)
                {
                    // This runs once per process, however many forms are created.
                    DeviceInfo.Init();
                    sDeviceInfoInit = true;
                }
            }
        }

        protected bool IsReadGernal { get { return mIsReadGernal; } }
        /// <summary>
        /// This is also true while an imported config file is waiting to be taken by
        /// ReadConfigFlag.
        /// </summary>
        protected bool IsReadConfig { get { return mIsReadConfig || mConfigBytesNew; } }
        protected bool IsScanWifi { get { return mIsScanWifi; } }
        protected bool mReadMapConfigCompleted { get { return mReadMapDone; } }
        protected bool DeviceInfoFlag { get { return Take(ref mDeviceInfoFlag); } }
        protected bool WriteConfigFlag { get { return Take(ref mWriteConfigFlag); } }
        protected bool GetDiacrisisFlag { get { return Take(ref mGetDiacrisisFlag); } }

        /// <summary>读取配置完成, 或导入了配置文件 (mConfigBytesNew), 各返回一次 true</summary>
        protected bool ReadConfigFlag
        {
            get
            {
                // A pending import turns into one read-config notification, just like a completed
                // read.
                if (mConfigBytesNew)
                {
                    mConfigBytesNew = false;
                    mIsReadConfig = true;
                    mReadConfigFlag = true;
                }
                return Take(ref mReadConfigFlag);
            }
        }

        /// <summary>
        /// The flag is read and cleared in one step, so each event is reported to the form once.
        /// </summary>
        private static bool Take(ref bool flag)
        {
            bool v = flag;
            flag = false;
            return v;
        }

        public void SendMessage(string msg)
        {
            lock (mMessageLock)
                mMessage.Add(msg);
        }

        protected void GetGeranlInfo()
        {
            Enqueue(new WorkItem(WorkOp.Info, "读取基本信息失败"));
        }

        protected void GetGonfig()
        {
            mReadMapDone = false;
            Enqueue(new WorkItem(WorkOp.Config, "读取配置失败"));
        }

        protected void WriteConfig()
        {
            WorkItem w = new WorkItem(WorkOp.Write, "下载配置失败");
            // Data is a clone, so edits the form makes while the worker is sending do not change
            // the bytes in flight.
            w.Data = (byte[])mConfigBytes.Clone();
            w.Data2 = TakeMapSnapshot();
            Enqueue(w);
        }

        protected void Reset()
        {
            Enqueue(new WorkItem(WorkOp.Reset, "重启模块失败"));
        }

        protected void DiacrisisReset()
        {
            Enqueue(new WorkItem(WorkOp.DiagClear, "诊断数据清零失败"));
        }

        /// <summary>每个 tick 都会调用: 正在进行或距上次不到 500ms 时忽略</summary>
        protected void GetDiacrisis()
        {
            long now = Now();
            if (mDiagBusy || now - mDiagLast < PollInterval)
                return;
            mDiagBusy = true;
            mDiagLast = now;
            Enqueue(new WorkItem(WorkOp.Diag, "读取诊断数据失败"));
        }

        protected void GetModbusS7Diacrisis(int start, int type)
        {
            long now = Now();
            if (mS7DiagBusy || now - mS7DiagLast < PollInterval)
                return;
            mS7DiagBusy = true;
            mS7DiagLast = now;
            WorkItem w = new WorkItem(WorkOp.S7Diag, "读取诊断数据失败");
            // start goes out as a little-endian u16, and any bits above 16 are dropped. type is a
            // single byte.
            w.Payload = new byte[] { (byte)start, (byte)(start >> 8), (byte)type };
            Enqueue(w);
        }

        protected void ScanWifi()
        {
            // Only one scan runs at a time. Execute clears the flag on the UI thread whether the
            // scan succeeds or fails.
            if (mIsScanWifi)
                return;
            mIsScanWifi = true;
            Enqueue(new WorkItem(WorkOp.Scan, "扫描热点失败"));
        }

        protected void PingCmd(string ip)
        {
            byte[] p = IpPayload(ip, 5);
            if (p == null)
                return;
            p[4] = 4;
            SendCommand(CMD_PING, p, "Ping命令失败");
        }

        protected void TelnetCmd(string ip, ushort port)
        {
            byte[] p = IpPayload(ip, 6);
            if (p == null)
                return;
            PutUInt(p, 4, 2, port);
            SendCommand(CMD_TELNET, p, "测试连接失败");
        }

        /// <summary>{ip[4], u16 port, serial[4], u8 area=plcState2[0], u16 db=plcState2[1]}, 回复 {u8 ok, 文本}</summary>
        protected void PLC_Test_Cmd(string ip, ushort port, byte[] serial4, int[] plcState2)
        {
            byte[] p = IpPayload(ip, 13);
            if (p == null)
                return;
            PutUInt(p, 4, 2, port);
            // A serial shorter than 4 bytes leaves the remaining bytes 0, and extra bytes are
            // ignored.
            if (serial4 != null)
                Buffer.BlockCopy(serial4, 0, p, 6, Math.Min(4, serial4.Length));
            if (plcState2 != null && plcState2.Length > 0)
                p[10] = (byte)plcState2[0];
            if (plcState2 != null && plcState2.Length > 1)
                PutUInt(p, 11, 2, (uint)plcState2[1]);
            WorkItem w = new WorkItem(WorkOp.PlcTest, "PLC测试失败");
            w.Payload = p;
            Enqueue(w);
        }

        private byte[] IpPayload(string ip, int length)
        {
            byte[] addr;
            if (!TryParseIp(ip, out addr))
            {
                SendMessage("IP地址格式错误");
                return null;
            }
            byte[] p = new byte[length];
            Buffer.BlockCopy(addr, 0, p, 0, 4);
            return p;
        }

        /// <summary>界面 → mConfigBytes; 找不到的控件跳过 (字节保留); 格式错误抛出 "控件名: 参数格式错误"</summary>
        protected void UpdateConfigToArray(Control root)
        {
            if (root == null)
                return;
            // The form is parsed into a copy, so one bad field leaves mConfigBytes untouched. The
            // update is all or nothing.
            byte[] buf = (byte[])mConfigBytes.Clone();
            foreach (string[] attr in mSettingAttrs)
            {
                string name, type, extra;
                int offset;
                Control c = FindControl(root, attr, buf.Length, out name, out type, out offset, out extra);
                if (c == null)
                    continue;
                try
                {
                    ControlToBytes(c, type, extra, buf, offset);
                }
                catch (Exception)
                {
                    // The parse exception is replaced so the message names the control.
                    throw new Exception(name + ": 参数格式错误");
                }
            }
            // The copy is written back only after every field has parsed.
            Buffer.BlockCopy(buf, 0, mConfigBytes, 0, buf.Length);
        }

        protected void UpdateConfigToUI(Control root)
        {
            BytesToControls(root, mSettingAttrs, mConfigBytes);
        }

        protected void UpdateDiacrisisToUI(Control root)
        {
            BytesToControls(root, mDiacrisisAttrs, mDiacrisisInfo);
        }

        private static Control FindControl(Control root, string[] attr, int bufLen, out string name, out string type, out int offset, out string extra)
        {
            name = type = extra = "";
            offset = 0;
            // An entry reads {name, type, offset, optional extra}. Short entries, unknown types
            // and fields running past the buffer are skipped. For example, a string32 at 2030 in a
            // 2048-byte buffer ends at 2062 and is skipped.
            if (attr == null || attr.Length < 3 || string.IsNullOrEmpty(attr[0]) || attr[1] == null)
                return null;
            name = attr[0];
            type = attr[1];
            extra = attr.Length > 3 && attr[3] != null ? attr[3] : "";
            int size = TypeSize(type);
            if (size == 0 || !int.TryParse(attr[2], out offset) || offset < 0 || offset + size > bufLen)
                return null;
            // The search is recursive, and the first match wins when names repeat.
            Control[] found = root.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        private static int TypeSize(string type)
        {
            switch (type)
            {
                case "Byte": case "enum": return 1;
                case "UInt16": case "hex2": return 2;
                case "UInt32": case "ip": case "hex4": case "float": return 4;
                case "mac": case "hex6": return 6;
                case "string16": return 16;
                case "string20": return 20;
                case "string32": return 32;
                case "string64": return 64;
                case "string128": return 128;
                default: return 0;
            }
        }

        private static bool IsInteger(string type)
        {
            return type == "Byte" || type == "UInt16" || type == "UInt32" || type == "enum";
        }

        private static Encoding Gbk
        {
            get { return sGbk ?? (sGbk = Encoding.GetEncoding(936)); }
        }

        private static Encoding TextEncoding(string extra)
        {
            return extra == "GBK" ? Gbk : Encoding.UTF8;
        }

        /// <summary>
        /// The value is little-endian. For example, bytes 34 12 read as 0x1234.
        /// </summary>
        private static uint GetUInt(byte[] buf, int offset, int size)
        {
            uint v = 0;
            for (int i = size - 1; i >= 0; i--)
                v = (v << 8) | buf[offset + i];
            return v;
        }

        /// <summary>
        /// The value is written low byte first, and bits above size bytes are dropped.
        /// </summary>
        private static void PutUInt(byte[] buf, int offset, int size, uint v)
        {
            for (int i = 0; i < size; i++)
                buf[offset + i] = (byte)(v >> (8 * i));
        }

        private static void Fill(byte[] buf, int from, byte value)
        {
            for (int i = from; i < buf.Length; i++)
                buf[i] = value;
        }

        private static void ControlToBytes(Control c, string type, string extra, byte[] buf, int offset)
        {
            int size = TypeSize(type);
            string text = c.Text.Trim();
            if (IsInteger(type))
            {
                ComboBox cb = c as ComboBox;
                CheckBox ck = c as CheckBox;
                uint v;
                // A ComboBox with nothing selected keeps the old bytes.
                if (cb != null && cb.SelectedIndex < 0)
                    return; // 未选择: 保留原来的字节
                if (cb != null)
                    v = (uint)cb.SelectedIndex;
                else if (ck != null)
                    v = ck.Checked ? 1u : 0u;
                else
                    v = uint.Parse(text, NumberStyles.None, CultureInfo.InvariantCulture);
                // The size < 4 guard matters because C# masks the shift count, so 1u << 32 equals
                // 1. For example, a Byte of 256 throws, while a UInt32 relies on uint.Parse for
                // its own range check.
                if (size < 4 && v >= (1u << (8 * size)))
                    throw new OverflowException();
                PutUInt(buf, offset, size, v);
                return;
            }
            switch (type)
            {
                case "ip":
                    byte[] ip;
                    if (!TryParseIp(text, out ip))
                        throw new FormatException();
                    Buffer.BlockCopy(ip, 0, buf, offset, 4);
                    break;
                case "mac":
                    Buffer.BlockCopy(ParseHexBytes(text, 6, new string[] { ":", "-", " " }), 0, buf, offset, 6);
                    break;
                case "hex6":
                    Buffer.BlockCopy(ParseHexBytes(text, 6, new string[] { extra.Length > 0 ? extra : " " }), 0, buf, offset, 6);
                    break;
                case "hex2":
                case "hex4":
                    if (text.StartsWith("0x") || text.StartsWith("0X"))
                        text = text.Substring(2);
                    // AllowHexSpecifier does not accept a 0x prefix, which is why it is stripped
                    // above. Values above 0xFFFFFFFF fail in uint.Parse.
                    uint h = uint.Parse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                    if (size == 2 && h > 0xFFFF)
                        throw new OverflowException();
                    PutUInt(buf, offset, size, h);
                    break;
                case "float":
                    // The text is parsed with the current culture, as BytesToText formats it, so
                    // the value round-trips on the same machine.
                    Buffer.BlockCopy(BitConverter.GetBytes(float.Parse(text)), 0, buf, offset, 4);
                    break;
                default: // stringN: 超长报错, 不足补 0
                    // The untrimmed text is used here, so leading and trailing spaces are stored.
                    byte[] s = TextEncoding(extra).GetBytes(c.Text);
                    if (s.Length > size)
                        throw new FormatException();
                    // The whole field is zeroed first. Text of exactly size bytes has no
                    // terminator, and BytesToText then stops at size.
                    Array.Clear(buf, offset, size);
                    Buffer.BlockCopy(s, 0, buf, offset, s.Length);
                    break;
            }
        }

        /// <summary>count 个十六进制字节, 用分隔符分开, 或连续 2*count 个数字</summary>
        private static byte[] ParseHexBytes(string text, int count, string[] separators)
        {
            string[] parts = text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            // This is the unseparated form. For example, A1B2C3D4E5F6 becomes 6 pairs of digits.
            if (parts.Length == 1 && parts[0].Length == count * 2)
            {
                string digits = parts[0];
                parts = new string[count];
                for (int i = 0; i < count; i++)
                    parts[i] = digits.Substring(i * 2, 2);
            }
            if (parts.Length != count)
                throw new FormatException();
            byte[] b = new byte[count];
            for (int i = 0; i < count; i++)
            {
                // Each part may have one or two digits.
                if (parts[i].Length > 2)
                    throw new FormatException();
                b[i] = byte.Parse(parts[i], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            return b;
        }

        private static bool TryParseIp(string text, out byte[] ip)
        {
            ip = new byte[4];
            // Null counts as empty and fails. Each part must be 0 to 255, with no sign or spaces.
            string[] parts = (text ?? "").Trim().Split('.');
            if (parts.Length != 4)
                return false;
            for (int i = 0; i < 4; i++)
            {
                if (!byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out ip[i]))
                    return false;
            }
            return true;
        }

        private static void BytesToControls(Control root, List<string[]> attrs, byte[] buf)
        {
            if (root == null)
                return;
            foreach (string[] attr in attrs)
            {
                string name, type, extra;
                int offset;
                Control c = FindControl(root, attr, buf.Length, out name, out type, out offset, out extra);
                if (c == null)
                    continue;
                ComboBox cb = c as ComboBox;
                CheckBox ck = c as CheckBox;
                if (IsInteger(type) && cb != null)
                {
                    uint v = GetUInt(buf, offset, TypeSize(type));
                    // A value past the item list shows no selection.
                    cb.SelectedIndex = v < (uint)cb.Items.Count ? (int)v : -1;
                }
                else if (IsInteger(type) && ck != null)
                {
                    ck.Checked = GetUInt(buf, offset, TypeSize(type)) != 0;
                }
                else
                {
                    string text = BytesToText(type, extra, buf, offset);
                    // The text is only assigned when it differs, so unchanged fields are not
                    // rewritten on each refresh.
                    if (c.Text != text)
                        c.Text = text;
                }
            }
        }

        private static string BytesToText(string type, string extra, byte[] buf, int o)
        {
            int size = TypeSize(type);
            switch (type)
            {
                case "Byte":
                case "UInt16":
                case "UInt32":
                    return GetUInt(buf, o, size).ToString();
                case "enum":
                    string[] texts = extra.Split('|');
                    // extra holds names separated by |, and a value past the list is shown as a
                    // number.
                    return buf[o] < texts.Length ? texts[buf[o]] : buf[o].ToString();
                case "ip":
                    return string.Format("{0}.{1}.{2}.{3}", buf[o], buf[o + 1], buf[o + 2], buf[o + 3]);
                case "mac":
                    return BitConverter.ToString(buf, o, 6).Replace('-', ':');
                case "hex2":
                    return GetUInt(buf, o, 2).ToString("X4");
                case "hex4":
                    return GetUInt(buf, o, 4).ToString("X8");
                case "hex6":
                    // With an empty extra the digits are joined without a separator. ParseHexBytes
                    // reads that back as 12 unbroken digits.
                    return BitConverter.ToString(buf, o, 6).Replace("-", extra);
                case "float":
                    float f = BitConverter.ToSingle(buf, o);
                    return extra.Length > 0 ? f.ToString(extra) : f.ToString();
                default: // 字符串: 到第一个 0x00 或 0xFF (擦除的 flash) 为止
                    int n = 0;
                    // A string ends at the first 0x00 or 0xFF, or at size.
                    while (n < size && buf[o + n] != 0x00 && buf[o + n] != 0xFF)
                        n++;
                    return TextEncoding(extra).GetString(buf, o, n);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e); // 窗体的 Load 先设置标题和 mPingOffset
            // This guard keeps a second OnLoad from starting another worker.
            if (mWorker != null)
                return;
            // Startup is queued before the thread starts, so it is always the first item run.
            Enqueue(new WorkItem(WorkOp.Startup, null)); // 连接, 读取基本信息, 读取配置
            mWorker = new Thread(WorkerLoop);
            mWorker.IsBackground = true;
            mWorker.Name = "MainBase";
            mWorker.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The order matters. mStop first makes PostUI ignore late results. Closing the client
            // ends a blocked read, and Join waits at most 1 s.
            mStop = true;
            mWake.Set();
            TcpClient client = mClient;
            if (client != null)
                client.Close(); // 中断正在等待的读取
            if (mWorker != null && mWorker.IsAlive)
                mWorker.Join(1000);
            base.OnFormClosed(e);
        }

        private static long Now()
        {
            return sClock.ElapsedMilliseconds;
        }

        private void Enqueue(WorkItem w)
        {
            lock (mRequests)
                mRequests.Enqueue(w);
            mWake.Set();
        }

        /// <summary>排队一个只需要成功回复的命令</summary>
        private protected void SendCommand(byte cmd, byte[] payload, string failText)
        {
            WorkItem w = new WorkItem(WorkOp.Command, failText);
            w.Cmd = cmd;
            w.Payload = payload;
            Enqueue(w);
        }

        /// <summary>交给界面线程按顺序执行: 先复制缓冲区, 再设置标志</summary>
        private protected void PostUI(Action action)
        {
            try
            {
                // BeginInvoke runs delegates in posting order, so a buffer copy posted before a
                // flag is seen first.
                if (!mStop && IsHandleCreated && !IsDisposed)
                    BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
                // 窗体正在关闭
            }
        }

        private void SetStatus(DeviceStatus status)
        {
            // mDeviceStatus is only written on the UI thread.
            PostUI(delegate { mDeviceStatus = status; });
        }

        private void WorkerLoop()
        {
            while (!mStop)
            {
                WorkItem w = null;
                lock (mRequests)
                {
                    if (mRequests.Count > 0)
                        w = mRequests.Dequeue();
                }
                // Queued requests come before the timed reconnect, and tag reading only runs when
                // both are idle.
                if (w != null)
                {
                    Execute(w);
                }
                else if (mReconnectAt > 0 && Now() >= mReconnectAt)
                {
                    mReconnectAt = 0; // 重启后重新连接并读取
                    Execute(new WorkItem(WorkOp.Startup, null));
                }
                else if (!TagStep())
                {
                    // The wait ends after 100 ms or as soon as Enqueue signals.
                    mWake.WaitOne(100);
                }
            }
            CloseLink(null);
        }

        private bool Connect()
        {
            mLastConnect = Now();
            SetStatus(DeviceStatus.Openning);
            TcpClient client = new TcpClient();
            try
            {
                // BeginConnect with a wait handle gives a 2 s connect timeout. On timeout the
                // client is closed in the catch block.
                IAsyncResult ar = client.BeginConnect(mIPAddress, ConfigPort, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(DefaultTimeout))
                    throw new TimeoutException();
                client.EndConnect(ar);
                client.NoDelay = true;
                mStream = client.GetStream();
                // mClient is set after mStream, so a non-null mClient comes with a usable stream.
                mClient = client;
                SetStatus(DeviceStatus.Open);
                SendMessage("连接成功");
                return true;
            }
            catch (Exception)
            {
                client.Close();
                SetStatus(DeviceStatus.Close);
                SendMessage("连接失败");
                return false;
            }
        }

        private void CloseLink(string msg)
        {
            TcpClient client = mClient;
            mClient = null;
            mStream = null;
            if (client != null)
                client.Close();
            SetStatus(DeviceStatus.Close);
            if (msg != null)
                SendMessage(msg);
        }

        private void LinkError(Exception ex)
        {
            // NetworkStream wraps socket errors in an IOException, hence the check of
            // InnerException.
            SocketException se = (ex as SocketException) ?? (ex.InnerException as SocketException);
            // mono 把接收超时报告为 WouldBlock
            bool timeout = ex is TimeoutException || (se != null && (se.SocketErrorCode == SocketError.TimedOut || se.SocketErrorCode == SocketError.WouldBlock));
            CloseLink(timeout ? "通信超时" : "连接断开");
        }

        private void Execute(WorkItem w)
        {
            try
            {
                if (mClient == null)
                {
                    bool poll = w.Op == WorkOp.Diag || w.Op == WorkOp.S7Diag;
                    // A diagnostic poll within 3 s of the last connect attempt is dropped without
                    // a message. The finally block still clears the busy flag.
                    if (poll && Now() - mLastConnect < ReconnectDelay)
                        return; // 诊断轮询不频繁重连
                    if (!Connect())
                        return;
                }
                Run(w);
            }
            catch (Exception ex)
            {
                // DeviceException: 模块拒绝; 其它: 超时, 断线或回复格式错误 → 关闭, 下一个请求时重连
                if (!(ex is DeviceException))
                    LinkError(ex);
                if (w.FailText != null)
                    SendMessage(w.FailText);
            }
            finally
            {
                // The busy flags are cleared on success, failure and skip alike, so polling
                // resumes.
                if (w.Op == WorkOp.Diag)
                    mDiagBusy = false;
                else if (w.Op == WorkOp.S7Diag)
                    mS7DiagBusy = false;
                else if (w.Op == WorkOp.Scan)
                    PostUI(delegate { mIsScanWifi = false; });
            }
        }

        private void Run(WorkItem w)
        {
            byte[] d;
            switch (w.Op)
            {
                case WorkOp.Startup:
                    // The steps are nested through Execute so each one reports its own failure.
                    // The config read is skipped when the info step closed the link.
                    Execute(new WorkItem(WorkOp.Info, "读取基本信息失败"));
                    if (mClient != null)
                        Execute(new WorkItem(WorkOp.Config, "读取配置失败"));
                    break;
                case WorkOp.Info:
                    d = Request(CMD_INFO, null, DefaultTimeout);
                    PostUI(delegate
                    {
                        Array.Clear(mDeviceInfo, 0, mDeviceInfo.Length);
                        Buffer.BlockCopy(d, 0, mDeviceInfo, 0, Math.Min(d.Length, mDeviceInfo.Length));
                        mIsReadGernal = true;
                        mDeviceInfoFlag = true;
                    });
                    SendMessage("读取基本信息成功");
                    break;
                case WorkOp.Config:
                    PostUI(delegate { mReadMapDone = false; });
                    byte[] cfg = new byte[mConfigBytesMaxLen];
                    // ReadBlock returns the module's total, which is capped to the buffer here.
                    // For example, a total of 1500 in 2048 bytes fills bytes 1500 through 2047
                    // with 0xFF.
                    int len = Math.Min(ReadBlock(CMD_CFG_READ, cfg, 0, cfg.Length), cfg.Length);
                    Fill(cfg, len, 0xFF);
                    // The map is read on the worker before anything is posted. If the map read
                    // throws, the config bytes already fetched are discarded too, and the whole
                    // read counts as failed.
                    Action applyMap = ReadMapFromDevice();
                    PostUI(delegate
                    {
                        Buffer.BlockCopy(cfg, 0, mConfigBytes, 0, Math.Min(cfg.Length, mConfigBytes.Length));
                        mConfigBytesReadLen = len;
                        mConfigBytesLen = len;
                        if (applyMap != null)
                            applyMap();
                        mReadMapDone = true;
                        mIsReadConfig = true;
                        mReadConfigFlag = true;
                    });
                    SendMessage("读取配置成功");
                    break;
                case WorkOp.Write:
                    WriteBlock(CMD_CFG_WRITE, w.Data);
                    WriteMapToDevice(w.Data2);
                    PostUI(delegate
                    {
                        mWriteConfigFlag = true;
                        if (WriteConfigComplete != null)
                            WriteConfigComplete();
                    });
                    SendMessage("下载配置成功");
                    break;
                case WorkOp.Reset:
                    Request(CMD_RESET, null, DefaultTimeout);
                    // This stops a tag sync from continuing across the reboot.
                    cmd_read_tag_read = 0; // 退出同步标签模式
                    CloseLink("模块正在重启");
                    // After 3 s, WorkerLoop runs Startup again to reconnect and reread info and
                    // config.
                    mReconnectAt = Now() + ReconnectDelay;
                    break;
                case WorkOp.DiagClear:
                    Request(CMD_DIAG_CLEAR, null, DefaultTimeout);
                    SendMessage("诊断数据已清零");
                    break;
                case WorkOp.Diag:
                    d = Request(CMD_DIAG_READ, null, DefaultTimeout);
                    PostUI(delegate
                    {
                        Buffer.BlockCopy(d, 0, mDiacrisisInfo, 0, Math.Min(d.Length, mDiacrisisInfo.Length));
                        mGetDiacrisisFlag = true;
                        OnDiacrisisReceived();
                    });
                    break;
                case WorkOp.S7Diag:
                    d = Request(CMD_S7DIAG_READ, w.Payload, DefaultTimeout);
                    PostUI(delegate
                    {
                        Buffer.BlockCopy(d, 0, mDiacrisisModbusS7Info, 0, Math.Min(d.Length, mDiacrisisModbusS7Info.Length));
                        mGetDiacrisisModbusS7New = true;
                    });
                    break;
                case WorkOp.Scan:
                    string aps = Gbk.GetString(Request(CMD_WIFI_SCAN, null, ScanTimeout));
                    lock (mWifiAps)
                        mWifiAps.Add(aps);
                    SendMessage("扫描完成");
                    break;
                case WorkOp.Command:
                    Request(w.Cmd, w.Payload, DefaultTimeout);
                    break;
                case WorkOp.PlcTest:
                    d = Request(CMD_PLC_TEST, w.Payload, LongTimeout);
                    // Reply byte 0 nonzero means success, and the rest is GBK text with trailing
                    // NULs removed.
                    string text = d.Length > 1 ? Gbk.GetString(d, 1, d.Length - 1).TrimEnd('\0') : "";
                    SendMessage((d.Length > 0 && d[0] != 0 ? "PLC测试成功" : "PLC测试失败") + (text.Length > 0 ? ": " + text : ""));
                    break;
            }
        }

        /// <summary>
        /// 同步标签 (cmd_read_tag_read): 窗体置 1; 这里从偏移 0 开始读并置 2, 忙则 500ms 后重试,
        /// 读够 mTagReadData[4..5] 的长度 (或 60 秒超时) 后置 3
        /// </summary>
        private bool TagStep()
        {
            int state = cmd_read_tag_read;
            if (state != 1 && state != 2)
                return false;
            long now = Now();
            if (state == 1)
            {
                cmd_read_tag_read = 2;
                mTagPos = 0;
                mTagStart = mTagNext = now;
                PostUI(delegate { mTagReadBytes = 0; });
            }
            // Attempts are throttled to one per 500 ms, except when the next chunk follows at
            // once.
            if (now < mTagNext)
                return false;
            if (now - mTagStart > TagTimeout)
            {
                cmd_read_tag_read = 3;
                SendMessage("同步标签超时");
                return true;
            }
            mTagNext = now + PollInterval;
            // While syncing, a reconnect is tried at most once every 3 s.
            if (mClient == null && (now - mLastConnect < ReconnectDelay || !Connect()))
                return false;
            try
            {
                byte status;
                byte[] d = Transact(CMD_TAG_READ, ChunkRequest(mTagPos, ChunkSize), DefaultTimeout, out status);
                // A reply whose echoed offset differs from mTagPos is treated like busy and
                // retried. Nothing is stored from it.
                if (status != STATUS_OK || d.Length < 8 || GetUInt(d, 4, 4) != mTagPos)
                    return false; // 忙 (PLC 标签上传未完成) 或拒绝: 500ms 后重试
                uint total = GetUInt(d, 0, 4);
                int pos = mTagPos;
                // The chunk is capped at the space left in mTagBuf.
                byte[] chunk = new byte[Math.Min(d.Length - 8, mTagBuf.Length - pos)];
                Buffer.BlockCopy(d, 8, chunk, 0, chunk.Length);
                Buffer.BlockCopy(chunk, 0, mTagBuf, pos, chunk.Length);
                mTagPos += chunk.Length;
                int bytes = mTagPos;
                PostUI(delegate
                {
                    // The posted delegate copies from chunk, because mTagBuf is touched only by
                    // the worker.
                    Buffer.BlockCopy(chunk, 0, mTagReadData, pos, chunk.Length);
                    mTagReadBytes = bytes;
                });
                // The expected length is the little-endian u16 at bytes 4 and 5 of the data read
                // so far, and it stays unknown until 6 bytes have arrived. For example, 0x10 0x27
                // means 10000 bytes. Reading stops there, or at the module's total, or when the
                // buffer is full.
                int want = mTagPos >= 6 ? (mTagBuf[4] | (mTagBuf[5] << 8)) : int.MaxValue;
                if (mTagPos >= want || (total > 0 && mTagPos >= total) || mTagPos >= mTagBuf.Length)
                {
                    // This is posted after the chunk copies, so the form sees every byte before
                    // the state turns to 3. The == 2 check keeps a reset to 0 made in between.
                    PostUI(delegate // 数据先到界面线程，再置 3
                    {
                        if (cmd_read_tag_read == 2)
                            cmd_read_tag_read = 3;
                    });
                    SendMessage("同步标签完成");
                }
                else if (chunk.Length > 0)
                {
                    // The next chunk is read at once. An empty chunk waits 500 ms instead.
                    mTagNext = now; // 继续读下一块
                }
                return true;
            }
            catch (Exception ex)
            {
                LinkError(ex);
                return false;
            }
        }

        private static byte[] ChunkRequest(int offset, int max)
        {
            byte[] p = new byte[6];
            PutUInt(p, 0, 4, (uint)offset);
            PutUInt(p, 4, 2, (uint)max);
            return p;
        }

        private static byte[] ReadExact(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            for (int pos = 0; pos < count; )
            {
                // Read may return fewer bytes than asked, and 0 means the peer closed.
                int n = stream.Read(buf, pos, count - pos);
                if (n <= 0)
                    throw new IOException("连接已关闭");
                pos += n;
            }
            return buf;
        }

        private byte[] Transact(byte cmd, byte[] payload, int timeout, out byte status)
        {
            NetworkStream stream = mStream;
            if (stream == null)
                throw new IOException("未连接");
            return Exchange(stream, cmd, payload, timeout, out status);
        }

        /// <summary>一问一答: 发送帧 A5, cmd, 0, len(u16), payload, 读回同一 cmd 的应答, 返回其数据 (DownloadFireward 也用它)</summary>
        internal static byte[] Exchange(NetworkStream stream, byte cmd, byte[] payload, int timeout, out byte status)
        {
            int len = payload == null ? 0 : payload.Length;
            byte[] frame = new byte[5 + len];
            frame[0] = 0xA5;
            frame[1] = cmd;
            // The length goes out as a little-endian u16, so a payload must stay at or below 65535
            // bytes.
            PutUInt(frame, 3, 2, (uint)len);
            if (len > 0)
                Buffer.BlockCopy(payload, 0, frame, 5, len);
            stream.ReadTimeout = timeout;
            stream.WriteTimeout = timeout;
            stream.Write(frame, 0, frame.Length);
            byte[] head = ReadExact(stream, 5);
            // The request status byte is always 0. A reply for another command throws, which
            // closes the link.
            if (head[0] != 0xA5 || head[1] != cmd)
                throw new IOException("帧格式错误");
            status = head[2];
            // The reply length comes from the header. A length of 0 gives an empty array.
            return ReadExact(stream, head[3] | (head[4] << 8));
        }

        /// <summary>写块的一段: {u32 total, u32 offset, data[最多 1024]}</summary>
        internal static byte[] WriteChunkRequest(byte[] data, int offset)
        {
            // For example, 2048 bytes give two chunks at offsets 0 and 1024, with 1024 bytes each.
            int n = Math.Min(ChunkSize, data.Length - offset);
            byte[] p = new byte[8 + n];
            PutUInt(p, 0, 4, (uint)data.Length);
            PutUInt(p, 4, 4, (uint)offset);
            Buffer.BlockCopy(data, offset, p, 8, n);
            return p;
        }

        /// <summary>发送请求, 忙则重试, 返回成功回复的数据; 模块拒绝时抛出 DeviceException</summary>
        private protected byte[] Request(byte cmd, byte[] payload, int timeout)
        {
            // Busy replies get up to 11 attempts 200 ms apart. Stopping the form ends the retries.
            for (int retry = 0; ; retry++)
            {
                byte status;
                byte[] d = Transact(cmd, payload, timeout, out status);
                if (status == STATUS_OK)
                    return d;
                if (status != STATUS_BUSY || retry >= 10 || mStop)
                    throw new DeviceException(status);
                Thread.Sleep(200);
            }
        }

        /// <summary>分块读 {u32 offset, u16 max} → {u32 total, u32 offset, data}, 把 [offset, limit) 读到 dest 的同一位置, 返回 total</summary>
        private protected int ReadBlock(byte cmd, byte[] dest, int offset, int limit)
        {
            int total, n;
            do
            {
                byte[] d = Request(cmd, ChunkRequest(offset, Math.Min(ChunkSize, limit - offset)), DefaultTimeout);
                // The module must echo the requested offset.
                if (d.Length < 8 || GetUInt(d, 4, 4) != offset)
                    throw new IOException("帧格式错误");
                total = (int)Math.Min(GetUInt(d, 0, 4), (uint)int.MaxValue);
                n = Math.Min(d.Length - 8, limit - offset);
                Buffer.BlockCopy(d, 8, dest, offset, n);
                offset += n;
            }
            while (n > 0 && offset < Math.Min(total, limit));
            return total;
        }

        /// <summary>分块写 {u32 total, u32 offset, data}, 最后一块等待 5 秒</summary>
        private protected void WriteBlock(byte cmd, byte[] data)
        {
            // Empty data sends nothing. offset is advanced before the request, so only the last
            // chunk gets the 5 s timeout.
            for (int offset = 0; offset < data.Length; )
            {
                byte[] p = WriteChunkRequest(data, offset);
                offset += p.Length - 8;
                Request(cmd, p, offset >= data.Length ? LongTimeout : DefaultTimeout);
            }
        }

        /// <summary>(工作线程) 配置之后读取的附加数据; 返回在界面线程执行的赋值</summary>
        private protected virtual Action ReadMapFromDevice()
        {
            return null;
        }

        /// <summary>(界面线程) 下载配置时一起写入的附加数据</summary>
        private protected virtual byte[] TakeMapSnapshot()
        {
            return null;
        }

        /// <summary>(工作线程) 写入附加数据</summary>
        private protected virtual void WriteMapToDevice(byte[] data)
        {
        }

        /// <summary>(界面线程) 收到诊断数据之后</summary>
        private protected virtual void OnDiacrisisReceived()
        {
        }
    }

    /// <summary>
    /// 带映射数据的基类: 读/写配置时同时读/写映射 (mReadMapConfig / mMapConfig),
    /// 诊断数据在 mPingOffset 处解析 ping/telnet 结果
    /// </summary>
    public class MainBaseEx : MainBase
    {
        private const int MapSize = 131072;
        private const byte CMD_MAP_READ = 0x04, CMD_MAP_WRITE = 0x05;
        private const byte CMD_TEST_START = 0x10, CMD_TEST_STOP = 0x11, CMD_TEST_SWITCH = 0x12;

        protected byte[] mMapConfig = new byte[MapSize];
        protected int mMapConfigLen;
        protected byte[] mReadMapConfig = new byte[MapSize];
        protected int mReadMapConfigLen = 1024;
        protected int mPingOffset = -1;

        private int mPingCount;

        public MainBaseEx() : base(2048)
        {
        }

        protected void Test_Start(int mode)
        {
            SendCommand(CMD_TEST_START, new byte[] { (byte)mode }, "开始测速失败");
        }

        protected void Test_Stop()
        {
            SendCommand(CMD_TEST_STOP, null, "停止测速失败");
        }

        protected void Test_SwtichMode()
        {
            SendCommand(CMD_TEST_SWITCH, null, "切换模式失败");
        }

        /// <summary>先读 8 字节头 DE 12 39 EA + u32 长度; 1024 &lt; 长度 ≤ 缓冲区时读其余部分, 否则长度为 1024</summary>
        private protected override Action ReadMapFromDevice()
        {
            byte[] map = new byte[MapSize];
            for (int i = 0; i < map.Length; i++)
                map[i] = 0xFF;
            // Only the 8-byte header is read first.
            int total = ReadBlock(CMD_MAP_READ, map, 0, 8);
            int len = 1024;
            // Without this header only the first 8 bytes were read, so len is still 1024 but bytes
            // 8 through 1023 stay 0xFF.
            if (total >= 8 && map[0] == 0xDE && map[1] == 0x12 && map[2] == 0x39 && map[3] == 0xEA)
            {
                // blen counts from the start of the map, header included, and may be at most
                // MapSize.
                uint blen = BitConverter.ToUInt32(map, 4);
                if (blen > 1024 && blen <= map.Length)
                {
                    ReadBlock(CMD_MAP_READ, map, 8, (int)blen);
                    len = (int)blen;
                }
            }
            return delegate
            {
                // Bytes past len are reset to 0xFF so nothing from an older, longer map remains.
                for (int i = len; i < mReadMapConfig.Length; i++)
                    mReadMapConfig[i] = 0xFF;
                Buffer.BlockCopy(map, 0, mReadMapConfig, 0, Math.Min(len, mReadMapConfig.Length));
                mReadMapConfigLen = len;
            };
        }

        private protected override byte[] TakeMapSnapshot()
        {
            // The snapshot is at least 1024 bytes and at most MapSize. For example, an
            // mMapConfigLen of 300 sends 1024 bytes.
            int len = Math.Min(Math.Max(mMapConfigLen, 1024), mMapConfig.Length);
            byte[] map = new byte[len];
            Buffer.BlockCopy(mMapConfig, 0, map, 0, len);
            return map;
        }

        private protected override void WriteMapToDevice(byte[] data)
        {
            if (data != null)
                WriteBlock(CMD_MAP_WRITE, data);
        }

        /// <summary>P = mPingOffset: P 结果 (1 回复, 2 超时), P+1 剩余次数, P+2 毫秒, P+4 IP, P+20 telnet (1 成功, 2 超时)</summary>
        private protected override void OnDiacrisisReceived()
        {
            int p = mPingOffset;
            byte[] d = mDiacrisisInfo;
            // P + 20 must lie inside the buffer, so with 512 bytes P can be at most 491.
            if (p < 0 || p + 20 >= d.Length)
                return;
            if (d[p] == 1)
            {
                int ms = d[p + 2] | (d[p + 3] << 8);
                string time = ms == 0 ? "<1ms" : "=" + ms + "ms";
                SendMessage(string.Format("来自 {0}.{1}.{2}.{3} 的回复:字节=32 时间{4} TTL=255", d[p + 4], d[p + 5], d[p + 6], d[p + 7], time));
            }
            else if (d[p] == 2)
            {
                SendMessage("请求超时");
            }
            // This message appears only when the remaining count drops from nonzero to 0, so once
            // per ping run.
            if (d[p + 1] == 0 && mPingCount > 0)
                SendMessage("ping 命令结束");
            mPingCount = d[p + 1];
            if (d[p + 20] == 1)
                SendMessage("测试连接成功");
            else if (d[p + 20] == 2)
                SendMessage("测试连接超时");
        }
    }
}
