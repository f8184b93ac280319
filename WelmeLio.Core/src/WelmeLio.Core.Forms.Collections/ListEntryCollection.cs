using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace WelmeLio.Core.Forms.Collections
{
    /// <summary>Entries for a list control's DataSource (DisplayMember "Name", ValueMember "Value").</summary>
    public class ListEntryCollection : List<ListEntry>
    {
        public ListEntryCollection()
        {
        }

        /// <summary>One entry per value of the enum type.</summary>
        public ListEntryCollection(Type enumType)
        {
            foreach (var value in Enum.GetValues(enumType)) Add(new ListEntry(value));
        }

        /// <summary>One entry per item, named by the item's property of that name; the value is the item.</summary>
        public ListEntryCollection(IEnumerable items, string nameProperty)
        {
            foreach (var item in items)
                Add(new ListEntry(Convert.ToString(TypeDescriptor.GetProperties(item)[nameProperty]?.GetValue(item)), item));
        }
    }
}
