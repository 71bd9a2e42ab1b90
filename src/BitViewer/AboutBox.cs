using System.Reflection;
using System.Windows.Forms;

namespace BitViewer {
	/// <summary>
	/// Shows the product name, version and copyright read from the assembly's attributes.
	/// </summary>
	public partial class AboutBox : Form {

		/// <summary>
		/// Initilaizes the About dialog
		/// </summary>
		public AboutBox() {
			InitializeComponent();
			Assembly assembly = typeof(AboutBox).Assembly;
			foreach (AssemblyProductAttribute product in assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false)) {
				lblProductName.Text = product.Product;
				this.Text = "About " + product.Product;
			}
			lblVersion.Text = "Version " + assembly.GetName().Version;
			// No copyright attribute leaves the label empty.
			foreach (AssemblyCopyrightAttribute copyright in assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)) {
				lblCopyright.Text = copyright.Copyright;
			}
		}
	}
}
