using System;
using System.ComponentModel;

namespace BitView.Core
{
    /// <summary>
    /// Holds the value as a long with a bit width, and raises change events for binding.
    /// </summary>
    public class DataStorageInt64 : INotifyPropertyChanged, IDataStorage<long>
    {
        public DataStorageInt64()
            : this(0, DataBitType.DataBitType8) {
        }

        public DataStorageInt64(long data, DataBitType bitType) {
            this.data = data;
            this.bitType = bitType;
        }


        private long data;
        [Bindable(true)]
        public long Data {

            get {
                return data;
            }

            // The value is cut to 32 bits and then to the width, so -1 at 8 bits is stored as 255.
            // Equal values raise no event.
            set {

                // Truncate the value...
                uint val = (uint)value;
                val = BitLibUInt32.Truncate(val, bitType);

                // Only set if our value is different than existing one.
                // Also validate the value.
                if (data != val &&
                    ValidValueRange(val)) {
                    data = val;
                    // Raise event that data has changed.
                    OnPropertyChanged("Data");
                    if (DataChanged != null) {
                        DataChanged(this, EventArgs.Empty);
                    }
                }

            }
        }


        /// <summary>
        /// Raised with the "Data" change; simple Windows Forms bindings listen to it by name.
        /// </summary>
        public event EventHandler DataChanged;

        private DataBitType bitType;
        [Bindable(true)]
        public DataBitType DataBitType {
            get {
                return bitType;
            }
            set {
                if (value != bitType) {
                    // Change bits...
                    bitType = value;

                    // Now when we have changed the bit type, we might
                    // have to truncate (chop off) some bits from
                    // the data.
                    // Casting to uint should be safe since
                    // the data set for this class will make
                    // sure we always have a positive value.
                    uint val = (uint)data;
                    // Narrowing keeps the low bits: 0x1234 at 16 bits becomes 0x34 at 8 bits.
                    Data = BitLibUInt32.Truncate(val, value);

                    // Raise event that bit type has changed.
                    OnPropertyChanged("DataBitType");
                }
            }
        }



        #region Validation
        /// <summary>
        /// Values that still fall outside the current width, or an unknown width, are refused
        /// silently with no event.
        /// </summary>
        private bool ValidValueRange(long data)
        {
            // Only positive values are supported.
            if (data < 0)
                return false;

            bool valid = false;
            switch (bitType) {
                
                case DataBitType.DataBitType8:
                    valid = data < 256;
                    break;

                case DataBitType.DataBitType16:
                    valid = data <= ushort.MaxValue;
                    break;

                case DataBitType.DataBitType32:
                    // A uint can never exceed it.
                    valid = data <= uint.MaxValue;
                    break;

                default:
                    valid = false;
                    break;
                }

            return valid;


        }
        #endregion


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propbertyName) {
            OnPropertyChanged(new PropertyChangedEventArgs(propbertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) {
            // The check skips raising the event when nobody is subscribed.
            if (PropertyChanged != null) {
                PropertyChanged(this, e);
            }
        }

        #endregion

    }



}
