// Stand-in for DevExpress.Utils and its layout serialization (not served): the attribute and marker interfaces the
// grid's classes carry, and the tri-state boolean of its column settings.
using System;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}

namespace DevExpress.Utils.Serializing
{
    public enum XtraSerializationVisibility
    {
        Hidden,
        Visible,
        Collection,
        Content
    }

    /// <summary>Marks a property that the layout serializer saves and restores.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute
    {
        public XtraSerializablePropertyAttribute()
            : this(XtraSerializationVisibility.Visible)
        {
        }

        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility)
            : this(visibility, false, false, false)
        {
        }

        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility, bool useCreateItem, bool useFindItem, bool useSetItem)
            : this(visibility, useCreateItem, useFindItem, useSetItem, 0)
        {
        }

        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility, bool useCreateItem, bool useFindItem, bool useSetItem, int order)
        {
            Visibility = visibility;
            UseCreateItem = useCreateItem;
            Order = order;
        }

        public XtraSerializationVisibility Visibility { get; }
        public bool UseCreateItem { get; }
        public int Order { get; }
    }

    /// <summary>A layout that the serializer can save and restore.</summary>
    public interface IXtraSerializableLayoutEx
    {
    }

    /// <summary>An object whose collections the serializer refills item by item.</summary>
    public interface IXtraSupportDeserializeCollection
    {
    }

    /// <summary>A saved property: its value as the layout file holds it.</summary>
    public class XtraPropertyInfo
    {
        public object Value { get; set; }
    }

    /// <summary>Asks the owner to create a collection item from its saved form.</summary>
    public class XtraItemEventArgs : EventArgs
    {
        public XtraPropertyInfo Item { get; set; }
    }
}
