/*
 * Checks that EnumUtils rejects a generic type that is not an enum, and an enum member that lacks
 * the attribute being asked for, each with its own exception type.
 */
using NUnit.Framework;

namespace AttributeUtils
{
    /// <summary>
    /// Test data: Plain has no attribute at all.
    /// </summary>
    enum TestEnumWithoutAttribute
    {
        [IntValue(1)]
        One,
        Plain
    }

    [TestFixture]
    class TestEnumUtilsExceptions
    {
        [Test]
        public void TestNonEnumAndMissingAttributeThrow() {
            Assert.Throws<GenericTypeIsNotEnumException<int>>(() => EnumUtils.GetIntValue(5));
            Assert.Throws<GenericTypeIsNotEnumException<int>>(() => EnumUtils.GetStringValues<int>());
            Assert.Throws<GenericTypeIsNotEnumException<int>>(() => EnumUtils.GetIntValuePairs<int>());
            // One carries only IntValue, so asking it for a string value must fail just as Plain
            // does for an int value.
            Assert.Throws<AttributeNotSetExcetion>(() => EnumUtils.GetIntValue(TestEnumWithoutAttribute.Plain));
            Assert.Throws<AttributeNotSetExcetion>(() => EnumUtils.GetStringValue(TestEnumWithoutAttribute.One));
        }
    }
}
