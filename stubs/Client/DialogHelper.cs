// Stands in for DialogHelper of the native client component behind TaltaVia: a managed class
// with the CLSID of AxDialogHelper; its pages are a plain dialog over the properties of the object.
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TaltaVia;

namespace RWSClientLib
{
    [Guid("f98d4d35-5677-4b1a-b812-9b5f21c6b3c5"), ClassInterface(ClassInterfaceType.None)]
    public class DialogHelper : IDialogHelper
    {
        /// <summary>The stand-in has one page, the property list, whatever page bstrID names.</summary>
        public void ShowPage(string bstrCaption, string bstrID, object pUnk)
        {
            ShowSpecifiedPages(bstrCaption, pUnk);
        }

        public void ShowSpecifiedPages(string bstrCaption, object pUnk)
        {
            using (Form f = new Form())
            {
                f.Text = bstrCaption;
                f.ClientSize = new Size(320, 400);
                f.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = pUnk });
                f.ShowDialog();
            }
        }
    }
}
