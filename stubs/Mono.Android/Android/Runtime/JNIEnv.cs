// Stand-in for Android.Runtime.JNIEnv (Mono.Android): the raw JNI calls of hand-written bindings. There is no Java VM
// on this phone: the null handle passes through (null in, null out) and anything that needs a Java object throws.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        internal static Exception NoJavaVM(string what)
        {
            return new NotSupportedException(what + ": no Java VM on this phone (the Java library is not here)");
        }

        private static IntPtr Null(IntPtr handle, string what)
        {
            return handle == IntPtr.Zero ? IntPtr.Zero : throw NoJavaVM(what);
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
            Null(handle, "DeleteLocalRef");
        }

        public static void DeleteGlobalRef(IntPtr handle)
        {
            Null(handle, "DeleteGlobalRef");
        }

        public static IntPtr NewGlobalRef(IntPtr handle)
        {
            return Null(handle, "NewGlobalRef");
        }

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : throw NoJavaVM("NewString");
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            Null(value, "GetString");
            return null;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return Null(value?.Handle ?? IntPtr.Zero, "ToLocalJniHandle");
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            throw NoJavaVM(name + signature);
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            throw NoJavaVM("GetObjectClass");
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            throw NoJavaVM("GetClassNameFromInstance");
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            throw NoJavaVM("IsInstanceOf");
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            throw NoJavaVM("CallObjectMethod");
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            throw NoJavaVM("CallObjectMethod");
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod)
        {
            throw NoJavaVM("CallVoidMethod");
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            throw NoJavaVM("CallVoidMethod");
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod)
        {
            throw NoJavaVM("CallIntMethod");
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            throw NoJavaVM("CallIntMethod");
        }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod)
        {
            throw NoJavaVM("CallBooleanMethod");
        }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            throw NoJavaVM("CallBooleanMethod");
        }

        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod)
        {
            throw NoJavaVM("CallFloatMethod");
        }

        public static char CallCharMethod(IntPtr jobject, IntPtr jmethod)
        {
            throw NoJavaVM("CallCharMethod");
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            Null(array_ptr, "GetArray");
            return null;
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            return array == null ? IntPtr.Zero : throw NoJavaVM("NewArray");
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            Null(src, "CopyArray");
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            Null(dest, "CopyArray");
        }
    }

    /// <summary>One argument of a raw JNI call.</summary>
    public struct JValue
    {
        private readonly long _value;

        public JValue(bool value)
        {
            _value = value ? 1 : 0;
        }

        public JValue(int value)
        {
            _value = value;
        }

        public JValue(IntPtr value)
        {
            _value = (long)value;
        }

        public JValue(IJavaObject value)
        {
            _value = (long)(value?.Handle ?? IntPtr.Zero);
        }
    }

    public class JavaList<T>
    {
        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return items == null ? IntPtr.Zero : throw JNIEnv.NoJavaVM("JavaList.ToLocalJniHandle");
        }
    }
}
