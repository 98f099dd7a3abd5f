using System.Collections.Generic;
using System.Text;
using Xunit;

namespace PriveLix.Tests
{
    // The data rules the program's jobs rest on: the map blob, the identity block, the tag blob.
    public class DataTests
    {
        [Fact]
        public void MapBlob_RoundTripsBothModbusPointLists()
        {
            // A non-ASCII tag checks that multi-byte names survive the round trip.
            var rtu = new List<ModbusMqttItem> { new ModbusMqttItem { tag = "温度", stnid = 3, reg = 2, addr = 40, datatype = 6, fmt = 0 } };
            var tcp = new List<ModbusMqttItem>
            {
                new ModbusMqttItem { tag = "run", stnid = 1, reg = 0, addr = 7, datatype = 0, bit = 5 },
                new ModbusMqttItem { tag = "speed", stnid = 9, reg = 3, addr = 65535, datatype = 7, fmt = 3 },
            };
            byte[] blob = new byte[4096];
            // Filling with 0xFF instead of leaving zeros makes the asserts below check bytes the
            // writer actually set.
            for (int i = 0; i < blob.Length; i++) blob[i] = 0xFF;

            // 1024 + 20 + 3 * 20 + 20 = 1124: the returned value is the end offset of the written
            // data, not its size.
            int len = ModbusMqttItem.ToArray(blob, 1024, rtu, tcp);

            // The block at the offset starts with a fixed 0xEE, then the RTU count (1) at +2 and
            // the TCP count (2) at +4.
            Assert.Equal(0xEE, blob[1024]);
            Assert.Equal(1, blob[1026]);
            Assert.Equal(2, blob[1028]);
            Assert.Equal(1024 + 20 + 3 * 20 + 20, len); // records, then the tag area padded to 20 bytes
            var rtu2 = new List<ModbusMqttItem>();
            var tcp2 = new List<ModbusMqttItem>();
            ModbusMqttItem.FromArray(blob, 1024, ref rtu2, ref tcp2);
            Assert.Single(rtu2);
            Assert.Equal(2, tcp2.Count);
            Assert.Equal("温度", rtu2[0].tag);
            Assert.Equal("03-HoldRegisters[40]", rtu2[0].GetRegStr());
            Assert.Equal("FT32", rtu2[0].getDataType());
            Assert.Equal("run", tcp2[0].tag);
            Assert.Equal("01-Coils[7].5", tcp2[0].GetRegStr());
            Assert.Equal("speed", tcp2[1].tag);
            // 65535 is the largest ushort, so the top address must not wrap.
            Assert.Equal(65535, tcp2[1].addr);
            Assert.Equal("DCBA", tcp2[1].getFmtString());
        }

        [Fact]
        public void MapBlob_EmptyListsWriteNothing()
        {
            byte[] blob = new byte[2048];
            Assert.Equal(1024, ModbusMqttItem.ToArray(blob, 1024, new List<ModbusMqttItem>(), new List<ModbusMqttItem>()));
            // With both lists empty, the returned offset stays 1024 and no 0xEE is written.
            Assert.Equal(0, blob[1024]);
        }

        static byte[] Identity(ushort type)
        {
            byte[] b = new byte[128];
            // The type is stored low byte first: 0x9903 puts 0x03 at 5 and 0x99 at 6.
            b[5] = (byte)type; b[6] = (byte)(type >> 8);
            new byte[] { 192, 168, 1, 30, 255, 255, 255, 0, 192, 168, 1, 1, 0x00, 0x1A, 0x2B, 0x01, 0x02, 0x03 }.CopyTo(b, 7);
            // The year is stored high byte first: 0x07E9 = 2025, read back as "2025-03-09".
            b[27] = 0x07; b[28] = 0xE9; b[29] = 3; b[30] = 9;
            b[33] = 2; b[34] = 3; b[35] = 4; b[36] = 1;
            Encoding.UTF8.GetBytes("NET40-W").CopyTo(b, 37);
            b[121] = 0xEA; b[122] = 0x99; b[123] = 0x03;
            return b;
        }

        [Fact]
        public void DeviceInfo_ParsesNat40W()
        {
            DeviceInfo.Init();
            DeviceInfo d = DeviceInfo.ParseFromArray(Identity(0x9903));
            Assert.Equal("9903", d.mDeviceType);
            Assert.Equal("NAT40-W", d.DeviceTypeName);
            Assert.Equal(3, d.PLC_TYPE);
            Assert.Equal("192.168.1.30", d.IP_ADDRESS);
            Assert.Equal("255.255.255.0", d.NETMASK_ADDRESS);
            Assert.Equal("192.168.1.1", d.GATEWAY_ADDRESS);
            Assert.Equal("00-1A-2B-01-02-03", d.mMACAddr);
            // 0x010203 = 66051, padded to six digits.
            Assert.Equal("066051", d.SerialNumber); // last three MAC bytes, big-endian
            Assert.Equal("1.2.3.4", d.VersionString);
            Assert.Equal("NET40-W", d.DeviceName);
            Assert.Equal("2025-03-09", d.DeviceOutDate);
        }

        [Fact]
        public void DeviceInfo_BootLoaderBranch()
        {
            DeviceInfo.Init();
            byte[] b = Identity(0x0000);
            DeviceInfo d = DeviceInfo.ParseFromArray(b);
            Assert.Equal("EXC-Bootloader", d.DeviceName);
            Assert.Equal("0.0.0", d.VersionString);
            Assert.Equal(24, d.SerialNumber.Length);
            // PLC_TYPE is still 3 on the bootloader branch, even though the type is 0.
            Assert.Equal(0x03, d.PLC_TYPE);
        }

        [Fact]
        public void TagItem_FromArrayReadsTypesAndNames()
        {
            var tags = new List<TagItem> { new TagItem { tagType = 2, tagName = "Motor.On" }, new TagItem { tagType = 9, tagName = "Level" } };
            byte[] blob = new byte[256];
            int len = TagItem.ToArray(blob, 0, tags);
            Assert.Equal(len, blob[4] | blob[5] << 8);

            // It starts with one item but ends with two, so FromArray replaces the list's contents
            // instead of appending.
            var back = new List<TagItem> { new TagItem() };
            TagItem.FromArray(blob, 0, len, ref back);

            Assert.Equal(2, back.Count);
            Assert.Equal(2, back[0].tagType);
            Assert.Equal("Motor.On", back[0].tagName);
            Assert.Equal(9, back[1].tagType);
            Assert.Equal("Level", back[1].tagName);
        }
    }
}
