/*
 * Converts between a long and hexadecimal text for a data binding. Format writes uppercase digits
 * without a prefix, and Parse accepts an optional 0x. Zero and empty text map to each other.
 */
using System;
using System.Windows.Forms;
using BitView.Core;

namespace BitView.Core.DataBindingAdapters
{

    public class HexDataBindingAdapter : IDataBindingAdapter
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
                if ((long)e.Value != 0) {
                    // The "x" format gives lowercase digits, which ToUpper raises; for example 255
                    // becomes "FF".
                    e.Value = ((long)e.Value).ToString("x").ToUpper();
                }
                else {
                    e.Value = "";
                }
            }
            catch (Exception ex) {
                throw new BitViewFormatException("Failed to format Hex value: " + ex.Message);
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
                if (s == "") {
                    // Empty text means zero, which Format shows as an empty box.
                    e.Value = 0L;
                }
                else {
                    // The prefix is accepted in either case, so "0Xff" becomes "ff" and then 255;
                    // the HexNumber style itself does not accept a 0x prefix.
                    if (s.ToLower().StartsWith("0x")) {
                        s = s.Remove(0, 2);
                    }
                    // HexNumber reads the digits as a 64-bit two's complement, so
                    // "FFFFFFFFFFFFFFFF" gives -1 and more than 16 digits overflow.
                    e.Value = long.Parse(s, System.Globalization.NumberStyles.HexNumber);
                }
            }
            catch (Exception ex) {
                // The message shows the text after any 0x prefix was removed.
                throw new BitViewParseException("Failed to parse Hex value: " + s, ex);
            }

        }

    }

}
