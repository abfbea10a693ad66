namespace pmi.xsd
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using PmiInterface.pmiObjects;

    // The property-grid layer that the pmi.xsd wrappers name in their attributes: the create-only marker, the property
    // descriptor that applies the host's edit mode, and the editors and converters of identifiers, lists and billing.
    // Edit modes (pmiObject.GetEditMode): 0 = view only, 1 = create (the default when the host gives none), any other = update.

    /// <summary>Marks a property that can be set only while a record is created.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CreateOnlyAttribute : Attribute
    {
        private bool createOnly;

        public CreateOnlyAttribute() : this(true) { }

        public CreateOnlyAttribute(bool createOnly)
        {
            this.createOnly = createOnly;
        }

        public bool CreateOnly => createOnly;
    }

    /// <summary>
    /// Wraps a property of a nested object so that the grid shows it read-only in view mode (0), and a create-only
    /// property read-only in any mode but create (1). Everything else comes from the wrapped descriptor.
    /// </summary>
    public class GridPropertyDescriptor : PropertyDescriptor
    {
        private PropertyDescriptor inner;
        private int editMode;

        public GridPropertyDescriptor(PropertyDescriptor inner, int editMode) : base(inner)
        {
            this.inner = inner;
            this.editMode = editMode;
        }

        public static bool IsReadOnlyInMode(PropertyDescriptor pd, int editMode)
        {
            if (editMode == 0)
                return true;
            CreateOnlyAttribute createOnly = pd.Attributes[typeof(CreateOnlyAttribute)] as CreateOnlyAttribute;
            return editMode != 1 && createOnly != null && createOnly.CreateOnly;
        }

        public override bool IsReadOnly => inner.IsReadOnly || IsReadOnlyInMode(inner, editMode);
        public override Type ComponentType => inner.ComponentType;
        public override Type PropertyType => inner.PropertyType;
        public override TypeConverter Converter => inner.Converter;
        public override string DisplayName => inner.DisplayName;
        public override string Description => inner.Description;
        public override string Category => inner.Category;
        public override bool CanResetValue(object component) => !IsReadOnly && inner.CanResetValue(component);
        public override object GetValue(object component) => inner.GetValue(component);
        public override void ResetValue(object component) => inner.ResetValue(component);
        public override void SetValue(object component, object value) => inner.SetValue(component, value);
        public override bool ShouldSerializeValue(object component) => inner.ShouldSerializeValue(component);
        public override object GetEditor(Type editorBaseType) => inner.GetEditor(editorBaseType);
    }

    /// <summary>Shared look-ups of the editors: the record being edited and its edit mode.</summary>
    internal static class PmiEditorContext
    {
        // The record is the grid's instance, or for a nested property the nearest grid item above it that holds one.
        public static pmiObject FindRecord(ITypeDescriptorContext context)
        {
            if (context == null)
                return null;
            pmiObject record = context.Instance as pmiObject;
            GridItem item = context as GridItem;
            while (record == null && item != null)
            {
                record = item.Value as pmiObject;
                item = item.Parent;
            }
            return record;
        }

        public static bool CanEdit(ITypeDescriptorContext context)
        {
            pmiObject record = FindRecord(context);
            int editMode = (record != null && record.GetEditMode != null) ? record.GetEditMode() : 1;
            if (context != null && context.PropertyDescriptor != null)
                return !context.PropertyDescriptor.IsReadOnly && !GridPropertyDescriptor.IsReadOnlyInMode(context.PropertyDescriptor, editMode);
            return editMode != 0;
        }

        public static PmiIdentifiers IdentifierOf(Type identifierType)
        {
            if (identifierType == null || !typeof(IdentifierObject).IsAssignableFrom(identifierType) || identifierType.IsAbstract)
                return PmiIdentifiers.None;
            return ((IdentifierObject)Activator.CreateInstance(identifierType))._identifierType;
        }

        // Asks the host for the records that can be picked and lets the user pick in frmSelect; null when nothing was chosen.
        public static object Select(ITypeDescriptorContext context, PmiIdentifiers id, object value, bool select)
        {
            pmiObject record = FindRecord(context);
            if (id == PmiIdentifiers.None || record == null || record.GetSelectableList == null)
                return null;
            List<object> list = record.GetSelectableList(id) as List<object>;
            using (frmSelect form = new frmSelect())
            {
                form.Init(id, list, value, select);
                form.ShowDialog();
                return form._value;
            }
        }
    }

    /// <summary>Picks an identifier (a reference to another record) in frmSelect, from the list that the host supplies.</summary>
    public class EllipsisTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return PmiEditorContext.CanEdit(context) ? UITypeEditorEditStyle.Modal : UITypeEditorEditStyle.None;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (!PmiEditorContext.CanEdit(context))
                return value;
            Type type = context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.PropertyType : value?.GetType();
            object selected = PmiEditorContext.Select(context, PmiEditorContext.IdentifierOf(type), value, true);
            return selected ?? value;
        }
    }

    /// <summary>
    /// Edits a list property: a list of identifiers is picked in frmSelect's list mode; a list of value types is edited
    /// in the standard collection editor.
    /// </summary>
    public class ListTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return PmiEditorContext.CanEdit(context) ? UITypeEditorEditStyle.Modal : UITypeEditorEditStyle.None;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (!PmiEditorContext.CanEdit(context))
                return value;
            Type listType = context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.PropertyType : value?.GetType();
            if (listType == null)
                return value;
            Type itemType = listType.IsGenericType ? listType.GetGenericArguments()[0] : typeof(object);
            if (typeof(IdentifierObject).IsAssignableFrom(itemType))
            {
                object selected = PmiEditorContext.Select(context, PmiEditorContext.IdentifierOf(itemType), value, false);
                return (selected != null && listType.IsInstanceOfType(selected)) ? selected : value;
            }
            return new CollectionEditor(listType).EditValue(context, provider, value);
        }
    }

    /// <summary>Shows a list in one line: the aliases of identifiers, else the number of items.</summary>
    public class ListConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                IList list = value as IList;
                if (list == null || list.Count == 0)
                    return string.Empty;
                if (list.Cast<object>().All(o => o is IdentifierObject))
                    return string.Join(", ", list.Cast<IdentifierObject>().Select(o => o._IdentifierAlias));
                return string.Format("{0} item(s)", list.Count);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>A radio's billing information, which the host edits (pmiObject.GetBilling).</summary>
    [Serializable]
    public class PmiBilling
    {
    }

    /// <summary>Opens the host's billing dialog (pmiObject.GetBilling) and keeps its result when the user confirms.</summary>
    public class BillingTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return PmiEditorContext.CanEdit(context) ? UITypeEditorEditStyle.Modal : UITypeEditorEditStyle.None;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            pmiObject record = PmiEditorContext.FindRecord(context);
            if (!PmiEditorContext.CanEdit(context) || record == null || record.GetBilling == null)
                return value;
            Tuple<DialogResult, object> result = record.GetBilling(value);
            return (result != null && result.Item1 == DialogResult.OK) ? result.Item2 : value;
        }
    }

    /// <summary>Shows whether billing information is set; it is edited in the billing dialog only.</summary>
    public class BillingConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
                return value == null ? string.Empty : "(Billing)";
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
