/*
 * Converts between a long and a text of binary digits for a data binding. Format and Parse act
 * only when the desired and current types match, and otherwise leave the value untouched. The
 * digit work is done in two virtual methods that subclasses can override.
 */
using System;
using System.Windows.Forms;
using BitView.Core;

namespace BitView.Core.DataBindingAdapters
{
	public class BinaryDataBindingAdapter : IDataBindingAdapter
	{
		public void Format(object sender, ConvertEventArgs e) {

			if (e == null)
				return;

			// We're binding to a string.
			if (e.DesiredType != typeof(string))
				return;

			// We're binding to long
			if (e.Value.GetType() != typeof(long))
				return;

			try {
				// Zero is shown as an empty box rather than "0".
				if ((long)e.Value != 0) {
					e.Value = ConvertFromInt64ToString((long)e.Value);
				}
				else {
					e.Value = "";
				}
			}
			catch (BitViewException) {
				throw;
			}
			catch (Exception ex) {
				throw new BitViewFormatException("Failed to format Bin value: " + e.Value.ToString(), ex);
			}

		}

		public void Parse(object sender, ConvertEventArgs e) {

			if (e == null)
				return;

			if (e.DesiredType != typeof(long))
				return;

			if (e.Value.GetType() != typeof(string))
				return;

			string s = (string)e.Value;

			try {
				e.Value = ConvertFromStringToInt64(s);
			}
			catch (BitViewException) {
				throw;
			}
			catch (Exception ex) {
				throw new BitViewParseException("Failed to parse Bin value: " + s, ex);
			}


		}


		protected virtual string ConvertFromInt64ToString(long val) {

			return Convert.ToString(val, 2);

		}

		protected virtual long ConvertFromStringToInt64(string s) {

			// Precedence makes this 1L << (s.Length - 1), the weight of the leftmost digit: "101"
			// starts at 4, sets 4 and then 1, giving 5. For "" the shift count -1 is masked to 63,
			// but the loop never runs, so the result is 0.
			long bit = 1L << s.Length - 1;
			long result = 0;
			foreach (char c in s) {
				switch (c) {
					case '1':
						result |= bit;
						break;
					case '0':
						break;
					default:
						throw new BitViewParseException("Failed to parse Bin value: " + s);
				}
				bit >>= 1;
			}
			return result;

		}



	}

}
