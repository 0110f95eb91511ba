// Stand-in for System.Windows.Forms.AxHost, compiled into 001's assembly so that the unchanged wrapper
// binds to it (names in the wrapper's own namespace come before its `using System.Windows.Forms`).
// Mono has no COM: instead of CoCreateInstance it creates the class whose Guid is the control's CLSID
// (the component stand-in in stubs/ChampionCommAgentLib) and connects event sinks to it directly.
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxChampionCommAgentLib
{
    public abstract class AxHost : Control, ISupportInitialize
    {
        private readonly Guid clsid;
        private object instance;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        /// <summary>
        /// Setting OcxState here only stores the value; the real AxHost hands the saved state to
        /// the control it creates.
        /// </summary>
        public System.Windows.Forms.AxHost.State OcxState { get; set; }

        /// <summary>
        /// BeginInit and EndInit have empty bodies in this stub, while the real AxHost uses them to
        /// delay and then finish setting up the control.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }

        public object GetOcx() => instance;

        protected virtual void AttachInterfaces() { }

        protected virtual void CreateSink() { }

        protected virtual void DetachSink() { }

        protected override void CreateHandle()
        {
            if (instance == null)
            {
                Type type = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .FirstOrDefault(t => t.IsClass && !t.IsAbstract && t.GUID == clsid && t.GetCustomAttributes(typeof(GuidAttribute), false).Length > 0);
                if (type == null)
                    throw new COMException("Class not registered: {" + clsid + "}");
                instance = Activator.CreateInstance(type);
                AttachInterfaces();
                CreateSink();
            }
            base.CreateHandle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && instance != null)
                DetachSink();
            base.Dispose(disposing);
        }

        public enum ActiveXInvokeKind { MethodInvoke, PropertyGet, PropertySet }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base(string.Format("{0} ({1}): the ActiveX control is not created", name, kind)) { }
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid) { Value = clsid; }
            public string Value { get; }
        }

        public class ConnectionPointCookie
        {
            private readonly ChampionCommAgentLib.IEventSource source;
            private readonly object sink;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                if (!eventInterface.IsInstanceOfType(sink))
                    throw new InvalidCastException("The sink does not implement " + eventInterface.Name);
                this.source = source as ChampionCommAgentLib.IEventSource
                    ?? throw new InvalidCastException("The component has no connection point for " + eventInterface.Name);
                this.sink = sink;
                this.source.Advise(sink);
            }

            public void Disconnect() => source.Unadvise(sink);
        }
    }
}
