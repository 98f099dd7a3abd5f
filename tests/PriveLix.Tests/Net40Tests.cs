using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace PriveLix.Tests
{
    // The program's jobs, run through frmNET40_W as Program.Main starts it, against the module stand-in.
    [Collection("module")]
    public class Net40Tests : IDisposable
    {
        readonly ModuleFixture fx;
        readonly Module module;
        readonly frmNET40_W form;

        public Net40Tests(ModuleFixture fx)
        {
            this.fx = fx;
            module = fx.Module;
            form = new frmNET40_W();
            form.mIPAddress = "127.0.0.1";
            form.Show();
            Ui.Pump(() => Text("toolStripStatusLabel2") == "已打开" && Ui.Ctl<TabControl>(form, "tabControl1").Enabled);
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        string Text(string name)
        {
            return form.Controls.Find(name, true).Length > 0 ? Ui.Ctl<Control>(form, name).Text : Ui.Get<ToolStripItem>(form, name).Text;
        }

        void SetText(string name, string text)
        {
            Ui.Ctl<Control>(form, name).Text = text;
        }

        void ShowPage(string page)
        {
            TabPage p = Ui.Get<TabPage>(form, page);
            TabControl tabs = Ui.Ctl<TabControl>(form, "tabControl1");
            tabs.SelectedIndex = tabs.TabPages.IndexOf(p) == 0 ? 1 : 0;
            tabs.SelectedTab = p;
            Ui.Pump(() => p.Visible);
        }

        string Log()
        {
            return Text("textBox1");
        }

        static string Ip(byte[] b, int o)
        {
            return b[o] + "." + b[o + 1] + "." + b[o + 2] + "." + b[o + 3];
        }

        [Fact]
        public void Start_ShowsIdentityAndButton6ReadsItAgain()
        {
            Assert.Contains("127.0.0.1", form.Text);
            byte[] img = module.ConfigImage;
            Assert.Equal("127.0.0.1", Text("labelIP"));
            Assert.Equal(Ip(img, 4), Text("labelMark"));
            Assert.Equal(Ip(img, 8), Text("labelGate"));
            Assert.Equal("NAT40-W", Text("labelType"));
            Assert.Equal("02-4E-40-00-00-01", Text("labelMac"));
            Assert.Equal("000001", Text("labelSN"));
            Assert.NotEqual("-", Text("labelVersion"));
            Assert.NotEqual("-", Text("labelName"));

            int infos = module.CommandCount(0x01);
            Ui.Get<Button>(form, "button6").PerformClick();
            Ui.Pump(() => module.CommandCount(0x01) == infos + 1);
        }

        [Fact]
        public void ReadConfig_ShowsTheModuleValues()
        {
            SetText("cfg_map_ip1", "");
            SetText("cfg_wifi_sta_name", "");
            Ui.Get<Button>(form, "button3").PerformClick();
            Ui.Pump(() => Text("cfg_map_ip1") != "");
            byte[] img = module.ConfigImage;
            Assert.Equal(Ip(img, 0), Text("cfg_IP"));
            Assert.Equal(Ip(img, 132), Text("cfg_map_ip1"));
            Assert.Equal(BitConverter.ToUInt16(img, 136).ToString(), Text("cfg_map_port1"));
            Assert.Equal(img[130] != 0, Ui.Get<CheckBox>(form, "cfg_map_enable1").Checked);
            Assert.Equal(Encoding.GetEncoding(936).GetString(img, 448, 32).TrimEnd('\0'), Text("cfg_wifi_sta_name"));
            Assert.Equal(Ip(img, 416), Text("cfg_wifi_sta_ip"));
            Assert.Equal(img[930], Ui.Get<ComboBox>(form, "cfg_LAN1_DHCP").SelectedIndex);
        }

        [Fact]
        public void DownloadConfig_ReachesTheModuleAndComesBack()
        {
            SetText("cfg_Gate2", "10.1.2.254");
            SetText("cfg_map_port1", "1502");
            SetText("cfg_wifi_sta_name", "仓库WiFi");
            SetText("cfg_wifi_sta_password", "secret99");
            int writes = module.CommandCount(0x03);
            List<string> boxes = Ui.Answering(() => Ui.Get<Button>(form, "button2").PerformClick());
            Assert.Contains("确定要下载配置?", boxes);
            Ui.Pump(() => Log().Contains("下载配置成功"));
            Assert.True(module.CommandCount(0x03) > writes);

            byte[] img = module.ConfigImage;
            Assert.Equal(1502, BitConverter.ToUInt16(img, 136));
            Assert.Equal("仓库WiFi", Encoding.GetEncoding(936).GetString(img, 448, 32).TrimEnd('\0'));
            SetText("cfg_Gate2", "");
            SetText("cfg_wifi_sta_name", "");
            Ui.Get<Button>(form, "button3").PerformClick();
            Ui.Pump(() => Text("cfg_wifi_sta_name") != "");
            Assert.Equal("10.1.2.254", Text("cfg_Gate2"));
            Assert.Equal("1502", Text("cfg_map_port1"));
            Assert.Equal("仓库WiFi", Text("cfg_wifi_sta_name"));
            Assert.Equal("secret99", Text("cfg_wifi_sta_password"));
        }

        [Fact]
        public void DownloadConfig_MalformedIpShowsTheErrorAndWritesNothing()
        {
            SetText("cfg_map_ip2", "192.168.300.1");
            int writes = module.CommandCount(0x03);
            List<string> boxes = Ui.Answering(() => Ui.Get<Button>(form, "button2").PerformClick());
            Assert.Single(boxes);
            Assert.Contains("cfg_map_ip2", boxes[0]);
            Ui.Wait(300);
            Assert.Equal(writes, module.CommandCount(0x03));
        }

        [Fact]
        public void SaveAndImportConfigFile()
        {
            string file = Path.Combine(fx.Dir, "saved.excfg");
            SetText("cfg_mon_port", "8123");
            Ui.Answering(() => Ui.Get<Button>(form, "button20").PerformClick(), file);
            Assert.True(File.Exists(file));
            Ui.Pump(() => Log().Contains("保存配置成功"));

            SetText("cfg_mon_port", "1");
            Ui.Answering(() => Ui.Get<Button>(form, "button21").PerformClick(), file);
            Ui.Pump(() => Text("cfg_mon_port") == "8123");

            byte[] other = File.ReadAllBytes(file);
            other[0] = 0x91; other[1] = 0x05;
            string wrong = Path.Combine(fx.Dir, "other.excfg");
            File.WriteAllBytes(wrong, other);
            List<string> boxes = Ui.Answering(() => Ui.Get<Button>(form, "button21").PerformClick(), wrong);
            Assert.Contains("打开配置文件型号错误", boxes);

            string cut = Path.Combine(fx.Dir, "short.excfg");
            File.WriteAllBytes(cut, new List<byte>(File.ReadAllBytes(file)).GetRange(0, 600).ToArray());
            SetText("cfg_mon_port", "2");
            Assert.Contains("打开配置文件异常", Ui.Answering(() => Ui.Get<Button>(form, "button21").PerformClick(), cut));
            Ui.Wait(500);
            Assert.Equal("2", Text("cfg_mon_port"));
            Assert.Equal(1, Log().Split(new[] { "导入配置成功" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void RestartModule_ReconnectsAfterwards()
        {
            int resets = module.Resets;
            int infos = module.CommandCount(0x01);
            Ui.Answering(() => Ui.Get<Button>(form, "button5").PerformClick());
            Ui.Pump(() => module.Resets == resets + 1);
            Ui.Pump(() => module.CommandCount(0x01) > infos && Text("toolStripStatusLabel2") == "已打开", 15000);
        }

        [Fact]
        public void Diagnostics_UpdateAndButton7ClearsTheCounters()
        {
            ShowPage("tabPage2");
            Ui.Pump(() => Text("dia_Runningtime").StartsWith("已运行"));
            Ui.Pump(() => Text("dia_ap_ip") != "0" && Text("dia_memp_0").Contains("/"));
            Assert.Contains(Text("dia_wifi_ok"), new[] { "未就绪", "就绪" });
            Ui.Pump(() => Text("total_count") != "0");
            int clears = module.CommandCount(0x08);
            Ui.Get<Button>(form, "button7").PerformClick();
            Ui.Pump(() => module.CommandCount(0x08) == clears + 1);
        }

        [Fact]
        public void WifiScan_FillsTheListAndDoubleClickCopiesTheAccessPoint()
        {
            ShowPage("tabPage4");
            ListView list = Ui.Get<ListView>(form, "listView1");
            Ui.Get<Button>(form, "btnScan").PerformClick();
            Ui.Pump(() => list.Items.Count == 3);
            Assert.Equal("Office-2G", list.Items[0].SubItems[0].Text);
            Assert.Equal("WPA2", list.Items[0].SubItems[1].Text);

            list.Items[0].Selected = true;
            Ui.Call(form, "listView1_DoubleClick_1", list, EventArgs.Empty);
            Assert.Equal("Office-2G", Text("cfg_wifi_sta_name"));
            Assert.Equal(3, Ui.Get<ComboBox>(form, "cfg_wifi_sta_pw_mode").SelectedIndex);
            Assert.Equal("a0:b1:c2:d3:e4:f5", Text("cfg_wifi_sta_mac").ToLower());

            list.Items[0].Selected = false;
            list.Items[2].Selected = true;
            List<string> boxes = Ui.Answering(() => Ui.Call(form, "listView1_DoubleClick_1", list, EventArgs.Empty));
            Assert.Contains("安全类型不支持", boxes);
        }

        [Fact]
        public void PingAndTelnet_ResultLinesReachTheLog()
        {
            ShowPage("tabPage2");
            SetText("dia_ping_ip", "127.0.0.1");
            Ui.Get<Button>(form, "button22").PerformClick();
            Ui.Pump(() => Log().Contains("来自 127.0.0.1 的回复") && Log().Contains("ping 命令结束"), 20000);
            SetText("dia_telnet_port", "");
            Assert.Contains("端口格式错误", Ui.Answering(() => Ui.Get<Button>(form, "button19").PerformClick()));
            SetText("dia_telnet_port", "9000");
            Ui.Get<Button>(form, "button19").PerformClick();
            Ui.Pump(() => Log().Contains("测试连接成功"));
        }

        [Fact]
        public void SpeedTest_ShowsTheModuleFigures()
        {
            ShowPage("tabPage2");
            Ui.Get<Button>(form, "button23").PerformClick();
            Assert.Equal("停止", Text("button23"));
            Ui.Get<Button>(form, "button24").PerformClick();
            Ui.Pump(() => module.CommandCount(0x12) > 0);
            string[] speeds = { "lan1_speed_recv_kbs", "lan1_speed_send_kbs", "lan2_speed_recv_kbs", "lan2_speed_send_kbs",
                "wifi_sta_speed_recv_kbs", "wifi_sta_speed_send_kbs", "wifi_ap_speed_recv_kbs", "wifi_ap_speed_send_kbs" };
            Ui.Pump(() => Array.Exists(speeds, s => Text(s) != "0" && Text(s) != "0.00"), 15000);
            Ui.Get<Button>(form, "button23").PerformClick();
            Assert.Equal("测速", Text("button23"));
            Ui.Pump(() => module.CommandCount(0x11) > 0);
        }

        [Fact]
        public void ModbusTcpTest_CountsRequestsAndRepliesAndRejectsBadInput()
        {
            ShowPage("tabPage3");
            SetText("textBox2", "127.0.0.1");
            SetText("textBox3", "1");
            SetText("textBox4", "10");
            SetText("textBox5", "abc");
            List<string> boxes = Ui.Answering(() => Ui.Get<Button>(form, "button9").PerformClick());
            Assert.Contains("输入参数错误", boxes);

            SetText("textBox5", "4");
            int served = module.ModbusRequests;
            Ui.Get<Button>(form, "button9").PerformClick();
            Ui.Pump(() => Ui.Get<Button>(form, "button11").Enabled);
            Ui.Get<Button>(form, "button11").PerformClick();
            Ui.Pump(() => module.ModbusRequests > served + 2 && int.Parse(Text("test_recvokcount")) > 2);
            Ui.Pump(() => Text("textBox6").EndsWith("00 00 00 06 01 03 00 0A 00 04") && Text("textBox7").EndsWith("01 03 08 00 0A 00 0B 00 0C 00 0D"));

            // a box cleared while the test runs is not read until it holds a number again
            SetText("textBox5", "");
            Ui.Wait(1500);

            // coils: the reply holds one bit a coil, packed in bytes
            SetText("textBox5", "10");
            Ui.Ctl<ComboBox>(form, "comboBox1").SelectedIndex = 0;
            Ui.Pump(() => Text("textBox7").EndsWith("01 01 02 AA 02"));
            int ok = int.Parse(Text("test_recvokcount"));
            Ui.Pump(() => int.Parse(Text("test_recvokcount")) > ok + 2);
            Ui.Get<Button>(form, "button10").PerformClick();
            Ui.Pump(() => Ui.Get<Button>(form, "button9").Enabled);
        }

        [Fact]
        public void FirmwareDownload_ReachesTheModule()
        {
            byte[] image = new byte[3000];
            new Random(7).NextBytes(image);
            string file = Path.Combine(fx.Dir, "fw.bin");
            File.WriteAllBytes(file, image);
            Ui.Get<Button>(form, "button1").PerformClick();
            DownloadFireward dlg = null;
            foreach (Form f in Application.OpenForms)
            {
                dlg = f as DownloadFireward ?? dlg;
            }
            Assert.NotNull(dlg);
            Ui.Answering(() => Ui.Get<Button>(dlg, "button1").PerformClick(), file);
            Ui.Get<Button>(dlg, "button2").PerformClick();
            Ui.Pump(() => Ui.Get<Label>(dlg, "label2").Text == "固件下载成功");
            Assert.Equal(image, module.Firmware);
            Assert.Equal(3000, Ui.Get<ProgressBar>(dlg, "progressBar1").Value);
            dlg.Close();
        }
    }
}
