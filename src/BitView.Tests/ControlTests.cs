/*
 * Tests of BitViewVisualizerControl: how truncation shifts and sizes the two data words, the range
 * that Offset keeps, and when MaxSize is serialized.
 */
using System.ComponentModel;
using BitView.Controls;
using BitView.Core;
using NUnit.Framework;

namespace BitView.Tests
{
    [TestFixture]
    class VisualizerControlTests
    {
        /// <summary>
        /// Reaches the protected GetData, as a control derived for drawing would.
        /// </summary>
        class Visualizer : BitViewVisualizerControl
        {
            public void Data(out uint data1, out uint data2, out int size) {
                GetData(out data1, out data2, out size);
            }
        }

        [Test]
        public void TruncatePatternKeepsLowZeroBits() {
            Visualizer visualizer = new Visualizer();
            visualizer.TruncatePattern = true;
            visualizer.Data1 = 0x4;
            visualizer.Data2 = 0x2;
            uint data1, data2;
            int size;
            // 0x4 and 0x2 have their highest set bit at index 2, so the pattern is 3 bits wide.
            // Shifted left by 29 so that it starts at bit 31, 0x4 becomes 0x80000000 and 0x2
            // becomes 0x40000000, and the low zero bits are kept rather than stripped.
            visualizer.Data(out data1, out data2, out size);
            Assert.AreEqual(3, size);
            Assert.AreEqual(0x80000000u, data1);
            Assert.AreEqual(0x40000000u, data2);
        }

        [Test]
        public void OffsetStaysWithinThree() {
            BitViewVisualizerControl visualizer = new BitViewVisualizerControl();
            visualizer.Offset = -3;
            Assert.AreEqual(-3, visualizer.Offset);
            visualizer.Offset = 3;
            // After 3 is set, setting 4 must leave Offset at 3.
            visualizer.Offset = 4;
            Assert.AreEqual(3, visualizer.Offset);
        }

        [Test]
        public void MaxSizeBelowThirtyTwoIsSerialized() {
            BitViewVisualizerControl visualizer = new BitViewVisualizerControl();
            PropertyDescriptor maxSize = TypeDescriptor.GetProperties(visualizer)["MaxSize"];
            // At the default MaxSize, ShouldSerializeValue is false; setting 8, below 32, must
            // make it true.
            Assert.IsFalse(maxSize.ShouldSerializeValue(visualizer));
            visualizer.MaxSize = 8;
            Assert.IsTrue(maxSize.ShouldSerializeValue(visualizer));
        }
    }
}
