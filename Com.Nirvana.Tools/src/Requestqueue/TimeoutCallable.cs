using Android.Runtime;
using System;
using Java.Interop;
using Java.Lang;
using Java.Util.Concurrent;

namespace Com.Nirvana.Tools.Requestqueue
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.nirvana.tools.requestqueue']/interface[@name='TimeoutCallable']"
    [Register("com/nirvana/tools/requestqueue/TimeoutCallable", "", "Com.Nirvana.Tools.Requestqueue.ITimeoutCallableInvoker")]
    [global::Java.Interop.JavaTypeParameters(new string[]{"T"})]
    public interface ITimeoutCallable : global::Java.Util.Concurrent.ICallable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.requestqueue']/interface[@name='TimeoutCallable']/method[@name='onTimeout' and count(parameter)=0]"
        [Register("onTimeout", "()Ljava/lang/Object;", "GetOnTimeoutHandler:Com.Nirvana.Tools.Requestqueue.ITimeoutCallableInvoker, Com.Nirvana.Tools")]
        global::Java.Lang.Object OnTimeout();

    }
}
