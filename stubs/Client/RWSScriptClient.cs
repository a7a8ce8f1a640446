// Stands in for RWSScriptClient of the native client component behind TaltaVia: the client
// stand-in (RWSClient.cs) with the CLSID of AxRWSScriptClient, implementing IRWSScriptClient with
// VARIANT (object) outputs and firing _IRWSScriptClientEvents.
using System.Runtime.InteropServices;
using TaltaVia;

namespace RWSClientLib
{
    [Guid("15fd5235-0d5b-442a-bee0-120237981994"), ClassInterface(ClassInterfaceType.None)]
    public class RWSScriptClient : RWSClient, IRWSScriptClient
    {
        public RWSScriptClient() : base(typeof(_IRWSScriptClientEvents))
        {
        }

        TaltaVia.RWSReturn IRWSScriptClient.EndLogIn(string AsyncID) { return EndLogIn(AsyncID); }
        TaltaVia.RWSReturn IRWSScriptClient.EndLogOut(string AsyncID) { return EndLogOut(AsyncID); }
        TaltaVia.RWSReturn IRWSScriptClient.GetAsyncStatus(string AsyncID) { return GetAsyncStatus(AsyncID); }
        TaltaVia.RWSReturn IRWSScriptClient.EndGetPropertyArray(string AsyncID, out object Content) { return EndGetPropertyArray(AsyncID, out Content); }
        TaltaVia.RWSReturn IRWSScriptClient.EndGetPropertyPartArray(string AsyncID, out object Content) { return EndGetPropertyPartArray(AsyncID, out Content); }

        int IRWSScriptClient.SendMessage(string Name, string Content, out object MessageID)
        {
            string messageid;
            int r = SendMessage(Name, Content, out messageid);
            MessageID = messageid;
            return r;
        }

        int IRWSScriptClient.BeginLogIn(out object AsyncID)
        {
            string asyncid;
            int r = BeginLogIn(out asyncid);
            AsyncID = asyncid;
            return r;
        }

        int IRWSScriptClient.BeginSendMessage(string Name, string Content, out object AsyncID)
        {
            string asyncid;
            int r = BeginSendMessage(Name, Content, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        TaltaVia.RWSReturn IRWSScriptClient.EndSendMessage(string AsyncID, out object MessageID)
        {
            string messageid;
            DALDAVELReturn r = EndSendMessage(AsyncID, out messageid);
            MessageID = messageid;
            return r;
        }

        int IRWSScriptClient.GetMessageStatus(string MessageName, string MessageID, out object IsRead, out object Answer)
        {
            bool isread;
            string answer;
            int r = GetMessageStatus(MessageName, MessageID, out isread, out answer);
            IsRead = isread;
            Answer = answer;
            return r;
        }

        int IRWSScriptClient.BeginGetMessageStatus(string MessageName, string MessageID, out object AsyncID)
        {
            string asyncid;
            int r = BeginGetMessageStatus(MessageName, MessageID, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        TaltaVia.RWSReturn IRWSScriptClient.EndGetMessageStatus(string AsyncID, out object IsRead, out object Answer)
        {
            bool isread;
            string answer;
            DALDAVELReturn r = EndGetMessageStatus(AsyncID, out isread, out answer);
            IsRead = isread;
            Answer = answer;
            return r;
        }

        int IRWSScriptClient.GetCommand(string CommandName, out object CommandID, out object Content)
        {
            string commandid;
            string content;
            int r = GetCommand(CommandName, out commandid, out content);
            CommandID = commandid;
            Content = content;
            return r;
        }

        int IRWSScriptClient.BeginGetCommand(string CommandName, out object AsyncID)
        {
            string asyncid;
            int r = BeginGetCommand(CommandName, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        TaltaVia.RWSReturn IRWSScriptClient.EndGetCommand(string AsyncID, out object CommandID, out object Content)
        {
            string commandid;
            string content;
            DALDAVELReturn r = EndGetCommand(AsyncID, out commandid, out content);
            CommandID = commandid;
            Content = content;
            return r;
        }

        int IRWSScriptClient.GetProperty(string PropertyName, out object Content)
        {
            string content;
            int r = GetProperty(PropertyName, out content);
            Content = content;
            return r;
        }

        int IRWSScriptClient.BeginGetProperty(string PropertyName, out object AsyncID)
        {
            string asyncid;
            int r = BeginGetProperty(PropertyName, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        TaltaVia.RWSReturn IRWSScriptClient.EndGetProperty(string AsyncID, out object Content)
        {
            string content;
            DALDAVELReturn r = EndGetProperty(AsyncID, out content);
            Content = content;
            return r;
        }

        int IRWSScriptClient.GetPropertyPart(string PropertyName, int FromPosition, int ToPosition, out object Content)
        {
            string content;
            int r = GetPropertyPart(PropertyName, FromPosition, ToPosition, out content);
            Content = content;
            return r;
        }

        int IRWSScriptClient.BeginGetPropertyPart(string PropertyName, int FromPosition, int ToPosition, out object AsyncID)
        {
            string asyncid;
            int r = BeginGetPropertyPart(PropertyName, FromPosition, ToPosition, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        TaltaVia.RWSReturn IRWSScriptClient.EndGetPropertyPart(string AsyncID, out object Content)
        {
            string content;
            DALDAVELReturn r = EndGetPropertyPart(AsyncID, out content);
            Content = content;
            return r;
        }

        int IRWSScriptClient.GetPropertySize(string PropertyName, out object Size)
        {
            int size;
            int r = GetPropertySize(PropertyName, out size);
            Size = size;
            return r;
        }

        int IRWSScriptClient.BeginGetPropertySize(string PropertyName, out object AsyncID)
        {
            string asyncid;
            int r = BeginGetPropertySize(PropertyName, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        TaltaVia.RWSReturn IRWSScriptClient.EndGetPropertySize(string AsyncID, out object Size)
        {
            int size;
            DALDAVELReturn r = EndGetPropertySize(AsyncID, out size);
            Size = size;
            return r;
        }

        int IRWSScriptClient.BeginSetProperty(string PropertyName, string Content, out object AsyncID)
        {
            string asyncid;
            int r = BeginSetProperty(PropertyName, Content, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        TaltaVia.RWSReturn IRWSScriptClient.EndSetProperty(string AsyncID, out object PropertyID)
        {
            string propertyid;
            DALDAVELReturn r = EndSetProperty(AsyncID, out propertyid);
            PropertyID = propertyid;
            return r;
        }

        int IRWSScriptClient.BeginLogOut(out object AsyncID)
        {
            string asyncid;
            int r = BeginLogOut(out asyncid);
            AsyncID = asyncid;
            return r;
        }

        int IRWSScriptClient.BeginGetPropertyArray(string PropertyName, out object AsyncID)
        {
            string asyncid;
            int r = BeginGetPropertyArray(PropertyName, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        int IRWSScriptClient.BeginGetPropertyPartArray(string PropertyName, int FromPosition, int ToPosition, out object AsyncID)
        {
            string asyncid;
            int r = BeginGetPropertyPartArray(PropertyName, FromPosition, ToPosition, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        int IRWSScriptClient.BeginSetPropertyArray(string PropertyName, object Content, out object AsyncID)
        {
            string asyncid;
            int r = BeginSetPropertyArray(PropertyName, Content, out asyncid);
            AsyncID = asyncid;
            return r;
        }

        TaltaVia.RWSReturn IRWSScriptClient.EndSetPropertyArray(string AsyncID, out object PropertyID)
        {
            string propertyid;
            DALDAVELReturn r = EndSetPropertyArray(AsyncID, out propertyid);
            PropertyID = propertyid;
            return r;
        }

        int IRWSScriptClient.LogInAsyncDlg(int hWnd, out object AsyncID)
        {
            string asyncid;
            int r = LogInAsyncDlg(hWnd, out asyncid);
            AsyncID = asyncid;
            return r;
        }
    }
}
