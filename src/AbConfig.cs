using System;
using System.Text;

namespace PriveLix
{
    /// <summary>
    /// 设备配置
    /// </summary>
    public class AbConfig
    {
        /// <summary>
        /// 设备配置的位置（设计成  PUBLIC 的，本身位于一个独立的二进制文件中）
        /// </summary>
        public enum ConfigOffset
        {
            /// <summary>
            /// Values are byte offsets into the configuration block. ParseFromArray and SaveToArray
            /// use literal indices rather than these members, so moving an offset here must be
            /// matched in both.
            /// </summary>
            IP_ADDRESS = 0,      //   1. IP address (used only if we are expected to use a fixed IP address.
            NETMASK_ADDRESS = 4,      //   2. Netmask address (used only if we are expected to use a fixed IP address.)
            GATEWAY_ADDRESS = 8,      //   3. Gateway address (used only if we are expected to use a fixed IP address.)
            DEVICE_TYPE = 12,     //   4. Device Type            (type of device to emulate)
            PROTOCOL_PORT = 14,     //   5. Protocol Port        (port address to listen to for incoming msgs)
            X1_AUTO = 16,     //   6. Port X1 Auto bit     (1 = automatic setting for bit rate, data bits, parity, and stop bits
            X1_BRATE = 17,     //   7. Port X1 baud rate
            X1_DATA = 18,     //   8. Port X1 number of data bits
            X1_PARITY = 19,     //   9. Port X1 parity
            X1_STOP = 20,     //  10. Port X1 number of stop bits
            X2_AUTO = 21,     //  11. Port X2 Auto bit     (1 = automatic setting for bit rate, data bits, parity, and stop bits
            X2_BRATE = 22,     //  12. Port X2 baud rate
            X2_DATA = 23,     //  13. Port X2 number of data bits
            X2_PARITY = 24,     //  14. Port X2 parity
            X2_STOP = 25,     //  15. Port X2 number of stop bits
            PLCNUMBER = 26,     //  16. PLC number (address)
            PROMODE = 27,     //  17. Protocol mode (official only)
            /// <summary>
            /// This field spans bytes 28 to 59 (32 bytes) and MODADDRESS_AUTO starts at 60, so a
            /// 32-byte label leaves no zero byte. The readers rely on the fixed width, not on a
            /// terminator.
            /// </summary>
            DEVICE_DESC = 28,     //  18. Device Description Label  Max of 32 characters + 1 null terminator.
            /// <summary>
            /// From here the 40 areas 10 to 49 repeat every 3 bytes. Area N sits at 61 + 3 * (N -
            /// 10), and its start address fills the next two bytes. Area 49 is at 61 + 3 * 39 =
            /// 178, with its start at 179 and 180, the last byte used.
            /// </summary>
            MODADDRESS_AUTO = 60,
            MODADDRESS_AREA10 = 61,     //  19. Modbus Area 10 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START10 = 62,     //  20. Modbus Area 10 Address Start.
            MODADDRESS_AREA11 = 64,     //  21. Modbus Area 11 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START11 = 65,     //  22. Modbus Area 11 Address Start.
            MODADDRESS_AREA12 = 67,     //  23. Modbus Area 12 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START12 = 68,     //  24. Modbus Area 12 Address Start.
            MODADDRESS_AREA13 = 70,     //  25. Modbus Area 13 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START13 = 71,     //  26. Modbus Area 13 Address Start.
            MODADDRESS_AREA14 = 73,     //  27. Modbus Area 14 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START14 = 74,     //  28. Modbus Area 14 Address Start.
            MODADDRESS_AREA15 = 76,     //  29. Modbus Area 15 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START15 = 77,     //  30. Modbus Area 15 Address Start.
            MODADDRESS_AREA16 = 79,     //  31. Modbus Area 16 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START16 = 80,     //  32. Modbus Area 16 Address Start.
            MODADDRESS_AREA17 = 82,     //  33. Modbus Area 17 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START17 = 83,     //  34. Modbus Area 17 Address Start.
            MODADDRESS_AREA18 = 85,     //  35. Modbus Area 18 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START18 = 86,     //  36. Modbus Area 18 Address Start.
            MODADDRESS_AREA19 = 88,     //  37. Modbus Area 19 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START19 = 89,     //  38. Modbus Area 19 Address Start.
            MODADDRESS_AREA20 = 91,     //  39. Modbus Area 20 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START20 = 92,     //  40. Modbus Area 20 Address Start.
            MODADDRESS_AREA21 = 94,     //  41. Modbus Area 21 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START21 = 95,     //  42. Modbus Area 21 Address Start.
            MODADDRESS_AREA22 = 97,     //  43. Modbus Area 22 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START22 = 98,     //  44. Modbus Area 22 Address Start.
            MODADDRESS_AREA23 = 100,     //  45. Modbus Area 23 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START23 = 101,     //  46. Modbus Area 23 Address Start.
            MODADDRESS_AREA24 = 103,     //  47. Modbus Area 24 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START24 = 104,     //  48. Modbus Area 24 Address Start.
            MODADDRESS_AREA25 = 106,     //  49. Modbus Area 25 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START25 = 107,     //  50. Modbus Area 25 Address Start.
            MODADDRESS_AREA26 = 109,     //  51. Modbus Area 26 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START26 = 110,     //  52. Modbus Area 26 Address Start.
            MODADDRESS_AREA27 = 112,     //  53. Modbus Area 27 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START27 = 113,     //  54. Modbus Area 27 Address Start.
            MODADDRESS_AREA28 = 115,     //  55. Modbus Area 28 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START28 = 116,     //  56. Modbus Area 28 Address Start.
            MODADDRESS_AREA29 = 118,     //  57. Modbus Area 29 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START29 = 119,     //  58. Modbus Area 29 Address Start.
            MODADDRESS_AREA30 = 121,     //  59. Modbus Area 30 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START30 = 122,     //  60. Modbus Area 30 Address Start.
            MODADDRESS_AREA31 = 124,     //  61. Modbus Area 31 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START31 = 125,     //  62. Modbus Area 31 Address Start.
            MODADDRESS_AREA32 = 127,     //  63. Modbus Area 32 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START32 = 128,     //  64. Modbus Area 32 Address Start.
            MODADDRESS_AREA33 = 130,     //  65. Modbus Area 33 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START33 = 131,     //  66. Modbus Area 33 Address Start.
            MODADDRESS_AREA34 = 133,     //  67. Modbus Area 34 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START34 = 134,     //  68. Modbus Area 34 Address Start.
            MODADDRESS_AREA35 = 136,     //  69. Modbus Area 35 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START35 = 137,     //  70. Modbus Area 35 Address Start.
            MODADDRESS_AREA36 = 139,     //  71. Modbus Area 36 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START36 = 140,     //  72. Modbus Area 36 Address Start.
            MODADDRESS_AREA37 = 142,     //  73. Modbus Area 37 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START37 = 143,     //  74. Modbus Area 37 Address Start.
            MODADDRESS_AREA38 = 145,     //  75. Modbus Area 38 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START38 = 146,     //  76. Modbus Area 38 Address Start.
            MODADDRESS_AREA39 = 148,     //  77. Modbus Area 39 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START39 = 149,     //  78. Modbus Area 39 Address Start.
            MODADDRESS_AREA40 = 151,     //  79. Modbus Area 40 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START40 = 152,     //  80. Modbus Area 40 Address Start.
            MODADDRESS_AREA41 = 154,     //  81. Modbus Area 41 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START41 = 155,     //  82. Modbus Area 41 Address Start.
            MODADDRESS_AREA42 = 157,     //  83. Modbus Area 42 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START42 = 158,     //  84. Modbus Area 42 Address Start.
            MODADDRESS_AREA43 = 160,     //  85. Modbus Area 43 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START43 = 161,     //  86. Modbus Area 43 Address Start.
            MODADDRESS_AREA44 = 163,     //  87. Modbus Area 44 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START44 = 164,     //  88. Modbus Area 44 Address Start.
            MODADDRESS_AREA45 = 166,     //  89. Modbus Area 45 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START45 = 167,     //  90. Modbus Area 45 Address Start.
            MODADDRESS_AREA46 = 169,     //  91. Modbus Area 46 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START46 = 170,     //  92. Modbus Area 46 Address Start.
            MODADDRESS_AREA47 = 172,     //  93. Modbus Area 47 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START47 = 173,     //  94. Modbus Area 47 Address Start.
            MODADDRESS_AREA48 = 175,     //  95. Modbus Area 48 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START48 = 176,     //  96. Modbus Area 48 Address Start.
            MODADDRESS_AREA49 = 178,     //  97. Modbus Area 49 (0=disabled/default, 3=Holding Register, 4=Input Register)
            MODADDRESS_START49 = 179,     //  98. Modbus Area 49 Address Start.
        }

        /// <summary>
        /// 从字节数组解析配置，需要注意的是字节数组Length 为 512
        /// </summary>
        /// <param name="arrayData"></param>
        /// <returns></returns>
        public static AbConfig ParseFromArray(byte[] arrayData)
        {
            // Only indices 0 through 180 are read, so at least 181 bytes are required. A shorter
            // array throws IndexOutOfRangeException and a null array throws
            // NullReferenceException. No field is range-checked. A parse followed by SaveToArray
            // writes bytes 0 to 180 back unchanged, except a label altered by the trimming or
            // decoding below.
            AbConfig config = new AbConfig();

            config.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
            config.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
            config.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
            // Two-byte values are stored low byte first: byte 12 = 0x02 and byte 13 = 0x01 give
            // 0x0102 = 258. SaveToArray writes them back in the same order.
            config.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);
            // Same low-byte-first order. The default port 7000 (0x1B58) is stored as 0x58 at byte
            // 14 and 0x1B at byte 15.
            config.Protocol_port = (ushort)(arrayData[15] << 8 | arrayData[14]);
            config.X1_auto = arrayData[16];
            config.X1_brate = arrayData[17];
            config.X1_data = arrayData[18];
            config.X1_parity = arrayData[19];
            config.X1_stop = arrayData[20];
            config.X2_auto = arrayData[21];
            config.X2_brate = arrayData[22];
            config.X2_data = arrayData[23];
            config.X2_parity = arrayData[24];
            config.X2_stop = arrayData[25];
            config.Plcnumber = arrayData[26];
            config.Promode = arrayData[27];
            // The label is a fixed 32-byte field ending at byte 59. Zero bytes are trimmed from
            // both ends, so leading zeros are lost too. Bytes that are not valid UTF-8, such as a
            // multi-byte character cut at byte 59, decode as U+FFFD.
            config.Device_Desc = Encoding.UTF8.GetString(arrayData, 28, 32).Trim((char)0);
            config.Modaddress_auto = arrayData[60];
            config.Modaddress_area10 = arrayData[61];
            // Each area takes three bytes: the area byte, then the start address low byte first.
            // Byte 62 = 0x10 and byte 63 = 0x27 give 0x2710 = 10000.
            config.Modaddress_start10 = (ushort)(arrayData[63] << 8 | arrayData[62]);
            config.Modaddress_area11 = arrayData[64];
            config.Modaddress_start11 = (ushort)(arrayData[66] << 8 | arrayData[65]);
            config.Modaddress_area12 = arrayData[67];
            config.Modaddress_start12 = (ushort)(arrayData[69] << 8 | arrayData[68]);
            config.Modaddress_area13 = arrayData[70];
            config.Modaddress_start13 = (ushort)(arrayData[72] << 8 | arrayData[71]);
            config.Modaddress_area14 = arrayData[73];
            config.Modaddress_start14 = (ushort)(arrayData[75] << 8 | arrayData[74]);
            config.Modaddress_area15 = arrayData[76];
            config.Modaddress_start15 = (ushort)(arrayData[78] << 8 | arrayData[77]);
            config.Modaddress_area16 = arrayData[79];
            config.Modaddress_start16 = (ushort)(arrayData[81] << 8 | arrayData[80]);
            config.Modaddress_area17 = arrayData[82];
            config.Modaddress_start17 = (ushort)(arrayData[84] << 8 | arrayData[83]);
            config.Modaddress_area18 = arrayData[85];
            config.Modaddress_start18 = (ushort)(arrayData[87] << 8 | arrayData[86]);
            config.Modaddress_area19 = arrayData[88];
            config.Modaddress_start19 = (ushort)(arrayData[90] << 8 | arrayData[89]);
            config.Modaddress_area20 = arrayData[91];
            config.Modaddress_start20 = (ushort)(arrayData[93] << 8 | arrayData[92]);
            config.Modaddress_area21 = arrayData[94];
            config.Modaddress_start21 = (ushort)(arrayData[96] << 8 | arrayData[95]);
            config.Modaddress_area22 = arrayData[97];
            config.Modaddress_start22 = (ushort)(arrayData[99] << 8 | arrayData[98]);
            config.Modaddress_area23 = arrayData[100];
            config.Modaddress_start23 = (ushort)(arrayData[102] << 8 | arrayData[101]);
            config.Modaddress_area24 = arrayData[103];
            config.Modaddress_start24 = (ushort)(arrayData[105] << 8 | arrayData[104]);
            config.Modaddress_area25 = arrayData[106];
            config.Modaddress_start25 = (ushort)(arrayData[108] << 8 | arrayData[107]);
            config.Modaddress_area26 = arrayData[109];
            config.Modaddress_start26 = (ushort)(arrayData[111] << 8 | arrayData[110]);
            config.Modaddress_area27 = arrayData[112];
            config.Modaddress_start27 = (ushort)(arrayData[114] << 8 | arrayData[113]);
            config.Modaddress_area28 = arrayData[115];
            config.Modaddress_start28 = (ushort)(arrayData[117] << 8 | arrayData[116]);
            config.Modaddress_area29 = arrayData[118];
            config.Modaddress_start29 = (ushort)(arrayData[120] << 8 | arrayData[119]);
            config.Modaddress_area30 = arrayData[121];
            config.Modaddress_start30 = (ushort)(arrayData[123] << 8 | arrayData[122]);
            config.Modaddress_area31 = arrayData[124];
            config.Modaddress_start31 = (ushort)(arrayData[126] << 8 | arrayData[125]);
            config.Modaddress_area32 = arrayData[127];
            config.Modaddress_start32 = (ushort)(arrayData[129] << 8 | arrayData[128]);
            config.Modaddress_area33 = arrayData[130];
            config.Modaddress_start33 = (ushort)(arrayData[132] << 8 | arrayData[131]);
            config.Modaddress_area34 = arrayData[133];
            config.Modaddress_start34 = (ushort)(arrayData[135] << 8 | arrayData[134]);
            config.Modaddress_area35 = arrayData[136];
            config.Modaddress_start35 = (ushort)(arrayData[138] << 8 | arrayData[137]);
            config.Modaddress_area36 = arrayData[139];
            config.Modaddress_start36 = (ushort)(arrayData[141] << 8 | arrayData[140]);
            config.Modaddress_area37 = arrayData[142];
            config.Modaddress_start37 = (ushort)(arrayData[144] << 8 | arrayData[143]);
            config.Modaddress_area38 = arrayData[145];
            config.Modaddress_start38 = (ushort)(arrayData[147] << 8 | arrayData[146]);
            config.Modaddress_area39 = arrayData[148];
            config.Modaddress_start39 = (ushort)(arrayData[150] << 8 | arrayData[149]);
            config.Modaddress_area40 = arrayData[151];
            config.Modaddress_start40 = (ushort)(arrayData[153] << 8 | arrayData[152]);
            config.Modaddress_area41 = arrayData[154];
            config.Modaddress_start41 = (ushort)(arrayData[156] << 8 | arrayData[155]);
            config.Modaddress_area42 = arrayData[157];
            config.Modaddress_start42 = (ushort)(arrayData[159] << 8 | arrayData[158]);
            config.Modaddress_area43 = arrayData[160];
            config.Modaddress_start43 = (ushort)(arrayData[162] << 8 | arrayData[161]);
            config.Modaddress_area44 = arrayData[163];
            config.Modaddress_start44 = (ushort)(arrayData[165] << 8 | arrayData[164]);
            config.Modaddress_area45 = arrayData[166];
            config.Modaddress_start45 = (ushort)(arrayData[168] << 8 | arrayData[167]);
            config.Modaddress_area46 = arrayData[169];
            config.Modaddress_start46 = (ushort)(arrayData[171] << 8 | arrayData[170]);
            config.Modaddress_area47 = arrayData[172];
            config.Modaddress_start47 = (ushort)(arrayData[174] << 8 | arrayData[173]);
            config.Modaddress_area48 = arrayData[175];
            config.Modaddress_start48 = (ushort)(arrayData[177] << 8 | arrayData[176]);
            config.Modaddress_area49 = arrayData[178];
            config.Modaddress_start49 = (ushort)(arrayData[180] << 8 | arrayData[179]);

            return config;
        }

        /// <summary>
        /// 拿IP的 byte
        /// </summary>
        /// <param name="sip"></param>
        /// <returns></returns>
        public byte[] IpToBytes(string sip)
        {
            // Exactly four dot-separated parts are required, so "1.2.3" and "1.2.3.4.5" both fail.
            // "" also fails because Split returns one empty part. A null sip throws
            // NullReferenceException from Split.
            string[] ipstr = sip.Split(new char[] { '.' });
            if (ipstr.Length != 4)
            {
                // This is a plain Exception carrying only a message. setIP, setMask and setGate
                // catch it and prefix their own label, so the final message tells which address
                // was wrong.
                throw new Exception("格式错误");
            }

            byte[] btIP = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    btIP[i] = Convert.ToByte(ipstr[i]);
                }
                catch
                {
                    throw new Exception("格式错误");
                }
            }

            return btIP;
        }

        /// <summary>
        /// 保存到字节数据中,数组的长度不能小于512
        /// </summary>
        /// <param name="arrayData"></param>
        public void SaveToArray(byte[] arrayData)
        {
            // A null array throws NullReferenceException. At least 512 bytes are required, but
            // only bytes 0 to 180 are written; the rest keep what the caller put there.
            if (arrayData.Length >= 512)
            {
               // IP, Mask and Gate default to "", which splits into a single part. Saving a config
               // whose addresses were never set therefore throws 格式错误. The addresses are checked
               // as they are written, so a bad Mask throws after bytes 0 to 3 have already been
               // changed.
               byte[] btIP = null;
                btIP=IpToBytes(this.IP);
                arrayData[0] = btIP[0];
                arrayData[1] = btIP[1];
                arrayData[2] = btIP[2];
                arrayData[3] = btIP[3];
                btIP=IpToBytes(this.Mask);
                arrayData[4] = btIP[0];
                arrayData[5] = btIP[1];
                arrayData[6] = btIP[2];
                arrayData[7] = btIP[3];
                btIP=IpToBytes(this.Gate);
                arrayData[8] = btIP[0];
                arrayData[9] = btIP[1];
                arrayData[10] = btIP[2];
                arrayData[11] = btIP[3];
                // The cast keeps the low 8 bits and the shift the high 8. 258 (0x0102) becomes
                // 0x02 at byte 12 and 0x01 at byte 13, the order ParseFromArray reads.
                arrayData[12] = (byte)this.Device_Type;
                arrayData[13] = (byte)(this.Device_Type >> 8);

                arrayData[14] = (byte)this.Protocol_port;
                arrayData[15] = (byte)(this.Protocol_port >> 8);

                arrayData[16] = (byte)this.X1_auto;
                arrayData[17] = (byte)this.X1_brate;
                arrayData[18] = (byte)this.X1_data;
                arrayData[19] = (byte)this.X1_parity;
                arrayData[20] = (byte)this.X1_stop;
                arrayData[21] = (byte)this.X2_auto;
                arrayData[22] = (byte)this.X2_brate;
                arrayData[23] = (byte)this.X2_data;
                arrayData[24] = (byte)this.X2_parity;
                arrayData[25] = (byte)this.X2_stop;
                arrayData[26] = (byte)this.Plcnumber;
                arrayData[27] = (byte)this.Promode;
                
                arrayData[60] = (byte)this.Modaddress_auto;
                arrayData[61] = (byte)this.Modaddress_area10;
                // Start addresses are written low byte first, matching ParseFromArray. 10000
                // (0x2710) puts 0x10 at 62 and 0x27 at 63.
                arrayData[62] = (byte)this.Modaddress_start10;
                arrayData[63] = (byte)(this.Modaddress_start10 >> 8);
                arrayData[64] = (byte)this.Modaddress_area11;
                arrayData[65] = (byte)(this.Modaddress_start11);
                arrayData[66] = (byte)(this.Modaddress_start11 >> 8);
                arrayData[67] = (byte)this.Modaddress_area12;
                arrayData[68] = (byte)(this.Modaddress_start12);
                arrayData[69] = (byte)(this.Modaddress_start12 >> 8);
                arrayData[70] = (byte)this.Modaddress_area13;
                arrayData[71] = (byte)(this.Modaddress_start13);
                arrayData[72] = (byte)(this.Modaddress_start13 >> 8);
                arrayData[73] = (byte)this.Modaddress_area14;
                arrayData[74] = (byte)(this.Modaddress_start14);
                arrayData[75] = (byte)(this.Modaddress_start14 >> 8);
                arrayData[76] = (byte)this.Modaddress_area15;
                arrayData[77] = (byte)(this.Modaddress_start15);
                arrayData[78] = (byte)(this.Modaddress_start15 >> 8);
                arrayData[79] = (byte)this.Modaddress_area16;
                arrayData[80] = (byte)(this.Modaddress_start16);
                arrayData[81] = (byte)(this.Modaddress_start16 >> 8);
                arrayData[82] = (byte)this.Modaddress_area17;
                arrayData[83] = (byte)(this.Modaddress_start17);
                arrayData[84] = (byte)(this.Modaddress_start17 >> 8);
                arrayData[85] = (byte)this.Modaddress_area18;
                arrayData[86] = (byte)(this.Modaddress_start18);
                arrayData[87] = (byte)(this.Modaddress_start18 >> 8);
                arrayData[88] = (byte)this.Modaddress_area19;
                arrayData[89] = (byte)(this.Modaddress_start19);
                arrayData[90] = (byte)(this.Modaddress_start19 >> 8);
                arrayData[91] = (byte)this.Modaddress_area20;
                arrayData[92] = (byte)(this.Modaddress_start20);
                arrayData[93] = (byte)(this.Modaddress_start20 >> 8);
                arrayData[94] = (byte)this.Modaddress_area21;
                arrayData[95] = (byte)(this.Modaddress_start21);
                arrayData[96] = (byte)(this.Modaddress_start21 >> 8);
                arrayData[97] = (byte)this.Modaddress_area22;
                arrayData[98] = (byte)(this.Modaddress_start22);
                arrayData[99] = (byte)(this.Modaddress_start22 >> 8);
                arrayData[100] = (byte)this.Modaddress_area23;
                arrayData[101] = (byte)(this.Modaddress_start23);
                arrayData[102] = (byte)(this.Modaddress_start23 >> 8);
                arrayData[103] = (byte)this.Modaddress_area24;
                arrayData[104] = (byte)(this.Modaddress_start24);
                arrayData[105] = (byte)(this.Modaddress_start24 >> 8);
                arrayData[106] = (byte)this.Modaddress_area25;
                arrayData[107] = (byte)(this.Modaddress_start25);
                arrayData[108] = (byte)(this.Modaddress_start25 >> 8);
                arrayData[109] = (byte)this.Modaddress_area26;
                arrayData[110] = (byte)(this.Modaddress_start26);
                arrayData[111] = (byte)(this.Modaddress_start26 >> 8);
                arrayData[112] = (byte)this.Modaddress_area27;
                arrayData[113] = (byte)(this.Modaddress_start27);
                arrayData[114] = (byte)(this.Modaddress_start27 >> 8);
                arrayData[115] = (byte)this.Modaddress_area28;
                arrayData[116] = (byte)(this.Modaddress_start28);
                arrayData[117] = (byte)(this.Modaddress_start28 >> 8);
                arrayData[118] = (byte)this.Modaddress_area29;
                arrayData[119] = (byte)(this.Modaddress_start29);
                arrayData[120] = (byte)(this.Modaddress_start29 >> 8);
                arrayData[121] = (byte)this.Modaddress_area30;
                arrayData[122] = (byte)(this.Modaddress_start30);
                arrayData[123] = (byte)(this.Modaddress_start30 >> 8);
                arrayData[124] = (byte)this.Modaddress_area31;
                arrayData[125] = (byte)(this.Modaddress_start31);
                arrayData[126] = (byte)(this.Modaddress_start31 >> 8);
                arrayData[127] = (byte)this.Modaddress_area32;
                arrayData[128] = (byte)(this.Modaddress_start32);
                arrayData[129] = (byte)(this.Modaddress_start32 >> 8);
                arrayData[130] = (byte)this.Modaddress_area33;
                arrayData[131] = (byte)(this.Modaddress_start33);
                arrayData[132] = (byte)(this.Modaddress_start33 >> 8);
                arrayData[133] = (byte)this.Modaddress_area34;
                arrayData[134] = (byte)(this.Modaddress_start34);
                arrayData[135] = (byte)(this.Modaddress_start34 >> 8);
                arrayData[136] = (byte)this.Modaddress_area35;
                arrayData[137] = (byte)(this.Modaddress_start35);
                arrayData[138] = (byte)(this.Modaddress_start35 >> 8);
                arrayData[139] = (byte)this.Modaddress_area36;
                arrayData[140] = (byte)(this.Modaddress_start36);
                arrayData[141] = (byte)(this.Modaddress_start36 >> 8);
                arrayData[142] = (byte)this.Modaddress_area37;
                arrayData[143] = (byte)(this.Modaddress_start37);
                arrayData[144] = (byte)(this.Modaddress_start37 >> 8);
                arrayData[145] = (byte)this.Modaddress_area38;
                arrayData[146] = (byte)(this.Modaddress_start38);
                arrayData[147] = (byte)(this.Modaddress_start38 >> 8);
                arrayData[148] = (byte)this.Modaddress_area39;
                arrayData[149] = (byte)(this.Modaddress_start39);
                arrayData[150] = (byte)(this.Modaddress_start39 >> 8);
                arrayData[151] = (byte)this.Modaddress_area40;
                arrayData[152] = (byte)(this.Modaddress_start40);
                arrayData[153] = (byte)(this.Modaddress_start40 >> 8);
                arrayData[154] = (byte)this.Modaddress_area41;
                arrayData[155] = (byte)(this.Modaddress_start41);
                arrayData[156] = (byte)(this.Modaddress_start41 >> 8);
                arrayData[157] = (byte)this.Modaddress_area42;
                arrayData[158] = (byte)(this.Modaddress_start42);
                arrayData[159] = (byte)(this.Modaddress_start42 >> 8);
                arrayData[160] = (byte)this.Modaddress_area43;
                arrayData[161] = (byte)(this.Modaddress_start43);
                arrayData[162] = (byte)(this.Modaddress_start43 >> 8);
                arrayData[163] = (byte)this.Modaddress_area44;
                arrayData[164] = (byte)(this.Modaddress_start44);
                arrayData[165] = (byte)(this.Modaddress_start44 >> 8);
                arrayData[166] = (byte)this.Modaddress_area45;
                arrayData[167] = (byte)(this.Modaddress_start45);
                arrayData[168] = (byte)(this.Modaddress_start45 >> 8);
                arrayData[169] = (byte)this.Modaddress_area46;
                arrayData[170] = (byte)(this.Modaddress_start46);
                arrayData[171] = (byte)(this.Modaddress_start46 >> 8);
                arrayData[172] = (byte)this.Modaddress_area47;
                arrayData[173] = (byte)(this.Modaddress_start47);
                arrayData[174] = (byte)(this.Modaddress_start47 >> 8);
                arrayData[175] = (byte)this.Modaddress_area48;
                arrayData[176] = (byte)(this.Modaddress_start48);
                arrayData[177] = (byte)(this.Modaddress_start48 >> 8);
                arrayData[178] = (byte)this.Modaddress_area49;
                arrayData[179] = (byte)(this.Modaddress_start49);
                arrayData[180] = (byte)(this.Modaddress_start49 >> 8);

                // The label is written last, so a null Device_Desc makes GetBytes throw
                // ArgumentNullException only after all other bytes have been written.
                byte[] btLabel = Encoding.UTF8.GetBytes(this.Device_Desc);

                // Only the first 32 bytes are copied. setDevice_Desc keeps the label within that,
                // but a longer value assigned directly to the field is cut at byte 32, possibly
                // inside a multi-byte character.
                for (int i = 0; i < 32; i++)
                {
                    if (i < btLabel.Length)
                    {
                        arrayData[28 + i] = btLabel[i];
                    }
                    else
                    {
                        // Padding the rest of the field with zeros clears any longer label left
                        // from an earlier save. It also gives ParseFromArray the zeros it trims.
                        arrayData[28 + i] = (byte)(0);
                    }
                }
            }
            else
            {
                throw new Exception("保存的数值长度不够");
            }

        }

    

        public string IP = "";               //  (used only if we are expected to use a fixed IP address.  If 0.0.0.0, then we are expected to do an address resolution.)
        public string Mask = "";             //  (used only if we are expected to use a fixed IP address.)
        public string Gate = "";             //  (used only if we are expected to use a fixed IP address.)
        /// <summary>
        /// These write-only setters check before storing. Assigning the IP, Mask or Gate fields
        /// directly skips that check, and a bad value only surfaces when SaveToArray calls
        /// IpToBytes.
        /// </summary>
        public string setIP
        {
            set
            {
                try
                {
                    // The bytes are discarded; the call is only a check. IP is assigned only after
                    // it passes, so a rejected value leaves the previous IP in place.
                    IpToBytes(value);

                    IP = value;
                }
                catch(Exception e)
                {
                    // Every exception from the check is wrapped here, including the
                    // NullReferenceException for a null value. The original message follows the
                    // label.
                    throw new Exception("IP地址:" + e.Message);    
                }
                
            }
        }
        public string setMask
        {
            set
            {
                try
                {
                    IpToBytes(value);

                    Mask = value;
                } 
                catch(Exception e)
                {
                    throw new Exception("子网掩码:"+e.Message);    
                }
               
            }
        }

        public string setGate
        {
            set
            {
                try
                {
                    IpToBytes(value);

                    Gate = value;
                }
                catch(Exception e)
                {
                    throw new Exception("默认网关:" + e.Message);    
                }
                
            }
        }
        public ushort Device_Type;      //  (type of device to emulate)
        public string setDevice_Type
        {
            set
            {
                // A null value throws NullReferenceException here, before the try, so it is not
                // turned into the 设备类型错误 message.
                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }

                try
                {
                    // Each half is parsed with Convert.ToByte as decimal, not hex. "0102" gives (1
                    // << 8) | 2 = 258 (0x0102), while "1A00" fails. Each half is two characters,
                    // so the largest accepted value is "9999" = 99 * 256 + 99 = 25443.
                    Device_Type = (ushort)(Convert.ToByte(value.Substring(0,2)) << 8);
                    Device_Type |= Convert.ToByte(value.Substring(2,2)); 
                }
                catch
                {
                    throw new Exception("设备类型错误");
                }
            }
        }

        public ushort Protocol_port = 7000;  //  (port address to listen to for incoming msgs)

        public byte X1_auto = 1;        //  (1 = automatic setting for bit rate, data bits, parity, and stop bits
        public byte X1_brate;        //  baud rate
        public byte X1_data = 1;        //   number of data bits
        public byte X1_parity = 2;      //  parity
        public byte X1_stop = 1;        //   number of stop bits
        public byte X2_auto = 1;        //  (1 = automatic setting for bit rate, data bits, parity, and stop bits
        public byte X2_brate;        //  baud rate
        public byte X2_data = 8;        //   number of data bits
        public byte X2_parity = 2;      //  parity
        public byte X2_stop = 1;        //   number of stop bits
        public byte Plcnumber = 1;      //  PLC number (address)
        public byte Promode;         //  Protocol mode (official only)

        public string Device_Desc = "";  //  Device Description Label  Max of 32 characters + 1 null terminator.
        public string setDevice_Desc
        {
            set
            {
                // The limit counts UTF-8 bytes, not characters. A CJK character takes 3 bytes, so
                // 10 of them (30 bytes) pass and 11 (33 bytes) are rejected. A null value throws
                // ArgumentNullException from GetBytes.
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }

        public byte Modaddress_auto;
        public byte Modaddress_area10;       //  (0=disabled/default, 3=Holding Register, 4=Input Register)
        public UInt16 Modaddress_start10;      //  Area 10 Address Start.
        public byte Modaddress_area11;
        public UInt16 Modaddress_start11;      //  Area 11 Address Start.
        public byte Modaddress_area12;
        public UInt16 Modaddress_start12;      //  Area 12 Address Start.
        public byte Modaddress_area13;
        public UInt16 Modaddress_start13;      //  Area 13 Address Start.
        public byte Modaddress_area14;
        public UInt16 Modaddress_start14;      //  Area 14 Address Start.
        public byte Modaddress_area15;
        public UInt16 Modaddress_start15;      //  Area 15 Address Start.
        public byte Modaddress_area16;
        public UInt16 Modaddress_start16;      //  Area 16 Address Start.
        public byte Modaddress_area17;
        public UInt16 Modaddress_start17;      //  Area 17 Address Start.
        public byte Modaddress_area18;
        public UInt16 Modaddress_start18;      //  Area 18 Address Start.
        public byte Modaddress_area19;
        public UInt16 Modaddress_start19;      //  Area 19 Address Start.
        public byte Modaddress_area20;
        public UInt16 Modaddress_start20;      //  Area 20 Address Start.        
        public byte Modaddress_area21;
        public UInt16 Modaddress_start21;      //  Area 21 Address Start.
        public byte Modaddress_area22;
        public UInt16 Modaddress_start22;      //  Area 22 Address Start.
        public byte Modaddress_area23;
        public UInt16 Modaddress_start23;      //  Area 23 Address Start.
        public byte Modaddress_area24;
        public UInt16 Modaddress_start24;      //  Area 24 Address Start.
        public byte Modaddress_area25;
        public UInt16 Modaddress_start25;      //  Area 25 Address Start.
        public byte Modaddress_area26;
        public UInt16 Modaddress_start26;      //  Area 26 Address Start.
        public byte Modaddress_area27;
        public UInt16 Modaddress_start27;      //  Area 27 Address Start.
        public byte Modaddress_area28;
        public UInt16 Modaddress_start28;      //  Area 28 Address Start.
        public byte Modaddress_area29;
        public UInt16 Modaddress_start29;      //  Area 29 Address Start.
        public byte Modaddress_area30;
        public UInt16 Modaddress_start30;      //  Area 30 Address Start.
        public byte Modaddress_area31;
        public UInt16 Modaddress_start31;      //  Area 31 Address Start.
        public byte Modaddress_area32;
        public UInt16 Modaddress_start32;      //  Area 32 Address Start.
        public byte Modaddress_area33;
        public UInt16 Modaddress_start33;      //  Area 33 Address Start.
        public byte Modaddress_area34;
        public UInt16 Modaddress_start34;      //  Area 34 Address Start.
        public byte Modaddress_area35;
        public UInt16 Modaddress_start35;      //  Area 35 Address Start.
        public byte Modaddress_area36;
        public UInt16 Modaddress_start36;      //  Area 36 Address Start.
        public byte Modaddress_area37;
        public UInt16 Modaddress_start37;      //  Area 37 Address Start.
        public byte Modaddress_area38;
        public UInt16 Modaddress_start38;      //  Area 38 Address Start.
        public byte Modaddress_area39;
        public UInt16 Modaddress_start39;      //  Area 39 Address Start.
        public byte Modaddress_area40;
        public UInt16 Modaddress_start40;      //  Area 40 Address Start.
        public byte Modaddress_area41;
        public UInt16 Modaddress_start41;      //  Area 41 Address Start.
        public byte Modaddress_area42;
        public UInt16 Modaddress_start42;      //  Area 42 Address Start.
        public byte Modaddress_area43;
        public UInt16 Modaddress_start43;      //  Area 43 Address Start.
        public byte Modaddress_area44;
        public UInt16 Modaddress_start44;      //  Area 44 Address Start.
        public byte Modaddress_area45;
        public UInt16 Modaddress_start45;      //  Area 45 Address Start.
        public byte Modaddress_area46;
        public UInt16 Modaddress_start46;      //  Area 46 Address Start.
        public byte Modaddress_area47;
        public UInt16 Modaddress_start47;      //  Area 47 Address Start.
        public byte Modaddress_area48;
        public UInt16 Modaddress_start48;      //  Area 48 Address Start.
        public byte Modaddress_area49;
        public UInt16 Modaddress_start49;      //  Area 49 Address Start.

    }
}
