/*
 * Holds an event subscription opened on a NetHandle at construction and stopped at finalization.
 */
using sdk.cs.netmanager;
using System;

namespace facet
{
    class CEventSubscribe
    {
        private NetHandle netHandle = null;
        public UInt32 alarmHandle = 0;
        public CEventSubscribe(NetHandle handle)
        {
            netHandle = handle;

            alarmHandle = netHandle.StartEventSubscribe(IntPtr.Zero, 3000);
        }
        /// <summary>
        /// Finalizers run at garbage collection, so the stop happens at an unpredictable time.
        /// </summary>
        ~CEventSubscribe()
        {
            netHandle.StopEventSubscribe(alarmHandle);
        }
    }
}
