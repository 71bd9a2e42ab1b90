/*
 * A Format and Parse pair shaped to attach to a Windows Forms Binding's conversion events.
 */
using System.Windows.Forms;

namespace BitView.Core
{
    public interface IDataBindingAdapter
    {
        void Format(object sender, ConvertEventArgs e);
        void Parse(object sender, ConvertEventArgs e);
    }
}
