namespace MIPPARAMLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    internal sealed partial class _IMipPropListCtrlEvents_EventProvider : _IMipPropListCtrlEvents_Event, IDisposable
    {
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Finds the connection point for the event interface given by the byte array and starts an
        /// empty helper list.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint ConnectionPoint = null;
            Guid iidliid = new Guid(new byte[] { 
              0x3f, 0x3d, 0x7e, 0x23, 0x83, 0x1b, 190, 0x42, 0xb3, 0xd8, 0xfb, 0xc9, 0xad, 0xfb, 0xbb, 0xcb
          });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iidliid, out ConnectionPoint);
            this.m_ConnectionPoint = (UCOMIConnectionPoint)ConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Only the container is stored; the connection point is looked up later by Init.
        /// </summary>
        public _IMipPropListCtrlEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
