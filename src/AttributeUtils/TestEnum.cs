/*
 * A two-constant enum whose IntValue and StringValue attributes feed the EnumUtils tests.
 */
namespace AttributeUtils
{
    enum TestEnum
    {
        [IntValue(1), StringValue("One text")]
        One,
        [IntValue(2), StringValue("Two text")]
        Two
    }

}
