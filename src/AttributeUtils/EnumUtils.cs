/*
 * Reads a value for each enum constant from an attribute placed on its field, using reflection.
 * The struct and IConvertible constraints also admit types such as int, so each public method
 * first checks at runtime that the generic type is an enum. It then turns constants into field
 * names and passes each name to one private lookup. That lookup fetches the field's attribute and
 * returns its Value. The single, all-values and pair methods differ only in how they choose names,
 * and nothing is cached, so every call reflects over the enum again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NUnit.Framework;

namespace AttributeUtils
{
    /// <summary>
    /// Utility class to extract attribute values from enum.
    /// </summary>
    public class EnumUtils
    {
        #region IntValue
        /// <summary>
        /// The Int and String wrappers fix the value and attribute types so callers name only the
        /// enum; for example GetIntValue(TestEnum.Two) reads IntValue(2) and returns 2.
        /// </summary>
        public static int GetIntValue<enumT>(enumT value)
            where enumT : struct, IConvertible {
            return GetAttributeValue<enumT, int, IntValueAttribute>(value);
        }
        public static int[] GetIntValues<enumT>()
            where enumT : struct, IConvertible {
            return GetAttributeValues<enumT, int, IntValueAttribute>();
        }
        public static IList<KeyValuePair<enumT, int>> GetIntValuePairs<enumT>()
            where enumT : struct, IConvertible
        {
            return GetAttributeKeyValuePairs<enumT, int, IntValueAttribute>();
        }
        #endregion

        #region StringValue
        public static string GetStringValue<enumT>(enumT value)
            where enumT : struct, IConvertible {
            return GetAttributeValue<enumT, string, StringValueAttribute>(value);
        }
        public static string[] GetStringValues<enumT>()
            where enumT : struct, IConvertible {
            return GetAttributeValues<enumT, string, StringValueAttribute>();
        }
        public static IList<KeyValuePair<enumT, string>> GetStringValuePairs<enumT>()
            where enumT : struct, IConvertible
        {
            return GetAttributeKeyValuePairs<enumT, string, StringValueAttribute>();
        }
        #endregion

        /// <summary>
        /// Get the value of a specific attribute for a specific enum field.
        /// </summary>
        /// <typeparam name="valueT"></typeparam>
        private static valueT GetAttributeValueFromEnumName<valueT, attributeT>(Type enumType, string name)
            where attributeT : IValueAttribute<valueT>
        {
            try {
                FieldInfo fieldInfo = enumType.GetField(name);
                // Inherited attributes are not searched, and only index 0 of the result is read.
                attributeT[] attributes = fieldInfo.GetCustomAttributes(typeof(attributeT), false) as attributeT[];
                return attributes[0].Value;
            }
            catch (Exception) {
                // Any failure becomes this exception, such as a name with no public field or a
                // field without the attribute (an empty array fails at index 0); the caught
                // exception is not passed on.
                throw new AttributeNotSetExcetion(typeof(attributeT), name);
            }
        }



        /// <summary>
        /// Returns the attribute value of the specified enum constant.
        /// </summary>
        /// <exception cref="GenericTypeIsNotEnumException"></exception>
        public static valueT GetAttributeValue<enumT, valueT, attributeT>(enumT value)
            where enumT : struct, IConvertible
            where attributeT : IValueAttribute<valueT>
        {
            // Make sure T is an enum.
            if (!typeof(enumT).IsEnum) {
                // For example GetIntValue<int>(5) passes the generic constraints but stops here.
                throw new GenericTypeIsNotEnumException<enumT>();
            }

            Type type = typeof(enumT);
            // Enum.GetName returns null for a value with no named constant, such as (TestEnum)5;
            // GetField(null) then throws, so the caller gets AttributeNotSetExcetion instead of a
            // default value.
            string name = Enum.GetName(type, value);
            return GetAttributeValueFromEnumName<valueT, attributeT>(type, name);

        }


        /// <summary>
        /// Returns the attribute values of all constants in an enum.
        /// </summary>
        /// <exception cref="GenericTypeIsNotEnumException"></exception>
        public static valueT[] GetAttributeValues<enumT, valueT, attributeT>()
            where enumT : struct, IConvertible
            where attributeT : IValueAttribute<valueT>
        {

            // Make sure T is an enum.
            if (!typeof(enumT).IsEnum) {
                throw new GenericTypeIsNotEnumException<enumT>();
            }

            List<valueT> valuesList = new List<valueT>();
            Type type = typeof(enumT);
            // Enum.GetNames orders names by underlying value, so TestEnum gives {1, 2}; if one
            // constant lacks the attribute, the whole call throws and no partial array is
            // returned.
            string[] names = Enum.GetNames(type);
            valueT value;
            foreach (string name in names) {
                value = GetAttributeValueFromEnumName<valueT, attributeT>(type, name);
                valuesList.Add(value);
            }

            return valuesList.ToArray();
        }

        /// <exception cref="GenericTypeIsNotEnumException"></exception>
        public static IList<KeyValuePair<enumT, valueT>> GetAttributeKeyValuePairs<enumT, valueT, attributeT>()
            where enumT : struct, IConvertible
            where attributeT : IValueAttribute<valueT>
        {
            // Make sure T is an enum.
            if (!typeof(enumT).IsEnum) {
                throw new GenericTypeIsNotEnumException<enumT>();
            }

            List<KeyValuePair<enumT, valueT>> pairs = new List<KeyValuePair<enumT, valueT>>();
            Type type = typeof(enumT);
            // Enum.GetValues uses the same value order as GetNames, so the pairs line up index by
            // index with GetAttributeValues; each constant goes through GetAttributeValue, which
            // repeats the enum check and the name lookup.
            Array enumFields = Enum.GetValues(type);
            foreach (enumT field in enumFields) {
                valueT val = GetAttributeValue<enumT, valueT, attributeT>(field);
                pairs.Add(new KeyValuePair<enumT, valueT>(field, val));
            }

            return pairs;

        }


    }
}
