using System;
using System.Windows.Forms;
using BitView.Core;

namespace BitView.Core.DataBindingAdapters
{

	/// <summary>
	/// Extension to BinaryDataBindingAdapter that uses a white space every four bits
	/// to enhance readability. "10010010" becomes "1001 0010". Padding with zeros
	/// on the left to make complete four bit groups is done so that "101111" becomes
	/// "0010 1111".
	/// </summary>
	public class EasyToReadBinaryDataBindingAdapter : BinaryDataBindingAdapter
	{

		private const int groupSize = 4;

		/// <summary>
		/// For 47 the base gives "101111", padding gives "00101111", and the loop yields "0010
		/// 1111".
		/// </summary>
		protected override string ConvertFromInt64ToString(long val) {

			string valStr = base.ConvertFromInt64ToString(val);

			valStr = PadWithZerosToMakeCompleteFourBitGroups(valStr);

			// For each four bit group:
			for (int i = valStr.Length - groupSize; i > 0; i -= groupSize) {
				// Inserting from the right end keeps the earlier indexes valid while the string
				// grows.
				valStr = valStr.Insert(i, " ");
			}

			return valStr;

		}

		protected override long ConvertFromStringToInt64(string s) {

			// Spaces are removed before the base parse, which would reject them.
			s = s.Replace(" ", "");

			return base.ConvertFromStringToInt64(s);

		}

		protected string PadWithZerosToMakeCompleteFourBitGroups(string s) {
			// A string of length s.Length will need so many four bit
			// groups in order to be printed: n.

			if (s == null)
				return s;

			if (s == String.Empty)
				return s;

			// Rounds up to whole groups: length 6 gives n = 1 + 5/4 = 2, so 8 characters.
			int n = 1 + (s.Length - 1) / groupSize;
			
			s = s.PadLeft(n * groupSize, '0');
			
			return s;
		}


	}


}
