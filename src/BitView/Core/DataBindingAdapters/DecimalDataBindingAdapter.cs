/*
 * Converts between a long and decimal text for a data binding. It skips any conversion whose
 * desired and current types don't match. Zero and empty text map to each other in both directions.
 */
using System;
using System.Windows.Forms;
using BitView.Core;

namespace BitView.Core.DataBindingAdapters
{
    public class DecimalDataBindingAdapter : IDataBindingAdapter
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
                    e.Value = ((long)e.Value).ToString().ToUpper();
                } else {
                    e.Value = "";
                }
            } catch (Exception ex) {
                // Only the message of the caught exception is kept; it is not attached as the
                // inner exception.
                throw new BitViewFormatException("Failed to format Decimal value: " + ex.Message);
            }

        }

        public void Parse(object sender, ConvertEventArgs e) {

            if (e == null)
                return;

            if (e.DesiredType != typeof(long))
                return;

            if (e.Value.GetType() != typeof(string))
                return;

            try {
                // Empty text becomes 0, the mirror image of Format, which shows 0 as an empty box.
                if ((string)e.Value != "") {
                    // NumberStyles.Integer allows surrounding white space and a leading sign, so "
                    // -42 " parses to -42; a value outside the long range throws
                    // OverflowException, which is wrapped below.
                    e.Value = long.Parse((string)e.Value, System.Globalization.NumberStyles.Integer);
                }
                else {
                    e.Value = 0L;
                }
            } catch (Exception ex) {
                throw new BitViewParseException("Failed to parse Decimal value: " + ex.Message);
            }
        }

    }

}
