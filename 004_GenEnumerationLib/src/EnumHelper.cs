using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GenEnumerationLib
{
    public static class EnumHelper
    {
        public static TEnum getOptionFromDescription<TEnum>(string description) where TEnum : struct, IConvertible
        {
            TEnum[] allValues = (TEnum[])Enum.GetValues(typeof(TEnum));

            foreach (TEnum value in allValues)
            {
                if(value.getOptionDescription() == description) return value;
            }
            return allValues[0];
        }

        /// <summary>
        /// This function returns the description tag associated with the given enum option
        /// </summary>
        /// <param name="option">
        /// This is the enum option we want the description tag for.
        /// </param>
        /// <returns>
        /// This is the option description string.
        /// </returns>
        public static string getOptionDescription<TEnum>(this TEnum option) where TEnum : struct, IConvertible
        {
            Type type = typeof(TEnum);
            System.Reflection.MemberInfo[] memInfo = type.GetMember(option.ToString());
            object[] attributes = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
            return ((DescriptionAttribute)attributes[0]).Description;
        }

        /// <summary>
        /// This function returns a list of all description strings of the given enum.
        /// </summary>
        /// <returns>
        /// This is the list of all the option description strings.
        /// </returns>
        public static List<string> getAllOptions<TEnum>() where TEnum : struct, IConvertible
        {
            List<string> allDescriptions = new List<string>();

            TEnum[] allValues = (TEnum[])Enum.GetValues(typeof(TEnum));

            foreach(TEnum value in allValues)
            {
                allDescriptions.Add(value.getOptionDescription());
            }
            return allDescriptions;
        }
    }
}
