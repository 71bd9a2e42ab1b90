/*
 * Contract for a stored value that has a bit width and raises change notification.
 */
using System.ComponentModel;

namespace BitView.Core
{
    public interface IDataStorage<T>
    {
        T Data { get; set; }
        DataBitType DataBitType { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
    }

}
