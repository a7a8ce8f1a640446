// Stand-in for System.Windows.Forms.AxHost (ActiveX hosting), whose Mono version throws
// NotImplementedException. Linked as source into AxTaltaVia: the wrappers' base name AxHost
// resolves to this class of their own namespace. On EndInit it creates the managed stand-in of the
// control's CLSID (the class with that Guid in the client stand-in assembly "Client"), then calls
// AttachInterfaces and CreateSink as the real host does.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxTaltaVia
{
    public class AxHost : Control, ISupportInitialize
    {
        private readonly Guid clsid;
        private object ocx;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        /// <summary>Persisted control state; the stand-in objects keep none.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (ocx != null)
                return;
            foreach (Type t in Assembly.Load("Client").GetTypes())
            {
                if (t.IsClass && !t.IsAbstract && t.GUID == clsid && t.IsDefined(typeof(GuidAttribute), false))
                {
                    ocx = Activator.CreateInstance(t);
                    break;
                }
            }
            if (ocx == null)
                throw new COMException("Class not registered: {" + clsid + "}", unchecked((int)0x80040154));
            AttachInterfaces();
            CreateSink();
        }

        public object GetOcx()
        {
            return ocx;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ocx != null)
            {
                DetachSink();
                ocx = null;
            }
            base.Dispose(disposing);
        }

        [AttributeUsage(AttributeTargets.Class, Inherited = false)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
            }
        }

        public enum ActiveXInvokeKind
        {
            MethodInvoke,
            PropertyGet,
            PropertySet
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base(kind + " of '" + name + "' failed: the ActiveX control is not created")
            {
            }
        }

        /// <summary>
        /// Joins a sink to the source's connection point for the event interface (Advise) until
        /// Disconnect (Unadvise).
        /// </summary>
        public class ConnectionPointCookie
        {
            private UCOMIConnectionPoint connectionPoint;
            private int cookie;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                Guid iid = eventInterface.GUID;
                ((UCOMIConnectionPointContainer)source).FindConnectionPoint(ref iid, out connectionPoint);
                connectionPoint.Advise(sink, out cookie);
            }

            public void Disconnect()
            {
                if (connectionPoint != null)
                {
                    connectionPoint.Unadvise(cookie);
                    connectionPoint = null;
                }
            }
        }
    }
}
