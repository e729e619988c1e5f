/*
 * Bridges .NET event subscriptions to a COM object's outgoing event interface through its
 * connection point. Each `add` accessor creates a fresh sink helper, registers it with `Advise`,
 * stores one handler in it and keeps it in a list. Each `remove` accessor finds the first sink
 * holding an equal handler, unregisters it with its cookie and drops it. The connection point is
 * looked up lazily on the first subscription. It is released once the last sink is removed, so a
 * later subscription looks it up again. All of this shared state is changed only under a lock on
 * the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace XceedZipLib
{
    /// <summary>
    /// Connects .NET event handlers to the COM connection point of the zip component.
    /// </summary>
    internal sealed partial class _IXceedZipEvents_EventProvider : _IXceedZipEvents_Event, IDisposable
    {
        /// <summary>
        /// Source object given at construction; it is kept for the provider's whole life so the
        /// connection point can be looked up again after a full teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per active subscription, each a sink helper carrying one delegate and its
        /// cookie. It is null before the first subscription and after the last one is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first subscription and after the last removal; a null value is what
        /// makes AdviseSink call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast throws InvalidCastException at construction if the source does not expose
        /// connection points. No COM calls are made until a handler is added.
        /// </summary>
        public _IXceedZipEvents_EventProvider(object eventSource)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)eventSource;
        }

        /// <summary>
        /// Called only from AdviseSink under the lock, and only while no connection point is held.
        /// It finds the point and starts a new, empty sink list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // Interface identifier of the event interface whose connection point is requested,
            // built from its 16 raw bytes.
            Guid eventsInterfaceId = new Guid(new byte[] { 145, 118, 121, 219, 224, 64, 210, 17, 155, 213, 0, 96, 8, 42, 227, 114 });
            // A failed lookup surfaces as an exception from interop. Because the field is assigned
            // only afterwards, the provider stays uninitialised and the next subscription tries
            // again.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Shared body of every add accessor. The caller's lambda decides which one delegate field
        /// of the new sink is filled, so each subscription gets its own sink and its own cookie.
        /// For example, adding the same handler twice gives two sinks and two Advise calls.
        /// </summary>
        private void AdviseSink(Action<_IXceedZipEvents_SinkHelper> assignDelegate)
        {
            // Serialises adds and removes so the lazy Init, the list and the teardown in
            // UnadviseSink cannot interleave.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // The sink is registered before any delegate is stored in it. If Advise throws,
                // the sink never reaches the list and nothing needs undoing.
                _IXceedZipEvents_SinkHelper sink = new _IXceedZipEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                // The cookie is the only handle Unadvise accepts, so it is kept on the sink
                // itself.
                sink.m_dwCookie = cookie;
                assignDelegate(sink);
                // Adding to the list last means the list holds only sinks that were successfully
                // advised.
                m_aEventSinkHelpers.Add(sink);
            }
        }

        /// <summary>
        /// Shared body of every remove accessor. The selector reads the one delegate field matching
        /// the event, so sinks created for other events return null there and are skipped. Only the
        /// first matching sink is removed per call.
        /// </summary>
        private void UnadviseSink(Func<_IXceedZipEvents_SinkHelper, Delegate> selectDelegate, Delegate handler)
        {
            lock (this)
            {
                // Removing a handler that was never added, or removing after full teardown, does
                // nothing.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                // The count is taken before any removal and is used below to detect that the
                // removed sink was the last one.
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IXceedZipEvents_SinkHelper sink = (_IXceedZipEvents_SinkHelper)m_aEventSinkHelpers[i];
                    Delegate current = selectDelegate(sink);
                    // Delegate equality compares target and method, so a new delegate built from
                    // the same method and object matches the one stored at add time.
                    if (current != null && current.Equals(handler))
                    {
                        // Breaking right after RemoveAt keeps the loop index valid; the loop never
                        // continues over a list it has shortened.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        // A count of 1 taken before removal means the list is now empty. For
                        // example, with two sinks the first removal sees 2 and keeps the point;
                        // the second sees 1 and releases it.
                        if (count <= 1)
                        {
                            // Dropping the COM reference and nulling both fields returns the
                            // provider to its initial state, so the next add calls Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Every event below follows this pattern: add advises a new sink with the handler in the
        /// event's own field, and remove unadvises the first sink whose field for that event equals
        /// the handler.
        /// </summary>
        public event _IXceedZipEvents_ListingFileEventHandler ListingFile
        {
            add { AdviseSink(sink => sink.m_ListingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_ListingFileDelegate, value); }
        }

        public event _IXceedZipEvents_PreviewingFileEventHandler PreviewingFile
        {
            add { AdviseSink(sink => sink.m_PreviewingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_PreviewingFileDelegate, value); }
        }

        public event _IXceedZipEvents_InsertDiskEventHandler InsertDisk
        {
            add { AdviseSink(sink => sink.m_InsertDiskDelegate = value); }
            remove { UnadviseSink(sink => sink.m_InsertDiskDelegate, value); }
        }

        public event _IXceedZipEvents_ZipPreprocessingFileEventHandler ZipPreprocessingFile
        {
            add { AdviseSink(sink => sink.m_ZipPreprocessingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_ZipPreprocessingFileDelegate, value); }
        }

        public event _IXceedZipEvents_UnzipPreprocessingFileEventHandler UnzipPreprocessingFile
        {
            add { AdviseSink(sink => sink.m_UnzipPreprocessingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_UnzipPreprocessingFileDelegate, value); }
        }

        public event _IXceedZipEvents_SkippingFileEventHandler SkippingFile
        {
            add { AdviseSink(sink => sink.m_SkippingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_SkippingFileDelegate, value); }
        }

        public event _IXceedZipEvents_RemovingFileEventHandler RemovingFile
        {
            add { AdviseSink(sink => sink.m_RemovingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_RemovingFileDelegate, value); }
        }

        public event _IXceedZipEvents_TestingFileEventHandler TestingFile
        {
            add { AdviseSink(sink => sink.m_TestingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_TestingFileDelegate, value); }
        }

        public event _IXceedZipEvents_FileStatusEventHandler FileStatus
        {
            add { AdviseSink(sink => sink.m_FileStatusDelegate = value); }
            remove { UnadviseSink(sink => sink.m_FileStatusDelegate, value); }
        }

        public event _IXceedZipEvents_GlobalStatusEventHandler GlobalStatus
        {
            add { AdviseSink(sink => sink.m_GlobalStatusDelegate = value); }
            remove { UnadviseSink(sink => sink.m_GlobalStatusDelegate, value); }
        }

        public event _IXceedZipEvents_DiskNotEmptyEventHandler DiskNotEmpty
        {
            add { AdviseSink(sink => sink.m_DiskNotEmptyDelegate = value); }
            remove { UnadviseSink(sink => sink.m_DiskNotEmptyDelegate, value); }
        }

        public event _IXceedZipEvents_ProcessCompletedEventHandler ProcessCompleted
        {
            add { AdviseSink(sink => sink.m_ProcessCompletedDelegate = value); }
            remove { UnadviseSink(sink => sink.m_ProcessCompletedDelegate, value); }
        }

        public event _IXceedZipEvents_ZipCommentEventHandler ZipComment
        {
            add { AdviseSink(sink => sink.m_ZipCommentDelegate = value); }
            remove { UnadviseSink(sink => sink.m_ZipCommentDelegate, value); }
        }

        public event _IXceedZipEvents_QueryMemoryFileEventHandler QueryMemoryFile
        {
            add { AdviseSink(sink => sink.m_QueryMemoryFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_QueryMemoryFileDelegate, value); }
        }

        public event _IXceedZipEvents_ZippingMemoryFileEventHandler ZippingMemoryFile
        {
            add { AdviseSink(sink => sink.m_ZippingMemoryFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_ZippingMemoryFileDelegate, value); }
        }

        public event _IXceedZipEvents_UnzippingMemoryFileEventHandler UnzippingMemoryFile
        {
            add { AdviseSink(sink => sink.m_UnzippingMemoryFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_UnzippingMemoryFileDelegate, value); }
        }

        public event _IXceedZipEvents_WarningEventHandler Warning
        {
            add { AdviseSink(sink => sink.m_WarningDelegate = value); }
            remove { UnadviseSink(sink => sink.m_WarningDelegate, value); }
        }

        public event _IXceedZipEvents_InvalidPasswordEventHandler InvalidPassword
        {
            add { AdviseSink(sink => sink.m_InvalidPasswordDelegate = value); }
            remove { UnadviseSink(sink => sink.m_InvalidPasswordDelegate, value); }
        }

        public event _IXceedZipEvents_ReplacingFileEventHandler ReplacingFile
        {
            add { AdviseSink(sink => sink.m_ReplacingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_ReplacingFileDelegate, value); }
        }

        public event _IXceedZipEvents_ZipContentsStatusEventHandler ZipContentsStatus
        {
            add { AdviseSink(sink => sink.m_ZipContentsStatusDelegate = value); }
            remove { UnadviseSink(sink => sink.m_ZipContentsStatusDelegate, value); }
        }

        public event _IXceedZipEvents_DeletingFileEventHandler DeletingFile
        {
            add { AdviseSink(sink => sink.m_DeletingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_DeletingFileDelegate, value); }
        }

        public event _IXceedZipEvents_ConvertPreprocessingFileEventHandler ConvertPreprocessingFile
        {
            add { AdviseSink(sink => sink.m_ConvertPreprocessingFileDelegate = value); }
            remove { UnadviseSink(sink => sink.m_ConvertPreprocessingFileDelegate, value); }
        }

        /// <summary>
        /// The events from here on follow the same add and remove pattern, each bound to its own
        /// delegate field on the sink.
        /// </summary>
        public event _IXceedZipEvents_ListingFile64EventHandler ListingFile64
        {
            add { AdviseSink(sink => sink.m_ListingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_ListingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_PreviewingFile64EventHandler PreviewingFile64
        {
            add { AdviseSink(sink => sink.m_PreviewingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_PreviewingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_ZipPreprocessingFile64EventHandler ZipPreprocessingFile64
        {
            add { AdviseSink(sink => sink.m_ZipPreprocessingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_ZipPreprocessingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_UnzipPreprocessingFile64EventHandler UnzipPreprocessingFile64
        {
            add { AdviseSink(sink => sink.m_UnzipPreprocessingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_UnzipPreprocessingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_SkippingFile64EventHandler SkippingFile64
        {
            add { AdviseSink(sink => sink.m_SkippingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_SkippingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_RemovingFile64EventHandler RemovingFile64
        {
            add { AdviseSink(sink => sink.m_RemovingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_RemovingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_TestingFile64EventHandler TestingFile64
        {
            add { AdviseSink(sink => sink.m_TestingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_TestingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_FileStatus64EventHandler FileStatus64
        {
            add { AdviseSink(sink => sink.m_FileStatus64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_FileStatus64Delegate, value); }
        }

        public event _IXceedZipEvents_GlobalStatus64EventHandler GlobalStatus64
        {
            add { AdviseSink(sink => sink.m_GlobalStatus64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_GlobalStatus64Delegate, value); }
        }

        public event _IXceedZipEvents_ProcessCompleted64EventHandler ProcessCompleted64
        {
            add { AdviseSink(sink => sink.m_ProcessCompleted64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_ProcessCompleted64Delegate, value); }
        }

        public event _IXceedZipEvents_ReplacingFile64EventHandler ReplacingFile64
        {
            add { AdviseSink(sink => sink.m_ReplacingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_ReplacingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_DeletingFile64EventHandler DeletingFile64
        {
            add { AdviseSink(sink => sink.m_DeletingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_DeletingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_ConvertPreprocessingFile64EventHandler ConvertPreprocessingFile64
        {
            add { AdviseSink(sink => sink.m_ConvertPreprocessingFile64Delegate = value); }
            remove { UnadviseSink(sink => sink.m_ConvertPreprocessingFile64Delegate, value); }
        }

        public event _IXceedZipEvents_WritingZipContentsStatusEventHandler WritingZipContentsStatus
        {
            add { AdviseSink(sink => sink.m_WritingZipContentsStatusDelegate = value); }
            remove { UnadviseSink(sink => sink.m_WritingZipContentsStatusDelegate, value); }
        }

        /// <summary>
        /// Last event using the shared pattern; a new event needs both a matching delegate field on
        /// the sink helper and accessors like these.
        /// </summary>
        public event _IXceedZipEvents_MovingTempFileStatusEventHandler MovingTempFileStatus
        {
            add { AdviseSink(sink => sink.m_MovingTempFileStatusDelegate = value); }
            remove { UnadviseSink(sink => sink.m_MovingTempFileStatusDelegate, value); }
        }

        /// <summary>
        /// Cleanup is done in Finalize. Calling it here and then suppressing finalization stops the
        /// garbage collector from running it a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
