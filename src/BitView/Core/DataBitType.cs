/*
 * The supported data widths: each constant carries its bit count as IntValue and a display label
 * as StringValue, both read through EnumUtils.
 */
using System.Windows.Forms;
using AttributeUtils;

namespace BitView.Core
{
    public enum DataBitType
    {
        [IntValue(8), StringValue("8-bit")]
        DataBitType8,

        [IntValue(16), StringValue("16-bit")]
        DataBitType16,

        [IntValue(32), StringValue("32-bit")]
        DataBitType32
    }

}
