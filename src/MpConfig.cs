/*
 * Holds a device's network, serial-port, identity and address-mapping settings, and converts them
 * to and from a flat byte image laid out by the ConfigOffset table. ParseFromArray reads every
 * field out of such an image into a new instance. It turns the four address bytes into dotted
 * strings and rebuilds two-byte values with the low byte first. SaveToArray does the reverse into
 * a caller-supplied buffer of at least 512 bytes, and it re-parses the dotted strings through
 * IpToBytes. The set-only properties check text input before storing it. The public fields can
 * also be written directly, which skips those checks, so a bad value then only fails during the
 * save.
 */
using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// All state is in public instance fields and the class keeps no static data, so instances can
    /// be parsed, edited and saved independently of each other.
    /// </summary>
    public class MpConfig
    {
        /// <summary>
        /// Offsets are byte positions counted from the start of the image and are packed with no
        /// gaps. The last entry, MODADDRESS_START49 at 179, also takes byte 180, so the layout uses
        /// bytes 0 through 180 and an image read by ParseFromArray needs at least 181 bytes.
        /// </summary>
        public enum ConfigOffset  //写入FLASH的变量地址
        {
            IP_ADDRESS = 0,
            NETMASK_ADDRESS = 4,
            GATEWAY_ADDRESS = 8,
            /// <summary>
            /// Two bytes, 12 and 13, low byte first; that width is why the next entry starts at 14.
            /// </summary>
            DEVICE_TYPE = 12,

            /// <summary>
            /// Two bytes at 14 and 15, low byte first; the default port 7000 (0x1B58) is stored as
            /// 0x58 then 0x1B.
            /// </summary>
            PROTOCOL_PORT = 14,
            /// <summary>
            /// X1_AUTO through X1_STOP are five consecutive single bytes (16..20), and the X2 block
            /// repeats the same five-field order at 21..25.
            /// </summary>
            X1_AUTO = 16,
            X1_BRATE = 17,
            X1_DATA = 18,
            X1_PARITY = 19,
            X1_STOP = 20,
            X2_AUTO = 21,
            X2_BRATE = 22,
            X2_DATA = 23,
            X2_PARITY = 24,
            X2_STOP = 25,
            /// <summary>
            /// PLCNUMBER and PROMODE are single bytes at 26 and 27, the last single-byte settings
            /// before the name.
            /// </summary>
            PLCNUMBER = 26,
            PROMODE = 27,
            /// <summary>
            /// The name slot spans bytes 28 through 59, which is why the next entry starts at 60.
            /// ParseFromArray uses the literals 28 and 32 rather than this member, so moving the
            /// slot means changing both places.
            /// </summary>
            DEVICE_DESC = 28,    //命名 32字节

            /// <summary>
            /// A single byte that is read and written as-is; this class attaches no behaviour to
            /// its value.
            /// </summary>
            MODADDRESS_AUTO = 60,    //是否自定义 1字节
            /// <summary>
            /// From here each mapping entry is three bytes: one area byte, then a two-byte start
            /// stored low byte first. Entry n has its area at 61 + 3 × (n − 10) and its start at 62
            /// + 3 × (n − 10). For n = 25 that gives 106 and 107, matching the members below.
            /// Numbering runs from 10 to 49, forty entries in all.
            /// </summary>
            MODADDRESS_AREA10 = 61,  //自定义地址映射区域10 1字节
            MODADDRESS_START10 = 62, //自定义地址映射开始10 2字节
            MODADDRESS_AREA11 = 64,  //自定义地址映射区域11 1字节
            MODADDRESS_START11 = 65, //自定义地址映射开始11 2字节
            MODADDRESS_AREA12 = 67,  //自定义地址映射区域12 1字节
            MODADDRESS_START12 = 68, //自定义地址映射开始12 2字节
            MODADDRESS_AREA13 = 70,  //自定义地址映射区域13 1字节
            MODADDRESS_START13 = 71, //自定义地址映射开始13 2字节
            MODADDRESS_AREA14 = 73,  //自定义地址映射区域14 1字节
            MODADDRESS_START14 = 74, //自定义地址映射开始14 2字节
            MODADDRESS_AREA15 = 76,  //自定义地址映射区域15 1字节
            MODADDRESS_START15 = 77, //自定义地址映射开始15 2字节
            MODADDRESS_AREA16 = 79,  //自定义地址映射区域16 1字节
            MODADDRESS_START16 = 80, //自定义地址映射开始16 2字节
            MODADDRESS_AREA17 = 82,  //自定义地址映射区域17 1字节
            MODADDRESS_START17 = 83, //自定义地址映射开始17 2字节
            MODADDRESS_AREA18 = 85,  //自定义地址映射区域18 1字节
            MODADDRESS_START18 = 86, //自定义地址映射开始18 2字节
            MODADDRESS_AREA19 = 88,  //自定义地址映射区域19 1字节
            MODADDRESS_START19 = 89, //自定义地址映射开始19 2字节
            MODADDRESS_AREA20 = 91,  //自定义地址映射区域20 1字节
            MODADDRESS_START20 = 92, //自定义地址映射开始20 2字节
            MODADDRESS_AREA21 = 94,  //自定义地址映射区域21 1字节
            MODADDRESS_START21 = 95, //自定义地址映射开始21 2字节
            MODADDRESS_AREA22 = 97,  //自定义地址映射区域22 1字节
            MODADDRESS_START22 = 98, //自定义地址映射开始22 2字节
            MODADDRESS_AREA23 = 100,  //自定义地址映射区域23 1字节
            MODADDRESS_START23 = 101, //自定义地址映射开始23 2字节
            MODADDRESS_AREA24 = 103,  //自定义地址映射区域24 1字节
            MODADDRESS_START24 = 104, //自定义地址映射开始24 2字节
            MODADDRESS_AREA25 = 106,  //自定义地址映射区域25 1字节
            MODADDRESS_START25 = 107, //自定义地址映射开始25 2字节
            MODADDRESS_AREA26 = 109,  //自定义地址映射区域26 1字节
            MODADDRESS_START26 = 110, //自定义地址映射开始26 2字节
            MODADDRESS_AREA27 = 112,  //自定义地址映射区域27 1字节
            MODADDRESS_START27 = 113, //自定义地址映射开始27 2字节
            MODADDRESS_AREA28 = 115,  //自定义地址映射区域28 1字节
            MODADDRESS_START28 = 116, //自定义地址映射开始28 2字节
            MODADDRESS_AREA29 = 118,  //自定义地址映射区域29 1字节
            MODADDRESS_START29 = 119, //自定义地址映射开始29 2字节
            MODADDRESS_AREA30 = 121,  //自定义地址映射区域30 1字节
            MODADDRESS_START30 = 122, //自定义地址映射开始30 2字节
            MODADDRESS_AREA31 = 124,  //自定义地址映射区域31 1字节
            MODADDRESS_START31 = 125, //自定义地址映射开始31 2字节
            MODADDRESS_AREA32 = 127,  //自定义地址映射区域32 1字节
            MODADDRESS_START32 = 128, //自定义地址映射开始32 2字节
            MODADDRESS_AREA33 = 130,  //自定义地址映射区域33 1字节
            MODADDRESS_START33 = 131, //自定义地址映射开始33 2字节
            MODADDRESS_AREA34 = 133,  //自定义地址映射区域34 1字节
            MODADDRESS_START34 = 134, //自定义地址映射开始34 2字节
            MODADDRESS_AREA35 = 136,  //自定义地址映射区域35 1字节
            MODADDRESS_START35 = 137, //自定义地址映射开始35 2字节
            MODADDRESS_AREA36 = 139,  //自定义地址映射区域36 1字节
            MODADDRESS_START36 = 140, //自定义地址映射开始36 2字节
            MODADDRESS_AREA37 = 142,  //自定义地址映射区域37 1字节
            MODADDRESS_START37 = 143, //自定义地址映射开始37 2字节
            MODADDRESS_AREA38 = 145,  //自定义地址映射区域38 1字节
            MODADDRESS_START38 = 146, //自定义地址映射开始38 2字节
            MODADDRESS_AREA39 = 148,  //自定义地址映射区域39 1字节
            MODADDRESS_START39 = 149, //自定义地址映射开始39 2字节
            MODADDRESS_AREA40 = 151,  //自定义地址映射区域40 1字节
            MODADDRESS_START40 = 152, //自定义地址映射开始40 2字节
            MODADDRESS_AREA41 = 154,  //自定义地址映射区域41 1字节
            MODADDRESS_START41 = 155, //自定义地址映射开始41 2字节
            MODADDRESS_AREA42 = 157,  //自定义地址映射区域42 1字节
            MODADDRESS_START42 = 158, //自定义地址映射开始42 2字节
            MODADDRESS_AREA43 = 160,  //自定义地址映射区域43 1字节
            MODADDRESS_START43 = 161, //自定义地址映射开始43 2字节
            MODADDRESS_AREA44 = 163,  //自定义地址映射区域44 1字节
            MODADDRESS_START44 = 164, //自定义地址映射开始44 2字节
            MODADDRESS_AREA45 = 166,  //自定义地址映射区域45 1字节
            MODADDRESS_START45 = 167, //自定义地址映射开始45 2字节
            MODADDRESS_AREA46 = 169,  //自定义地址映射区域46 1字节
            MODADDRESS_START46 = 170, //自定义地址映射开始46 2字节
            MODADDRESS_AREA47 = 172,  //自定义地址映射区域47 1字节
            MODADDRESS_START47 = 173, //自定义地址映射开始47 2字节
            MODADDRESS_AREA48 = 175,  //自定义地址映射区域48 1字节
            MODADDRESS_START48 = 176, //自定义地址映射开始48 2字节
            MODADDRESS_AREA49 = 178,  //自定义地址映射区域49 1字节
            /// <summary>
            /// Last entry: its start occupies 179 and 180, the final byte of the layout, so
            /// anything added after it would begin at 181.
            /// </summary>
            MODADDRESS_START49 = 179, //自定义地址映射开始49 2字节
        }

        #region IP相关信息
        /// <summary>
        /// These hold dotted-decimal text, not bytes, and are converted to four bytes only when
        /// SaveToArray calls IpToBytes. A value written here directly is therefore not checked
        /// until then. The empty default fails that check, so a freshly constructed instance cannot
        /// be saved until all three addresses hold four-part strings.
        /// </summary>
        public string IP = "";
        public string Mask = "";
        public string Gate = "";

        public byte[] IpToBytes(string sip)
        {
            // Split keeps empty parts, so '1..2.3' still yields four parts, and the empty one then
            // fails in Convert.ToByte below.
            String[] items = sip.Split(new Char[] { '.' });

            // An empty string or text without dots splits into a single part and is refused here.
            // So is a trailing dot, as in '1.2.3.4.', which yields a fifth, empty part.
            if (items.Length != 4)
            {
                throw new Exception("格式错误");
            }

            Byte[] ipbytes = new Byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // Convert.ToByte tolerates surrounding whitespace, so ' 10' passes. The
                    // setters, however, store the original text with the spaces still in it.
                    ipbytes[i] = Convert.ToByte(items[i]);
                }
                catch
                {
                    // FormatException and OverflowException alike are replaced by one exception
                    // carrying only the format-error text, so the caller cannot tell which part
                    // was wrong or why.
                    throw new Exception("格式错误");
                }
            }

            // Index 0 holds the leftmost part, which is the order SaveToArray places them at
            // offsets +0 through +3.
            return ipbytes;
        }

        /// <summary>
        /// 设置IP地址
        /// </summary>
        public string setIP
        {
            // Write-only: there is no getter, so the current value is read from the IP field
            // itself.
            set
            {
                try
                {
                    // Called only for validation; if it throws, the assignment below is skipped
                    // and IP keeps its previous value.
                    IpToBytes(value);
                    this.IP = value;
                }
                catch (Exception e)
                {
                    // The caught message gets the field's label as a prefix so the caller sees
                    // which address failed; the original exception is not attached as an inner
                    // exception.
                    throw new Exception("IP地址:" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置子网掩码
        /// </summary>
        public string setMask
        {
            set
            {
                try
                {
                    // Same validate-then-store order as setIP, so Mask keeps its previous value
                    // when the text is rejected.
                    IpToBytes(value);
                    this.Mask = value;
                }
                catch (Exception e)
                {
                    // Prefixes the mask label so the message differs from the IP and gateway
                    // errors.
                    throw new Exception("子网掩码:" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置网关
        /// </summary>
        public string setGate
        {
            set
            {
                try
                {
                    // Same validate-then-store order; Gate is left unchanged on failure.
                    IpToBytes(value);
                    this.Gate = value;
                }
                catch (Exception e)
                {
                    // Prefixes the gateway label to the format-error text.
                    throw new Exception("默认网关:" + e.Message);
                }
            }
        }
        #endregion

        #region 通讯相关信息
        /// <summary>
        /// Written to offsets 14 and 15 low byte first. The 7000 default only survives on instances
        /// built with new, because ParseFromArray overwrites it from the image.
        /// </summary>
        public ushort Protocol_port = 7000;
        #endregion

        #region  自动下载参数
        /// <summary>
        /// These defaults apply only to a newly constructed instance. ParseFromArray replaces each
        /// of them with the byte at its offset, and no value is range-checked in either direction.
        /// </summary>
        public byte X1_auto = 1;     //是否自定义 1字节
        /// <summary>
        /// X1_brate and X2_brate have no initializer, so they start at 0.
        /// </summary>
        public byte X1_brate;
        public byte X1_data = 1;     //自定义数据格式 8bit 1字节
        public byte X1_parity = 2;   //自定义奇偶校验 无 1字节
        public byte X1_stop = 1;     //自定义停止位 1bit 1字节

        public byte X2_auto = 1;     //是否自定义 1字节
        public byte X2_brate;
        public byte X2_data = 8;     //自定义数据格式 8bit 1字节
        public byte X2_parity = 2;   //自定义奇偶校验 无 1字节
        public byte X2_stop = 1;     //自定义停止位 1bit 1字节
        //下载主PLC模式 0-191
        public byte Plcnumber = 1;
        #endregion

        //设备设备种类名称等信息
        public ushort Device_Type;
        /// <summary>
        /// 设置设备类型
        /// </summary>
        public string setDevice_Type
        {
            // Takes exactly four characters, read as two two-digit decimal numbers: the first pair
            // becomes the high byte and the second the low byte. For example, '0102' gives (1 <<
            // 8) | 2 = 258, or 0x0102. Because each pair is parsed as decimal, each half can only
            // express 0..99, and hexadecimal text such as '0A' is rejected. A null value fails at
            // value.Length with an unwrapped NullReferenceException.
            set
            {
                // Length is counted in characters, so three- or five-character input is refused
                // before any parsing.
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }

                try
                {
                    // The high byte is assigned first and the low byte is OR-ed in afterwards. If
                    // the second pair fails to parse, Device_Type is left holding only the new
                    // high byte with a zero low byte, not its previous value.
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2)) << 8);
                    Device_Type |= Convert.ToByte(value.Substring(2, 2));
                }
                catch
                {
                    // Any parse failure, including a non-digit pair like 'AB', becomes the same
                    // device-type error.
                    throw new Exception("设备类型错误");
                }
            }
        }

        /// <summary>
        /// Stored as text; SaveToArray writes its UTF-8 bytes into the 32-byte slot at DEVICE_DESC
        /// and fills the rest of the slot with zeros.
        /// </summary>
        public string Device_Desc = "";
        /// <summary>
        /// 设置设备名称
        /// </summary>
        public string setDevice_Desc
        {
            set
            {
                // The limit counts UTF-8 bytes, not characters. Thirty-two ASCII letters fit, but
                // common Chinese characters take three bytes each, so 10 of them (30 bytes) pass
                // and 11 (33 bytes) are rejected. A null value throws ArgumentNullException from
                // GetBytes rather than the message below.
                if (System.Text.Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                // Stored unchanged, with no trimming or padding; the zero fill to 32 bytes happens
                // only in SaveToArray.
                this.Device_Desc = value;
            }
        }
        //映射区域
        public byte Modaddress_auto;    //是否自定义 1字节
        /// <summary>
        /// Forty area/start pairs numbered 10 to 49. Each maps to the MODADDRESS offsets with the
        /// same number, and neither part is validated anywhere in this class.
        /// </summary>
        public byte Modaddress_area10;  //自定义地址映射区域10 1字节
        public ushort Modaddress_start10; //自定义地址映射开始10 2字节
        public byte Modaddress_area11;  //自定义地址映射区域11 1字节
        public ushort Modaddress_start11; //自定义地址映射开始11 2字节
        public byte Modaddress_area12;  //自定义地址映射区域12 1字节
        public ushort Modaddress_start12; //自定义地址映射开始12 2字节
        public byte Modaddress_area13;  //自定义地址映射区域13 1字节
        public ushort Modaddress_start13; //自定义地址映射开始13 2字节
        public byte Modaddress_area14;  //自定义地址映射区域14 1字节
        public ushort Modaddress_start14; //自定义地址映射开始14 2字节
        public byte Modaddress_area15;  //自定义地址映射区域15 1字节
        public ushort Modaddress_start15; //自定义地址映射开始15 2字节
        public byte Modaddress_area16;  //自定义地址映射区域16 1字节
        public ushort Modaddress_start16; //自定义地址映射开始16 2字节
        public byte Modaddress_area17;  //自定义地址映射区域17 1字节
        public ushort Modaddress_start17; //自定义地址映射开始17 2字节
        public byte Modaddress_area18;  //自定义地址映射区域18 1字节
        public ushort Modaddress_start18; //自定义地址映射开始18 2字节
        public byte Modaddress_area19;  //自定义地址映射区域19 1字节
        public ushort Modaddress_start19; //自定义地址映射开始19 2字节
        public byte Modaddress_area20;  //自定义地址映射区域20 1字节
        public ushort Modaddress_start20; //自定义地址映射开始20 2字节
        public byte Modaddress_area21;  //自定义地址映射区域21 1字节
        public ushort Modaddress_start21; //自定义地址映射开始21 2字节
        public byte Modaddress_area22;  //自定义地址映射区域22 1字节
        public ushort Modaddress_start22; //自定义地址映射开始22 2字节
        public byte Modaddress_area23;  //自定义地址映射区域23 1字节
        public ushort Modaddress_start23; //自定义地址映射开始23 2字节
        public byte Modaddress_area24;  //自定义地址映射区域24 1字节
        public ushort Modaddress_start24; //自定义地址映射开始24 2字节
        public byte Modaddress_area25;  //自定义地址映射区域25 1字节
        public ushort Modaddress_start25; //自定义地址映射开始25 2字节
        public byte Modaddress_area26;  //自定义地址映射区域26 1字节
        public ushort Modaddress_start26; //自定义地址映射开始26 2字节
        public byte Modaddress_area27;  //自定义地址映射区域27 1字节
        public ushort Modaddress_start27; //自定义地址映射开始27 2字节
        public byte Modaddress_area28;  //自定义地址映射区域28 1字节
        public ushort Modaddress_start28; //自定义地址映射开始28 2字节
        public byte Modaddress_area29;  //自定义地址映射区域29 1字节
        public ushort Modaddress_start29; //自定义地址映射开始29 2字节
        public byte Modaddress_area30;  //自定义地址映射区域30 1字节
        public ushort Modaddress_start30; //自定义地址映射开始30 2字节
        public byte Modaddress_area31;  //自定义地址映射区域31 1字节
        public ushort Modaddress_start31; //自定义地址映射开始31 2字节
        public byte Modaddress_area32;  //自定义地址映射区域32 1字节
        public ushort Modaddress_start32; //自定义地址映射开始32 2字节
        public byte Modaddress_area33;  //自定义地址映射区域33 1字节
        public ushort Modaddress_start33; //自定义地址映射开始33 2字节
        public byte Modaddress_area34;  //自定义地址映射区域34 1字节
        public ushort Modaddress_start34; //自定义地址映射开始34 2字节
        public byte Modaddress_area35;  //自定义地址映射区域35 1字节
        public ushort Modaddress_start35; //自定义地址映射开始35 2字节
        public byte Modaddress_area36;  //自定义地址映射区域36 1字节
        public ushort Modaddress_start36; //自定义地址映射开始36 2字节
        public byte Modaddress_area37;  //自定义地址映射区域37 1字节
        public ushort Modaddress_start37; //自定义地址映射开始37 2字节
        public byte Modaddress_area38;  //自定义地址映射区域38 1字节
        public ushort Modaddress_start38; //自定义地址映射开始38 2字节
        public byte Modaddress_area39;  //自定义地址映射区域39 1字节
        public ushort Modaddress_start39; //自定义地址映射开始39 2字节
        public byte Modaddress_area40;  //自定义地址映射区域40 1字节
        public ushort Modaddress_start40; //自定义地址映射开始40 2字节
        public byte Modaddress_area41;  //自定义地址映射区域41 1字节
        public ushort Modaddress_start41; //自定义地址映射开始41 2字节
        public byte Modaddress_area42;  //自定义地址映射区域42 1字节
        public ushort Modaddress_start42; //自定义地址映射开始42 2字节
        public byte Modaddress_area43;  //自定义地址映射区域43 1字节
        public ushort Modaddress_start43; //自定义地址映射开始43 2字节
        public byte Modaddress_area44;  //自定义地址映射区域44 1字节
        public ushort Modaddress_start44; //自定义地址映射开始44 2字节
        public byte Modaddress_area45;  //自定义地址映射区域45 1字节
        public ushort Modaddress_start45; //自定义地址映射开始45 2字节
        public byte Modaddress_area46;  //自定义地址映射区域46 1字节
        public ushort Modaddress_start46; //自定义地址映射开始46 2字节
        public byte Modaddress_area47;  //自定义地址映射区域47 1字节
        public ushort Modaddress_start47; //自定义地址映射开始47 2字节
        public byte Modaddress_area48;  //自定义地址映射区域48 1字节
        public ushort Modaddress_start48; //自定义地址映射开始48 2字节
        public byte Modaddress_area49;  //自定义地址映射区域49 1字节
        public ushort Modaddress_start49; //自定义地址映射开始49 2字节
        /// <summary>
        /// Read from and written to PROMODE at offset 27, even though it is declared after the
        /// mapping fields.
        /// </summary>
        public byte Promode;

        public static MpConfig ParseFromArray(byte[] arrayData)
        {
            MpConfig newConfig = new MpConfig();

            newConfig.IP = arrayData[(int)ConfigOffset.IP_ADDRESS + 0].ToString() + "." +
                                arrayData[(int)ConfigOffset.IP_ADDRESS + 1].ToString() + "." +
                                arrayData[(int)ConfigOffset.IP_ADDRESS + 2].ToString() + "." +
                                arrayData[(int)ConfigOffset.IP_ADDRESS + 3].ToString();

            // The mask and gateway are built the same way, from offsets 4..7 and 8..11.
            newConfig.Mask = arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 0].ToString() + "." +
                                 arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 1].ToString() + "." +
                                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 2].ToString() + "." +
                                 arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 3].ToString();

            newConfig.Gate = arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 0].ToString() + "." +
                                 arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 1].ToString() + "." +
                                 arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 2].ToString() + "." +
                                 arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 3].ToString();

            // Byte 13 is the high byte and byte 12 the low byte, the same order SaveToArray
            // writes, so stored bytes 0x02, 0x01 read back as 0x0102 = 258.
            newConfig.Device_Type = (ushort)(arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] << 8 |
                                              arrayData[(int)ConfigOffset.DEVICE_TYPE + 0] << 0);

            // Same low-byte-first rule: bytes 0x58, 0x1B give 0x1B58 = 7000.
            newConfig.Protocol_port = (ushort)(arrayData[(int)ConfigOffset.PROTOCOL_PORT + 1] << 8 |
                                              arrayData[(int)ConfigOffset.PROTOCOL_PORT + 0] << 0);

            // Single-byte serial settings are copied verbatim, with no range check.
            newConfig.X1_auto = arrayData[(int)ConfigOffset.X1_AUTO];
            newConfig.X1_brate = arrayData[(int)ConfigOffset.X1_BRATE];
            newConfig.X1_data = arrayData[(int)ConfigOffset.X1_DATA];
            newConfig.X1_parity = arrayData[(int)ConfigOffset.X1_PARITY];
            newConfig.X1_stop = arrayData[(int)ConfigOffset.X1_STOP];
            newConfig.X2_auto = arrayData[(int)ConfigOffset.X2_AUTO];
            newConfig.X2_brate = arrayData[(int)ConfigOffset.X2_BRATE];
            newConfig.X2_data = arrayData[(int)ConfigOffset.X2_DATA];
            newConfig.X2_parity = arrayData[(int)ConfigOffset.X2_PARITY];
            newConfig.X2_stop = arrayData[(int)ConfigOffset.X2_STOP];

            // Plcnumber and Promode come from offsets 26 and 27; any byte value is accepted.
            newConfig.Plcnumber = (byte)(arrayData[(int)ConfigOffset.PLCNUMBER]);
            newConfig.Promode = (byte)(arrayData[(int)ConfigOffset.PROMODE]);

            // Decodes the full 32-byte slot starting at 28, the DEVICE_DESC offset, and strips NUL
            // characters from both ends. This removes the zero padding SaveToArray adds. A name
            // that itself began or ended with NUL characters loses those as well. Bytes that are
            // not valid UTF-8 decode to replacement characters instead of throwing.
            newConfig.Device_Desc = System.Text.Encoding.UTF8.GetString(arrayData, 28, 32).Trim('\0');

            //映射区域

            newConfig.Modaddress_auto = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AUTO]);
            // Each area byte is copied, and each start is rebuilt as the low byte plus the high
            // byte shifted left by 8. With 0x10 at the lower offset and 0x27 at the next, the
            // start is 0x2710 = 10000. Using + instead of | gives the same value because the two
            // bytes never overlap.
            newConfig.Modaddress_area10 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA10]);
            newConfig.Modaddress_start10 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START10] + (arrayData[(int)ConfigOffset.MODADDRESS_START10 + 1] << 8));
            newConfig.Modaddress_area11 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA11]);
            newConfig.Modaddress_start11 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START11] + (arrayData[(int)ConfigOffset.MODADDRESS_START11 + 1] << 8));
            newConfig.Modaddress_area12 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA12]);
            newConfig.Modaddress_start12 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START12] + (arrayData[(int)ConfigOffset.MODADDRESS_START12 + 1] << 8));
            newConfig.Modaddress_area13 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA13]);
            newConfig.Modaddress_start13 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START13] + (arrayData[(int)ConfigOffset.MODADDRESS_START13 + 1] << 8));
            newConfig.Modaddress_area14 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA14]);
            newConfig.Modaddress_start14 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START14] + (arrayData[(int)ConfigOffset.MODADDRESS_START14 + 1] << 8));
            newConfig.Modaddress_area15 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA15]);
            newConfig.Modaddress_start15 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START15] + (arrayData[(int)ConfigOffset.MODADDRESS_START15 + 1] << 8));
            newConfig.Modaddress_area16 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA16]);
            newConfig.Modaddress_start16 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START16] + (arrayData[(int)ConfigOffset.MODADDRESS_START16 + 1] << 8));
            newConfig.Modaddress_area17 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA17]);
            newConfig.Modaddress_start17 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START17] + (arrayData[(int)ConfigOffset.MODADDRESS_START17 + 1] << 8));
            newConfig.Modaddress_area18 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA18]);
            newConfig.Modaddress_start18 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START18] + (arrayData[(int)ConfigOffset.MODADDRESS_START18 + 1] << 8));
            newConfig.Modaddress_area19 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA19]);
            newConfig.Modaddress_start19 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START19] + (arrayData[(int)ConfigOffset.MODADDRESS_START19 + 1] << 8));
            newConfig.Modaddress_area20 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA20]);
            newConfig.Modaddress_start20 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START20] + (arrayData[(int)ConfigOffset.MODADDRESS_START20 + 1] << 8));
            newConfig.Modaddress_area21 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA21]);
            newConfig.Modaddress_start21 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START21] + (arrayData[(int)ConfigOffset.MODADDRESS_START21 + 1] << 8));
            newConfig.Modaddress_area22 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA22]);
            newConfig.Modaddress_start22 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START22] + (arrayData[(int)ConfigOffset.MODADDRESS_START22 + 1] << 8));
            newConfig.Modaddress_area23 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA23]);
            newConfig.Modaddress_start23 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START23] + (arrayData[(int)ConfigOffset.MODADDRESS_START23 + 1] << 8));
            newConfig.Modaddress_area24 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA24]);
            newConfig.Modaddress_start24 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START24] + (arrayData[(int)ConfigOffset.MODADDRESS_START24 + 1] << 8));
            newConfig.Modaddress_area25 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA25]);
            newConfig.Modaddress_start25 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START25] + (arrayData[(int)ConfigOffset.MODADDRESS_START25 + 1] << 8));
            newConfig.Modaddress_area26 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA26]);
            newConfig.Modaddress_start26 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START26] + (arrayData[(int)ConfigOffset.MODADDRESS_START26 + 1] << 8));
            newConfig.Modaddress_area27 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA27]);
            newConfig.Modaddress_start27 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START27] + (arrayData[(int)ConfigOffset.MODADDRESS_START27 + 1] << 8));
            newConfig.Modaddress_area28 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA28]);
            newConfig.Modaddress_start28 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START28] + (arrayData[(int)ConfigOffset.MODADDRESS_START28 + 1] << 8));
            newConfig.Modaddress_area29 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA29]);
            newConfig.Modaddress_start29 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START29] + (arrayData[(int)ConfigOffset.MODADDRESS_START29 + 1] << 8));
            newConfig.Modaddress_area30 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA30]);
            newConfig.Modaddress_start30 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START30] + (arrayData[(int)ConfigOffset.MODADDRESS_START30 + 1] << 8));
            newConfig.Modaddress_area31 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA31]);
            newConfig.Modaddress_start31 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START31] + (arrayData[(int)ConfigOffset.MODADDRESS_START31 + 1] << 8));
            newConfig.Modaddress_area32 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA32]);
            newConfig.Modaddress_start32 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START32] + (arrayData[(int)ConfigOffset.MODADDRESS_START32 + 1] << 8));
            newConfig.Modaddress_area33 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA33]);
            newConfig.Modaddress_start33 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START33] + (arrayData[(int)ConfigOffset.MODADDRESS_START33 + 1] << 8));
            newConfig.Modaddress_area34 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA34]);
            newConfig.Modaddress_start34 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START34] + (arrayData[(int)ConfigOffset.MODADDRESS_START34 + 1] << 8));
            newConfig.Modaddress_area35 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA35]);
            newConfig.Modaddress_start35 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START35] + (arrayData[(int)ConfigOffset.MODADDRESS_START35 + 1] << 8));
            newConfig.Modaddress_area36 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA36]);
            newConfig.Modaddress_start36 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START36] + (arrayData[(int)ConfigOffset.MODADDRESS_START36 + 1] << 8));
            newConfig.Modaddress_area37 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA37]);
            newConfig.Modaddress_start37 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START37] + (arrayData[(int)ConfigOffset.MODADDRESS_START37 + 1] << 8));
            newConfig.Modaddress_area38 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA38]);
            newConfig.Modaddress_start38 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START38] + (arrayData[(int)ConfigOffset.MODADDRESS_START38 + 1] << 8));
            newConfig.Modaddress_area39 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA39]);
            newConfig.Modaddress_start39 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START39] + (arrayData[(int)ConfigOffset.MODADDRESS_START39 + 1] << 8));
            newConfig.Modaddress_area40 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA40]);
            newConfig.Modaddress_start40 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START40] + (arrayData[(int)ConfigOffset.MODADDRESS_START40 + 1] << 8));
            newConfig.Modaddress_area41 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA41]);
            newConfig.Modaddress_start41 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START41] + (arrayData[(int)ConfigOffset.MODADDRESS_START41 + 1] << 8));
            newConfig.Modaddress_area42 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA42]);
            newConfig.Modaddress_start42 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START42] + (arrayData[(int)ConfigOffset.MODADDRESS_START42 + 1] << 8));
            newConfig.Modaddress_area43 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA43]);
            newConfig.Modaddress_start43 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START43] + (arrayData[(int)ConfigOffset.MODADDRESS_START43 + 1] << 8));
            newConfig.Modaddress_area44 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA44]);
            newConfig.Modaddress_start44 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START44] + (arrayData[(int)ConfigOffset.MODADDRESS_START44 + 1] << 8));
            newConfig.Modaddress_area45 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA45]);
            newConfig.Modaddress_start45 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START45] + (arrayData[(int)ConfigOffset.MODADDRESS_START45 + 1] << 8));
            newConfig.Modaddress_area46 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA46]);
            newConfig.Modaddress_start46 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START46] + (arrayData[(int)ConfigOffset.MODADDRESS_START46 + 1] << 8));
            newConfig.Modaddress_area47 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA47]);
            newConfig.Modaddress_start47 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START47] + (arrayData[(int)ConfigOffset.MODADDRESS_START47 + 1] << 8));
            newConfig.Modaddress_area48 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA48]);
            newConfig.Modaddress_start48 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START48] + (arrayData[(int)ConfigOffset.MODADDRESS_START48 + 1] << 8));
            newConfig.Modaddress_area49 = (byte)(arrayData[(int)ConfigOffset.MODADDRESS_AREA49]);
            // This last read touches offset 180, which sets the 181-byte minimum for the input
            // array.
            newConfig.Modaddress_start49 = (ushort)(arrayData[(int)ConfigOffset.MODADDRESS_START49] + (arrayData[(int)ConfigOffset.MODADDRESS_START49 + 1] << 8));
            return newConfig;
        }

        /// <summary>
        /// Writes every field into the caller's buffer at the ConfigOffset positions and leaves
        /// each byte past 180 untouched, so data the caller keeps there survives. The three
        /// addresses are converted first, and each can throw. If a later one fails, the earlier
        /// addresses have already been written, leaving the buffer partly updated.
        /// </summary>
        public void SaveToArray(byte[] arrayData)
        {
            // The 512 minimum exceeds the 181 bytes actually used. A shorter buffer goes to the
            // else branch and throws without modifying anything, and a null buffer throws
            // NullReferenceException on the Length check.
            if (arrayData.Length >= 512)
            {
                byte[] bytes = null;

                // Re-parses the stored text, so an IP assigned directly to the field can fail
                // here; the empty default, for example, throws. The exception is IpToBytes' own,
                // without the field label that the setters add.
                bytes = IpToBytes(this.IP);
                arrayData[(int)ConfigOffset.IP_ADDRESS + 0] = bytes[0];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 1] = bytes[1];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 2] = bytes[2];
                arrayData[(int)ConfigOffset.IP_ADDRESS + 3] = bytes[3];

                bytes = IpToBytes(this.Mask);
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 0] = bytes[0];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 1] = bytes[1];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 2] = bytes[2];
                arrayData[(int)ConfigOffset.NETMASK_ADDRESS + 3] = bytes[3];

                bytes = IpToBytes(this.Gate);
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 0] = bytes[0];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 1] = bytes[1];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 2] = bytes[2];
                arrayData[(int)ConfigOffset.GATEWAY_ADDRESS + 3] = bytes[3];

                // Low byte first: 258 (0x0102) becomes 0x02 at offset 12 and 0x01 at offset 13,
                // the order ParseFromArray expects.
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 0] = (byte)(this.Device_Type >> 0);
                arrayData[(int)ConfigOffset.DEVICE_TYPE + 1] = (byte)(this.Device_Type >> 8);

                // Port 7000 (0x1B58) is written as 0x58 at offset 14 and 0x1B at offset 15.
                arrayData[(int)ConfigOffset.PROTOCOL_PORT + 0] = (byte)(this.Protocol_port >> 0);
                arrayData[(int)ConfigOffset.PROTOCOL_PORT + 1] = (byte)(this.Protocol_port >> 8);

                // Single-byte settings are copied verbatim, ending with Promode at 27.
                arrayData[(int)ConfigOffset.X1_AUTO] = this.X1_auto;
                arrayData[(int)ConfigOffset.X1_BRATE] = this.X1_brate;
                arrayData[(int)ConfigOffset.X1_DATA] = this.X1_data;
                arrayData[(int)ConfigOffset.X1_PARITY] = this.X1_parity;
                arrayData[(int)ConfigOffset.X1_STOP] = this.X1_stop;
                arrayData[(int)ConfigOffset.X2_AUTO] = this.X2_auto;
                arrayData[(int)ConfigOffset.X2_BRATE] = this.X2_brate;
                arrayData[(int)ConfigOffset.X2_DATA] = this.X2_data;
                arrayData[(int)ConfigOffset.X2_PARITY] = this.X2_parity;
                arrayData[(int)ConfigOffset.X2_STOP] = this.X2_stop;
                arrayData[(int)ConfigOffset.PLCNUMBER] = this.Plcnumber;
                arrayData[(int)ConfigOffset.PROMODE] = this.Promode;

                //地址映射区域
                arrayData[(int)ConfigOffset.MODADDRESS_AUTO] = this.Modaddress_auto;
                // Each entry writes its area byte, then its start split into a low byte and a high
                // byte. The cast keeps only the lower 8 bits, and the shift by 8 supplies the high
                // byte. So 10000 (0x2710) becomes 0x10 then 0x27, the exact inverse of the read in
                // ParseFromArray.
                arrayData[(int)ConfigOffset.MODADDRESS_AREA10] = this.Modaddress_area10;
                arrayData[(int)ConfigOffset.MODADDRESS_START10 + 0] = (byte)(this.Modaddress_start10);
                arrayData[(int)ConfigOffset.MODADDRESS_START10 + 1] = (byte)(this.Modaddress_start10 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA11] = this.Modaddress_area11;
                arrayData[(int)ConfigOffset.MODADDRESS_START11 + 0] = (byte)(this.Modaddress_start11);
                arrayData[(int)ConfigOffset.MODADDRESS_START11 + 1] = (byte)(this.Modaddress_start11 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA12] = this.Modaddress_area12;
                arrayData[(int)ConfigOffset.MODADDRESS_START12 + 0] = (byte)(this.Modaddress_start12);
                arrayData[(int)ConfigOffset.MODADDRESS_START12 + 1] = (byte)(this.Modaddress_start12 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA13] = this.Modaddress_area13;
                arrayData[(int)ConfigOffset.MODADDRESS_START13 + 0] = (byte)(this.Modaddress_start13);
                arrayData[(int)ConfigOffset.MODADDRESS_START13 + 1] = (byte)(this.Modaddress_start13 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA14] = this.Modaddress_area14;
                arrayData[(int)ConfigOffset.MODADDRESS_START14 + 0] = (byte)(this.Modaddress_start14);
                arrayData[(int)ConfigOffset.MODADDRESS_START14 + 1] = (byte)(this.Modaddress_start14 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA15] = this.Modaddress_area15;
                arrayData[(int)ConfigOffset.MODADDRESS_START15 + 0] = (byte)(this.Modaddress_start15);
                arrayData[(int)ConfigOffset.MODADDRESS_START15 + 1] = (byte)(this.Modaddress_start15 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA16] = this.Modaddress_area16;
                arrayData[(int)ConfigOffset.MODADDRESS_START16 + 0] = (byte)(this.Modaddress_start16);
                arrayData[(int)ConfigOffset.MODADDRESS_START16 + 1] = (byte)(this.Modaddress_start16 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA17] = this.Modaddress_area17;
                arrayData[(int)ConfigOffset.MODADDRESS_START17 + 0] = (byte)(this.Modaddress_start17);
                arrayData[(int)ConfigOffset.MODADDRESS_START17 + 1] = (byte)(this.Modaddress_start17 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA18] = this.Modaddress_area18;
                arrayData[(int)ConfigOffset.MODADDRESS_START18 + 0] = (byte)(this.Modaddress_start18);
                arrayData[(int)ConfigOffset.MODADDRESS_START18 + 1] = (byte)(this.Modaddress_start18 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA19] = this.Modaddress_area19;
                arrayData[(int)ConfigOffset.MODADDRESS_START19 + 0] = (byte)(this.Modaddress_start19);
                arrayData[(int)ConfigOffset.MODADDRESS_START19 + 1] = (byte)(this.Modaddress_start19 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA20] = this.Modaddress_area20;
                arrayData[(int)ConfigOffset.MODADDRESS_START20 + 0] = (byte)(this.Modaddress_start20);
                arrayData[(int)ConfigOffset.MODADDRESS_START20 + 1] = (byte)(this.Modaddress_start20 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA21] = this.Modaddress_area21;
                arrayData[(int)ConfigOffset.MODADDRESS_START21 + 0] = (byte)(this.Modaddress_start21);
                arrayData[(int)ConfigOffset.MODADDRESS_START21 + 1] = (byte)(this.Modaddress_start21 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA22] = this.Modaddress_area22;
                arrayData[(int)ConfigOffset.MODADDRESS_START22 + 0] = (byte)(this.Modaddress_start22);
                arrayData[(int)ConfigOffset.MODADDRESS_START22 + 1] = (byte)(this.Modaddress_start22 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA23] = this.Modaddress_area23;
                arrayData[(int)ConfigOffset.MODADDRESS_START23 + 0] = (byte)(this.Modaddress_start23);
                arrayData[(int)ConfigOffset.MODADDRESS_START23 + 1] = (byte)(this.Modaddress_start23 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA24] = this.Modaddress_area24;
                arrayData[(int)ConfigOffset.MODADDRESS_START24 + 0] = (byte)(this.Modaddress_start24);
                arrayData[(int)ConfigOffset.MODADDRESS_START24 + 1] = (byte)(this.Modaddress_start24 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA25] = this.Modaddress_area25;
                arrayData[(int)ConfigOffset.MODADDRESS_START25 + 0] = (byte)(this.Modaddress_start25);
                arrayData[(int)ConfigOffset.MODADDRESS_START25 + 1] = (byte)(this.Modaddress_start25 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA26] = this.Modaddress_area26;
                arrayData[(int)ConfigOffset.MODADDRESS_START26 + 0] = (byte)(this.Modaddress_start26);
                arrayData[(int)ConfigOffset.MODADDRESS_START26 + 1] = (byte)(this.Modaddress_start26 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA27] = this.Modaddress_area27;
                arrayData[(int)ConfigOffset.MODADDRESS_START27 + 0] = (byte)(this.Modaddress_start27);
                arrayData[(int)ConfigOffset.MODADDRESS_START27 + 1] = (byte)(this.Modaddress_start27 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA28] = this.Modaddress_area28;
                arrayData[(int)ConfigOffset.MODADDRESS_START28 + 0] = (byte)(this.Modaddress_start28);
                arrayData[(int)ConfigOffset.MODADDRESS_START28 + 1] = (byte)(this.Modaddress_start28 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA29] = this.Modaddress_area29;
                arrayData[(int)ConfigOffset.MODADDRESS_START29 + 0] = (byte)(this.Modaddress_start29);
                arrayData[(int)ConfigOffset.MODADDRESS_START29 + 1] = (byte)(this.Modaddress_start29 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA30] = this.Modaddress_area30;
                arrayData[(int)ConfigOffset.MODADDRESS_START30 + 0] = (byte)(this.Modaddress_start30);
                arrayData[(int)ConfigOffset.MODADDRESS_START30 + 1] = (byte)(this.Modaddress_start30 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA31] = this.Modaddress_area31;
                arrayData[(int)ConfigOffset.MODADDRESS_START31 + 0] = (byte)(this.Modaddress_start31);
                arrayData[(int)ConfigOffset.MODADDRESS_START31 + 1] = (byte)(this.Modaddress_start31 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA32] = this.Modaddress_area32;
                arrayData[(int)ConfigOffset.MODADDRESS_START32 + 0] = (byte)(this.Modaddress_start32);
                arrayData[(int)ConfigOffset.MODADDRESS_START32 + 1] = (byte)(this.Modaddress_start32 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA33] = this.Modaddress_area33;
                arrayData[(int)ConfigOffset.MODADDRESS_START33 + 0] = (byte)(this.Modaddress_start33);
                arrayData[(int)ConfigOffset.MODADDRESS_START33 + 1] = (byte)(this.Modaddress_start33 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA34] = this.Modaddress_area34;
                arrayData[(int)ConfigOffset.MODADDRESS_START34 + 0] = (byte)(this.Modaddress_start34);
                arrayData[(int)ConfigOffset.MODADDRESS_START34 + 1] = (byte)(this.Modaddress_start34 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA35] = this.Modaddress_area35;
                arrayData[(int)ConfigOffset.MODADDRESS_START35 + 0] = (byte)(this.Modaddress_start35);
                arrayData[(int)ConfigOffset.MODADDRESS_START35 + 1] = (byte)(this.Modaddress_start35 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA36] = this.Modaddress_area36;
                arrayData[(int)ConfigOffset.MODADDRESS_START36 + 0] = (byte)(this.Modaddress_start36);
                arrayData[(int)ConfigOffset.MODADDRESS_START36 + 1] = (byte)(this.Modaddress_start36 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA37] = this.Modaddress_area37;
                arrayData[(int)ConfigOffset.MODADDRESS_START37 + 0] = (byte)(this.Modaddress_start37);
                arrayData[(int)ConfigOffset.MODADDRESS_START37 + 1] = (byte)(this.Modaddress_start37 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA38] = this.Modaddress_area38;
                arrayData[(int)ConfigOffset.MODADDRESS_START38 + 0] = (byte)(this.Modaddress_start38);
                arrayData[(int)ConfigOffset.MODADDRESS_START38 + 1] = (byte)(this.Modaddress_start38 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA39] = this.Modaddress_area39;
                arrayData[(int)ConfigOffset.MODADDRESS_START39 + 0] = (byte)(this.Modaddress_start39);
                arrayData[(int)ConfigOffset.MODADDRESS_START39 + 1] = (byte)(this.Modaddress_start39 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA40] = this.Modaddress_area40;
                arrayData[(int)ConfigOffset.MODADDRESS_START40 + 0] = (byte)(this.Modaddress_start40);
                arrayData[(int)ConfigOffset.MODADDRESS_START40 + 1] = (byte)(this.Modaddress_start40 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA41] = this.Modaddress_area41;
                arrayData[(int)ConfigOffset.MODADDRESS_START41 + 0] = (byte)(this.Modaddress_start41);
                arrayData[(int)ConfigOffset.MODADDRESS_START41 + 1] = (byte)(this.Modaddress_start41 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA42] = this.Modaddress_area42;
                arrayData[(int)ConfigOffset.MODADDRESS_START42 + 0] = (byte)(this.Modaddress_start42);
                arrayData[(int)ConfigOffset.MODADDRESS_START42 + 1] = (byte)(this.Modaddress_start42 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA43] = this.Modaddress_area43;
                arrayData[(int)ConfigOffset.MODADDRESS_START43 + 0] = (byte)(this.Modaddress_start43);
                arrayData[(int)ConfigOffset.MODADDRESS_START43 + 1] = (byte)(this.Modaddress_start43 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA44] = this.Modaddress_area44;
                arrayData[(int)ConfigOffset.MODADDRESS_START44 + 0] = (byte)(this.Modaddress_start44);
                arrayData[(int)ConfigOffset.MODADDRESS_START44 + 1] = (byte)(this.Modaddress_start44 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA45] = this.Modaddress_area45;
                arrayData[(int)ConfigOffset.MODADDRESS_START45 + 0] = (byte)(this.Modaddress_start45);
                arrayData[(int)ConfigOffset.MODADDRESS_START45 + 1] = (byte)(this.Modaddress_start45 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA46] = this.Modaddress_area46;
                arrayData[(int)ConfigOffset.MODADDRESS_START46 + 0] = (byte)(this.Modaddress_start46);
                arrayData[(int)ConfigOffset.MODADDRESS_START46 + 1] = (byte)(this.Modaddress_start46 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA47] = this.Modaddress_area47;
                arrayData[(int)ConfigOffset.MODADDRESS_START47 + 0] = (byte)(this.Modaddress_start47);
                arrayData[(int)ConfigOffset.MODADDRESS_START47 + 1] = (byte)(this.Modaddress_start47 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA48] = this.Modaddress_area48;
                arrayData[(int)ConfigOffset.MODADDRESS_START48 + 0] = (byte)(this.Modaddress_start48);
                arrayData[(int)ConfigOffset.MODADDRESS_START48 + 1] = (byte)(this.Modaddress_start48 >> 8);
                arrayData[(int)ConfigOffset.MODADDRESS_AREA49] = this.Modaddress_area49;
                arrayData[(int)ConfigOffset.MODADDRESS_START49 + 0] = (byte)(this.Modaddress_start49);
                arrayData[(int)ConfigOffset.MODADDRESS_START49 + 1] = (byte)(this.Modaddress_start49 >> 8);


                // The name is written last. A null Device_Desc, which only a direct field
                // assignment can produce, throws here after every other field is already in the
                // buffer.
                byte[] Desc = System.Text.Encoding.UTF8.GetBytes(this.Device_Desc);
                // Always fills exactly 32 bytes: the name's UTF-8 bytes, then zeros, so a shorter
                // name clears whatever an earlier, longer one left. A name longer than 32 bytes,
                // which only direct assignment can produce, is cut at byte 32, possibly in the
                // middle of a multi-byte character.
                for (int i = 0; i < 32; i++)
                {
                    if (i < Desc.Length)
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = Desc[i];
                    }
                    else
                    {
                        arrayData[(int)ConfigOffset.DEVICE_DESC + i] = 0x00;
                    }
                }
            }
            else
            {
                // Reached only when the buffer is shorter than 512 bytes; at that point nothing
                // has been written.
                throw new Exception("保存的数值长度不够");
            }
        }
    }
}
