using System.Windows.Forms;

namespace BitView.Core.DataBindingAdapters
{
    /* This DataBindingAdapter was created to convert an int into a suffixed 
     * string. No Parsing is supported yet, since it doesn't have a desinect use.
     */
    public class BitSizeDataBindingAdapter : IDataBindingAdapter
    {
        #region IDataBindingAdapter Members
        /// <summary>
        /// Only int values bound to string get the suffix, e.g. 8 becomes "8-bits". Anything else
        /// passes through unchanged.
        /// </summary>
        public void Format(object sender, ConvertEventArgs e)
        {
            if (e == null) return;
            if (e.DesiredType != typeof(string)) return;
            if (e.Value.GetType() != typeof(int)) return;
            e.Value = e.Value.ToString() + "-bits";
        }

        /// <summary>
        /// No conversion is done here; e.Value is left exactly as it came in every case.
        /// </summary>
        public void Parse(object sender, ConvertEventArgs e)
        {
            if (e == null) return;
            if (e.DesiredType != typeof(int)) return;
            if (e.Value.GetType() != typeof(string)) return;
        }
        #endregion

    }
}
