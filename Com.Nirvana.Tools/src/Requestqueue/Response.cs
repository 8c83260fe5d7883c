/*
 * Binds a Java interface to .NET so that a Java object of that type can be used through IResponse,
 * with calls dispatched by the invoker type named in the Register attribute.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Requestqueue
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.nirvana.tools.requestqueue']/interface[@name='Response']"
    [Register("com/nirvana/tools/requestqueue/Response", "", "Com.Nirvana.Tools.Requestqueue.IResponseInvoker")]
    public interface IResponse : IJavaObject
    {
        /// <summary>
        /// Only the getter carries the Register binding, which maps it to the Java method isTimeout
        /// with signature ()Z.
        /// </summary>
        bool IsTimeout {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.requestqueue']/interface[@name='Response']/method[@name='isTimeout' and count(parameter)=0]"
            [Register("isTimeout", "()Z", "GetIsTimeoutHandler:Com.Nirvana.Tools.Requestqueue.IResponseInvoker, Com.Nirvana.Tools")]
            get;
        }

    }
}
