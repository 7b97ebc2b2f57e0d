// Stand-in for small helpers of the component suite's core (DevExpress.XamarinForms.Core, not served): a re-entry
// lock, property access by name, a dictionary that reports value changes, list comparison, the tri-state boolean's
// value, the theme manager's refresh state and the filter language's parser entry point.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.XamarinForms.Core.Internal
{
    /// <summary>Runs actions under a lock flag so that a change made inside one does not start it again.</summary>
    public class Locker
    {
        private int _count;

        public bool IsLocked => _count > 0;

        public void DoLockedAction(Action action)
        {
            _count++;
            try
            {
                action();
            }
            finally
            {
                _count--;
            }
        }

        public void DoIfNotLocked(Action action)
        {
            if (!IsLocked)
            {
                action();
            }
        }

        public void DoLockedActionIfNotLocked(Action action)
        {
            if (!IsLocked)
            {
                DoLockedAction(action);
            }
        }
    }

    /// <summary>Reads a property of the items of one type by name.</summary>
    public class PropertyAccessor
    {
        private readonly PropertyInfo _property;

        private PropertyAccessor(PropertyInfo property)
        {
            _property = property;
        }

        public Type PropertyType => _property.PropertyType;

        public static PropertyAccessor Create(Type type, string name, object owner)
        {
            var property = type?.GetRuntimeProperty(name ?? "");
            return property == null ? null : new PropertyAccessor(property);
        }

        public object GetValue(object item)
        {
            return item == null ? null : _property.GetValue(item);
        }
    }

    public class ObservableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public event EventHandler<ObservableDictionaryEventHandlerArgs> OnValueChanged;

        public new TValue this[TKey key]
        {
            get => base[key];
            set
            {
                base[key] = value;
                OnValueChanged?.Invoke(this, new ObservableDictionaryEventHandlerArgs(key));
            }
        }

        public class ObservableDictionaryEventHandlerArgs : EventArgs
        {
            public ObservableDictionaryEventHandlerArgs(TKey key)
            {
                Key = key;
            }

            public TKey Key { get; }
        }
    }

    public static class ListHelper
    {
        /// <summary>Same items in the same order.</summary>
        public static bool AreEqual<T>(IList<T> first, IList<T> second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }
            if (first.Count != second.Count)
            {
                return false;
            }
            for (var i = 0; i < first.Count; i++)
            {
                if (!EqualityComparer<T>.Default.Equals(first[i], second[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public static class DefaultBooleanExtensions
    {
        /// <summary>True only for DefaultBoolean.True.</summary>
        public static bool Value(this DevExpress.Utils.DefaultBoolean value)
        {
            return value == DevExpress.Utils.DefaultBoolean.True;
        }
    }
}

namespace DevExpress.XamarinForms.Core.Utils.Internal
{
    public static class ReflectionUtils
    {
        public static object GetPropertyValue(object item, string propertyName)
        {
            return item?.GetType().GetRuntimeProperty(propertyName)?.GetValue(item);
        }
    }
}

namespace DevExpress.XamarinForms.Core.Utils
{
    /// <summary>What the platform part tells the suite about the thread it is called on.</summary>
    public interface IPlatformThreadUtilsService
    {
        bool IsMainThread { get; }
    }
}

namespace DevExpress.XamarinForms.Core.Themes
{
    /// <summary>The suite's theme switch: one theme, never refreshing.</summary>
    public static class ThemeManager
    {
        public static bool IsRefreshing => false;

        public static event EventHandler ThemeUpdated
        {
            add { }
            remove { }
        }
    }
}

namespace DevExpress.XamarinForms.Core.Filtering
{
    /// <summary>A parsed filter expression; it holds the text it came from.</summary>
    public class CriteriaOperator
    {
        public CriteriaOperator(string text)
        {
            Text = text;
        }

        public string Text { get; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class OperandValue
    {
    }

    public static class CriteriaParser
    {
        /// <summary>An empty string is no filter; any other text is kept as the expression.</summary>
        public static CriteriaOperator Parse(string text, out OperandValue[] parameters)
        {
            parameters = new OperandValue[0];
            return string.IsNullOrWhiteSpace(text) ? null : new CriteriaOperator(text);
        }
    }
}
