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

        const int ConfigPort = 9000;
        const byte CMD_FIRMWARE = 0x13;
        const int ChunkSize = 1024;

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
                    client.Connect(ip, ConfigPort);
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    for (int offset = 0; offset < image.Length; )
                    {
                        int n = Math.Min(ChunkSize, image.Length - offset);
                        byte[] payload = new byte[8 + n];
                        BitConverter.GetBytes((uint)image.Length).CopyTo(payload, 0);
                        BitConverter.GetBytes((uint)offset).CopyTo(payload, 4);
                        Array.Copy(image, offset, payload, 8, n);
                        byte status = Exchange(stream, payload);
                        if (status == 1)//忙，稍后重试
                        {
                            Thread.Sleep(200);
                            continue;
                        }
                        if (status != 0)
                        {
                            throw new Exception("模块拒绝，状态" + status);
                        }
                        offset += n;
                        int done = offset;
                        BeginInvoke(new Action(() => progressBar1.Value = done));
                    }
                }
            }
            catch (Exception err)
            {
                result = "固件下载失败:" + err.Message;
            }
            BeginInvoke(new Action(() =>
            {
                label2.Text = result;
                button1.Enabled = true;
                button2.Enabled = true;
            }));
        }

        //发送一帧 A5 cmd status len(2) payload，返回应答的状态
        private static byte Exchange(NetworkStream stream, byte[] payload)
        {
            byte[] frame = new byte[5 + payload.Length];
            frame[0] = 0xA5;
            frame[1] = CMD_FIRMWARE;
            frame[3] = (byte)payload.Length;
            frame[4] = (byte)(payload.Length >> 8);
            payload.CopyTo(frame, 5);
            stream.Write(frame, 0, frame.Length);
            byte[] head = ReadExact(stream, 5);
            if (head[0] != 0xA5 || head[1] != CMD_FIRMWARE)
            {
                throw new Exception("应答格式错误");
            }
            ReadExact(stream, head[3] | (head[4] << 8));
            return head[2];
        }

        private static byte[] ReadExact(NetworkStream stream, int len)
        {
            byte[] buf = new byte[len];
            for (int got = 0; got < len; )
            {
                int n = stream.Read(buf, got, len - got);
                if (n <= 0)
                {
                    throw new Exception("连接断开");
                }
                got += n;
            }
            return buf;
        }
    }
}
