// Stand-in for AxSHDocVw, the ActiveX wrapper that Windows' AxImp makes from shdocvw.dll for the
// Internet Explorer browser control. It renders no page: a navigation that no handler cancels
// loads the address, which the control shows as its text.
namespace AxSHDocVw
{
	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);

	public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);

	public class DWebBrowserEvents2_BeforeNavigate2Event
	{
		public bool cancel;
	}

	public class DWebBrowserEvents2_NewWindow2Event
	{
		public bool cancel;
	}

	public class AxWebBrowser : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
	{
		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;

		public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;

		public System.Windows.Forms.AxHost.State OcxState { get; set; }

		public void BeginInit() { }

		public void EndInit() { }

		public void Navigate(string URL)
		{
			DWebBrowserEvents2_BeforeNavigate2Event e = new DWebBrowserEvents2_BeforeNavigate2Event();
			BeforeNavigate2?.Invoke(this, e);
			if (!e.cancel)
			{
				Text = URL;
				Invalidate();
			}
		}

		// Plays a page that asks for a pop-up; true when the window would open.
		public bool RequestNewWindow()
		{
			DWebBrowserEvents2_NewWindow2Event e = new DWebBrowserEvents2_NewWindow2Event();
			NewWindow2?.Invoke(this, e);
			return !e.cancel;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			System.Windows.Forms.TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
		}
	}
}
