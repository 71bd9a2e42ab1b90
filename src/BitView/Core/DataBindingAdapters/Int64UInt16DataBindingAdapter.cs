using System;
using System.Windows.Forms;
using BitView.Core;

namespace BitView.Core.DataBindingAdapters
{
	/// <summary>
	/// Converts between the stored long and a UInt16 control value.
	/// </summary>
	public class Int64UInt16DataBindingAdapter : IDataBindingAdapter
	{
		public void Format(object sender, ConvertEventArgs e) {

			if (e == null)
				return;

			// We're binding to UInt16.
			if (e.DesiredType != typeof(UInt16))
				return;

			// We're binding from a long.
			if (e.Value.GetType() != typeof(long))
				return;

			try {
				// Values outside 0..65535 overflow here and fall to zero below instead of failing.
				e.Value = Convert.ToUInt16(e.Value);
			}
			catch (Exception) {
				// An error while trying to convert occured, and we'll just
				// set the value of the text box to the default value.
				e.Value = (UInt16)0;
			}

		}

		public void Parse(object sender, ConvertEventArgs e) {


			if (e == null)
				return;

			// We're binding to a long.
			if (e.DesiredType != typeof(long))
				return;

			// We're binding from UInt16.
			if (e.Value.GetType() != typeof(UInt16))
				return;

			try {
				// Every UInt16 fits in a long, so this widening cannot overflow.
				e.Value = Convert.ToInt64(e.Value);
			}
			catch (Exception ex) {
				throw new BitViewParseException("Failed to parse UInt16 as Int64 value: " + e.Value.ToString(), ex);
			}


		}

	}

}
