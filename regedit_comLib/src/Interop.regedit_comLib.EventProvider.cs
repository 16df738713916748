/*
 * Wraps a COM object's connection-point container so event sinks can be attached and later
 * detached. Init looks up the connection point for the _IregeditEvents interface and starts an
 * empty list of sink helpers, while Cleanup unadvises those helpers and releases the connection
 * point, from either Dispose or the finalizer.
 */
namespace regedit_comLib {
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using System.ComponentModel.Design;

    internal interface _IregeditEvents_Event {
    }

    /// <summary>
    ///EventProvider for Iregedit</summary>
    internal sealed partial class _IregeditEvents_EventProvider : object, _IregeditEvents_Event, IDisposable {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            IConnectionPoint result = null;
            // The interface GUID picks which of the container's connection points to fetch.
            Guid guid = typeof(_IregeditEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out result);
            this.m_ConnectionPoint = result;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        ///Constructor</summary>
        public _IregeditEvents_EventProvider(object container) {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        public void Dispose() {
            this.Cleanup();
            // Cleanup has already run, so the finalizer is not needed.
            System.GC.SuppressFinalize(this);
        }
        ~_IregeditEvents_EventProvider() {
            this.Cleanup();
        }
        /// <summary>
        ///Unadvises every sink helper and releases the connection point, on Dispose or when collected</summary>
        private void Cleanup() {
            // After a first Cleanup this field is null, so a repeated Dispose or the later
            // finalizer does nothing.
            if (this.m_ConnectionPoint == null) {
                return;
            }
            foreach (_IregeditEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                // Each helper's cookie identifies its own advise connection.
                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            }
            this.m_aEventSinkHelpers.Clear();
            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
            this.m_ConnectionPoint = null;
        }
    }
}
