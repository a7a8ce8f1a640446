/*
 * Lets managed code subscribe delegates to the COM events of an object that exposes connection
 * points. The constructor stores that object as a connection point container. The first add_ call
 * runs Init, as does any add_ call after the last sink has been removed; Init finds one connection
 * point and starts an empty sink list. Each add_ method creates a new sink, advises it on that
 * connection point, records the returned cookie and the handler, and keeps the sink in a list
 * shared by every event. Each remove_ method unadvises the first sink holding an equal handler for
 * its event, and when that sink was the only one left, releases the connection point and drops the
 * list so the next add_ starts over. Every add_ and remove_ call locks on the instance, so they
 * run one at a time.
 */
#pragma warning disable 1591

namespace TaltaVia
{
	using System;
	using System.Runtime.InteropServices;
	using System.Threading;
	
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal sealed partial class _IRWSScriptClientEvents_EventProvider : _IRWSScriptClientEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor from the object passed in; Init uses it again each time the
		/// provider reconnects after the last sink is removed.
		/// </summary>
		private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds the advised sinks of all events together, in the order they were added; it is null
		/// before the first add_ and after the last sink is removed, and the remove_ methods read
		/// null as an empty list.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not connected: each add_ checks it to decide whether Init must run first, and
		/// the remove_ methods set it back to null after releasing it.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the event interface identified by the GUID below and
		/// creates a fresh, empty sink list; the add_ methods call it only while m_ConnectionPoint
		/// is null and while holding the instance lock.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint pCP = null;
			Guid g = new Guid
				(new byte[] { 81, 93, 141, 126, 66, 152, 106, 64, 145, 201, 230, 218, 79, 93, 2, 43 });
			// The connection point comes back through pCP and is copied to the field only after
			// the call returns, so if the call throws the field stays null and the next add_ tries
			// Init again.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = pCP;
			// The list is created here rather than in the constructor, which is why it is null
			// until the first add_ call.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Gives the handler a sink of its own: adding the same handler twice advises two sinks
		/// with two cookies, and each later remove_ call takes away only one of them.
		/// </summary>
		public void add_OnAsyncSetPropertyArray(_IRWSScriptClientEvents_OnAsyncSetPropertyArrayEventHandler handler)
		{
			// Locking on the instance makes Init, Advise and the list update one step with respect
			// to every other add_ and remove_ call; the finally block releases the lock even when
			// Init or Advise throws.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					// Connects lazily on the first subscription, and again after a remove_ call
					// has torn the connection down.
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise registers the sink with the COM object and returns the cookie that
				// Unadvise needs later; if Advise throws, the sink is never added, so the list
				// holds only sinks that were advised.
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncSetPropertyArrayDelegate = handler;
				// Keeping the sink in the list is what lets a remove_ method find its cookie
				// later.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes the first sink whose delegate for this event equals handler; a handler that
		/// was never added, or a null handler, matches nothing and leaves all state unchanged.
		/// </summary>
		public void remove_OnAsyncSetPropertyArray(_IRWSScriptClientEvents_OnAsyncSetPropertyArrayEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// The count is read before removal, so it still includes the sink about to be
				// removed. A null list (no sink yet, or none left) counts as 0.
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				// Without this guard the do-while would read index 0 of an empty list once.
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						// The null check skips sinks with no delegate for this event, such as
						// those advised by another event's add_ method; Delegate.Equals compares
						// target and method, so a new delegate built from the same method and
						// object still finds the sink.
						if (sinkHelper.m_OnAsyncSetPropertyArrayDelegate != null
							&& sinkHelper.m_OnAsyncSetPropertyArrayDelegate.Equals(handler))
						{
							// The loop always breaks after a removal, so the indexes shifted by
							// RemoveAt are never read.
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// count still includes the removed sink, so count > 1 means other
							// sinks of any event remain and the connection must stay open.
							// Example: with sinks A and B listed, removing A sees count 2 and
							// breaks with B still advised; removing B later sees count 1 and falls
							// through to the teardown.
							if (count > 1)
							{
								break;
							}
							// Reached only when the removed sink was the last one: the connection
							// point wrapper is released and both fields are nulled, so the next
							// add_ call runs Init again.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						// No match at this index; after count entries the loop ends having changed
						// nothing.
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Shares Init, the connection point and the sink list with every other add_ method, so a
		/// subscription here also keeps the connection open for the sinks of other events.
		/// </summary>
		public void add_OnAsyncGetPropertyPartArray(_IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				// Each subscription makes its own Advise call on the COM object and gets its own
				// cookie.
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncGetPropertyPartArrayDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Because the list is shared, count covers sinks of all events. Example: with one sink for
		/// this event and one OnAsyncLogIn sink, count is 2, so removing this handler breaks before
		/// teardown and the OnAsyncLogIn sink stays advised.
		/// </summary>
		public void remove_OnAsyncGetPropertyPartArray(_IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncGetPropertyPartArrayDelegate != null
							&& sinkHelper.m_OnAsyncGetPropertyPartArrayDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							// Unadvise is passed the cookie stored by the add_ call that created
							// this sink.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							// Only a count of 1, meaning the list held just this sink, gets here.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The delegate is stored after Advise returns, but still inside the lock.
		/// </summary>
		public void add_OnAsyncGetPropertyArray(_IRWSScriptClientEvents_OnAsyncGetPropertyArrayEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncGetPropertyArrayDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// At most one sink is removed per call, so a handler added n times needs n calls to be
		/// fully removed.
		/// </summary>
		public void remove_OnAsyncGetPropertyArray(_IRWSScriptClientEvents_OnAsyncGetPropertyArrayEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncGetPropertyArrayDelegate != null
							&& sinkHelper.m_OnAsyncGetPropertyArrayDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// If Init throws, the exception leaves through the finally block with the lock released
		/// and no sink created or listed.
		/// </summary>
		public void add_OnAsyncSetProperty(_IRWSScriptClientEvents_OnAsyncSetPropertyEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncSetPropertyDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// After a teardown has nulled the list, count is 0 and the loop never runs, so further
		/// remove_ calls have no effect.
		/// </summary>
		public void remove_OnAsyncSetProperty(_IRWSScriptClientEvents_OnAsyncSetPropertyEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncSetPropertyDelegate != null
							&& sinkHelper.m_OnAsyncSetPropertyDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Sinks are appended, so list order is subscription order and each remove_ method finds
		/// the earliest matching subscription first.
		/// </summary>
		public void add_OnAsyncGetPropertySize(_IRWSScriptClientEvents_OnAsyncGetPropertySizeEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncGetPropertySizeDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Example: list [S0 holding h, S1 holding h, S2 holding g for OnAsyncLogIn]; removing h
		/// matches S0 at index 0, removes it, sees count 3 and breaks, leaving [S1, S2].
		/// </summary>
		public void remove_OnAsyncGetPropertySize(_IRWSScriptClientEvents_OnAsyncGetPropertySizeEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncGetPropertySizeDelegate != null
							&& sinkHelper.m_OnAsyncGetPropertySizeDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Like every add_ method, this one fills only its own delegate field in the new sink.
		/// </summary>
		public void add_OnAsyncGetPropertyPart(_IRWSScriptClientEvents_OnAsyncGetPropertyPartEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncGetPropertyPartDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only the field for this event is compared, so an equal delegate subscribed to another
		/// event is not touched.
		/// </summary>
		public void remove_OnAsyncGetPropertyPart(_IRWSScriptClientEvents_OnAsyncGetPropertyPartEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncGetPropertyPartDelegate != null
							&& sinkHelper.m_OnAsyncGetPropertyPartDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A sink created here stays advised until remove_OnAsyncGetProperty is called with an
		/// equal handler.
		/// </summary>
		public void add_OnAsyncGetProperty(_IRWSScriptClientEvents_OnAsyncGetPropertyEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncGetPropertyDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Teardown is decided by the total count across all events, not by how many sinks this
		/// event has.
		/// </summary>
		public void remove_OnAsyncGetProperty(_IRWSScriptClientEvents_OnAsyncGetPropertyEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncGetPropertyDelegate != null
							&& sinkHelper.m_OnAsyncGetPropertyDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The cookie is stored on the sink right after Advise so the matching remove_ call can
		/// pass it to Unadvise.
		/// </summary>
		public void add_OnAsyncGetCommand(_IRWSScriptClientEvents_OnAsyncGetCommandEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncGetCommandDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unadvise runs after RemoveAt; if it throws, the sink is already out of the list and the
		/// lock is still released by the finally block.
		/// </summary>
		public void remove_OnAsyncGetCommand(_IRWSScriptClientEvents_OnAsyncGetCommandEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncGetCommandDelegate != null
							&& sinkHelper.m_OnAsyncGetCommandDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Lazily runs Init when no connection point is held, exactly as the other add_ methods do.
		/// </summary>
		public void add_OnAsyncGetMessageStatus(_IRWSScriptClientEvents_OnAsyncGetMessageStatusEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncGetMessageStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The matching sink is found by delegate equality, not by cookie, since callers hold only
		/// the delegate.
		/// </summary>
		public void remove_OnAsyncGetMessageStatus(_IRWSScriptClientEvents_OnAsyncGetMessageStatusEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncGetMessageStatusDelegate != null
							&& sinkHelper.m_OnAsyncGetMessageStatusDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Each call adds one entry to the shared list, which only the remove_ methods shrink.
		/// </summary>
		public void add_OnAsyncSendMessage(_IRWSScriptClientEvents_OnAsyncSendMessageEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncSendMessageDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A list that is null or empty is read as count 0, so the method returns without touching
		/// the connection point.
		/// </summary>
		public void remove_OnAsyncSendMessage(_IRWSScriptClientEvents_OnAsyncSendMessageEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncSendMessageDelegate != null
							&& sinkHelper.m_OnAsyncSendMessageDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribing here after a full teardown reconnects through Init before advising the new
		/// sink.
		/// </summary>
		public void add_OnAsyncLogOut(_IRWSScriptClientEvents_OnAsyncLogOutEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncLogOutDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Reaching the teardown branch releases the single connection point used by every event,
		/// not one specific to this event.
		/// </summary>
		public void remove_OnAsyncLogOut(_IRWSScriptClientEvents_OnAsyncLogOutEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncLogOutDelegate != null
							&& sinkHelper.m_OnAsyncLogOutDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The handler and cookie are both recorded before the sink is listed, so any sink a
		/// remove_ method finds has its cookie set.
		/// </summary>
		public void add_OnAsyncLogIn(_IRWSScriptClientEvents_OnAsyncLogInEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncLogInDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// count is read once before the scan, so the do-while visits at most that many entries.
		/// </summary>
		public void remove_OnAsyncLogIn(_IRWSScriptClientEvents_OnAsyncLogInEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncLogInDelegate != null
							&& sinkHelper.m_OnAsyncLogInDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Follows the same sequence as the other add_ methods: lock, connect if needed, advise,
		/// record the cookie and handler, then list the sink.
		/// </summary>
		public void add_OnAsync(_IRWSScriptClientEvents_OnAsyncEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IRWSScriptClientEvents_SinkHelper sinkHelper = new _IRWSScriptClientEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnAsyncDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first sink whose delegate for this event equals handler; the teardown
		/// happens only if the list held nothing else.
		/// </summary>
		public void remove_OnAsync(_IRWSScriptClientEvents_OnAsyncEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						_IRWSScriptClientEvents_SinkHelper sinkHelper = (_IRWSScriptClientEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_OnAsyncDelegate != null
							&& sinkHelper.m_OnAsyncDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only stores the container; no COM call is made until the first add_, and the cast throws
		/// InvalidCastException if the object does not implement UCOMIConnectionPointContainer.
		/// </summary>
		public _IRWSScriptClientEvents_EventProvider(object connectionPointContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)connectionPointContainer;
		}

		/// <summary>
		/// Only suppresses finalization; it neither unadvises sinks nor releases the connection
		/// point, which happens only through the remove_ methods.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
}

#pragma warning restore 1591
