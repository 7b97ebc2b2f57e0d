// Stand-in for the component suite's bindable-property helpers (DevExpress.XamarinForms.Core, not served): they
// create Xamarin.Forms BindableProperty objects named after the CLR property an expression points at.
using System;
using System.Linq.Expressions;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Core.Internal
{
    public class BindingUtils
    {
        public static BindingUtils Instance { get; } = new BindingUtils();

        public BindableProperty CreateBindableProperty<TOwner, TValue>(Expression<Func<TOwner, TValue>> property, TValue defaultValue = default,
            BindingMode defaultBindingMode = BindingMode.OneWay, BindableProperty.ValidateValueDelegate validateValue = null,
            BindableProperty.BindingPropertyChangedDelegate propertyChanged = null, BindableProperty.BindingPropertyChangingDelegate propertyChanging = null,
            BindableProperty.CoerceValueDelegate coerceValue = null, BindableProperty.CreateDefaultValueDelegate defaultValueCreator = null)
        {
            return BindableProperty.Create(NameOf(property), typeof(TValue), typeof(TOwner), defaultValue, defaultBindingMode, validateValue,
                propertyChanged, propertyChanging, coerceValue, defaultValueCreator);
        }

        public BindablePropertyKey CreateBindablePropertyReadOnly<TOwner, TValue>(Expression<Func<TOwner, TValue>> property, TValue defaultValue = default,
            BindingMode defaultBindingMode = BindingMode.OneWay, BindableProperty.ValidateValueDelegate validateValue = null,
            BindableProperty.BindingPropertyChangedDelegate propertyChanged = null, BindableProperty.BindingPropertyChangingDelegate propertyChanging = null,
            BindableProperty.CoerceValueDelegate coerceValue = null, BindableProperty.CreateDefaultValueDelegate defaultValueCreator = null)
        {
            return BindableProperty.CreateReadOnly(NameOf(property), typeof(TValue), typeof(TOwner), defaultValue, defaultBindingMode, validateValue,
                propertyChanged, propertyChanging, coerceValue, defaultValueCreator);
        }

        internal static string NameOf(LambdaExpression property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }

    /// <summary>Starts a fluent registration of an owner type's bindable properties.</summary>
    public static class BindableRegistrar
    {
        public static BindableRegistrar<T> New<T>()
        {
            return new BindableRegistrar<T>();
        }
    }

    public class BindableRegistrar<T>
    {
        public BindablePropertyBuilder<T, TValue> Create<TValue>(Expression<Func<T, TValue>> property)
        {
            return new BindablePropertyBuilder<T, TValue>(BindingUtils.NameOf(property));
        }

        public static BindablePropertyBuilder<T, TValue> Register<TValue>(Expression<Func<T, TValue>> property)
        {
            return new BindablePropertyBuilder<T, TValue>(BindingUtils.NameOf(property));
        }
    }

    public class BindablePropertyBuilder<T, TValue>
    {
        private readonly string _name;
        private TValue _defaultValue;
        private BindableProperty.BindingPropertyChangedDelegate _changed;

        public BindablePropertyBuilder(string name)
        {
            _name = name;
        }

        public BindablePropertyBuilder<T, TValue> WithDefaultValue(TValue value)
        {
            _defaultValue = value;
            return this;
        }

        public BindablePropertyBuilder<T, TValue> WhenChanged(Action<T, TValue, TValue> changed)
        {
            _changed = (b, o, n) => changed((T)(object)b, (TValue)o, (TValue)n);
            return this;
        }

        public BindablePropertyBuilder<T, TValue> WhenChanged(Action<T> changed)
        {
            _changed = (b, o, n) => changed((T)(object)b);
            return this;
        }

        public BindableProperty AsProperty()
        {
            return BindableProperty.Create(_name, typeof(TValue), typeof(T), _defaultValue, propertyChanged: _changed);
        }
    }
}
