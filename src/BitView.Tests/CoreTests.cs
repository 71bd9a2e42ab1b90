/*
 * Unit tests for the core bit helpers, the 64-bit data store and the data-binding adapters. The
 * adapter tests drive Format and Parse through ConvertEventArgs, as a WinForms Binding would. They
 * check text forms, empty input, bad input, and that values of other types pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BitView.Core;
using BitView.Core.DataBindingAdapters;
using NUnit.Framework;

namespace BitView.Tests
{
    [TestFixture]
    class BitLibUInt32Tests
    {
        [Test]
        public void FirstAndLastBitInWindow() {
            // Indexes count from the top of the window, so in an 8-bit window bit 7 is index 0.
            // 0x10 (bit 4) is index 3, and the lowest set bit of 0x12, bit 1, is index 6. A zero
            // value, a zero width or a set bit only above the window gives -1.
            Assert.AreEqual(3, BitLibUInt32.GetIndexOfFirstBit(0x10, 8));
            Assert.AreEqual(6, BitLibUInt32.GetIndexOfLastBit(0x12, 8));
            Assert.AreEqual(-1, BitLibUInt32.GetIndexOfFirstBit(0, 8));
            Assert.AreEqual(-1, BitLibUInt32.GetIndexOfLastBit(0x12, 0));
            Assert.AreEqual(-1, BitLibUInt32.GetIndexOfFirstBit(0x100, 8));
            Assert.AreEqual(-1, BitLibUInt32.GetIndexOfLastBit(0x100, 8));
        }

        [Test]
        public void PatternWidthCountsSignificantBits() {
            // Width is the position of the highest set bit plus one: in 0x14 that bit is bit 4,
            // giving 5, and zero gives 0.
            Assert.AreEqual(0, BitLibUInt32.GetDataPatternWidth(0));
            Assert.AreEqual(1, BitLibUInt32.GetDataPatternWidth(1));
            Assert.AreEqual(5, BitLibUInt32.GetDataPatternWidth(0x14));
            Assert.AreEqual(32, BitLibUInt32.GetDataPatternWidth(0x80000000));
        }

        [Test]
        public void TruncateByWidthAndBitType() {
            // Truncation keeps the low bits: 0x1FF cut to 8 bits is 0xFF, the 16-bit type drops
            // the 0x10000 bit, and widths of 32 or more keep all 32 bits.
            Assert.AreEqual(0xFFu, BitLibUInt32.Truncate(0x1FF, 8));
            Assert.AreEqual(0x1234u, BitLibUInt32.Truncate(0x11234, DataBitType.DataBitType16));
            Assert.AreEqual(0xFFFFFFFFu, BitLibUInt32.Truncate(0xFFFFFFFF, 32));
            Assert.AreEqual(0xFFFFFFFFu, BitLibUInt32.Truncate(0xFFFFFFFF, 40));
        }
    }

    [TestFixture]
    class DataStorageInt64Tests
    {
        [Test]
        public void StoresWithinWidthAndRaisesChangesOnce() {
            DataStorageInt64 storage = new DataStorageInt64(0, DataBitType.DataBitType16);
            List<string> changes = new List<string>();
            storage.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);
            storage.DataChanged += (sender, e) => changes.Add("DataChanged");

            storage.Data = 0x1234;
            // The repeated identical value must raise no second event, so PropertyChanged for Data
            // and then DataChanged each arrive once.
            storage.Data = 0x1234;
            Assert.AreEqual(new[] { "Data", "DataChanged" }, changes);

            changes.Clear();
            // Narrowing to 8 bits cuts 0x1234 to 0x34 and reports the data change before the
            // DataBitType change.
            storage.DataBitType = DataBitType.DataBitType8;
            Assert.AreEqual(0x34, storage.Data);
            Assert.AreEqual(new[] { "Data", "DataChanged", "DataBitType" }, changes);

            // -1 is masked to the 8-bit width, giving 255.
            storage.Data = -1;
            Assert.AreEqual(255, storage.Data);
        }
    }

    [TestFixture]
    class DataBindingAdapterTests
    {
        /// <summary>
        /// Builds the arguments a binding would pass, with a null sender, and returns the value the
        /// adapter left in them.
        /// </summary>
        private static object Format(IDataBindingAdapter adapter, object value, Type desiredType) {
            ConvertEventArgs e = new ConvertEventArgs(value, desiredType);
            adapter.Format(null, e);
            return e.Value;
        }

        private static object Parse(IDataBindingAdapter adapter, object value, Type desiredType) {
            ConvertEventArgs e = new ConvertEventArgs(value, desiredType);
            adapter.Parse(null, e);
            return e.Value;
        }

        [Test]
        public void HexFormatsUpperAndParsesPrefixAndEmpty() {
            HexDataBindingAdapter hex = new HexDataBindingAdapter();
            Assert.AreEqual("FF", Format(hex, 255L, typeof(string)));
            // Zero formats as empty text, not as "0".
            Assert.AreEqual("", Format(hex, 0L, typeof(string)));
            Assert.AreEqual(255L, Parse(hex, "0xff", typeof(long)));
            // Empty text must parse to a long 0, not an int 0.
            Assert.That(Parse(hex, "", typeof(long)), Is.TypeOf<long>().And.EqualTo(0));
        }

        [Test]
        public void DecimalFormatsAndParses() {
            DecimalDataBindingAdapter dec = new DecimalDataBindingAdapter();
            Assert.AreEqual("165", Format(dec, 165L, typeof(string)));
            Assert.AreEqual(165L, Parse(dec, "165", typeof(long)));
            Assert.That(Parse(dec, "", typeof(long)), Is.TypeOf<long>().And.EqualTo(0));
            // A non-digit character must throw BitViewParseException.
            Assert.Throws<BitViewParseException>(() => Parse(dec, "1x", typeof(long)));
        }

        [Test]
        public void BinaryFormatsParsesAndRejectsOtherCharacters() {
            BinaryDataBindingAdapter bin = new BinaryDataBindingAdapter();
            Assert.AreEqual("101", Format(bin, 5L, typeof(string)));
            Assert.AreEqual(5L, Parse(bin, "101", typeof(long)));
            // A character other than 0 or 1 throws, and the message must contain the text.
            BitViewParseException e = Assert.Throws<BitViewParseException>(() => Parse(bin, "12", typeof(long)));
            StringAssert.Contains("12", e.Message);
        }

        [Test]
        public void EasyToReadBinaryGroupsFourBitsAndParsesBack() {
            EasyToReadBinaryDataBindingAdapter bin = new EasyToReadBinaryDataBindingAdapter();
            // 47 is 101111 in binary; it is padded to whole groups of four bits, which are
            // separated by spaces.
            Assert.AreEqual("0010 1111", Format(bin, 47L, typeof(string)));
            Assert.AreEqual(47L, Parse(bin, "0010 1111", typeof(long)));
        }

        [Test]
        public void Int64UInt16FormatsOutOfRangeAsZero() {
            Int64UInt16DataBindingAdapter adapter = new Int64UInt16DataBindingAdapter();
            Assert.AreEqual((ushort)165, Format(adapter, 165L, typeof(ushort)));
            // 70000 is above the ushort maximum of 65535, so it must format as 0 rather than as a
            // wrapped value.
            Assert.AreEqual((ushort)0, Format(adapter, 70000L, typeof(ushort)));
            Assert.AreEqual(165L, Parse(adapter, (ushort)165, typeof(long)));
        }

        [Test]
        public void BitSizeFormatsWithSuffix() {
            Assert.AreEqual("8-bits", Format(new BitSizeDataBindingAdapter(), 8, typeof(string)));
        }

        [Test]
        public void ValuesOfOtherTypesPassUntouched() {
            IDataBindingAdapter[] adapters = {
                new HexDataBindingAdapter(), new DecimalDataBindingAdapter(), new BinaryDataBindingAdapter(),
                new EasyToReadBinaryDataBindingAdapter(), new Int64UInt16DataBindingAdapter(), new BitSizeDataBindingAdapter()
            };
            foreach (IDataBindingAdapter adapter in adapters) {
                // A double must pass unchanged in both directions and for each target type; the
                // adapter's name labels any failure.
                Assert.AreEqual(2.5, Format(adapter, 2.5, typeof(string)), adapter.GetType().Name);
                Assert.AreEqual(2.5, Format(adapter, 2.5, typeof(ushort)), adapter.GetType().Name);
                Assert.AreEqual(2.5, Parse(adapter, 2.5, typeof(long)), adapter.GetType().Name);
            }
        }
    }
}
