/*
 * Checks WebBrowserForm from outside: each test builds a form on an address, disposes it
 * afterwards, and inspects the browser control as the form's first child. Title and maximized
 * state follow the start address, the start address loads, later navigations and pop-ups are
 * cancelled, and chosen Ctrl shortcuts become input keys.
 */
namespace IPOSClient.Tests
{
	public class WebBrowserFormTests
	{
		private const string StartAddress = "https://pos.example/ipos";

		private static AxSHDocVw.AxWebBrowser Browser(IPOSwebBrowser.WebBrowserForm form)
		{
			// The cast throws if any other control is added ahead of the browser.
			return (AxSHDocVw.AxWebBrowser)form.Controls[0];
		}

		/// <summary>
		/// A trailing slash alone changes the expected title, so the title depends on the exact
		/// address text.
		/// </summary>
		[Xunit.Theory]
		[Xunit.InlineData("https://pos.example/ipos", "Elteno Client")]
		[Xunit.InlineData("https://pos.example/iposze", "Elteno Client Eur")]
		[Xunit.InlineData("https://pos.example/XTestIpos", "Elteno Client Local")]
		[Xunit.InlineData("https://staging.example/ipos", "FENNEBEX Test")]
		[Xunit.InlineData("https://pos.example/ipos/", "IPOS Client")]
		public void TitleFollowsStartAddress(string url, string title)
		{
			using (IPOSwebBrowser.WebBrowserForm form = new IPOSwebBrowser.WebBrowserForm(url))
			{
				Xunit.Assert.Equal(title, form.Text);
				Xunit.Assert.Equal(System.Windows.Forms.FormWindowState.Maximized, form.WindowState);
			}
		}

		[Xunit.Fact]
		public void StartAddressLoadsAndLaterNavigationsAreCancelled()
		{
			using (IPOSwebBrowser.WebBrowserForm form = new IPOSwebBrowser.WebBrowserForm(StartAddress))
			{
				// The control's Text holds the last address it loaded, so this shows the start
				// navigation went through.
				Xunit.Assert.Equal(StartAddress, Browser(form).Text);
				Xunit.Assert.Equal(32, form.Icon.Width);
				form.Navigating("https://elsewhere.example/");
				Browser(form).Navigate("https://pos.example/ipos/link");
				// An unchanged Text shows neither call got a navigation through.
				Xunit.Assert.Equal(StartAddress, Browser(form).Text);
			}
		}

		[Xunit.Fact]
		public void PopUpIsCancelled()
		{
			using (IPOSwebBrowser.WebBrowserForm form = new IPOSwebBrowser.WebBrowserForm(StartAddress))
			{
				// False means a NewWindow2 handler set cancel.
				Xunit.Assert.False(Browser(form).RequestNewWindow());
			}
		}

		/// <summary>
		/// Ctrl+K and plain L show that only chosen Ctrl combinations qualify.
		/// </summary>
		[Xunit.Theory]
		[Xunit.InlineData(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L, true)]
		[Xunit.InlineData(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D, true)]
		[Xunit.InlineData(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W, true)]
		[Xunit.InlineData(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T, true)]
		[Xunit.InlineData(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P, true)]
		[Xunit.InlineData(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N, true)]
		[Xunit.InlineData(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Tab, true)]
		[Xunit.InlineData(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J, true)]
		[Xunit.InlineData(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K, false)]
		[Xunit.InlineData(System.Windows.Forms.Keys.L, false)]
		public void CtrlShortcutsAreInputKeys(System.Windows.Forms.Keys keyData, bool isInputKey)
		{
			using (IPOSwebBrowser.WebBrowserForm form = new IPOSwebBrowser.WebBrowserForm(StartAddress))
			{
				System.Windows.Forms.PreviewKeyDownEventArgs e = new System.Windows.Forms.PreviewKeyDownEventArgs(keyData);
				// OnPreviewKeyDown is protected, so reflection raises PreviewKeyDown on the
				// browser.
				typeof(System.Windows.Forms.Control).GetMethod("OnPreviewKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Browser(form), new object[] { e });
				Xunit.Assert.Equal(isInputKey, e.IsInputKey);
			}
		}
	}
}
