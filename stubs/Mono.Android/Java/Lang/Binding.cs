// Stand-in for the Java.Lang types that bindings only pass on (Mono.Android): enums, boxed booleans, runnables.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public sealed class Boolean : Object
    {
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }
}
