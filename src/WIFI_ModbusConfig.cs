/*
 * Holds the device's network, serial and Modbus-mapping settings and converts them to and from a
 * fixed binary image of at least 512 bytes. ParseFromArray builds a new instance from such an
 * image, and SaveToArray writes an instance back into a caller's buffer. Both use literal byte
 * offsets that match ConfigOffset; two-byte numbers are stored low byte first and each dotted
 * address takes four bytes. The setIP, setMask, setGate and setDevice_Desc properties validate
 * input before storing it, so values set through them can later be encoded. ModbusItem separately
 * validates one Modbus read request and formats its address range.
 */
using System;
using System.Text;

namespace PriveLix
{
   /// <summary>
   /// Describes one Modbus read with function code, starting address addr and quantity count,
   /// defaulting to code 3 with 10 items from address 0.
   /// </summary>
   public class ModbusItem
   {
      public ushort addr = 0;
      /// <summary>
      /// Returns an empty string when the request is acceptable, otherwise an error message. Codes
      /// 1 and 2 (bit reads) allow up to 2000 items and codes 3 and 4 (register reads) allow up to
      /// 125, which are the Modbus per-request limits; a count of 0 is not rejected.
      /// </summary>
      public string check()
      {
         if (code < 1 || code > 4)
         {
            return "不支持该功能码";
         }
         if (code == 1 || code == 2)
         {
            if (count > 2000)
            {
               return "该功能能码寄存器数最大支持2000";
            }
         }
         if (code == 3 || code == 4)
         {
            if (count > 125)
            {
               return "该功能能码寄存器数最大支持125";
            }
         }
         return "";
      }

      /// <summary>
      /// Formats the zero-based range, inclusive at both ends, so addr 100 with count 10 gives "100
      /// - 109"; the sum is computed in int, so addr 65535 with count 2 prints 65536 instead of
      /// wrapping.
      /// </summary>
      public string toRegAddr()
      {
         return addr.ToString() + " - " + (addr + count - 1).ToString();
      }

      /// <summary>
      /// Converts the range to the one-based PLC numbering in which each function code has its own
      /// block: code 1 from 1, code 2 from 10001, code 4 from 30001 and code 3 from 40001. For
      /// example, code 3 with addr 0 and count 10 gives "40001 - 40010"; any other code leaves the
      /// base at 0.
      /// </summary>
      public string toPlcAddr()
      {
         ushort baseAddr = 0;
         switch (code)
         {
         case 1:
            baseAddr = 1;
            break;
         case 2:
            baseAddr = 10001;
            break;
         case 3:
            baseAddr = 40001;
            break;
         case 4:
            baseAddr = 30001;
            break;
         }
         return (baseAddr + addr).ToString()
               + " - "
               + (baseAddr + addr + count - 1).ToString();
      }
      public byte salve = 1;
      public byte code = 3;   //功能码
      public ushort count = 10; //寄存器数量
      public byte bits = 16;  //请求bit数
      public byte slavecount = 1; //从机数量
   }

   public class WIFI_ModbusConfig
   {
      /// <summary>
      /// Byte offsets of each setting within the configuration image. ParseFromArray and
      /// SaveToArray use the same positions as literal numbers, so a change here must be mirrored
      /// there. DEVICE_DESC spans 32 bytes up to 0x33, and ModbusBuffer spans 256 bytes up to
      /// 0x1FF.
      /// </summary>
      public enum ConfigOffset
      {
         IP_ADDRESS = 0x00,
         NETMASK_ADDRESS = 0x04,
         GATEWAY_ADDRESS = 0x08,
         DEVICE_TYPE = 0x0C,
         DEVICE_DESC = 0x14,
         X1Prot = 0x0E,
         X1baud_rate = 0x0F,
         X1data_len = 0x10,
         X1parity = 0x11,
         X1stop_bit = 0x12,
         X1RetryCount = 0x13,
         X2baud_rate = 0x54,
         X2data_len = 0x55,
         X2parity = 0x56,
         X2stop_bit = 0x57,
         X3baud_rate = 0x58,
         X3data_len = 0x59,
         X3parity = 0x5a,
         X3stop_bit = 0x5b,
         X1SendInterval = 0x5c,
         TCP_Addr_Mode = 0x5e,
         TCP_Modbus_Addr = 0x5f,
         ModbusPort = 0x82,
         X1TimeOut = 0x84,
         UDPPort = 0x86,
         Mode = 0x88,
         MAP_MODE = 0x89,
         MAP_MODBUS_EN = 0x8a,
         WIFI_NAME = 0x8c,
         WIFI_PW = 0xad,
         WIFI_MODE = 0xbe,
         WIFI_IP_MODE = 0xbf,
         WIFI_IP = 0xc0,
         WIFI_MASK = 0xc4,
         WIFI_GATE = 0xc8,
         LOCAL_IP = 0xcc,
         LOCAL_PORT = 0xd0,
         REMOTE_IP = 0xd4,
         REMOTE_PORT = 0xd8,
         ModbusBuffer = 0x100,
      };

      public ushort Device_Type = 0;

      public string IP = "";
      public string Mask = "";
      public string Gate = "";
      public string Device_Desc = "";

      public byte X1Prot = 0;
      public byte X1baud_rate = 0;
      public byte X1data_len = 0;
      public byte X1parity = 0;
      public byte X1stop_bit = 0;
      public byte X1RetryCount = 0;

      public byte X2baud_rate = 0;
      public byte X2data_len = 0;
      public byte X2parity = 0;
      public byte X2stop_bit = 0;

      public byte X3baud_rate = 0;
      public byte X3data_len = 0;
      public byte X3parity = 0;
      public byte X3stop_bit = 0;

      public ushort X1SendInterval = 0;  //总线发送时间间隔单位为ms

      public byte TCP_Addr_Mode = 0;  //从机地址模式
      public byte TCP_Modbus_Addr = 0; //从机地址
      public ushort ModbusPort = 0;
      public ushort UDPPort = 0;
      public ushort X1TimeOut = 0; //单位为ms
      public byte Mode = 0;

      /// <summary>
      /// Opaque 256-byte block copied verbatim to and from image offset 0x100.
      /// </summary>
      public byte[] ModbusBuffer = new byte[256];
      public byte MAP_MODE = 0;
      public byte MAP_MODBUS_EN = 0;

      public string WIFI_NAME = "";
      public string WIFI_PW = "";
      public byte WIFI_MODE = 0;
      /// <summary>
      /// These defaults only apply to new instances; ParseFromArray overwrites each of them from
      /// the image.
      /// </summary>
      public byte WIFI_IP_MODE = 0xBF;
      public string WIFI_IP = "192.168.10.188";
      public string WIFI_MASK = "255.255.255.0";
      public string WIFI_GATE = "192.168.10.1";

      public string MAP_LOCAL_IP = "192.168.10.180";
      public ushort MAP_LOCAL_PORT = 502;
      public string MAP_REMOTE_IP = "192.168.1.10";
      public ushort MAP_REMOTE_PORT = 502;

      /// <summary>
      /// Uses only bytes 0 to 3; a shorter array throws.
      /// </summary>
      public string BytesToIp(byte[] bytes)
      {
         return String.Format("{0}.{1}.{2}.{3}", bytes[0], bytes[1], bytes[2], bytes[3]);
      }

      public bool checkIp(string sip)
      {
         string[] ips = sip.Split('.');
         if (ips.Length != 4)
         {
            return false;
         }
         for (int i = 0; i < 4; i++)
         {
            try
            {
               Convert.ToByte(ips[i]);
            }
            catch
            {
               return false;
            }
         }
         return true;
      }
      public byte[] IpToBytes(string sip)
      {
         string[] ips = sip.Split('.');
         if (ips.Length != 4)
         {
            throw new Exception("格式错误");
         }
         byte[] res = new byte[4];
         for (int i = 0; i < 4; i++)
         {
            try
            {
               res[i] = Convert.ToByte(ips[i]);
            }
            catch
            {
               throw new Exception("格式错误");
            }
         }
         return res;
      }

      /// <summary>
      /// These write-only setters store the value only if IpToBytes accepts it; otherwise the field
      /// keeps its old value and the error is rethrown with the field's label prefixed.
      /// </summary>
      public string setIP
      {
         set
         {
            try
            {
               IpToBytes(value);
               IP = value;
            }
            catch (Exception ee)
            {
               throw new Exception("IP地址:" + ee.Message);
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
            catch (Exception ee)
            {
               throw new Exception("子网掩码:" + ee.Message);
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
            catch (Exception ee)
            {
               throw new Exception("默认网关:" + ee.Message);
            }
         }
      }

      /// <summary>
      /// Counts UTF-8 bytes against the 32 reserved at offset 0x14, so ten three-byte Chinese
      /// characters fit but eleven do not.
      /// </summary>
      public string setDevice_Desc
      {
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
      /// The array must hold at least 512 bytes, because the ModbusBuffer copy reads through offset
      /// 0x1FF; a shorter array throws. Two-byte values are read low byte first, so 0x34 at 0x0C
      /// and 0x12 at 0x0D give Device_Type 0x1234.
      /// </summary>
      static public WIFI_ModbusConfig ParseFromArray(byte[] arrayData)
      {
         WIFI_ModbusConfig resInfo = new WIFI_ModbusConfig();
         resInfo.IP = arrayData[0].ToString() + "." + arrayData[1].ToString() + "." + arrayData[2].ToString() + "." + arrayData[3].ToString();
         resInfo.Mask = arrayData[4].ToString() + "." + arrayData[5].ToString() + "." + arrayData[6].ToString() + "." + arrayData[7].ToString();
         resInfo.Gate = arrayData[8].ToString() + "." + arrayData[9].ToString() + "." + arrayData[10].ToString() + "." + arrayData[11].ToString();
         resInfo.Device_Type = (ushort)((arrayData[0x0D] << 8) | arrayData[0x0C]);
         // Fixed-width text fields are zero-padded; Trim('\0') strips that padding from both ends.
         resInfo.Device_Desc = Encoding.UTF8.GetString(arrayData, 0x14, 32).Trim('\0');
         resInfo.X1Prot = arrayData[0x0E];
         resInfo.X1baud_rate = arrayData[0x0F];
         resInfo.X1data_len = arrayData[0x10];
         resInfo.X1parity = arrayData[0x11];
         resInfo.X1stop_bit = arrayData[0x12];
         resInfo.X1RetryCount = arrayData[0x13];

         resInfo.X2baud_rate = arrayData[0x54];
         resInfo.X2data_len = arrayData[0x55];
         resInfo.X2parity = arrayData[0x56];
         resInfo.X2stop_bit = arrayData[0x57];

         resInfo.X3baud_rate = arrayData[0x58];
         resInfo.X3data_len = arrayData[0x59];
         resInfo.X3parity = arrayData[0x5a];
         resInfo.X3stop_bit = arrayData[0x5b];

         resInfo.TCP_Addr_Mode = arrayData[0x5e];
         resInfo.TCP_Modbus_Addr = arrayData[0x5f];
         resInfo.X1SendInterval = (ushort)((arrayData[0x5d] << 8) | arrayData[0x5c]);

         resInfo.ModbusPort = (ushort)((arrayData[0x83] << 8) | arrayData[0x82]);
         resInfo.X1TimeOut = (ushort)((arrayData[0x85] << 8) | arrayData[0x84]);
         resInfo.UDPPort = (ushort)((arrayData[0x87] << 8) | arrayData[0x86]);
         resInfo.Mode = arrayData[0x88];
         // Copies into this instance's own buffer, so the result does not share the caller's
         // array.
         Array.Copy(arrayData, 0x100, resInfo.ModbusBuffer, 0, 256);

         resInfo.MAP_MODE = arrayData[0x89];
         resInfo.MAP_MODBUS_EN = arrayData[0x8a];
         // Decoded as ASCII, so any byte above 0x7F comes back as '?'.
         resInfo.WIFI_NAME = Encoding.ASCII.GetString(arrayData, 0x8c, 32).Trim('\0');
         resInfo.WIFI_PW = Encoding.ASCII.GetString(arrayData, 0xad, 16).Trim('\0');
         resInfo.WIFI_MODE = arrayData[0xBE];
         resInfo.WIFI_IP_MODE = arrayData[0xBF];
         resInfo.WIFI_IP = String.Format("{0}.{1}.{2}.{3}", arrayData[0xC0], arrayData[0xC1], arrayData[0xC2], arrayData[0xC3]);
         resInfo.WIFI_MASK = String.Format("{0}.{1}.{2}.{3}", arrayData[0xC4], arrayData[0xC5], arrayData[0xC6], arrayData[0xC7]);
         resInfo.WIFI_GATE = String.Format("{0}.{1}.{2}.{3}", arrayData[0xc8], arrayData[0xc9], arrayData[0xca], arrayData[0xcb]);

         resInfo.MAP_LOCAL_IP = String.Format("{0}.{1}.{2}.{3}", arrayData[0xcc], arrayData[0xcd], arrayData[0xce], arrayData[0xcf]);
         resInfo.MAP_REMOTE_IP = String.Format("{0}.{1}.{2}.{3}", arrayData[0xD4], arrayData[0xD5], arrayData[0xD6], arrayData[0xD7]);

         // BitConverter follows host byte order, which matches the low-byte-first fields above on
         // little-endian machines.
         resInfo.MAP_LOCAL_PORT = BitConverter.ToUInt16(arrayData, 0xD0);
         resInfo.MAP_REMOTE_PORT = BitConverter.ToUInt16(arrayData, 0xD8);

         return resInfo;
      }

      /// <summary>
      /// Throws before writing anything if the buffer is under 512 bytes. Gaps between fields are
      /// never written, so they keep whatever the buffer already held. Address strings go through
      /// IpToBytes as they are reached, so an invalid one throws after earlier offsets have already
      /// been updated.
      /// </summary>
      public void SaveToArray(byte[] arrayData)
      {
         if (arrayData.Length >= 512)
         {
            byte[] ips = null;


            ips = IpToBytes(IP);
            arrayData[0] = ips[0];
            arrayData[1] = ips[1];
            arrayData[2] = ips[2];
            arrayData[3] = ips[3];

            ips = IpToBytes(Mask);
            arrayData[4] = ips[0];
            arrayData[5] = ips[1];
            arrayData[6] = ips[2];
            arrayData[7] = ips[3];

            ips = IpToBytes(Gate);
            arrayData[8] = ips[0];
            arrayData[9] = ips[1];
            arrayData[10] = ips[2];
            arrayData[11] = ips[3];

            arrayData[0x0C] = (byte)Device_Type;
            arrayData[0x0D] = (byte)((Device_Type & 0xFF00) >> 8);

            arrayData[0x0E] = X1Prot;
            arrayData[0x0F] = X1baud_rate;
            arrayData[0x10] = X1data_len;
            arrayData[0x11] = X1parity;
            arrayData[0x12] = X1stop_bit;
            arrayData[0x13] = X1RetryCount;

            arrayData[0x54] = X2baud_rate;
            arrayData[0x55] = X2data_len;
            arrayData[0x56] = X2parity;
            arrayData[0x57] = X2stop_bit;

            arrayData[0x58] = X3baud_rate;
            arrayData[0x59] = X3data_len;
            arrayData[0x5a] = X3parity;
            arrayData[0x5b] = X3stop_bit;

            arrayData[0x5E] = TCP_Addr_Mode;
            arrayData[0x5F] = TCP_Modbus_Addr;
            arrayData[0x5c] = (byte)(X1SendInterval & 0xFF);
            arrayData[0x5d] = (byte)((X1SendInterval & 0xFF00) >> 8);


            // Example: ModbusPort 502 (0x01F6) puts 0xF6 at 0x82 and 0x01 at 0x83.
            arrayData[0x82] = (byte)(ModbusPort & 0xFF);
            arrayData[0x83] = (byte)((ModbusPort & 0xFF00) >> 8);

            arrayData[0x84] = (byte)(X1TimeOut & 0xFF);
            arrayData[0x85] = (byte)((X1TimeOut & 0xFF00) >> 8);

            arrayData[0x86] = (byte)(UDPPort & 0xFF);
            arrayData[0x87] = (byte)((UDPPort & 0xFF00) >> 8);

            arrayData[0x88] = Mode;
            Array.Copy(ModbusBuffer, 0, arrayData, 0x100, 256);

            // Text is written at fixed width: bytes past the width are dropped and the rest is
            // zero-filled, so a shorter new value leaves no trailing characters from an old one.
            ips = Encoding.UTF8.GetBytes(Device_Desc);
            for (int i = 0; i < 32; i++)
            {
               if (i < ips.Length)
               {
                  arrayData[0x14 + i] = ips[i];
               }
               else
               {
                  arrayData[0x14 + i] = 0x00;
               }
            }
            ips = Encoding.ASCII.GetBytes(WIFI_NAME);
            arrayData[0xad] = 0x00;
            for (int i = 0; i < 32; i++)
            {
               if (i < ips.Length){
                  arrayData[0x8c + i] = ips[i];
               }else{
                  arrayData[0x8c + i] = 0x00;
               }
            }

            // The password occupies 16 bytes at 0xAD to 0xBC, so longer passwords are cut to 16
            // here.
            ips = Encoding.ASCII.GetBytes(WIFI_PW);
            arrayData[0xBE] = 0x00;
            for (int i = 0; i < 16; i++){
               if (i < ips.Length){
                  arrayData[0xAD + i] = ips[i];
               }else{
                  arrayData[0xAD + i] = 0x00;
               }
            }
            arrayData[0x89] = MAP_MODE;
            arrayData[0x8a] = MAP_MODBUS_EN;

            // This runs after the clearing of 0xBE above, so the byte at 0xBE ends up holding
            // WIFI_MODE.
            arrayData[0xBE] = WIFI_MODE;
            arrayData[0xBF] = WIFI_IP_MODE;
            ips = IpToBytes(WIFI_IP);
            Array.Copy(ips, 0, arrayData, 0xC0, 4);
            ips = IpToBytes(WIFI_MASK);
            Array.Copy(ips, 0, arrayData, 0xC4, 4);
            ips = IpToBytes(WIFI_GATE);
            Array.Copy(ips, 0, arrayData, 0xC8, 4);

            ips = IpToBytes(MAP_LOCAL_IP);
            Array.Copy(ips, 0, arrayData, 0xCC, 4);
            ips = IpToBytes(MAP_REMOTE_IP);
            Array.Copy(ips, 0, arrayData, 0xD4, 4);

            // Explicit shifts keep this low-byte-first regardless of host byte order.
            arrayData[0xD0] = (byte)MAP_LOCAL_PORT;
            arrayData[0xD1] = (byte)(MAP_LOCAL_PORT >> 8);

            arrayData[0xD8] = (byte)MAP_REMOTE_PORT;
            arrayData[0xD9] = (byte)(MAP_REMOTE_PORT >> 8);
         }
         else
         {
            throw new Exception("保存的数值长度不够");
         }
      }
   }
}
