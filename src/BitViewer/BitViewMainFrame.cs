using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BitView.Core;
using BitView.Core.DataBindingAdapters;
using AttributeUtils;
using BitView.Controls;

namespace BitViewer {
	/// <summary>
	/// Represents a mian form, which contains all necessary controls to provide the manipulation of number values in bit level.
	/// </summary>	
	public partial class BitViewMainFrame : Form {

		/// <summary>
		/// Adapter to convert values from Data Controls to Visualiser Components.
		/// </summary>
		private Int64UInt16DataBindingAdapter dataAdapter;

		/// <summary>
		/// Store the referance to the Data Property of the first Data Control
		/// </summary>
		private IDataStorage<Int64> data1;

		/// <summary>
		/// Stores the referance to the Data Property of the second Data Control
		/// </summary>
		private IDataStorage<Int64> data2;

		/// <summary>
		/// Initilaizea the Main frame
		/// </summary>
		public BitViewMainFrame() {
			// Fields must be set before SetupDataBindings, which binds to data1 and data2. The
			// combo box must be filled before LoadApplicationSettings can select a saved bit size.
			// Reset runs before loading, so any saved values override the zeros.
			InitializeComponent();
			FieldInitilaizations();
			InitBitSizeSelector();
			SetupDataBindings();
			SetEventHandlers();
			Reset();
			LoadApplicationSettings();
			InitTray();
		}	

		#region Init Functions

		/// <summary>
		/// Initilaize the class fields
		/// </summary>
		private void FieldInitilaizations() {
			dataAdapter = new Int64UInt16DataBindingAdapter();
			data1 = bvcOne.Data;
			data2 = bvcTwo.Data;
		}

		/// <summary>
		/// Initilaize the Bit Size Selector ComboBox
		/// </summary>
		private void InitBitSizeSelector() {
			// The Key of each pair is the DataBitType, which is what SelectedValue returns and
			// what the saved BitSize is matched against.
			cboxBitSize.DisplayMember = "Value";
			cboxBitSize.ValueMember = "Key";
			cboxBitSize.DataSource = EnumUtils.GetStringValuePairs<DataBitType>();
		}

		/// <summary>
		/// Setup the nessecory data bindings,such that coorespoding controls update themselves when the bound value in source controls change 
		/// </summary>
		private void SetupDataBindings() {
			// Bind The Bit Visualilzers' 
			Binding b = new Binding("Data1", data1, "Data");
			b.Format += new ConvertEventHandler(dataAdapter.Format);
			bvVis.DataBindings.Add(b);

			// A Binding instance can belong to only one control, so each visualiser gets its own
			// copy with its own Format handler.
			b= new Binding("Data1", data1, "Data");
			b.Format += new ConvertEventHandler(dataAdapter.Format);
			bvVisOffset.DataBindings.Add(b);

			b = new Binding("Data1", data1, "Data");
			b.Format += new ConvertEventHandler(dataAdapter.Format);
			bvVisRep.DataBindings.Add(b);

			b = new Binding("Data2", data2, "Data");
			b.Format += new ConvertEventHandler(dataAdapter.Format);
			bvVis.DataBindings.Add(b);

			b = new Binding("Data2", data2, "Data");
			b.Format += new ConvertEventHandler(dataAdapter.Format);
			bvVisOffset.DataBindings.Add(b);

			b = new Binding("Data2", data2, "Data");
			b.Format += new ConvertEventHandler(dataAdapter.Format);
			bvVisRep.DataBindings.Add(b);
		}

		/// <summary>
		/// Setup the events handlers for the mian frame
		/// </summary>
		private void SetEventHandlers() {
			// The designer already wires the other handlers, so these two are wired here instead.
			this.FormClosing += new FormClosingEventHandler(MainFrame_FormClosing);
			this.trayMainApp.DoubleClick += new EventHandler(trayMainApp_DoubleClick);
		}

		/// <summary>
		/// Setup the tray icon of the app
		/// </summary>
		private void InitTray() {
			// Replaces the tray text set in the designer with the product name.
			trayMainApp.Text = Application.ProductName;
		}

		#endregion

		#region Utility Functions

		/// <summary>
		/// Setup the application preference from the user settings
		/// </summary>
		private void LoadApplicationSettings() {
			// Load Settings
			Properties.Settings settings = Properties.Settings.Default;
			// Setting SelectedValue raises SelectedIndexChanged, which pushes the restored bit
			// type to both data controls and all visualisers.
			cboxBitSize.SelectedValue = settings.BitSize;
			// Restore Data Controls
			bvcOne.Value = settings.Data1Value;
			bvcTwo.Value = settings.Data2Value;

			// Restore View (View/Editor Mode)
			btnViewMode.Checked = settings.ExpandedView;

			// Restore Offset of Bevahioral Visualiser and Repeating Visualiser
			bvVisOffset.Offset = settings.VisualiserOffset;
			// bvVis has no saved offset and keeps the zero set by Reset.
			bvVisRep.Offset = settings.RepeatingVisualiserOffset;
		}

		/// <summary>
		/// Save the application preferences in to the user settings
		/// </summary>
		private void SaveApplicationSettings() {
			// Load Settings
			Properties.Settings settings = Properties.Settings.Default;

			// Save Data in Data Controls
			settings.Data1Value = bvcOne.Value;
			// Settings are saved only from the tray Exit item, so closing the window or ending the
			// session keeps the previous values.
			settings.Data2Value = bvcTwo.Value;

			// Save View
			settings.ExpandedView = btnViewMode.Checked;

			// Save Offset of Visualilzers
			settings.VisualiserOffset = bvVisOffset.Offset;
			settings.RepeatingVisualiserOffset = bvVisRep.Offset;

			// Save Bit Size.
			settings.BitSize = (DataBitType)cboxBitSize.SelectedValue;

			// Without Save the changes stay in memory and are lost at exit.
			settings.Save();
		}

		/// <summary>
		/// Clears the applications Data Controls (Sets them to 0)
		/// </summary>
		private void ClearValues() {
			// These setters update the Data properties that feed the visualiser bindings.
			bvcOne.Value = 0;
			bvcTwo.Value = 0;
		}

		/// <summary>
		/// Resets the Offsets of the Visualiser Controls (Sets the offsets to 0)
		/// </summary>
		private void ResetOffsets() {
			bvVis.Offset = 0;
			bvVisOffset.Offset = 0;
			bvVisRep.Offset = 0;
		}

		/// <summary>
		/// Resets the Data Controlls and the Visualilzer Controls
		/// </summary>
		private void Reset() {
			ClearValues();
			ResetOffsets();
		}

		/// <summary>
		/// Shows the About Dialog Box
		/// </summary>
		private void ShowAboutDialog() {
			using (AboutBox about = new AboutBox()) {
				about.ShowDialog();
			}
		}
		#endregion

		#region Main Frame Events

		/// <summary>
		/// Handles the Closing Event of the Maim Form
		/// </summary>
		/// <param name="sender">The sender Object</param>
		/// <param name="e">Arguements of the event</param>
		private void MainFrame_FormClosing(object sender, FormClosingEventArgs e) {
			//Check whether the form is being closed by a user
			if (e.CloseReason == CloseReason.UserClosing) {

				//If user is closing the application, just minimize it to the tray
				e.Cancel = true;
				// Hiding instead of closing keeps the tray icon and all values alive; other close
				// reasons, such as Application.Exit, pass through.
				this.Hide();
			}
		}

		#endregion

		#region Tray Icon Events

		/// <summary>
		/// Event Handler of the Popup Menu Option Open, Restores the MainFrame from Tray, if it was minimized to tray.
		/// </summary>
		/// <param name="sender">The sender Object</param>
		/// <param name="e">Arguements of the Event</param>
		private void openToolStripMenuItem_Click(object sender, EventArgs e) {
			this.Show();
		}

		/// <summary>
		/// Event Handler of the MainTray DoubleClick Event, Restores the MainFrame from Tray, if it was minimized to tray.
		/// </summary>
		/// <param name="sender">The sender Object</param>
		/// <param name="e">Arguements of the Event</param>
		private void trayMainApp_DoubleClick(object sender, EventArgs e) {
			this.Show();
		}

		/// <summary>
		/// Event Handler of the Popup Menu Option Exit, Saves the application settings and quits the application.
		/// </summary>
		/// <param name="sender">The sender Object</param>
		/// <param name="e">Arguements of the Event</param>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
			SaveApplicationSettings();
			trayMainApp.Visible = false;
			// Application.Exit closes with CloseReason.ApplicationExitCall, so the closing handler
			// does not cancel it.
			Application.Exit();
		}

		/// <summary>
		/// Event Handler of the Popup Menu Option About, Shows the About dialog
		/// </summary>
		/// <param name="sender">The sender Object</param>
		/// <param name="e">Arguements of the Event</param>
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
			ShowAboutDialog();
		}

		#endregion

		#region Control Event Handlers
		
		/// <summary>
		/// Event Handler of the Bit Size ComboBox, Handles the SelectedIndexChanged Event by changing its accompanying conrtols to the selected  Data Bit Type
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">Arguements of the Event</param>
		private void cboxBitSize_SelectedIndexChanged(object sender, EventArgs e) {
			// Pull the selected DataBitType From the Combobox
			DataBitType type = (DataBitType)cboxBitSize.SelectedValue;

			// Set the Selected DataBitType to all DataControls and Visualizers
			data1.DataBitType = type;
			data2.DataBitType = type;
			bvVis.DataBitType = type;
			bvVisOffset.DataBitType = type;
			bvVisRep.DataBitType = type;

			// Set the appropriate Frame Size to the Repeating Visualizer as well
			bvVisRep.FrameSize = EnumUtils.GetIntValue(type);
		}

		/// <summary>
		/// Event Handler of the Expand Button, When the Button tis pressed the Adjust the height of the Main form acoordinly
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">Arguements of the Event</param>
		private void btnViewMode_CheckedChanged(object sender, EventArgs e) {
			// The designer starts this button checked, so restoring ExpandedView as false fires
			// this handler once and shrinks the form. Restoring true fires nothing. Each expand
			// must be paired with a collapse of the same 108 pixels, or the height drifts.
			if (btnViewMode.Checked) {
				this.Height += 108;
			} else {
				this.Height -= 108;
			}
		}

		/// <summary>
		/// Event Handler of the Clear Button, Clears the Applications
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">Arguements of the Event</param>
		private void btnClear_Click(object sender, EventArgs e) {
			// Only the values are cleared; offsets stay, unlike Reset.
			ClearValues();
		}

		/// <summary>
		/// Event Handler of the Reset Button, Resets the Application
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">Arguements of the Event</param>
		private void btnReset_Click(object sender, EventArgs e) {
			Reset();
		}

		/// <summary>
		/// Event Handler of teh About Button, Shows the About dialog box
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">Arguements of the Event</param>
		private void btnAbout_Click(object sender, EventArgs e) {
			ShowAboutDialog();
		}

		#endregion

	}
}
