/*
 * NUnit fixtures that check the int path of EnumUtils against TestEnum. Each fixture calls the
 * generic method and its Int wrapper and expects the same result, covering one constant, all
 * values in value order, and constant-value pairs.
 */
using System.Collections.Generic;
using NUnit.Framework;
using NUnit.Framework.Constraints;


namespace AttributeUtils
{
    [TestFixture]
    class TestEnumUtilsIntValue
    {
        /// <summary>
        /// Never assigned, so it holds default(TestEnum), which is One (value 0); that is why
        /// expected is 1.
        /// </summary>
        private TestEnum input;
        private int expected = 1;

        [Test]
        public void TestGetAttributeValue() {
            int actual = EnumUtils.GetAttributeValue<TestEnum, int, IntValueAttribute>(input);
            Assert.AreEqual(expected, actual);
        }

        [Test]
        public void TestGetIntValue() {
            int actual = EnumUtils.GetIntValue(input);
            Assert.AreEqual(expected, actual);
        }
    }

    [TestFixture]
    class TestEnumUtilsIntValues
    {
        /// <summary>
        /// Assert.AreEqual compares arrays element by element, so the order One, Two must match
        /// what GetNames yields.
        /// </summary>
        private int[] expected = new int[] { 1, 2 };

        [Test]
        public void TestGetAttributeValues() {
            int[] actual = EnumUtils.GetAttributeValues<TestEnum, int, IntValueAttribute>();
            Assert.AreEqual(expected, actual);
        }

        [Test]
        public void TestGetIntValues() {
            int[] actual = EnumUtils.GetIntValues<TestEnum>();
            Assert.AreEqual(expected, actual);
        }
    }

    [TestFixture]
    class TestEnumUtilsIntKeyValuePairs
    {
        private IList<KeyValuePair<TestEnum, int>> expected;

        /// <summary>
        /// The expected list is rebuilt before every test, so neither test can see a list the other
        /// changed.
        /// </summary>
        [SetUp]
        public void Setup() {
            expected = new List<KeyValuePair<TestEnum, int>>();
            expected.Add(new KeyValuePair<TestEnum, int>(TestEnum.One, 1));
            expected.Add(new KeyValuePair<TestEnum, int>(TestEnum.Two, 2));
        }

        [Test]
        public void TestGetAttributeKeyValuePair() {
            IList<KeyValuePair<TestEnum, int>> actual = EnumUtils.GetAttributeKeyValuePairs<TestEnum, int, IntValueAttribute>();
            Assert.AreEqual(expected, actual);
        }
        [Test]
        public void TestGetIntKeyValuePair() {
            IList<KeyValuePair<TestEnum, int>> actual = EnumUtils.GetIntValuePairs<TestEnum>();
            Assert.AreEqual(expected, actual);
        }

    }
}
