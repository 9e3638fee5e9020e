/*
 * Sink object advised on the COM connection point: COM calls its three methods, and each forwards
 * to the delegate stored for that event, if there is one. The provider sets only one delegate per
 * helper and keeps the cookie here so it can unadvise that helper later.
 */
namespace MIPPARAMLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface None exposes only IMipParameterEvents to COM.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IMipParameterEvents_SinkHelper : IMipParameterEvents
    {
        public IMipParameterEvents_DisconnectEventHandler m_DisconnectDelegate;
        public IMipParameterEvents_OnInfoChangedEventHandler m_OnInfoChangedDelegate;
        public IMipParameterEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        /// <summary>
        /// Filled by ConnectionPoint.Advise through an out argument and passed back to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void Disconnect()
        {
            // Copying the field to a local makes the null check and the call use the same
            // delegate, even if the field changes in between.
            IMipParameterEvents_DisconnectEventHandler handler = this.m_DisconnectDelegate;
            if (handler != null)
            {
                handler();
            }
        }

        public void OnInfoChanged()
        {
            IMipParameterEvents_OnInfoChangedEventHandler handler = this.m_OnInfoChangedDelegate;
            if (handler != null)
            {
                handler();
            }
        }

        public void OnValueChanged()
        {
            IMipParameterEvents_OnValueChangedEventHandler handler = this.m_OnValueChangedDelegate;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers; every delegate starts null, so
        /// events do nothing until one is set.
        /// </summary>
        internal IMipParameterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DisconnectDelegate = null;
            this.m_OnInfoChangedDelegate = null;
            this.m_OnValueChangedDelegate = null;
        }
    }
}
