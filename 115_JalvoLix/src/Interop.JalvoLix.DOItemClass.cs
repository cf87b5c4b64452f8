/*
 * Holds one item's data (a key, a checked flag, an array of sub-item strings and an array of
 * extension tags) and exposes it through COM-style get_/set_ accessor pairs and a few methods.
 * Index arguments from callers are 1-based and are shifted down by one before they touch the
 * zero-based SubItems and ExtTags arrays. set_SubItemCount and SetTotalExtTags size those arrays
 * through Resize, and Clone replaces them with copies, so sizing has to happen before an index
 * beyond the current length is written. Building and parsing delimited text is left to Text and
 * PutFields, which receive the arguments unchanged.
 */
namespace JalvoLix
{
    /// <summary>
    /// Class for a single item, a managed class under the component's GUID (see
    /// JalvoLix.Managed.cs). ClassInterface None means no class interface is generated,
    /// and members are reached through _DOItem and DOItem. ComConversionLoss marks that some
    /// type-library information could not be expressed in these managed signatures.
    /// </summary>
    [System.Runtime.InteropServices.Guid("79610DE9-3C17-42DD-A59C-08B169A5B9D1")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComConversionLoss()]
    public partial class DOItemClass : _DOItem, DOItem
    {
        /// <summary>
        /// Names, DispIds and parameter marshalling match the component's. A change of Checked is
        /// told to the collection through Events. The setter and getter share one DispId, which makes them
        /// the single property Checked. Keep the two numbers identical.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual void set_Checked([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool p0)
        {
            // The comparison turns a write of the current value into a no-op, so setting true on
            // an already checked item changes nothing and sends no notification.
            if (_checked != p0)
            {
                _checked = p0;
                // Events may be null, in which case the new value is still stored but no one is
                // told. The field is assigned before the call, so a handler that reads get_Checked
                // sees the new value.
                if (Events != null)
                    Events.ItemCheckedChanged();
            }
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual bool get_Checked()
        {
            return _checked;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        public virtual void Clone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOItem ItemToClone)
        {
            // The cast requires ItemToClone to be a DOItemClass, and any other DOItem
            // implementation throws InvalidCastException here. Data flows from the argument into
            // this item, which is the target of the copy.
            DOItemClass source = (DOItemClass)ItemToClone;
            _key = source._key;
            // The field is written directly, not through set_Checked, so cloning a checked item
            // into an unchecked one does not call ItemCheckedChanged.
            _checked = source._checked;
            // Array.Clone gives this item its own arrays, so later set_SubItem or set_ExtTags
            // calls on either item do not show up in the other. The string elements are shared,
            // but strings cannot be changed in place.
            SubItems = (string[])source.SubItems.Clone();
            ExtTags = (string[])source.ExtTags.Clone();
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual void set_ExtTags([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p1)
        {
            // Index is 1-based, so Index 1 writes ExtTags[0]. The valid range is 1 to the array
            // length left by SetTotalExtTags.
            ExtTags[Index - 1] = p1;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string get_ExtTags([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index)
        {
            return ExtTags[Index - 1];
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        public virtual void SetTotalExtTags([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Total)
        {
            // Resize is static, since DOListClass calls it as DOItemClass.Resize. It takes the
            // array by ref so it can put an array of the new length into the field.
            Resize(ref ExtTags, Total);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string get_Key()
        {
            return _key;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual void set_Key([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0)
        {
            // The key is stored exactly as given, and this setter checks neither null nor
            // duplicates.
            _key = p0;
        }

        /// <summary>
        /// SubItemCount is read-write, and both accessors share one DispId. Its relation to the
        /// indexes valid for SubItem is kept inside the item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual void set_SubItemCount([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int p0)
        {
            // get_SubItemCount reads SubItems.Length, so after this call the count is whatever
            // length Resize leaves in SubItems, and SubItem indexes run from 1 to that count.
            Resize(ref SubItems, p0);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual int get_SubItemCount()
        {
            return SubItems.Length;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string get_SubItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index)
        {
            // Index 1 reads SubItems[0], and the highest valid index equals get_SubItemCount.
            return SubItems[Index - 1];
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.SpecialName()]
        public virtual void set_SubItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p1)
        {
            SubItems[Index - 1] = p1;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string GetASCIIDelimited([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string StartRecord, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string StartField, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("|")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FieldDelimiter, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string EndField, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string EndRecord, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] ref bool IncludeExtendedTags)
        {
            // All seven arguments go to Text unchanged. For COM callers the record and field
            // wrappers default to empty strings and the field separator defaults to "|".
            return Text(StartRecord, StartField, FieldDelimiter, EndField, EndRecord, IncludeExtendedData, IncludeExtendedTags);
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        public virtual bool PutPIPEDelimited([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string PIPEDataStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("|")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FieldDelimiter, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] ref bool IncludeExtendedTags)
        {
            // Split with StringSplitOptions.None keeps empty fields, so "a||b" split on "|" gives
            // three fields, "a", "" and "b", and field positions stay aligned. The method returns
            // true whenever PutFields returns without throwing.
            PutFields(PIPEDataStr.Split(new[] { FieldDelimiter }, System.StringSplitOptions.None), IncludeExtendedData, IncludeExtendedTags, 0);
            return true;
        }
    }
}
