// Stand-in for the small Java.Interop value types (Java.Interop): a Java class, a reference to a Java object, and one
// argument of a Java call. Without a Java VM every reference is the null handle.
using System;

namespace Java.Interop
{
    public sealed class JniType
    {
        public JniType(string classname)
        {
            Name = classname;
        }

        public string Name { get; }

        public JniObjectReference PeerReference => default;
    }

    public struct JniObjectReference
    {
        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        private readonly long _value;

        public JniArgumentValue(bool value)
        {
            _value = value ? 1 : 0;
        }

        public JniArgumentValue(int value)
        {
            _value = value;
        }

        public JniArgumentValue(double value)
        {
            _value = BitConverter.DoubleToInt64Bits(value);
        }

        public JniArgumentValue(IntPtr value)
        {
            _value = (long)value;
        }
    }

    /// <summary>A .NET object that stands for a Java object.</summary>
    public interface IJavaPeerable
    {
    }
}
