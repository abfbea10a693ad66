using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace GenWatchHelper
{
    public static class ComboBoxExtensions
    {
        /// <summary>
        /// Fills the box with an enum's members: the text shown is the member's Description (or its
        /// name), the value (SelectedValue) the member's number as text.
        /// </summary>
        public static void SetEnumDataSource(this ComboBox cb, Type enumType)
        {
            ArrayList items = new ArrayList();
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                DescriptionAttribute[] descriptions = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                string text = descriptions.Length > 0 ? descriptions[0].Description : field.Name;
                items.Add(new ComboBoxItemObject(Convert.ToInt64(field.GetValue(null)).ToString(), text));
            }
            cb.ValueMember = "ShortValue";
            cb.DisplayMember = "LongValue";
            cb.DataSource = items;
        }

        /// <summary>
        /// Binds the box to a list of ComboBoxItemObject rows: LongValue shown, ShortValue the value.
        /// </summary>
        public static void SetArrayListDataSource(this ComboBox cb, ArrayList items)
        {
            cb.ValueMember = "ShortValue";
            cb.DisplayMember = "LongValue";
            cb.DataSource = items;
        }
    }
}
