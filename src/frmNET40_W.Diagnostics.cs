/*
 * Handles diagnostic controls on this form. The Telnet button checks the port text before calling
 * TelnetCmd with the ping address, and the speed-test button's caption doubles as its running
 * state. The station MAC field is enabled only when connection mode index 1 is chosen. Dispose
 * releases the designer components before the base class does.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Xml.Xsl;

namespace PriveLix
{
public partial class frmNET40_W : MainBaseEx
{
	private void button19_Click(System.Object sender, EventArgs e)
	{
		UInt16 telnet_port;
		// TryParse fails on text outside 0–65535, so "70000" shows the error and nothing connects.
		if (!UInt16.TryParse(dia_telnet_port.Text, out telnet_port))
		{
			MessageBox.Show("端口格式错误");
			return;
		}
		TelnetCmd(dia_ping_ip.Text, telnet_port);
	}


	private void label65_Click(System.Object sender, EventArgs e)
	{

	}

	private void button23_Click(System.Object sender, EventArgs e)
	{
		// Any caption other than "停止" means idle, so one click starts the test and the next stops
		// it.
		if (Convert.ToString(button23.Text) != "停止")
		{
			Test_Start(4);
			button23.Text = "停止";
		}
		else
		{
			Test_Stop();
			button23.Text = "测速";
		}
	}

	private void button24_Click(System.Object sender, EventArgs e)
	{
		Test_SwtichMode();

	}

	private void groupBox6_Enter(System.Object sender, EventArgs e)
	{

	}

	private void cfg_wifi_sta_conn_mode_SelectedIndexChanged(System.Object sender, EventArgs e)
	{

		if (this.cfg_wifi_sta_conn_mode.SelectedIndex != 1)
		{
			cfg_wifi_sta_mac.Enabled = false;

		}
		else
		{
			cfg_wifi_sta_mac.Enabled = true;

		}
	}
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}

}
