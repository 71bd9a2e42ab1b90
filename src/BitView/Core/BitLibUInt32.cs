/*
 * Static helpers that mask a uint to a bit width and locate its set bits; the visualizer uses them
 * to clip values and to trim patterns. Bit positions are found by writing the value as a binary
 * string, so index 0 is the most significant bit of the window.
 */
using System;

namespace BitView.Core
{
    public class BitLibUInt32
    {
        private const int BIT_SIZE = 32;

        public static int GetIndexOfFirstBit(uint data, int windowWidth)
        {
            // Returns -1 for zero data, zero width, or when no set bit lies inside the window.
            if(data == 0 || windowWidth == 0)
                return -1;

            uint value = Truncate(data, windowWidth);

            if (value == 0)
                return -1;

            // Padding to the window width makes indexes count from the window's top bit, e.g. 0x05
            // with width 8 gives 00000101 and index 5.
            string bin = Convert.ToString(value, 2).PadLeft(windowWidth, '0');
            return bin.IndexOf('1');
        }

        public static int GetIndexOfLastBit(uint data, int windowWidth)
        {
            if (data == 0 || windowWidth == 0)
                return -1;

            uint value = Truncate(data, windowWidth);

            if (value == 0)
                return -1;

            // Same padding as above, so 0x05 with width 8 gives last index 7.
            string bin = Convert.ToString(value, 2).PadLeft(windowWidth, '0');
            return bin.LastIndexOf('1');
        }

        public static int GetDataPatternWidth(uint data)
        {
            if (data == 0)
                return 0;

            // Convert.ToString drops leading zeros, so the length is the highest set bit's
            // position plus one, e.g. 0x05 gives 101 and width 3.
            string bin = Convert.ToString(data, 2);
            return bin.Length;
        }

        public static uint Join(uint d1, uint d2)
        {
            return d1 | d2;
        }

        public static uint Intersect(uint d1, uint d2)
        {
            return d1 & d2;
        }

        public static uint Truncate(uint d, DataBitType bitType)
        {
            // The enum value supplies the bit count, which the int overload then applies.
            int bitSize = AttributeUtils.EnumUtils.GetIntValue<DataBitType>(bitType);
            return Truncate(d, bitSize);
        }

        public static uint Truncate(uint d, int bitSize)
        {
            // Shifting left then right by 32 - bitSize clears the upper bits, e.g. 0x1FF with
            // bitSize 8 becomes 0xFF000000 and then 0xFF.
            int difference = BIT_SIZE - bitSize;
            // A bitSize of 32 or more returns d unchanged.
            if (difference > 0)
            {
                d = d << difference;
                d = d >> difference;
            }
            return d;
        }
    }
}
