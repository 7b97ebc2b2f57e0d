// Stand-in for Java.Interop.JniPeerMembers (Java.Interop): a binding's table of its Java class's constructors,
// methods and fields. With no Java VM, every call through it throws.
using System;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(jniPeerTypeName);
            StaticMethods = new JniStaticMethods(jniPeerTypeName);
            StaticFields = new JniStaticFields(jniPeerTypeName);
        }

        public JniType JniPeerType { get; }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniStaticFields StaticFields { get; }

        public sealed unsafe class JniInstanceMethods
        {
            private readonly string _type;

            internal JniInstanceMethods(string type)
            {
                _type = type;
            }

            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                throw Android.Runtime.JNIEnv.NoJavaVM(_type + ".<init>" + constructorSignature);
            }

            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Android.Runtime.JNIEnv.NoJavaVM(_type + ".<init>" + constructorSignature);
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            public double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw Missing(encodedMember);
            }

            private Exception Missing(string encodedMember)
            {
                return Android.Runtime.JNIEnv.NoJavaVM(_type + "." + encodedMember);
            }
        }

        public sealed unsafe class JniStaticMethods
        {
            private readonly string _type;

            internal JniStaticMethods(string type)
            {
                _type = type;
            }

            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                throw Android.Runtime.JNIEnv.NoJavaVM(_type + "." + encodedMember);
            }
        }

        public sealed class JniStaticFields
        {
            private readonly string _type;

            internal JniStaticFields(string type)
            {
                _type = type;
            }

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                throw Android.Runtime.JNIEnv.NoJavaVM(_type + "." + encodedMember);
            }
        }
    }
}
