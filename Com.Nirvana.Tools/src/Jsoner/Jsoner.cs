using Android.Runtime;
using Java.Lang.Reflect;
using Java.Util.Concurrent.Atomic;
using Java.Interop;

namespace Com.Nirvana.Tools.Jsoner
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.nirvana.tools.jsoner']/interface[@name='Jsoner']"
    [Register("com/nirvana/tools/jsoner/Jsoner", "", "Com.Nirvana.Tools.Jsoner.IJsonerInvoker")]
    public interface IJsoner : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.jsoner']/interface[@name='Jsoner']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register("fromJson", "(Lorg/json/JSONObject;)V", "GetFromJson_Lorg_json_JSONObject_Handler:Com.Nirvana.Tools.Jsoner.IJsonerInvoker, Com.Nirvana.Tools")]
        void FromJson(global::Org.Json.JSONObject p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.jsoner']/interface[@name='Jsoner']/method[@name='toJson' and count(parameter)=0]"
        [Register("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler:Com.Nirvana.Tools.Jsoner.IJsonerInvoker, Com.Nirvana.Tools")]
        global::Org.Json.JSONObject ToJson();

    }


}
