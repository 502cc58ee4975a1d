/*
 * Shows one page in an ActiveX web browser control that fills a maximized form. The constructor
 * builds the control, titles the window from the given URL and then navigates to it. Once the
 * BeforeNavigate2 handler is attached, each navigation it reports is cancelled, and new-window
 * requests are always cancelled.
 */
namespace IPOSwebBrowser
{
	public class WebBrowserForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		private AxSHDocVw.AxWebBrowser WebBrowser;

		public WebBrowserForm(string URL) {
			InitializeComponent(URL);
			Navigating(URL);
		}

		public void Navigating(string URL)
		{
			WebBrowser.Navigate(URL);
			// Attached only after Navigate is called; each call to this method adds one more
			// subscription.
			WebBrowser.BeforeNavigate2 += WebBrowser_BeforeNavigate2;
		}

		private void WebBrowser_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			// Ctrl with L, D, W, T, P, N, Tab or J is marked as an input key, so the control
			// receives it as an ordinary keystroke.
			if (e.KeyCode == System.Windows.Forms.Keys.L && e.Control)
			{
				e.IsInputKey = true;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.D && e.Control)
			{
				e.IsInputKey = true;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.W && e.Control)
			{
				e.IsInputKey = true;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.T && e.Control)
			{
				e.IsInputKey = true;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.P && e.Control)
			{
				e.IsInputKey = true;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.N && e.Control)
			{
				e.IsInputKey = true;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Tab && e.Control)
			{
				e.IsInputKey = true;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.J && e.Control)
			{
				e.IsInputKey = true;
			}
		}

		private void WebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			e.cancel = true;
		}

		private void WebBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			e.cancel = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Same setup as the parameterless version, except the title comes from
		/// FensterNameAnpassen.
		/// </summary>
		private void InitializeComponent(string url)
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WebBrowserForm));
			WebBrowser = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)WebBrowser).BeginInit();
			SuspendLayout();
			WebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			WebBrowser.Enabled = true;
			WebBrowser.Location = new System.Drawing.Point(0, 0);
			WebBrowser.OcxState = (System.Windows.Forms.AxHost.State)componentResourceManager.GetObject("WebBrowser.OcxState");
			WebBrowser.Size = new System.Drawing.Size(1600, 900);
			WebBrowser.TabIndex = 0;
			WebBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(WebBrowser_NewWindow2);
			WebBrowser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(WebBrowser_PreviewKeyDown);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1600, 900);
			Controls.Add(WebBrowser);
			Icon = IPOSClient.Properties.Resources.IPOS;
			Name = "WebBrowserForm";
			FensterNameAnpassen(url);
			WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)WebBrowser).EndInit();
			ResumeLayout(false);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WebBrowserForm));
			WebBrowser = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)WebBrowser).BeginInit();
			SuspendLayout();
			WebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			WebBrowser.Enabled = true;
			WebBrowser.Location = new System.Drawing.Point(0, 0);
			WebBrowser.OcxState = (System.Windows.Forms.AxHost.State)componentResourceManager.GetObject("WebBrowser.OcxState");
			WebBrowser.Size = new System.Drawing.Size(1600, 900);
			WebBrowser.TabIndex = 0;
			WebBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(WebBrowser_NewWindow2);
			WebBrowser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(WebBrowser_PreviewKeyDown);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1600, 900);
			Controls.Add(WebBrowser);
			Icon = IPOSClient.Properties.Resources.IPOS;
			Name = "WebBrowserForm";
			Text = "IPOS Client";
			WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)WebBrowser).EndInit();
			ResumeLayout(false);
		}

		private void FensterNameAnpassen(string url)
		{
			// Exact, case-sensitive match, so a URL with a trailing slash gets the default title.
			if (url.Equals("https://pos.example/ipos"))
			{
				Text = "Elteno Client";
			}
			else if (url.Equals("https://pos.example/iposze"))
			{
				Text = "Elteno Client Eur";
			}
			else if (url.Equals("https://pos.example/XTestIpos"))
			{
				Text = "Elteno Client Local";
			}
			else if (url.Equals("https://staging.example/ipos"))
			{
				Text = "FENNEBEX Test";
			}
			else
			{
				Text = "IPOS Client";
			}
		}
	}
}
