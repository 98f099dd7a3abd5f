using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace PriveLix
{
    //固件下载：选择固件文件，分块（每块最多1024字节，命令13）发送到模块
    public partial class DownloadFireward : Form
    {
        public string mIPAddress;

        const byte CMD_FIRMWARE = 0x13;

        public DownloadFireward()
        {
            InitializeComponent();
        }

        private void DownloadFireward_Load(object sender, EventArgs e)
        {
            this.Text = "固件下载 " + mIPAddress;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = openFileDialog1.FileName;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            byte[] image;
            try
            {
                image = File.ReadAllBytes(textBox1.Text);
            }
            catch (Exception err)
            {
                MessageBox.Show("打开固件文件失败:" + err.Message);
                return;
            }
            if (image.Length == 0)
            {
                MessageBox.Show("固件文件为空");
                return;
            }
            button1.Enabled = false;
            button2.Enabled = false;
            progressBar1.Maximum = image.Length;
            progressBar1.Value = 0;
            label2.Text = "正在下载...";
            string ip = mIPAddress;
            new Thread(() => Download(ip, image)) { IsBackground = true }.Start();
        }

        private void Download(string ip, byte[] image)
        {
            string result = "固件下载成功";
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(ip, MainBase.ConfigPort);
                    NetworkStream stream = client.GetStream();
                    for (int offset = 0; offset < image.Length; )
                    {
                        byte[] payload = MainBase.WriteChunkRequest(image, offset);
                        byte status;
                        MainBase.Exchange(stream, CMD_FIRMWARE, payload, MainBase.LongTimeout, out status);
                        if (status == MainBase.STATUS_BUSY)//忙，稍后重试
                        {
                            Thread.Sleep(200);
                            continue;
                        }
                        if (status != MainBase.STATUS_OK)
                        {
                            throw new Exception("模块拒绝，状态" + status);
                        }
                        offset += payload.Length - 8;
                        int done = offset;
                        BeginInvoke(new Action(() => progressBar1.Value = done));
                    }
                }
            }
            catch (Exception err)
            {
                result = "固件下载失败:" + err.Message;
            }
            try
            {
                BeginInvoke(new Action(() =>
                {
                    label2.Text = result;
                    button1.Enabled = true;
                    button2.Enabled = true;
                }));
            }
            catch (InvalidOperationException)//对话框已关闭
            {
            }
        }
    }
}
