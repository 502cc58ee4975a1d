/*
 * Starts the application with a browser form opened on the first command-line argument.
 */
namespace IPOSClient
{
	internal static class Program
	{
		[System.STAThread]
		private static void Main(string[] args)
		{
			System.Windows.Forms.Application.Run(new IPOSwebBrowser.WebBrowserForm(args[0]));
		}
	}
}
