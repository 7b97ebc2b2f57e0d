/*
 * Resolves a public property by name through reflection and accepts dotted paths. GetPropertyInfo
 * first tries the whole name as one property. Only if that fails does it walk each dot-separated
 * segment, using the type of each property found to look up the next one. It returns the
 * PropertyInfo of the last segment, or null if any step misses.
 */
using System;
using System.Reflection;

namespace DevExpress.XamarinForms.Editors.DataForm.Utils {
    static class PropertyInfoGetter {
        public static PropertyInfo GetPropertyInfo(Type objectType, string fieldName) {
            // Null or empty names return null before any reflection runs.
            if(string.IsNullOrEmpty(fieldName)) return null;
            PropertyInfo result = GetSimplePropertyInfo(objectType, fieldName);
            if(result != null) return result;
            return GetComplexPropertyInfo(objectType, fieldName);
        }

        static PropertyInfo GetComplexPropertyInfo(Type objectType, string fieldName) {
            // Empty segments are dropped, so "A..B" resolves the same as "A.B".
            string[] splitMembers = fieldName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            // A single segment has already failed the simple lookup, so there is nothing left to
            // try.
            if(splitMembers.Length <= 1) return null;
            PropertyInfo pInfo = null;
            Type type = objectType;
            foreach(string member in splitMembers) {
                pInfo = GetSimplePropertyInfo(type, member);
                if(pInfo == null) return null;
                // For "Address.City", the type of Address becomes the type searched for City.
                type = pInfo.PropertyType;
            }
            return pInfo;
        }

        static PropertyInfo GetSimplePropertyInfo(Type objectType, string fieldName) {
            return objectType.GetProperty(fieldName);
        }
    }
}
