/*
 * Wraps an ActiveX result object in a Windows Forms host and exposes its numeric code and two text
 * values through the IRWSReturn interface. AttachInterfaces casts the hosted object once and
 * stores it in ocx. Every accessor and CtlToString checks that field first and throws
 * InvalidActiveXStateException while it is null. Each value is split into a public read-only
 * getter and a separate underscore-prefixed setter with its own DispId.
 */
namespace AxTaltaVia
{
    using TaltaVia;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [DesignTimeVisible(true), AxHost.ClsidAttribute("{3f9b0d05-87d4-43b2-a39e-0b5eb93dcabd}")]
    public class AxRWSReturn : AxHost
    {
        /// <summary>
        /// Set only by AttachInterfaces. It stays null until the control is created, or for good if
        /// the cast fails.
        /// </summary>
        private IRWSReturn ocx;

        public AxRWSReturn() : base("3f9b0d05-87d4-43b2-a39e-0b5eb93dcabd")
        {
        }

        /// <summary>
        /// The property is read-only here, so writes must go through _Code; assigning to Code does
        /// not compile against this wrapper.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Code
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Code", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Code;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this setter out of the property grid. The Hidden serialization
        /// setting stops the designer from writing the value into generated code.
        /// </summary>
        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual int _Code
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("_Code", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx._Code = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
        public virtual string Info
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Info", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Info;
            }
        }

        [DispId(4), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string _Info
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("_Info", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx._Info = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5)]
        public virtual string InfoExt
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InfoExt", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InfoExt;
            }
        }

        [DispId(6), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string _InfoExt
        {
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("_InfoExt", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx._InfoExt = value;
            }
        }

        /// <summary>
        /// Calls ToString on the hosted object through ocx rather than running this wrapper's own
        /// ToString.
        /// </summary>
        public virtual string CtlToString()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CtlToString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToString();
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If the hosted object does not implement IRWSReturn, the exception is dropped and
                // ocx stays null, so later accessors throw.
                this.ocx = (IRWSReturn) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
