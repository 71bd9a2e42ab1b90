using System;
using System.Threading;
using System.Windows.Forms;

namespace BitViewer {
	/// <summary>
	/// Starts the application with its main frame.
	/// </summary>
	static class Program {
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			// Reports an error that leaves an event handler, such as a wrong character typed into a field, and goes on.
			Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) {
				MessageBox.Show(e.Exception.Message, Application.ProductName);
			};
			Application.Run(new BitViewMainFrame());
		}
	}
}
