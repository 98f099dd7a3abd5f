/*
 * Decodes one device's reply packet into display fields and looks up a readable type name in a
 * shared static table. Init must fill that table before ParseFromArray runs. ParseFromArray reads
 * fixed offsets 5–126. It resolves the name from the 16-bit type code, or from separate class and
 * type bytes when the marker byte at 121 is 234 or 235. A type code of "0000" is treated as a
 * bootloader reply with its own serial-number layout.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PriveLix
{
    public class DeviceInfo
    {
        /// <summary>
        /// Keys are four uppercase hex digits, class byte then type byte, matching the strings
        /// ParseFromArray builds with "X4" and with two "X2" pairs. Null until Init runs.
        /// </summary>
        public static Dictionary<string, string> DeviceType;
       
        /// <summary>
        /// Packet offsets that match the literal indices used in ParseFromArray. That method does
        /// not read through this enum, so editing it alone changes nothing.
        /// </summary>
        public enum SettingOffset
		{
			DEVICE_TYPE = 5,
			IP_ADDRESS = 7,
			NETMASK_ADDRESS = 11,
			GATEWAY_ADDRESS = 15,
			MAC_ADDRESS = 19,
			SERIAL_NUMBER = 22,
			OUT_DATE = 27,
			VERSION = 33,
			DEVICE_NAME = 37,
			DEVICE_DESC = 61,
            DEVICE_MAC_NEW_FLAG = 109,
            DEVICE_MAC_NEW = 110,
            DEVICE_ID = 116,
			DEVICE_ID_EB = 120,
			PLC_TYPE_EA	  = 121,
			PLC_CLASS	  = 122,
			PLC_TYPE	  = 123,
			IS_SAME		  = 126
        };

        public string mDeviceType = "";



        public string IP_ADDRESS = "";
        public string NETMASK_ADDRESS = "";
        public string GATEWAY_ADDRESS = "";
        public string mMACAddr = "";

        public string SerialNumber = "";
        public string VersionString = "";
        public string DeviceName = "";
        public string DeviceTypeName = "";
        
        public string DeviceOutDate = "";
        public string DeviceDesc = "";
        
        
        
        public string LOCAL_IP_ADDRESS = "";
        public bool IsSame = true;
        public byte DEVICE_ID_EB = 0;
        public byte PLC_TYPE_EA = 0;
        public byte PLC_CLASS = 0;
        public byte PLC_TYPE = 0;

        /// <summary>
        /// Fills the table once; the null check turns later calls into no-ops. Dictionary.Add
        /// throws on a repeated key, so every new code must be distinct, although several codes may
        /// share one name.
        /// </summary>
        public static void Init()
        {
            if (DeviceType != null)
                return;
            DeviceType = new Dictionary<string, string>();
            DeviceType.Add("0000", "Bootloader");
            DeviceType.Add("0101", "西门子S7200");
            DeviceType.Add("0102", "西门子S7300");
            DeviceType.Add("0103", "西门子S7300 PRO");
            DeviceType.Add("0104", "西门子S7200 NC");
            DeviceType.Add("0105", "西门子S7200 PRO");
            DeviceType.Add("0106", "西门子S7 3C");
            DeviceType.Add("0107", "创为BP");

            DeviceType.Add("0113", "西门子S7300WG PRO");

            DeviceType.Add("0201", "三菱FX");
            DeviceType.Add("0211", "三菱FX_WG");
            DeviceType.Add("3201", "顾美GM");

            DeviceType.Add("0202", "三菱Q");
            DeviceType.Add("0203", "三菱A");
            DeviceType.Add("0212", "三菱Q_WG");
            DeviceType.Add("0301", "欧姆龙CP/CJ");
            DeviceType.Add("0302", "欧姆龙CX");
            DeviceType.Add("0311", "欧姆龙CP/CJ_WG");
            DeviceType.Add("0313", "欧姆龙CP/CJ_UW");
            DeviceType.Add("0401", "松下FP");
            DeviceType.Add("0411", "松下FP_WG");
            DeviceType.Add("0501", "台达DVP");
            DeviceType.Add("0502", "台达DVP");
            DeviceType.Add("0511", "台达DVP_WG");
            DeviceType.Add("0601", "光洋KYO");
            DeviceType.Add("0602", "光洋KYO");
            DeviceType.Add("0701", "Modbus设备");
            DeviceType.Add("0702", "MODBUS-S-LWG");
            DeviceType.Add("0703", "MODBUS-WG");

            DeviceType.Add("0801", "NAT网桥");
            DeviceType.Add("0802", "NAT-S7网桥");
            DeviceType.Add("0803", "NAT-FX5U网桥");
            DeviceType.Add("0804", "NAT-Q网桥");
            DeviceType.Add("0805", "NAT-安川MP");
            DeviceType.Add("0806", "NAT-KV8000");
            DeviceType.Add("0807", "NET50-SMART");
            DeviceType.Add("0808", "NET-发那科");
            DeviceType.Add("0809", "NAT-海天注塑机");
            DeviceType.Add("0811", "NAT50网桥");
            DeviceType.Add("0812", "NAT50-SMART4");
            DeviceType.Add("0888", "NAT50-Debug");
            DeviceType.Add("0901", "立达纺机RIETER");

            DeviceType.Add("1001", "汇川HnU");
            DeviceType.Add("1101", "信捷XJ");
            DeviceType.Add("1111", "信捷XJ_LWG");

            DeviceType.Add("1201", "B&R2003");
            DeviceType.Add("1202", "B&R2003HMI");
            DeviceType.Add("1301", "永宏FB");

            DeviceType.Add("1401", "产电LS");
            DeviceType.Add("1402", "产电LSX");
            DeviceType.Add("1403", "产电LSG");
            DeviceType.Add("1404", "产电LSM");

            DeviceType.Add("1501", "富士NB");

            DeviceType.Add("1601", "大连立达");
            DeviceType.Add("1701", "基恩士KV");

            DeviceType.Add("1901", "丰炜VGR");
            DeviceType.Add("2001", "注塑机KEBA");

            DeviceType.Add("2101", "安川MP");
            DeviceType.Add("2201", "罗克韦尔AB");
            DeviceType.Add("2301", "海天注塑机");
            DeviceType.Add("2401", "海为PLC");
            DeviceType.Add("2501", "Modbus-AT");

            DeviceType.Add("2601", "NAT-WIFI");
            DeviceType.Add("2701", "膨胀阀-G");
            DeviceType.Add("2801", "DLT规约");

            DeviceType.Add("8001", "NAT-WIFI");

            DeviceType.Add("8101", "HaiTian-S");
            DeviceType.Add("8102", "PORCHESON-S");
            DeviceType.Add("8103", "HaiTian-T");

            DeviceType.Add("9001", "NAT-WG");
            DeviceType.Add("9101", "HaiTian-NET");
            DeviceType.Add("9102", "Talteto-NET");
            DeviceType.Add("9103", "Mirle-NET");
            DeviceType.Add("9104", "Sumitomo-NET");
            DeviceType.Add("9105", "S7Tcp-NET");
            DeviceType.Add("9106", "NAT-MEL-WG");
            DeviceType.Add("9107", "NAT-MELSEC-Q-WG");

            DeviceType.Add("8801", "PN-MB");
            DeviceType.Add("8802", "PN-MBT");
            DeviceType.Add("8803", "netX-Pro");
            DeviceType.Add("9901", "NAT40");
            DeviceType.Add("9902", "NAT40");
            DeviceType.Add("9903", "NAT40-W");



            


        }

        /// <summary>
        /// Builds a DeviceInfo from one reply. It reads up to index 126, so dataRecv must hold at
        /// least 127 bytes. Several fields come from alternate locations chosen by marker bytes.
        /// </summary>
        public static DeviceInfo ParseFromArray(byte[] dataRecv)
        {
            uint tmp = 0;

             DeviceInfo devInfo = new DeviceInfo();

             

             // The type code is little-endian in bytes 5–6: byte 5 = 0x01 and byte 6 = 0x03 give
             // 0x0301, formatted as "0301".
             tmp = ((UInt16)(dataRecv[5] | (dataRecv[6] << 8)));
             devInfo.mDeviceType = tmp.ToString("X4");

             if (devInfo.mDeviceType != "0000")
             {
                 devInfo.SerialNumber = "";
                 // Here the serial is big-endian in bytes 22–24, printed in decimal and padded to
                 // six digits: 0x00, 0x01, 0xE2 gives 482, which prints as "000482". Values above
                 // 999999 print with up to eight digits.
                 devInfo.SerialNumber += ((UInt32)(dataRecv[24] | (dataRecv[23] << 8) | (dataRecv[22] << 16))).ToString("D6");

                 devInfo.VersionString = "";
                 devInfo.VersionString += dataRecv[36].ToString();
                 devInfo.VersionString += ".";
                 devInfo.VersionString += dataRecv[33].ToString();
                 devInfo.VersionString += ".";
                 devInfo.VersionString += dataRecv[34].ToString();
                 devInfo.VersionString += ".";
                 devInfo.VersionString += dataRecv[35].ToString();

                 devInfo.DeviceName = Encoding.UTF8.GetString(dataRecv, 37, 24);
                 devInfo.DeviceName = devInfo.DeviceName.Trim('\0');

                 devInfo.DeviceDesc = Encoding.UTF8.GetString(dataRecv, 61, 32);
                 devInfo.DeviceDesc = devInfo.DeviceDesc.Trim('\0');

                 // The year is big-endian in bytes 27–28; month and day come from bytes 29 and 30,
                 // each padded to two digits, and the three parts are joined with hyphens.
                 devInfo.DeviceOutDate = (dataRecv[28] | (dataRecv[27] << 8)).ToString() + "-" + (dataRecv[29]).ToString("D2") + "-" + (dataRecv[30]).ToString("D2");
                 devInfo.PLC_TYPE_EA = dataRecv[121];
                 // Marker 234 (0xEA): class and type come from bytes 122 and 123. Marker 235
                 // (0xEB): class is byte 6, the high half of the type code, and type is byte 123.
                 // Any other marker: class and type are bytes 6 and 5, so their hex concatenation
                 // equals mDeviceType.
                 if (devInfo.PLC_TYPE_EA == 234)
                 {
                     devInfo.PLC_CLASS = dataRecv[122];
                     devInfo.PLC_TYPE = dataRecv[123];
                 }
                 else if (devInfo.PLC_TYPE_EA == 235)
                 {
                     devInfo.PLC_CLASS = dataRecv[6];
                     devInfo.PLC_TYPE = dataRecv[123];
                 }
                 else
                 {
                     devInfo.PLC_CLASS = dataRecv[6];
                     devInfo.PLC_TYPE = dataRecv[5];
                 }

					devInfo.DEVICE_ID_EB = dataRecv[120];

                 // When byte 120 is 235, the serial is replaced by a little-endian 24-bit value
                 // from bytes 116–118, again padded to six decimal digits.
                 if (
                    devInfo.DEVICE_ID_EB == 235
                    )
                 {
                     devInfo.SerialNumber = ((UInt32)(dataRecv[116] | (dataRecv[117] << 8) | (dataRecv[118] << 16))).ToString("D6");
                 }
             }
             else // boot信息
             {
                 // Bootloader replies carry a 12-byte identifier in bytes 22–33. It is read as
                 // three little-endian 32-bit words, each printed as eight hex digits, giving 24
                 // characters. PLC_TYPE_EA stays 0 in this branch, so the name lookup below uses
                 // "0000".
                 tmp = (UInt32)(dataRecv[22] | (dataRecv[23] << 8) | (dataRecv[24] << 16) | (dataRecv[25] << 24));
                 devInfo.SerialNumber = tmp.ToString("X8");
                 tmp = (UInt32)(dataRecv[26] | (dataRecv[27] << 8) | (dataRecv[28] << 16) | (dataRecv[29] << 24));
                 devInfo.SerialNumber += tmp.ToString("X8");
                 tmp = (UInt32)(dataRecv[30] | (dataRecv[31] << 8) | (dataRecv[32] << 16) | (dataRecv[33] << 24));
                 devInfo.SerialNumber += tmp.ToString("X8");

                 devInfo.VersionString = "0.0.0";
                 devInfo.DeviceName = "EXC-Bootloader";
                 devInfo.DeviceDesc = "";

                 devInfo.PLC_CLASS = dataRecv[122];
                 devInfo.PLC_TYPE = dataRecv[123];

             }

             // The lookup uses mDeviceType unless the marker is 234 or 235; then class and type
             // are joined as two hex pairs, so 0x03 and 0x11 give "0311". A missing key lands in
             // the catch and gives the unknown-type label. So does a DeviceType still null because
             // Init was not called.
             try
             {
                 if (devInfo.PLC_TYPE_EA != 234 && devInfo.PLC_TYPE_EA != 235)
                     devInfo.DeviceTypeName = (DeviceType[(string)devInfo.mDeviceType]);
                 else
                     devInfo.DeviceTypeName = (DeviceType[devInfo.PLC_CLASS.ToString("X2") + devInfo.PLC_TYPE.ToString("X2")]);
             }
             catch
             {
                 devInfo.DeviceTypeName = "未知";

             }
             devInfo.IP_ADDRESS = dataRecv[7].ToString() + "." + dataRecv[8].ToString() + "." + dataRecv[9].ToString() + "." + dataRecv[10].ToString();
             devInfo.NETMASK_ADDRESS = dataRecv[11].ToString() + "." + dataRecv[12].ToString() + "." + dataRecv[13].ToString() + "." + dataRecv[14].ToString();
             devInfo.GATEWAY_ADDRESS = dataRecv[15].ToString() + "." + dataRecv[16].ToString() + "." + dataRecv[17].ToString() + "." + dataRecv[18].ToString();

             // When byte 109 is 206 (0xCE), the six MAC bytes come from 110–115; otherwise from
             // 19–24. BitConverter.ToString gives uppercase hex pairs joined by hyphens, such as
             // "0A-1B-2C-3D-4E-5F".
             if (dataRecv[109] == 206)
                 devInfo.mMACAddr = BitConverter.ToString(dataRecv, 110, 6);
             else
                 devInfo.mMACAddr = BitConverter.ToString(dataRecv, 19, 6);

             // A zero at byte 126 gives true; any other value gives false.
             devInfo.IsSame = (dataRecv[126] == 0 ? true : false);

             return devInfo;
        }
    }
}
