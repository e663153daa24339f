/*
 * Hosts a local web site in a desktop window: on load it starts a web server on a configured port
 * over the "web" folder beside the executable, then points a docked browser at its default page.
 * Size, port, title and start page come from application settings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EasyWeb
{
	public class MainForm : Form
	{
		private WebBrowser webBrowser;
		private IContainer components = null;
		
		public MainForm()
		{
			this.InitializeComponent();
			this.Width = Properties.Settings.Default.Width;
			this.Height = Properties.Settings.Default.Height;
			Rectangle bounds = Screen.PrimaryScreen.Bounds;
			// Centres on the primary screen, e.g. a 1920-wide screen and an 800-wide window give
			// Left = 560.
			this.Left = (bounds.Width - this.Width) / 2;
			this.Top = (bounds.Height - this.Height) / 2;
		}
		
		private void webBrowser_StatusTextChanged(object sender, EventArgs e)
		{
		}
		
		private void MainForm_Load(object sender, EventArgs e)
		{
			this.Text = Properties.Settings.Default.MainTitle;
			webBrowser.DocumentText = "加载中...";
			// Lets the placeholder page paint before the blocking startup work below.
			Application.DoEvents();
			Process process = new Process();
			// Runs hidden, and its exit is not awaited before the server is created.
			process.StartInfo = new ProcessStartInfo(Application.StartupPath + "\\gacutil.exe", "/i Cassini.dll");
			process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			process.Start();
			string webPath = Application.StartupPath + "\\web";
			int port = Properties.Settings.Default.Port;
			Cassini.Server server = new Cassini.Server(port, "/", webPath);
			try
			{
				server.Start();
			}
			catch (Exception ex)
			{
				// On failure the port and exception are shown and the form closes, so no
				// navigation happens.
				MessageBox.Show("启用web服务错误，端口为：" + port.ToString() + "！\r\n\r\n错误信息：\r\n" + ex.ToString(), "错误",
				                MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.Close();
				return;
			}
			this.webBrowser.Navigate(server.RootUrl + Properties.Settings.Default.DefaultPage);
		}
		
		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Each completed page replaces the configured title with the page's own.
			this.Text = webBrowser.DocumentTitle;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.webBrowser = new WebBrowser();
			this.SuspendLayout();
			this.webBrowser.AllowWebBrowserDrop = false;
			this.webBrowser.Dock = DockStyle.Fill;
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.Location = new Point(0, 0);
			this.webBrowser.MinimumSize = new Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.ScriptErrorsSuppressed = true;
			this.webBrowser.Size = new Size(351, 259);
			this.webBrowser.TabIndex = 0;
			this.webBrowser.WebBrowserShortcutsEnabled = false;
			this.webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(351, 259);
			this.Controls.Add(this.webBrowser);
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "MainForm";
			this.Load += MainForm_Load;
			this.ResumeLayout(false);
		}
	}
}
