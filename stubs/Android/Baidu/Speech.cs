// Stand-in for the Baidu speech SDK (com.baidu.speech): event managers record their listeners; the host delivers the wake-word event "wp.data" to them.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Com.Baidu.Speech
{
    [Register("com/baidu/speech/EventListener", "", "Com.Baidu.Speech.IEventListenerInvoker")]
    public interface IEventListener : IJavaObject
    {
        void OnEvent(string name, string @params, byte[] data, int offset, int length);
    }

    [Register("com/baidu/speech/EventManager", "", "Com.Baidu.Speech.IEventManagerInvoker")]
    public interface IEventManager : IJavaObject
    {
        void Send(string name, string @params, byte[] data, int offset, int length);

        void RegisterListener(IEventListener listener);

        void UnregisterListener(IEventListener listener);
    }

    [Register("com/baidu/speech/asr/ASRListener", "", "Com.Baidu.Speech.IASRListenerInvoker")]
    public interface IASRListener : IJavaObject
    {
    }

    /// <summary>
    /// Makes event managers. A wake-up manager ("wp") listens between "wp.start" and "wp.stop";
    /// DeliverWakeUp sends "wp.data" to the listeners of every listening one.
    /// </summary>
    public class EventManagerFactory : Java.Lang.Object
    {
        public const string WakeUpEvent = "wp.data";

        static readonly List<EventManager> s_managers = new List<EventManager>();

        /// <summary>
        /// The context is ignored and any name gets a manager. Only a manager named "wp" can ever
        /// receive a wake-up, because Deliver checks the name.
        /// </summary>
        public static IEventManager Create(Context context, string name)
        {
            var manager = new EventManager(name);
            lock (s_managers)
            {
                s_managers.Add(manager);
            }
            return manager;
        }

        /// <summary>
        /// The wake word was heard: returns how many listeners got "wp.data".
        /// </summary>
        public static int DeliverWakeUp()
        {
            List<EventManager> managers;
            lock (s_managers)
            {
                managers = new List<EventManager>(s_managers);
            }
            int count = 0;
            foreach (EventManager manager in managers)
            {
                count += manager.Deliver(WakeUpEvent, "{\"errorCode\":0,\"errorDesc\":\"wakup success\"}");
            }
            return count;
        }

        sealed class EventManager : Java.Lang.Object, IEventManager
        {
            readonly string name;
            readonly List<IEventListener> listeners = new List<IEventListener>();
            bool listening;

            public EventManager(string name)
            {
                this.name = name;
            }

            /// <summary>
            /// Only "&lt;name&gt;.start" and "&lt;name&gt;.stop" change anything. Params and data
            /// are ignored, whereas the SDK reads its settings from the params JSON.
            /// </summary>
            public void Send(string name, string @params, byte[] data, int offset, int length)
            {
                lock (listeners)
                {
                    if (name == this.name + ".start")
                    {
                        listening = true;
                    }
                    else if (name == this.name + ".stop")
                    {
                        listening = false;
                    }
                }
            }

            public void RegisterListener(IEventListener listener)
            {
                lock (listeners)
                {
                    if (listener != null && !listeners.Contains(listener))
                    {
                        listeners.Add(listener);
                    }
                }
            }

            public void UnregisterListener(IEventListener listener)
            {
                lock (listeners)
                {
                    listeners.Remove(listener);
                }
            }

            public int Deliver(string eventName, string @params)
            {
                List<IEventListener> targets;
                lock (listeners)
                {
                    // A manager that was never started, was stopped, or is not named "wp" reaches
                    // nobody and counts 0. The listeners are copied so that one can unregister
                    // inside OnEvent without breaking the loop.
                    if (!listening || name != "wp")
                    {
                        return 0;
                    }
                    targets = new List<IEventListener>(listeners);
                }
                foreach (IEventListener listener in targets)
                {
                    listener.OnEvent(eventName, @params, null, 0, 0);
                }
                return targets.Count;
            }
        }
    }
}
