/*
 * Holds a device's network and serial-link settings and converts them to and from a fixed byte
 * layout. ParseFromArray builds a new object from a raw block. SaveToArray writes the current
 * values into a caller-supplied buffer of at least 512 bytes, using the same positions, with
 * two-byte values stored low byte first. The set-only properties check text input before storing
 * it in the matching public field. A rejected value leaves that field unchanged and raises an
 * exception whose message names the setting. IpToBytes is the dotted-address check shared by the
 * address setters and SaveToArray.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PriveLix
{
    /// <summary>
    /// fxGmLink 下载配置对象
    /// </summary>
    public class fxGMConfig
    {
        /// <summary>
        /// IP地址字符表示(内存型未启用)
        /// </summary>
        public string IP = "";
        /// <summary>
        /// IP子网掩码表示(内存型未启用)
        /// </summary>
        public string Mask = "";
        /// <summary>
        /// IP默认网关表示(内存型未启用)
        /// </summary>
        public string Gate = "";
        /// <summary>
        /// MCPROTO的端口号,默认5551(十六进制表示:15af)
        /// </summary>
        public ushort Mc_port = 0x15af;
        /// <summary>
        /// PLC类型自动(就是手动不生效时采用的类型)，0表示FX3U/3G/3S(默认),1表示FX1N/2N，2表示FX1S
        /// </summary>
        public byte Plctype_auto = 1;
        /// <summary>
        /// 手动PLC类型，0表示FX3U/3G/3S(默认),1表示FX1N/2N，2表示FX1S
        /// </summary>
        public byte Plctype_hand;
        /// <summary>
        /// 手动PLC类型，4800/9600(默认)/19200/38400/57600/115200用0~5表示
        /// </summary>
        public byte X1brate_hand = 4;
        /// <summary>
        /// X靠近PLC口的速度自动计算时生效，4800/9600(默认)/19200/38400/57600/115200用0~5表示
        /// </summary>
        public byte X2brate_auto = 1;
        /// <summary>
        /// X靠近PLC口的速度手动计算时生效，4800/9600(默认)/19200/38400/57600/115200用0~5表示
        /// </summary>
        public byte X2brate_hand = 4;
        /// <summary>
        /// 设备描述
        /// </summary>
        public string Device_Desc = "";
        /// <summary>
        /// 设备型号，FX5C00H~FX5CFFH分别表示FX5-* 的00~FF类型
        /// </summary>
        public ushort Device_Type;
        /// <summary>
        /// X1速度校正，0表示采用FXGMC-24模块默认速度，1表示采用模块校正后的速度
        /// </summary>
        public byte X1BrateFix;
        /// <summary>
        /// MODBUSTCP的端口号,默认502(十六进制表示:1f6)
        /// </summary>
        public ushort MODBUSTCP_PORT = 502;

        /// <summary>
        /// Byte position of each setting in the block. ParseFromArray and SaveToArray use literal
        /// indices equal to these values, except X1BrateFix, which goes through the enum, so moving
        /// a field means changing both. Addresses take four bytes; DEVICE_TYPE, MC_PORT and
        /// MODBUSTCP_PORT take two each; the description takes 32 (21 to 52); the rest take one.
        /// </summary>
        public enum ConfigOffset
        {
            IP_ADDRESS = 0,         //IP地址,8位二进制转化数值
            NETMASK_ADDRESS = 4,    //IP子网掩码，8位二进制转化数值
            GATEWAY_ADDRESS = 8,    //IP地址默认网关，8位二进制转化数值
            DEVICE_TYPE = 12,      //设备类型表示,该类型是上位软件的类型，和该协议没有任何关系
            MC_PORT = 14,           //MCPROTO的端口号
            PLCTYPE_AUTO = 16,      //PLC类型自动，0表示FX3U/3G/3S(默认),1表示FX1N/2N，2表示FX1S
            PLCTYPE_HAND = 17,      //手动PLC类型，0表示FX3U/3G/3S(默认),1表示FX1N/2N，2表示FX1S
            X1BRATE_HAND = 18,      //手动PLC类型，4800/9600(默认)/19200/38400/57600/115200用0~5表示
            X2BRATE_AUTO = 19,      //0X靠近PLC口的速度自动计算时生效，4800/9600(默认)/19200/38400/57600/115200用0~5表示
            X2BRATE_HAND = 20,      //0X靠近PLC口的速度手动计算时生效，4800/9600(默认)/19200/38400/57600/115200用0~5表示
            DEVICE_DESC = 21,       //设备的描述，最多32字节
            X1BrateFix = 84,         //X1速度校正，0表示采用FXGMC-24模块默认速度，1表示采用模块校正后的速度
            MODBUSTCP_PORT = 86,    //MODBUSTCP的端口号

        }
        public fxGMConfig()
        {
        }
        public byte[] IpToBytes(string sip)
        {
            string[] list = sip.Split('.');
            if (list.Length != 4)
            {
                throw new Exception("格式错误");
            }
            byte[] retList = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                try
                {

                    retList[i] = Convert.ToByte(list[i]);
                }
                catch
                {

                    throw new Exception("格式错误");
                }
            }
            return retList;
        }

        /// <summary>
        /// 设置IP地址字符(内存型未启用)
        /// </summary>
        public string setIP
        {

            // Calls IpToBytes only to validate and discards its result, so IP is assigned only
            // when the text parses. Any error, including the one a null value causes in Split, is
            // rethrown with the setting's name prefixed to the message.
            set
            {

                try
                {
                    IpToBytes(value);
                    this.IP = value;
                }
                catch (Exception e)
                {

                    throw new Exception("IP地址:" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置IP子网掩码字符(内存型未启用)
        /// </summary>
        public string setMask
        {

            // Same check-then-assign pattern as setIP, with the netmask name prefixed on errors.
            set
            {

                try
                {
                    IpToBytes(value);
                    this.Mask = value;
                }
                catch (Exception e)
                {

                    throw new Exception("子网掩码:" + e.Message);
                }
            }
        }
        /// <summary>
        /// 设置默认网关字符(内存型未启用)
        /// </summary>
        public string setGate
        {

            // Same check-then-assign pattern as setIP, with the gateway name prefixed on errors.
            set
            {

                try
                {
                    IpToBytes(value);
                    this.Gate = value;

                }
                catch (Exception e)
                {

                    throw new Exception("默认网关:" + e.Message);
                }
            }
        }

        /// <summary>
        /// 设置设备类型的16进制字符串(默认5CE0)
        /// </summary>
        public string setDevice_Type
        {

            // Takes exactly four hex digits: the first pair becomes the high byte and the second
            // the low byte, so "5CE0" yields 0x5CE0. The first assignment happens before the
            // second pair is parsed, so "5CZZ" throws with Device_Type already holding 0x5C00.
            set
            {

                if (value.Length != 4)
                {
                    throw new Exception("设备类型错误");
                }
                try
                {
                    this.Device_Type = (ushort)(Convert.ToByte(value.Substring(0, 2), 16) << 8);
                    this.Device_Type |= (byte)(Convert.ToByte(value.Substring(2, 2), 16));
                }
                catch
                {

                    throw new Exception("设备类型错误");
                }
            }
        }

        /// <summary>
        /// 设备描述的文字
        /// </summary>
        public string setDevice_Desc
        {
            // The limit counts UTF-8 bytes, not characters, matching the 32-byte slot SaveToArray
            // writes. A three-byte character counts three, so ten of them (30 bytes) pass and
            // eleven (33 bytes) are rejected.
            set
            {
                if (Encoding.UTF8.GetBytes(value).Length > 32)
                {
                    throw new Exception("设备名称超过32字节,请确认后再试");
                }
                Device_Desc = value;
            }
        }

        /// <summary>
        /// 从数组重构对象
        /// </summary>
        /// <param name="arrayData"></param>
        /// <returns></returns>
        public static fxGMConfig ParseFromArray(byte[] arrayData)
        {
            // Needs a block of at least 88 bytes, since index 87 is read. Addresses become dotted
            // text and two-byte values are combined low byte first, so 0xAF at 14 and 0x15 at 15
            // give Mc_port 0x15AF. None of the setters' checks are applied here.
            fxGMConfig info = new fxGMConfig();
            info.IP = arrayData[0] + "." + arrayData[1] + "." + arrayData[2] + "." + arrayData[3];
            info.Mask = arrayData[4] + "." + arrayData[5] + "." + arrayData[6] + "." + arrayData[7];
            info.Gate = arrayData[8] + "." + arrayData[9] + "." + arrayData[10] + "." + arrayData[11];
            info.Device_Type = (ushort)(arrayData[13] << 8 | arrayData[12]);
            info.Mc_port = (ushort)(arrayData[15] << 8 | arrayData[14]);
            info.Plctype_auto = arrayData[16];
            info.Plctype_hand = arrayData[17];
            info.X1brate_hand = arrayData[18];
            info.X2brate_auto = arrayData[19];
            info.X2brate_hand = arrayData[20];
            info.X1BrateFix = arrayData[(int)ConfigOffset.X1BrateFix];
            info.MODBUSTCP_PORT = (ushort)(arrayData[87] << 8 | (arrayData[86]));
            // Decodes the whole 32-byte slot and trims NUL characters from both ends, removing the
            // zero padding SaveToArray writes after a shorter description.
            info.Device_Desc = Encoding.UTF8.GetString(arrayData, 21, 32).Trim('\0');
            return info;
        }
        /// <summary>
        /// 保存到数组
        /// </summary>
        /// <param name="arrayData"></param>

        public void SaveToArray(byte[] arrayData)
        {
            // Only indices 0 to 52, 84, 86 and 87 are written; every other byte of the buffer
            // keeps its previous contents.
            if (arrayData.Length >= 512)
            {
                byte[] temp = null;
                // Each address is converted before its bytes are stored. An invalid IP throws
                // before the buffer changes, but an invalid Mask or Gate throws after the earlier
                // address bytes are already written.
                temp = IpToBytes(this.IP);
                arrayData[0] = temp[0];
                arrayData[1] = temp[1];
                arrayData[2] = temp[2];
                arrayData[3] = temp[3];
                temp = IpToBytes(this.Mask);
                arrayData[4] = temp[0];
                arrayData[5] = temp[1];
                arrayData[6] = temp[2];
                arrayData[7] = temp[3];
                temp = IpToBytes(this.Gate);
                arrayData[8] = temp[0];
                arrayData[9] = temp[1];
                arrayData[10] = temp[2];
                arrayData[11] = temp[3];
                // Every two-byte field is stored low byte first, mirroring ParseFromArray; for
                // example MODBUSTCP_PORT 502 (0x01F6) becomes 0xF6 at 86 and 0x01 at 87.
                arrayData[12] = (byte)(this.Device_Type);
                arrayData[13] = (byte)(this.Device_Type >> 8);
                arrayData[14] = (byte)(this.Mc_port);
                arrayData[15] = (byte)(this.Mc_port >> 8);
                arrayData[16] = this.Plctype_auto;
                arrayData[17] = this.Plctype_hand;
                arrayData[18] = this.X1brate_hand;
                arrayData[19] = this.X2brate_auto;
                arrayData[20] = this.X2brate_hand;
                arrayData[(int)ConfigOffset.X1BrateFix] = this.X1BrateFix;
                arrayData[86] = (byte)(this.MODBUSTCP_PORT);
                arrayData[87] = (byte)(this.MODBUSTCP_PORT >> 8);
                temp = Encoding.UTF8.GetBytes(this.Device_Desc);
                // Copies at most 32 bytes of the UTF-8 text and zero-fills the rest of the slot. A
                // Device_Desc assigned directly to the field, bypassing setDevice_Desc, is cut at
                // byte 32.
                for (int i = 0; i < 32; i++)
                {
                    if (i < temp.Length)
                    {
                        arrayData[21 + i] = temp[i];
                    }
                    else
                    {
                        arrayData[21 + i] = 0;
                    }
                }
            }
            else
            {
                throw new Exception("保存的数值长度不够");
            }
        }
    }

}
