/*
 * Hosts an ActiveX dialog control on a Windows Forms surface and forwards two page-display calls
 * to its IDialogHelper interface. The base constructor is given the control's class ID.
 * AttachInterfaces then fills the ocx field, and both public methods need that field to be set.
 */
namespace AxTaltaVia
{
    using TaltaVia;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    [DesignTimeVisible(true), AxHost.ClsidAttribute("{f98d4d35-5677-4b1a-b812-9b5f21c6b3c5}")]
    public class AxDialogHelper : AxHost
    {
        private IDialogHelper ocx;

        public AxDialogHelper() : base("f98d4d35-5677-4b1a-b812-9b5f21c6b3c5")
        {
        }

        public virtual void ShowPage(string bstrCaption, string bstrID, object pUnk)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowPage(bstrCaption, bstrID, pUnk);
        }

        public virtual void ShowSpecifiedPages(string bstrCaption, object pUnk)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowSpecifiedPages", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowSpecifiedPages(bstrCaption, pUnk);
        }

        /// <summary>
        /// If the cast fails, the exception is swallowed and ocx stays null. ShowPage and
        /// ShowSpecifiedPages then throw InvalidActiveXStateException instead of reaching the
        /// control.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (IDialogHelper) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
