/*
 * Dialog that edits one Modbus polling entry. The caller fills mItem and mInters before showing
 * it. Load copies mItem into the controls. The change handlers route through check, which enables
 * and colours the replace-value box. The OK button parses the controls back into mItem and closes
 * with DialogResult.OK. The nested NetXModbusItem holds the entry, converts lists of entries to
 * and from 20-byte records, and keeps a static snapshot so that a new entry can continue from the
 * previous one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriveLix
{
    public partial class frmNetXProModbusItemEdit : Form
    {
        /// <summary>
        /// Edited in place. If parsing fails partway through, the fields assigned before the
        /// failure keep their new values even though the dialog stays open.
        /// </summary>
        public NetXModbusItem mItem = new NetXModbusItem();
        /// <summary>
        /// Names appended after the ten fixed interfaces, so the first of them gets combo index 10.
        /// </summary>
        public List<string> mInters = new List<string>();
        public frmNetXProModbusItemEdit()
        {
            InitializeComponent();
        }

        private void frmNetXProModbusItemEdit_Load(object sender, EventArgs e)
        {
            // The fixed order is X1, X2, TCP1..TCP8 (indices 0-9), which matches what
            // GetInterString prints for those indices.
            comboInter.Items.Clear();
            comboInter.Items.Add("X1");
            comboInter.Items.Add("X2");
            for (int i = 0; i < 8; i++)
            {
                comboInter.Items.Add("TCP" + (i + 1));
            }
            for (int i = 0; i < mInters.Count; i++)
            {
                comboInter.Items.Add(mInters[i]);
            }
            // mItem.mInter must be a valid index into the list just built, or setting
            // SelectedIndex throws.
            comboInter.SelectedIndex = mItem.mInter;
            textBoxSlaveId.Text = mItem.mSlaveId + "";
            comboFunc.SelectedIndex = mItem.mFunc;
            textBoxAddress.Text = mItem.mAddr + "";
            // Comes after comboFunc is set, because selecting function 4 or 5 fires
            // comboFunc_SelectedIndexChanged, which writes "1" here first.
            textBoxRegCount.Text = mItem.mRegCount + "";
            comboTrigger.SelectedIndex = mItem.mTrigger;
            comboHandle.SelectedIndex = mItem.mHandle;
            // Handle index 2 is the replace mode. For bit functions only the first byte is shown,
            // as "1" or "0". For register functions two bytes per register are shown, capped at 4:
            // for example, a count of 1 gives 4 hex digits, and a count of 3 gives 8.
            if (mItem.mHandle == 2)
            {
                if (NetXModbusItem.RegUnit[mItem.mFunc] == 1)
                {
                    textReplaceValue.Text = (mItem.mReplaceValues[0] == 1) ? "1" : "0";
                }
                else
                {
                    int length = 0;
                    if (mItem.mRegCount > 2) length = 4;
                    else length = mItem.mRegCount * 2;
                    textReplaceValue.Text = BitConverter.ToString(mItem.mReplaceValues, 0, length).Replace("-", "");
                }
            }
            else
            {
                textReplaceValue.Text = "";
            }
            // Setting the controls above already fired some handlers; this final call leaves the
            // box state consistent with every field.
            check();
        }
        /// <summary>
        /// 功能码与寄存数关联
        /// </summary>
        private void comboFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 4 and 5 are the single coil and single register writes in FUNC order, so the
            // count is locked at one.
            if (comboFunc.SelectedIndex == 4 || comboFunc.SelectedIndex == 5)
            {//写功能码，寄存器数都为1
                textBoxRegCount.ReadOnly = true;
                textBoxRegCount.Text = "1";
            }
            else textBoxRegCount.ReadOnly = false;
            check();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                mItem.mInter = (byte)comboInter.SelectedIndex;
                // Non-numeric or out-of-range text (slave over 255, address or count over 65535)
                // throws into the catch below.
                mItem.mSlaveId = Convert.ToByte(textBoxSlaveId.Text);
                mItem.mFunc = (byte)comboFunc.SelectedIndex;
                mItem.mAddr = Convert.ToUInt16(textBoxAddress.Text);
                mItem.mRegCount = Convert.ToUInt16(textBoxRegCount.Text);
                mItem.mTrigger = (byte)comboTrigger.SelectedIndex;
                // Repeats the single-write rule so a count typed before the lock cannot survive.
                if (mItem.mFunc == 4 || mItem.mFunc == 5)
                {
                    mItem.mRegCount = 1;
                }
                mItem.mHandle = (byte)comboHandle.SelectedIndex;
                string cs = "";
                // Spaces are dropped and an odd length is left-padded: "ABC" becomes "0ABC", which
                // gives bytes 0x0A and 0xBC. Up to four byte pairs are read; missing ones become 0
                // and extra digits are ignored. This runs even when the handle is not "replace",
                // so an empty box zeroes all four bytes.
                string text = textReplaceValue.Text.Replace(" ", "");
                if (text.Length % 2 == 1)
                {
                    text = "0" + text;
                }
                for (int i = 0; i < 4; i++)
                {
                    if (i * 2 < text.Length)
                    {
                        cs = text.Substring(i * 2, 2);
                        mItem.mReplaceValues[i] = Convert.ToByte(cs, 16);
                    }
                    else
                    {
                        mItem.mReplaceValues[i] = 0;
                    }
                }
            }
            catch
            {
                MessageBox.Show("输入错误，请确认后继续", "信息提示");
                return;
            }
            // mRegCount is unsigned, so this only rejects 0.
            if (mItem.mRegCount <= 0)
            {
                MessageBox.Show("寄存器数不能为空", "信息提示");
                return;
            }
            if (mItem.mSlaveId == 0)
            {
                MessageBox.Show("站点号不能为0", "信息提示");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Colours only; button1_Click does not consult the yellow state. Bit functions pass only
        /// with a count of 1 and a text of exactly "0" or "1". Register functions pass with a count
        /// of at most 2 and exactly count×4 characters (a count of 2 needs 8 hex digits).
        /// </summary>
        private void check()
        {
            if (comboHandle.SelectedIndex == 2)
            {//替换
                textReplaceValue.Enabled = true;
                textReplaceValue.BackColor = Color.White;
            }
            else
            {
                textReplaceValue.Enabled = false;
                textReplaceValue.BackColor = Color.White;
            }
            if (textReplaceValue.Enabled)
            {//需要进行替换值的检查
                int func = comboFunc.SelectedIndex;
                int regcount = 0;
                // An unparsable count stays 0, so in the register case only an empty text passes.
                int.TryParse(textBoxRegCount.Text, out regcount);
                if (NetXModbusItem.RegUnit[func] == 1)
                {//按位
                    if (regcount == 1 && textReplaceValue.Text.Length == 1 && (textReplaceValue.Text == "0" || textReplaceValue.Text == "1"))
                    {
                        textReplaceValue.BackColor = Color.White;
                    }
                    else
                    {
                        textReplaceValue.BackColor = Color.Yellow;
                    }
                }
                else
                {//不按位
                    if (regcount <= 2 && textReplaceValue.Text.Length == regcount * 4)
                    {
                        textReplaceValue.BackColor = Color.White;
                    }
                    else
                    {
                        textReplaceValue.BackColor = Color.Yellow;
                    }
                }
            }
            else
            {
                textReplaceValue.BackColor = Color.White;
            }
        }

        private void comboHandle_SelectedIndexChanged(object sender, EventArgs e)
        {
            check();
        }

        private void textBoxRegCount_TextChanged(object sender, EventArgs e)
        {
            check();
        }

        private void textReplaceValue_TextChanged(object sender, EventArgs e)
        {
            check();
        }

        /// <summary>
        /// One mapping entry. The byte fields hold indices into the dialog's combo lists.
        /// </summary>
        public class NetXModbusItem
        {
            public static string[] FUNC = {"读线圈(FC1)",
			    "读输入状态(FC2)",
			    "读保持寄存器(FC3)",
                "读输入寄存器(FC4)",
                "写单线圈(FC5)",
			    "写单保持寄存器(FC6)",
			    "写多线圈(FC15)",
			    "写多保持寄存器(FC16)"};
            /// <summary>
            /// Bits per unit for each function index: 1 for coil or status functions, 16 for
            /// register functions. GetBytes and check use it.
            /// </summary>
            public static int[] RegUnit = { 1,1,16,16,1,16,1,16 };
            //功能码写
            public static int[] Dir = {0,0,0,0,1,1,1,1};
            public static string[] TRIGGER = { "周期" ,"值变化"};

            public byte mInter;     // 设备
            public byte mSlaveId; //站号
            public byte mFunc;      // 功能码
            public UInt16 mOffset; // 偏移量
            public UInt16 mAddr;    // 地址
            public UInt16 mRegCount; // 寄存器个数
            public byte mTrigger; //触发模式
            public byte mHandle;  //异常处理
            public byte[] mReplaceValues = new byte[4];  //替换值

            /// <summary>
            /// Shared by all instances. They are written by Save and read back by Load.
            /// </summary>
            public static byte _Inter;     // 设备
            public static byte _Func;      // 功能码
            public static UInt16 _Addr;    // 地址
            public static UInt16 _RegCount; // 寄存器个数
            public static byte _Trigger; //触发模式
            public static byte _SlaveId; //站号


            /// <summary>
            /// Writes one 20-byte record per item: marker 0xCE, then interface, slave, function,
            /// address and count (each low byte first), trigger, handle and the four replace bytes.
            /// Bytes 14-19 of each record are left untouched. data must hold 20 bytes per item; for
            /// example, 3 items from offset 0 return 60.
            /// </summary>
            public static int ToArray(byte[] data, int offset, List<NetXModbusItem> maplist)
            {
                for (int i = 0; i < maplist.Count; i++)
                {
                    NetXModbusItem item = maplist[i];
                    data[offset] = 0xCE;
                    data[offset + 1] = item.mInter;
                    data[offset + 2] = item.mSlaveId;
                    data[offset + 3] = item.mFunc;
                    data[offset + 4] = (byte)(item.mAddr & 0xFF);
                    data[offset + 5] = (byte)((item.mAddr & 0xFF00) >> 8);
                    data[offset + 6] = (byte)(item.mRegCount & 0xFF);
                    data[offset + 7] = (byte)((item.mRegCount & 0xFF00) >> 8);
                    data[offset + 8] = item.mTrigger;
                    data[offset + 9] = item.mHandle;
                    data[offset + 10] = item.mReplaceValues[0];
                    data[offset + 11] = item.mReplaceValues[1];
                    data[offset + 12] = item.mReplaceValues[2];
                    data[offset + 13] = item.mReplaceValues[3];
                    offset += 20;
                }
                return offset;
            }
            /// <summary>
            /// Reads records until a byte other than 0xCE or offset reaches end, appending each one
            /// to list. Returns the offset of the first unread byte, so a terminating marker is not
            /// consumed.
            /// </summary>
            public static int FromArray(byte[] data, int offset, int end, ref List<NetXModbusItem> list)
            {
                int count = 0;
                NetXModbusItem item = null;
                while (count < 512 && offset < end)
                {
                    char sn = (char)data[offset];
                    if(sn != 0xCE)
                    {//序列码不是CE认为是结束了
                        break;
                    }
                    item = new NetXModbusItem();
                    item.mInter = (byte)data[offset + 1];
                    item.mSlaveId = (byte)data[offset + 2];
                    item.mFunc = (byte)data[offset + 3];
                    item.mAddr = (UInt16)(data[offset + 4] | (data[offset + 5] << 8));
                    item.mRegCount = (UInt16)(data[offset + 6] | (data[offset + 7] << 8));
                    item.mTrigger = (byte)data[offset + 8];
                    item.mHandle = (byte)data[offset + 9];
                    item.mReplaceValues[0] = (byte)data[offset + 10];
                    item.mReplaceValues[1] = (byte)data[offset + 11];
                    item.mReplaceValues[2] = (byte)data[offset + 12];
                    item.mReplaceValues[3] = (byte)data[offset + 13];
                    offset += 20;
                    list.Add(item);
                }
                return offset;
            }
            
            public void Copy(NetXModbusItem item)
            {
                mInter = item.mInter;
                mFunc = item.mFunc;
                mAddr = item.mAddr;
                mRegCount = item.mRegCount;
                mTrigger = item.mTrigger;
                mSlaveId = item.mSlaveId;
                mHandle = item.mHandle;
                // Copies the contents of the array, so the two items do not share it afterwards.
                Array.Copy(item.mReplaceValues, mReplaceValues, mReplaceValues.Length);
            }
            public void Save()
            {
                _Inter = mInter;
                _Func = mFunc;
                _Addr = mAddr;
                _RegCount = mRegCount;
                _Trigger = mTrigger;
                _SlaveId = mSlaveId;
            }
            /// <summary>
            /// Restores the snapshot but starts the address just past the saved range. Address 100
            /// with count 10 loads as address 110, and the 16-bit cast wraps: 65530+10 gives 4.
            /// Handle and replace values are not part of the snapshot.
            /// </summary>
            public void Load()
            {
                mInter = _Inter;
                mFunc = _Func;
                mAddr = (ushort)(_Addr + _RegCount);
                mRegCount = _RegCount;
                mTrigger = _Trigger;
                mSlaveId = _SlaveId;
            }
            public string GetFuncString()
            {
                if(mFunc < FUNC.Length) return FUNC[mFunc]; 
                return ""; 
            }
            //获得该功能码是读(0)还是写(1)
            public int GetDir()
            {
                if (mFunc < Dir.Length) return Dir[mFunc];
                else return 0;
            }
            /// <summary>
            /// Also forces mRegCount to 1 for functions 4 and 5. The result is count×unit bits
            /// rounded up to whole bytes: 10 coils give (10-1)/8+1 = 2, and 3 registers give
            /// (48-1)/8+1 = 6. A count of 0 still gives 1 because -1/8 truncates to 0. An unknown
            /// function gives 0.
            /// </summary>
            public int GetBytes()
            {
                int unit = 0;
                if (mFunc == 4 || mFunc == 5)
                {//所有的写都是寄存器数为1
                    mRegCount = 1;
                }
                if (mFunc < RegUnit.Length)
                    unit = RegUnit[mFunc];
                if (unit == 0) return 0;
                return (mRegCount * unit - 1) / 8 + 1;
            }
            public string GetTriggerString()
            {
                if (mTrigger < TRIGGER.Length) return TRIGGER[mTrigger];
                return "";
            }
            public string GetInterString()
            {
                // Indices 2-9 print as TCP1-TCP8. Names from mInters are not consulted, so index
                // 10 prints as TCP9.
                if (mInter < 2) return "X" + (mInter + 1);
                return "TCP" + (mInter - 1);
            }
        }
    }
}
