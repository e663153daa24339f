/*
 * Tests the main window against the application settings. A single form is created and shown once
 * in the static constructor and shared by every test. Because of this, the second test meets a
 * port already held by that form.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using EasyWeb.Properties;
using Xunit;

namespace EasyWeb.Tests
{
	public class MainFormTests
	{
		private static readonly MainForm form = new MainForm();
		
		static MainFormTests()
		{
			form.Show();
		}
		
		[Fact]
		public void ShowsTheDefaultPage()
		{
			Assert.Equal(Settings.Default.Width, form.Width);
			Assert.Equal(Settings.Default.Height, form.Height);
			// Checks horizontal centring, so the left margin equals the right one: on a 1920-wide
			// screen an 800-wide form sits at Left 560.
			Assert.Equal(Screen.PrimaryScreen.Bounds.Width, 2 * form.Left + form.Width);
			Assert.Equal(Settings.Default.MainTitle, form.Text);
			string page = Settings.Default.DefaultPage;
			// The file under the web folder must come back unchanged over HTTP on the configured
			// port.
			Assert.Equal(File.ReadAllText(Application.StartupPath + "/web/" + page), new WebClient().DownloadString("http://localhost:" + Settings.Default.Port + "/" + page));
		}
		
		[Fact]
		public void ClosesWhenThePortIsTaken()
		{
			MainForm second = new MainForm();
			Timer timer = new Timer();
			timer.Tick += delegate
			{
				timer.Stop();
				// If the test would otherwise wait on an open window, this tick closes the most
				// recently opened form.
				Application.OpenForms[Application.OpenForms.Count - 1].Close();
			};
			timer.Start();
			second.Show();
			Assert.True(second.IsDisposed);
		}
	}
}
