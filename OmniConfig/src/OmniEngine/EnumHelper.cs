/*
 * Turns enum values into display text, using an EnumDescriptionAttribute when the member has one
 * and the member name otherwise. It also lists every value of an enum type as value/description
 * pairs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;

namespace OmniEngine
{
    public static class EnumHelper
    {
        public static string GetDescription(Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            string description = value.ToString();

            // Finds the declared member by the name ToString produced. When several description
            // attributes are found, only the first is used.
            FieldInfo fieldInfo = value.GetType().GetField(description);
            EnumDescriptionAttribute[] attributes = (EnumDescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(EnumDescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
            {
                description = attributes[0].Description;
            }

            return description;
        }

        public static IList ToList(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            ArrayList list = new ArrayList();
            Array enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                // Pairs are added in the order Enum.GetValues returns, which is sorted by
                // underlying value. Each pair is a boxed KeyValuePair<Enum, string> held in a
                // non-generic ArrayList.
                list.Add(new KeyValuePair<Enum, string>(value, EnumHelper.GetDescription(value)));
            }

            return list;
        }
    }
}
