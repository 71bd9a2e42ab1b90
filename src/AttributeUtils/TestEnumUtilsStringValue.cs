/*
 * NUnit fixtures that test the string path of EnumUtils against TestEnum. Each fixture calls the
 * generic method and the String wrapper and expects the same result. They cover a single constant,
 * all values in value order, and constant-text pairs.
 */
using System.Collections.Generic;
using NUnit.Framework;
using NUnit.Framework.Constraints;


namespace AttributeUtils
{
    [TestFixture]
    class TestEnumUtilsStringValue
    {
        /// <summary>
        /// Left unassigned, so it is default(TestEnum), which is One; hence the expected text "One
        /// text".
        /// </summary>
        private TestEnum input;
        private string expected = "One text";

        [Test]
        public void TestGetAttributeValue() {
            string actual = EnumUtils.GetAttributeValue<TestEnum, string, StringValueAttribute>(input);
            Assert.AreEqual(expected, actual);
        }

        [Test]
        public void TestGetStringValue() {
            string actual = EnumUtils.GetStringValue(input);
            Assert.AreEqual(expected, actual);
        }
    }

    [TestFixture]
    class TestEnumUtilsStringValues
    {
        /// <summary>
        /// Assert.AreEqual compares arrays by position, so the expected order must follow the enum
        /// values One, Two.
        /// </summary>
        private string[] expected = new string[] { "One text", "Two text" };

        [Test]
        public void TestGetAttributeValues() {
            string[] actual = EnumUtils.GetAttributeValues<TestEnum, string, StringValueAttribute>();
            Assert.AreEqual(expected, actual);
        }

        [Test]
        public void TestGetStringValues() {
            string[] actual = EnumUtils.GetStringValues<TestEnum>();
            Assert.AreEqual(expected, actual);
        }
    }

    [TestFixture]
    class TestEnumUtilsStringKeyValuePairs
    {
        private IList<KeyValuePair<TestEnum, string>> expected;

        /// <summary>
        /// This runs before every test, so each test compares against a fresh two-pair list.
        /// </summary>
        [SetUp]
        public void Setup() {
            expected = new List<KeyValuePair<TestEnum, string>>();
            expected.Add(new KeyValuePair<TestEnum, string>(TestEnum.One, "One text"));
            expected.Add(new KeyValuePair<TestEnum, string>(TestEnum.Two, "Two text"));
        }

        [Test]
        public void TestGetAttributeKeyValuePair() {
            IList<KeyValuePair<TestEnum, string>> actual = EnumUtils.GetAttributeKeyValuePairs<TestEnum, string, StringValueAttribute>();
            Assert.AreEqual(expected, actual);
        }
        [Test]
        public void TestGetStringKeyValuePair() {
            IList<KeyValuePair<TestEnum, string>> actual = EnumUtils.GetStringValuePairs<TestEnum>();
            Assert.AreEqual(expected, actual);
        }

    }
}
