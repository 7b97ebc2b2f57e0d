// Stand-in for the data form's Android glue that 006 uses and does not hold (DevExpress.XamarinForms.Editors.Android,
// not served): the settings object handed to the native form, a .NET object wrapped for Java lists, the date
// conversions, the value conversion by the field's type, and the view that holds a Forms editor's renderer.
using System;
using Android.Content;
using DevExpress.XamarinForms.DataForm;
using DevExpress.XamarinForms.DataForm.Internal;
using Java.Util;
using Xamarin.Forms.Platform.Android;

namespace DevExpress.XamarinForms.Editors.Android.DataForm
{
    /// <summary>The settings of one field, copied for the native form (a Java object).</summary>
    class BaseSettingsItem : Java.Lang.Object, IDataFormItemSettingsBase
    {
        public BaseSettingsItem(IDataFormItemSettingsBase settings)
        {
            AutomationId = settings.AutomationId;
        }

        public string AutomationId { get; set; }

        public BoxMode BoxMode { get; set; } = BoxMode.Filled;

        /// <summary>A copy is already what the native form takes, so visiting it gives itself.</summary>
        public object Accept(IDataFormItemVisitor visitor)
        {
            return this;
        }
    }

    class CustomEditorSettings : BaseSettingsItem, IDataFormCustomItemSettings
    {
        public CustomEditorSettings(IDataFormCustomItemSettings settings) : base(settings)
        {
            EditorView = settings.EditorView;
        }

        public global::Xamarin.Forms.View EditorView { get; set; }
    }

    /// <summary>A .NET object in a Java list.</summary>
    class CSObjectWrapper : Java.Lang.Object
    {
        public readonly object item;

        public CSObjectWrapper(object item)
        {
            this.item = item;
        }
    }

    /// <summary>Java's milliseconds since 1970-01-01 as a DateTime.</summary>
    static class DateTimeUtils
    {
        private static readonly DateTime s_start = new DateTime(1970, 1, 1);

        public static DateTime FromAndroid(long milliseconds)
        {
            return s_start.AddMilliseconds(milliseconds);
        }

        public static DateTime FromJavaDate(Date date)
        {
            return FromAndroid(date.Time);
        }
    }

    static class DataFormValueProcessor
    {
        /// <summary>A value from the native editor as the type of the item's property.</summary>
        public static object ConvertFromNative(Java.Lang.Object value, DataFormItem item)
        {
            return ValueConverter.ConvertFromNative(item?.GetActualPropertyType(), value);
        }
    }

    /// <summary>The native view of a custom Forms editor: it holds the editor's renderer.</summary>
    class RendererContainer : global::Android.Views.View
    {
        public RendererContainer(Context context, IVisualElementRenderer renderer)
        {
            Renderer = renderer;
        }

        public IVisualElementRenderer Renderer { get; }
    }
}

namespace DevExpress.XamarinForms.Editors.Android
{
    /// <summary>The renderer of the Forms text editors: a native text editor draws them.</summary>
    abstract class TextEditRenderer : IVisualElementRenderer
    {
        public abstract global::DevExpress.Xamarin.Android.Editors.TextEditBase Control { get; }

        public abstract global::Xamarin.Forms.VisualElement Element { get; }

        public abstract global::Android.Views.View View { get; }
    }
}
