/*
 * Lets managed code subscribe to events raised by a COM object through its connection point, with
 * one add/remove method pair per event. The constructor keeps the object's connection-point
 * container. The first add call looks up the connection point lazily, and every add then creates
 * its own sink helper, registers it with Advise, and stores the returned cookie and the one
 * delegate it carries in a shared list. A remove call finds the first helper whose delegate for
 * that event equals the argument and unregisters it with Unadvise. When that helper was the last
 * one of any kind, it also releases the connection point and drops the list, so the next add
 * starts over. All add and remove calls lock on the instance, so the connection point, the list
 * and the lazy setup are changed by one thread at a time.
 */
namespace TaltaVia {
using System;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
// This class marshals events from the unmanaged server to the managed client.
internal sealed partial class _IRWSClientEvents_EventProvider : TaltaVia._IRWSClientEvents_Event, IDisposable
{
    // Keep reference to container so it isn't released before the EventProvider.
    private UCOMIConnectionPointContainer m_ConnectionPointContainer;

    /// <summary>
    /// Holds one sink helper per successful add call, across all event kinds, in the order they
    /// were added. It is null before the first add and again after the last remove, which is the
    /// state the remove methods test for.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// The connection point found through the container. Null means it is not yet set up or has
    /// been released, and every add method checks it to decide whether Init must run first.
    /// </summary>
    private UCOMIConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point and starts an empty helper list. It is called only from the
    /// add methods, while they hold the instance lock, whenever m_ConnectionPoint is null.
    /// </summary>
    private void Init()
    {
        UCOMIConnectionPoint tmpConnectionPoint = null;
        // Interface id passed by reference to FindConnectionPoint to select which of the
        // container's connection points this provider uses.
        Guid tmpIID = new Guid(0x0398c123, unchecked((short) 0x8e76), 0x4848, 0x9c, 0x92, 0xa2, 0x84, 0x0a, 0xc1, 0x8d, 0x69);
        // The method returns no status, so a failing lookup surfaces as an exception. That leaves
        // m_ConnectionPoint null, the add call aborts, and a later add retries Init.
        m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
        // Assigned only after the lookup returns, so a failed lookup never leaves the field partly
        // set up.
        m_ConnectionPoint = tmpConnectionPoint;
        // A new list each time, so helpers from before a full release are never mixed with cookies
        // from the new connection point.
        m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Subscribes one handler. Each call makes its own COM connection, so adding the same delegate
    /// twice gives two helpers with two cookies, and each needs its own remove call.
    /// </summary>
    public void add_OnAsyncSetPropertyArray(_IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler _IRWSClientEvents_OnAsyncSetPropertyArrayDelegate)
    {
        // The lock on this instance covers the null check, Init and the list update together, so
        // two first subscribers cannot both run Init.
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            // Advise registers the helper itself as the sink and returns the cookie that Unadvise
            // needs later. If Advise throws, the helper is never added and the finally block still
            // releases the lock.
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            // Only this event's delegate field is set; the helper's other delegate fields stay
            // null, which lets each remove method skip helpers that belong to other events.
            tmpSinkHelper.m_OnAsyncSetPropertyArrayDelegate = _IRWSClientEvents_OnAsyncSetPropertyArrayDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Unsubscribes one matching handler by scanning the shared list from the front. Only the first
    /// match is removed, and a delegate that was never added leaves everything unchanged.
    /// </summary>
    public void remove_OnAsyncSetPropertyArray(_IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler _IRWSClientEvents_OnAsyncSetPropertyArrayDelegate)
    {
        Monitor.Enter(this);
        try
        {
            // Captured before RemoveAt, so it still counts the helper being removed. A null list
            // (no subscription yet, or none left) counts as 0, so the handler is ignored.
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                // Delegate Equals compares target and method, so a new delegate built from the
                // same method on the same object matches one added earlier.
                if ((tmpSinkHelper.m_OnAsyncSetPropertyArrayDelegate != null) && tmpSinkHelper.m_OnAsyncSetPropertyArrayDelegate.Equals(_IRWSClientEvents_OnAsyncSetPropertyArrayDelegate))
                {
                    // The helper leaves the list before Unadvise, and the loop breaks right after,
                    // so the shifted indexes are never read.
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    // numsinks counts helpers of every event kind, so the point is released only
                    // when the helper just removed was the last one overall. For example, with 3
                    // helpers across two events, removing one leaves 2 and keeps the connection.
                    if (numsinks <= 1)
                    {
                        // Releasing the runtime wrapper and nulling both fields returns the
                        // provider to its starting state, so the next add runs Init again. The
                        // container reference stays held.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Follows the same subscription path as the other add methods: lazy Init, a fresh helper,
    /// Advise, then the cookie and this event's delegate are stored before the helper joins the
    /// list.
    /// </summary>
    public void add_OnAsyncGetPropertyPartArray(_IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler _IRWSClientEvents_OnAsyncGetPropertyPartArrayDelegate)
    {
        Monitor.Enter(this);
        try
        {
            // True on the very first subscription and again after a remove has released the
            // connection point. Otherwise the existing point and list are reused.
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            // The out cookie replaces the 0 initializer. It identifies this one connection and is
            // the only way a remove call can later detach it.
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            tmpSinkHelper.m_OnAsyncGetPropertyPartArrayDelegate = _IRWSClientEvents_OnAsyncGetPropertyPartArrayDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Detaches the first helper whose GetPropertyPartArray delegate equals the argument. Helpers
    /// subscribed for other events have null in this field and fail the first test.
    /// </summary>
    public void remove_OnAsyncGetPropertyPartArray(_IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler _IRWSClientEvents_OnAsyncGetPropertyPartArrayDelegate)
    {
        Monitor.Enter(this);
        try
        {
            // If Init ran but Advise then threw, the list exists but is empty, so this is 0 and
            // the loop does nothing.
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                if ((tmpSinkHelper.m_OnAsyncGetPropertyPartArrayDelegate != null) && tmpSinkHelper.m_OnAsyncGetPropertyPartArrayDelegate.Equals(_IRWSClientEvents_OnAsyncGetPropertyPartArrayDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    // Stops the COM object from calling this helper, using the cookie stored when
                    // the add method advised it.
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if (numsinks <= 1)
                    {
                        // Reached when numsinks was 1 before removal, so the list is now empty and
                        // no helper still needs the connection point.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Registers a GetPropertyArray handler as its own sink connection; the helper carries it in
    /// m_OnAsyncGetPropertyArrayDelegate.
    /// </summary>
    public void add_OnAsyncGetPropertyArray(_IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler _IRWSClientEvents_OnAsyncGetPropertyArrayDelegate)
    {
        // Monitor.Enter comes before the try, so the Exit in finally runs only once the lock has
        // actually been taken.
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            // Each helper gets a distinct cookie from the connection point, which is what lets
            // several helpers share one list and be detached individually.
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            tmpSinkHelper.m_OnAsyncGetPropertyArrayDelegate = _IRWSClientEvents_OnAsyncGetPropertyArrayDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Mirrors the other remove methods and differs only in which delegate field it compares.
    /// </summary>
    public void remove_OnAsyncGetPropertyArray(_IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler _IRWSClientEvents_OnAsyncGetPropertyArrayDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                // Checks the field for null first because Equals is called on the stored delegate,
                // not on the argument.
                if ((tmpSinkHelper.m_OnAsyncGetPropertyArrayDelegate != null) && tmpSinkHelper.m_OnAsyncGetPropertyArrayDelegate.Equals(_IRWSClientEvents_OnAsyncGetPropertyArrayDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    // The threshold is 1, not 0, because numsinks was read before RemoveAt and
                    // still includes the helper removed above.
                    if (numsinks <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Attaches a SetProperty handler. The list may hold helpers for many events at once, and a
    /// later remove for any of them scans them all.
    /// </summary>
    public void add_OnAsyncSetProperty(_IRWSClientEvents_OnAsyncSetPropertyEventHandler _IRWSClientEvents_OnAsyncSetPropertyDelegate)
    {
        Monitor.Enter(this);
        try
        {
            // Init runs inside the lock, so the lookup and the list creation are visible to any
            // later caller that takes the same lock.
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            // The cookie is stored before the delegate, and both before Add, so every helper in
            // the list already has its cookie ready for Unadvise.
            tmpSinkHelper.m_OnAsyncSetPropertyDelegate = _IRWSClientEvents_OnAsyncSetPropertyDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Undoes one add_OnAsyncSetProperty. If the same delegate was added twice, two calls are
    /// needed, and the first removes the earlier helper.
    /// </summary>
    public void remove_OnAsyncSetProperty(_IRWSClientEvents_OnAsyncSetPropertyEventHandler _IRWSClientEvents_OnAsyncSetPropertyDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                // A helper created for another event has nothing in this field, so the null test
                // skips it before Equals is tried.
                if ((tmpSinkHelper.m_OnAsyncSetPropertyDelegate != null) && tmpSinkHelper.m_OnAsyncSetPropertyDelegate.Equals(_IRWSClientEvents_OnAsyncSetPropertyDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if (numsinks <= 1)
                    {
                        // Releases the connection point only when no helper of any event remains.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Adds a GetPropertySize subscriber. Exceptions from Init or Advise reach the caller after the
    /// finally block has released the lock.
    /// </summary>
    public void add_OnAsyncGetPropertySize(_IRWSClientEvents_OnAsyncGetPropertySizeEventHandler _IRWSClientEvents_OnAsyncGetPropertySizeDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            // The connection point keeps its own reference to the helper from here until Unadvise.
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            tmpSinkHelper.m_OnAsyncGetPropertySizeDelegate = _IRWSClientEvents_OnAsyncGetPropertySizeDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// For example, with helpers [A for SetProperty, B for GetPropertySize], removing B's delegate
    /// skips index 0 (field null) and matches index 1. It removes and unadvises B, and because
    /// numsinks was 2 it keeps the point, leaving [A].
    /// </summary>
    public void remove_OnAsyncGetPropertySize(_IRWSClientEvents_OnAsyncGetPropertySizeEventHandler _IRWSClientEvents_OnAsyncGetPropertySizeDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                if ((tmpSinkHelper.m_OnAsyncGetPropertySizeDelegate != null) && tmpSinkHelper.m_OnAsyncGetPropertySizeDelegate.Equals(_IRWSClientEvents_OnAsyncGetPropertySizeDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if (numsinks <= 1)
                    {
                        // Both fields are cleared together. The remove methods rely on the null
                        // list to skip their loop, which keeps them from touching the null
                        // connection point.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes a GetPropertyPart handler by the same lazy-init, Advise and record sequence.
    /// </summary>
    public void add_OnAsyncGetPropertyPart(_IRWSClientEvents_OnAsyncGetPropertyPartEventHandler _IRWSClientEvents_OnAsyncGetPropertyPartDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            // Stored after Advise has succeeded, so a failed Advise never leaves a half-built
            // helper in the list.
            tmpSinkHelper.m_OnAsyncGetPropertyPartDelegate = _IRWSClientEvents_OnAsyncGetPropertyPartDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes at most one GetPropertyPart subscription per call, matching by delegate equality.
    /// </summary>
    public void remove_OnAsyncGetPropertyPart(_IRWSClientEvents_OnAsyncGetPropertyPartEventHandler _IRWSClientEvents_OnAsyncGetPropertyPartDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                // Only GetPropertyPart helpers can pass here, because every other helper leaves
                // this field null.
                if ((tmpSinkHelper.m_OnAsyncGetPropertyPartDelegate != null) && tmpSinkHelper.m_OnAsyncGetPropertyPartDelegate.Equals(_IRWSClientEvents_OnAsyncGetPropertyPartDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if (numsinks <= 1)
                    {
                        // From here until the next add, the provider holds only the container, and
                        // every remove call finds a null list.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes a GetProperty handler; its helper is appended to the end of the shared list.
    /// </summary>
    public void add_OnAsyncGetProperty(_IRWSClientEvents_OnAsyncGetPropertyEventHandler _IRWSClientEvents_OnAsyncGetPropertyDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            // The call happens under the instance lock, so no remove can run between Advise and
            // the helper being listed.
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            tmpSinkHelper.m_OnAsyncGetPropertyDelegate = _IRWSClientEvents_OnAsyncGetPropertyDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Scans the helpers in add order, so when the same delegate was added more than once, the
    /// oldest subscription goes first.
    /// </summary>
    public void remove_OnAsyncGetProperty(_IRWSClientEvents_OnAsyncGetPropertyEventHandler _IRWSClientEvents_OnAsyncGetPropertyDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                if ((tmpSinkHelper.m_OnAsyncGetPropertyDelegate != null) && tmpSinkHelper.m_OnAsyncGetPropertyDelegate.Equals(_IRWSClientEvents_OnAsyncGetPropertyDelegate))
                {
                    // After RemoveAt, later helpers shift down one index, which is harmless
                    // because the loop ends at the break below.
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if (numsinks <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Attaches a GetCommand handler through its own helper and cookie.
    /// </summary>
    public void add_OnAsyncGetCommand(_IRWSClientEvents_OnAsyncGetCommandEventHandler _IRWSClientEvents_OnAsyncGetCommandDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            // The delegate goes into the GetCommand field only, which ties this helper to that one
            // event for later removal.
            tmpSinkHelper.m_OnAsyncGetCommandDelegate = _IRWSClientEvents_OnAsyncGetCommandDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Detaches one GetCommand handler; if nothing matches, the loop finishes without any COM call.
    /// </summary>
    public void remove_OnAsyncGetCommand(_IRWSClientEvents_OnAsyncGetCommandEventHandler _IRWSClientEvents_OnAsyncGetCommandDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                if ((tmpSinkHelper.m_OnAsyncGetCommandDelegate != null) && tmpSinkHelper.m_OnAsyncGetCommandDelegate.Equals(_IRWSClientEvents_OnAsyncGetCommandDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    // The cookie from the matching helper is used, never one from another helper,
                    // because the helper was taken from the list by index.
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if (numsinks <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Registers a GetMessageStatus handler, running Init first if no connection point is held.
    /// </summary>
    public void add_OnAsyncGetMessageStatus(_IRWSClientEvents_OnAsyncGetMessageStatusEventHandler _IRWSClientEvents_OnAsyncGetMessageStatusDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            // Each add, whatever its event, calls Advise on the same shared connection point.
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            tmpSinkHelper.m_OnAsyncGetMessageStatusDelegate = _IRWSClientEvents_OnAsyncGetMessageStatusDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes the first helper whose GetMessageStatus delegate equals the argument and releases
    /// the point if it was the last helper.
    /// </summary>
    public void remove_OnAsyncGetMessageStatus(_IRWSClientEvents_OnAsyncGetMessageStatusEventHandler _IRWSClientEvents_OnAsyncGetMessageStatusDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                if ((tmpSinkHelper.m_OnAsyncGetMessageStatusDelegate != null) && tmpSinkHelper.m_OnAsyncGetMessageStatusDelegate.Equals(_IRWSClientEvents_OnAsyncGetMessageStatusDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    // With a single GetMessageStatus helper, numsinks is 1, so this branch clears
                    // everything after the Unadvise above.
                    if (numsinks <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes a SendMessage handler with a separate COM connection.
    /// </summary>
    public void add_OnAsyncSendMessage(_IRWSClientEvents_OnAsyncSendMessageEventHandler _IRWSClientEvents_OnAsyncSendMessageDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            // Only one delegate field per helper is filled, here the SendMessage one.
            tmpSinkHelper.m_OnAsyncSendMessageDelegate = _IRWSClientEvents_OnAsyncSendMessageDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Matches on the SendMessage field only. The same delegate object added under another event is
    /// not removed by this call.
    /// </summary>
    public void remove_OnAsyncSendMessage(_IRWSClientEvents_OnAsyncSendMessageEventHandler _IRWSClientEvents_OnAsyncSendMessageDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                if ((tmpSinkHelper.m_OnAsyncSendMessageDelegate != null) && tmpSinkHelper.m_OnAsyncSendMessageDelegate.Equals(_IRWSClientEvents_OnAsyncSendMessageDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    // Uses the count taken before removal, so it is true only when this was the
                    // sole helper.
                    if (numsinks <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes a LogOut handler; the lock makes concurrent adds append one at a time.
    /// </summary>
    public void add_OnAsyncLogOut(_IRWSClientEvents_OnAsyncLogOutEventHandler _IRWSClientEvents_OnAsyncLogOutDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            // Binds the LogOut delegate to this helper's cookie for later lookup by
            // remove_OnAsyncLogOut.
            tmpSinkHelper.m_OnAsyncLogOutDelegate = _IRWSClientEvents_OnAsyncLogOutDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Unsubscribes one LogOut handler; other events' handlers are untouched unless this removal
    /// empties the list.
    /// </summary>
    public void remove_OnAsyncLogOut(_IRWSClientEvents_OnAsyncLogOutEventHandler _IRWSClientEvents_OnAsyncLogOutDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                if ((tmpSinkHelper.m_OnAsyncLogOutDelegate != null) && tmpSinkHelper.m_OnAsyncLogOutDelegate.Equals(_IRWSClientEvents_OnAsyncLogOutDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if (numsinks <= 1)
                    {
                        // Once the last helper is gone, the point's wrapper is released here, and
                        // a new add must look it up again via Init.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes a LogIn handler, creating the connection point on first use.
    /// </summary>
    public void add_OnAsyncLogIn(_IRWSClientEvents_OnAsyncLogInEventHandler _IRWSClientEvents_OnAsyncLogInDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            // Sets the LogIn field, which remove_OnAsyncLogIn later compares.
            tmpSinkHelper.m_OnAsyncLogInDelegate = _IRWSClientEvents_OnAsyncLogInDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes one LogIn subscription. A null list means nothing is subscribed, and the call just
    /// returns.
    /// </summary>
    public void remove_OnAsyncLogIn(_IRWSClientEvents_OnAsyncLogInEventHandler _IRWSClientEvents_OnAsyncLogInDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                if ((tmpSinkHelper.m_OnAsyncLogInDelegate != null) && tmpSinkHelper.m_OnAsyncLogInDelegate.Equals(_IRWSClientEvents_OnAsyncLogInDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    // Detaches the COM callback for this helper before the possible release below,
                    // so Unadvise always runs on a live connection point.
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if (numsinks <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Subscribes an OnAsync handler; its helper is matched later through m_OnAsyncDelegate alone.
    /// </summary>
    public void add_OnAsync(_IRWSClientEvents_OnAsyncEventHandler _IRWSClientEvents_OnAsyncDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = new TaltaVia._IRWSClientEvents_SinkHelper();
            int cookie = 0;
            m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
            tmpSinkHelper.m_dwCookie = cookie;
            // Only the OnAsync field is set, so helpers for the longer-named events never match in
            // remove_OnAsync.
            tmpSinkHelper.m_OnAsyncDelegate = _IRWSClientEvents_OnAsyncDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Detaches the first helper whose OnAsync delegate equals the argument, following the same
    /// release rule as the other remove methods.
    /// </summary>
    public void remove_OnAsync(_IRWSClientEvents_OnAsyncEventHandler _IRWSClientEvents_OnAsyncDelegate)
    {
        Monitor.Enter(this);
        try
        {
            int numsinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            for (int index = 0; index < numsinks; index++)
            {
                TaltaVia._IRWSClientEvents_SinkHelper tmpSinkHelper = (TaltaVia._IRWSClientEvents_SinkHelper) m_aEventSinkHelpers[index];
                if ((tmpSinkHelper.m_OnAsyncDelegate != null) && tmpSinkHelper.m_OnAsyncDelegate.Equals(_IRWSClientEvents_OnAsyncDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if (numsinks <= 1)
                    {
                        // Clearing the list here also makes every other remove method a no-op
                        // until the next add.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Only stores the container, so constructing the provider makes no COM calls. The cast throws
    /// InvalidCastException if the object is not a UCOMIConnectionPointContainer.
    /// </summary>
    public _IRWSClientEvents_EventProvider(object container)
    {
        m_ConnectionPointContainer = (UCOMIConnectionPointContainer) container;
    }

    /// <summary>
    /// Only suppresses finalization of this object. Connection cleanup happens solely through the
    /// remove methods, when the last helper is removed.
    /// </summary>
    public void Dispose()
    {
        System.GC.SuppressFinalize(this);
    }
}

}
