/*
 * Exposes a Java annotation type to .NET as an interface whose members are the annotation's
 * elements, with the Register attributes binding each member to its Java name and JNI signature
 * and routing calls through the invoker type they name.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Nirvana.Tools.Jsoner
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.nirvana.tools.jsoner']/interface[@name='JsonerTag']"
    [Register("com/nirvana/tools/jsoner/JsonerTag", "", "Com.Nirvana.Tools.Jsoner.IJsonerTagInvoker")]
    public interface IJsonerTag : global::Java.Lang.Annotation.IAnnotation, IJavaObject
    {
        /// <summary>
        /// This is a read-only property because Java annotation elements are methods with no
        /// parameters, and the getter maps to isExcluded with signature ()Z, which returns a Java
        /// boolean.
        /// </summary>
        bool IsExcluded {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.jsoner']/interface[@name='JsonerTag']/method[@name='isExcluded' and count(parameter)=0]"
            [Register("isExcluded", "()Z", "GetIsExcludedHandler:Com.Nirvana.Tools.Jsoner.IJsonerTagInvoker, Com.Nirvana.Tools")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.jsoner']/interface[@name='JsonerTag']/method[@name='keyName' and count(parameter)=0]"
        [Register("keyName", "()Ljava/lang/String;", "GetKeyNameHandler:Com.Nirvana.Tools.Jsoner.IJsonerTagInvoker, Com.Nirvana.Tools")]
        string KeyName();

    }


}
