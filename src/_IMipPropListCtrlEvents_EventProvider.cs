/*
 * Holds the connection-point container for _IMipPropListCtrlEvents and finds its connection point
 * lazily in Init, which also starts an empty list of sink helpers.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    internal sealed partial class _IMipPropListCtrlEvents_EventProvider : _IMipPropListCtrlEvents_Event, IDisposable
    {
        /// <summary>
        /// Null until Init runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Finds the connection point for _IMipPropListCtrlEvents and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            Guid iid = typeof(_IMipPropListCtrlEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _IMipPropListCtrlEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object isn't a connection-point
            // container.
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs the finalizer's cleanup at once, then suppresses the later finalization.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
