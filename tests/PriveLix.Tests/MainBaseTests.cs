using System;
using System.Windows.Forms;
using Xunit;

namespace PriveLix.Tests
{
    // A MainBaseEx form of the test project holding one control per attribute type keyword.
    public class KeywordForm : MainBaseEx
    {
        public KeywordForm()
        {
            mIPAddress = "127.0.0.1";
            Add("t_ip", "ip", 1200, "");
            Add("t_mac", "mac", 1204, "");
            Add("t_hex2", "hex2", 1210, "");
            Add("t_hex4", "hex4", 1212, "");
            Add("t_hex6", "hex6", 1216, " ");
            Add("t_u16", "UInt16", 1222, "");
            Add("t_u32", "UInt32", 1224, "");
            Add("t_byte", "Byte", 1228, "");
            Add("c_byte", "Byte", 1229, "");
            Add("k_byte", "Byte", 1230, "");
            Add("t_s16", "string16", 1232, "");
            Add("t_s32", "string32", 1248, "GBK");
            Add("t_absent", "UInt16", 1280, "");
            mDiacrisisAttrs.Add(new[] { "d_u32", "UInt32", "96", "" });
            mDiacrisisAttrs.Add(new[] { "d_ip", "ip", "440", "" });
            mDiacrisisAttrs.Add(new[] { "d_enum", "enum", "113", "未就绪|就绪" });
            mDiacrisisAttrs.Add(new[] { "d_float", "float", "188", "0.00" });
            foreach (string[] a in mSettingAttrs)
            {
                if (a[0] == "t_absent") continue;
                Control c = a[0][0] == 'c' ? new ComboBox() : a[0][0] == 'k' ? (Control)new CheckBox() : new TextBox();
                c.Name = a[0];
                if (c is ComboBox) ((ComboBox)c).Items.AddRange(new object[] { "a", "b", "c" });
                Settings.Controls.Add(c);
            }
            foreach (string[] a in mDiacrisisAttrs)
            {
                Diag.Controls.Add(new Label { Name = a[0] });
            }
            Controls.Add(Settings);
            Controls.Add(Diag);
        }

        public readonly GroupBox Settings = new GroupBox();
        public readonly Panel Diag = new Panel();

        void Add(string name, string type, int offset, string extra)
        {
            mSettingAttrs.Add(new[] { name, type, offset.ToString(), extra });
        }
    }

    // The rules of MainBase/MainBaseEx that every form rests on, against the module stand-in.
    [Collection("module")]
    public class MainBaseTests : IDisposable
    {
        readonly ModuleFixture fx;
        readonly KeywordForm form = new KeywordForm();

        public MainBaseTests(ModuleFixture fx)
        {
            this.fx = fx;
            form.Show();
            Ui.Pump(() => Ui.Get<bool>(form, "IsReadConfig"));
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        void Set(string name, string text)
        {
            Ui.Ctl<Control>(form, name).Text = text;
        }

        string Text(string name)
        {
            return Ui.Ctl<Control>(form, name).Text;
        }

        void FillValid()
        {
            Set("t_ip", "10.20.30.40");
            Set("t_mac", "a0-b1-c2-d3-e4-f5");
            Set("t_hex2", "0x1A2B");
            Set("t_hex4", "DEADBEEF");
            Set("t_hex6", "01 02 03 0A 0B 0C");
            Set("t_u16", "65535");
            Set("t_u32", "4000000000");
            Set("t_byte", "200");
            Ui.Ctl<ComboBox>(form, "c_byte").SelectedIndex = 2;
            Ui.Ctl<CheckBox>(form, "k_byte").Checked = true;
            Set("t_s16", "pässwörd");
            Set("t_s32", "车间无线");
        }

        [Fact]
        public void Config_RoundTripsEveryTypeKeyword()
        {
            FillValid();
            byte[] cfg = Ui.Get<byte[]>(form, "mConfigBytes");
            cfg[1280] = 0x34; cfg[1281] = 0x12;
            for (int i = 1; i <= 4; i++) cfg[cfg.Length - i] = 0xCE;

            Ui.Call(form, "UpdateConfigToArray", form.Settings);
            Assert.Equal(new byte[] { 10, 20, 30, 40, 0xA0, 0xB1, 0xC2, 0xD3, 0xE4, 0xF5 }, Slice(cfg, 1200, 10));
            Assert.Equal(new byte[] { 0x2B, 0x1A, 0xEF, 0xBE, 0xAD, 0xDE, 1, 2, 3, 10, 11, 12 }, Slice(cfg, 1210, 12));
            Assert.Equal(new byte[] { 200, 2, 1 }, Slice(cfg, 1228, 3));
            Ui.Get<bool>(form, "WriteConfigFlag");
            Ui.Call(form, "WriteConfig");
            Ui.Pump(() => Ui.Get<bool>(form, "WriteConfigFlag"));
            Assert.Equal(Slice(cfg, 1200, 90), Slice(fx.Module.ConfigImage, 1200, 90));

            foreach (Control c in form.Settings.Controls) c.Text = "";
            Ui.Ctl<CheckBox>(form, "k_byte").Checked = false;
            Ui.Get<bool>(form, "ReadConfigFlag");
            Ui.Call(form, "GetGonfig");
            Ui.Pump(() => Ui.Get<bool>(form, "ReadConfigFlag"));
            Ui.Call(form, "UpdateConfigToUI", form.Settings);
            Assert.Equal("10.20.30.40", Text("t_ip"));
            Assert.Equal("A0:B1:C2:D3:E4:F5", Text("t_mac"));
            Assert.Equal("1A2B", Text("t_hex2"));
            Assert.Equal("DEADBEEF", Text("t_hex4"));
            Assert.Equal("01 02 03 0A 0B 0C", Text("t_hex6"));
            Assert.Equal("65535", Text("t_u16"));
            Assert.Equal("4000000000", Text("t_u32"));
            Assert.Equal("200", Text("t_byte"));
            Assert.Equal(2, Ui.Ctl<ComboBox>(form, "c_byte").SelectedIndex);
            Assert.True(Ui.Ctl<CheckBox>(form, "k_byte").Checked);
            Assert.Equal("pässwörd", Text("t_s16"));
            Assert.Equal("车间无线", Text("t_s32"));
            Assert.Equal(new byte[] { 0x34, 0x12 }, Slice(Ui.Get<byte[]>(form, "mConfigBytes"), 1280, 2));
        }

        [Theory]
        [InlineData("t_ip", "10.20.300.40")]
        [InlineData("t_u16", "65536")]
        [InlineData("t_s16", "seventeen chars!!")]
        [InlineData("t_mac", "a0:b1:c2")]
        public void Config_BadTextNamesTheControlAndKeepsTheBytes(string name, string text)
        {
            FillValid();
            byte[] before = (byte[])Ui.Get<byte[]>(form, "mConfigBytes").Clone();
            Set(name, text);
            Exception e = Assert.ThrowsAny<Exception>(() => Ui.Call(form, "UpdateConfigToArray", form.Settings));
            Assert.Contains(name, (e.InnerException ?? e).Message);
            Assert.Equal(before, Ui.Get<byte[]>(form, "mConfigBytes"));
        }

        [Fact]
        public void MapBlob_WrittenAndReadBack()
        {
            byte[] map = Ui.Get<byte[]>(form, "mMapConfig");
            for (int i = 0; i < 1500; i++) map[i] = (byte)(i * 7);
            new byte[] { 0xDE, 0x12, 0x39, 0xEA, 0xDC, 0x05, 0, 0 }.CopyTo(map, 0);
            Ui.Set(form, "mMapConfigLen", 1500);
            Ui.Get<bool>(form, "WriteConfigFlag");
            Ui.Call(form, "WriteConfig");
            Ui.Pump(() => Ui.Get<bool>(form, "WriteConfigFlag"));
            Assert.Equal(Slice(map, 0, 1500), fx.Module.MapBlob);

            Ui.Get<bool>(form, "ReadConfigFlag");
            Ui.Call(form, "GetGonfig");
            Ui.Pump(() => Ui.Get<bool>(form, "ReadConfigFlag"));
            Assert.Equal(1500, Ui.Get<int>(form, "mReadMapConfigLen"));
            Assert.Equal(Slice(map, 0, 1500), Slice(Ui.Get<byte[]>(form, "mReadMapConfig"), 0, 1500));
        }

        [Fact]
        public void Flags_AreOneShotAndAnImportRaisesReadConfigOnce()
        {
            Ui.Call(form, "GetGeranlInfo");
            Ui.Pump(() => Ui.Get<bool>(form, "DeviceInfoFlag"));
            Assert.False(Ui.Get<bool>(form, "DeviceInfoFlag"));
            Assert.True(Ui.Get<bool>(form, "IsReadGernal"));

            Ui.Wait(200);
            Ui.Get<bool>(form, "ReadConfigFlag");
            Assert.False(Ui.Get<bool>(form, "ReadConfigFlag"));
            Ui.Set(form, "mConfigBytesNew", true);
            Assert.True(Ui.Get<bool>(form, "ReadConfigFlag"));
            Assert.False(Ui.Get<bool>(form, "ReadConfigFlag"));
            Assert.True(Ui.Get<bool>(form, "IsReadConfig"));
        }

        [Fact]
        public void Diagnostics_ShownAsDecimalIpEnumAndFloat()
        {
            Ui.Call(form, "GetDiacrisis");
            Ui.Pump(() => Ui.Get<bool>(form, "GetDiacrisisFlag"));
            byte[] d = Ui.Get<byte[]>(form, "mDiacrisisInfo");
            Ui.Call(form, "UpdateDiacrisisToUI", form.Diag);
            Assert.Equal(BitConverter.ToUInt32(d, 96).ToString(), Text("d_u32"));
            Assert.Equal(d[440] + "." + d[441] + "." + d[442] + "." + d[443], Text("d_ip"));
            Assert.Equal(d[113] < 2 ? new[] { "未就绪", "就绪" }[d[113]] : d[113].ToString(), Text("d_enum"));
            Assert.Equal(BitConverter.ToSingle(d, 188).ToString("0.00"), Text("d_float"));
            Assert.Matches(@"^\d+\.\d\d$", Text("d_float"));
        }

        [Fact]
        public void TagRead_ReachesState3WithTheWholeBlob()
        {
            Ui.Set(form, "cmd_read_tag_read", 1);
            Ui.Pump(() => Ui.Get<int>(form, "cmd_read_tag_read") == 3, 15000);
            byte[] tags = Ui.Get<byte[]>(form, "mTagReadData");
            int len = tags[4] | tags[5] << 8;
            Assert.True(len > 6, BitConverter.ToString(tags, 0, 40) + " bytes=" + Ui.Get<int>(form, "mTagReadBytes"));
            Assert.Equal(len, Ui.Get<int>(form, "mTagReadBytes"));
            var list = new System.Collections.Generic.List<TagItem>();
            TagItem.FromArray(tags, 0, len, ref list);
            Assert.Equal(new[] { "Motor_Speed", "Level" }, list.ConvertAll(t => t.tagName).ToArray());
        }

        static byte[] Slice(byte[] b, int o, int n)
        {
            byte[] r = new byte[n];
            Array.Copy(b, o, r, 0, n);
            return r;
        }
    }
}
