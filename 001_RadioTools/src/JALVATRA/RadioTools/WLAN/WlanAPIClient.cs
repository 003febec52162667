/*
 * Wraps the native WLAN client API. Initialize opens a client handle and registers for
 * notifications from all sources, and GetInterfaces, GetNetworkBSSList and TriggerWlanScan then
 * work through that handle. Native lists are copied into managed lists and their buffers freed,
 * and nonzero return codes become Win32Exception. Notifications are raised again as the
 * WlanNotification event, and Dispose or the finalizer closes the handle once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.ComponentModel;
using System.Security.Permissions;
using System.Security.Principal;

using System.Security.AccessControl;
using System.Security.Policy;

namespace JALVATRA.RadioTools.WLAN
{
    public class WlanAPIClient : IDisposable
    {
        /// <summary>
        /// This is the client version asked of WlanOpenHandle; the version actually agreed comes
        /// back in negotiatedVersion and is not kept.
        /// </summary>
        private const uint WLAN_CLIENT_VERSION_VISTA = 2;

        /// <summary>
        /// This stays IntPtr.Zero until Initialize succeeds, and every native call below passes it.
        /// </summary>
        private IntPtr _client;
        /// <summary>
        /// Holding the delegate in a field keeps it reachable by the garbage collector while native
        /// code may still call it.
        /// </summary>
        private WlanNativeMethods.WlanNotificationCallback _wlanCallback;
        private EventHandler<WlanNotificationEventArgs> _wlanNotificationHnd;

        private bool disposed = false;

        public WlanAPIClient()
        {
        }

        public event EventHandler<WlanNotificationEventArgs> WlanNotification
        {
            add { _wlanNotificationHnd += value; }
            remove { _wlanNotificationHnd -= value; }
        }

        /// <summary>
        /// This must run before the other methods. If registration throws, the handle already
        /// opened stays in _client and is closed by Dispose.
        /// </summary>
        public void Initialize()
        {
            uint negotiatedVersion;
            ThrowIfError(WlanNativeMethods.WlanOpenHandle(WLAN_CLIENT_VERSION_VISTA, IntPtr.Zero, out negotiatedVersion, out _client));

            _wlanCallback = WlanNotificationCallback;
            IntPtr prevCallback;
            ThrowIfError(WlanNativeMethods.WlanRegisterNotification(_client, WLAN_NOTIFICATION_SOURCE.ALL, false, _wlanCallback, IntPtr.Zero, IntPtr.Zero, out prevCallback));
        }

        public List<WLAN_INTERFACE_INFO> GetInterfaces()
        {
            IntPtr wlanInterfacePtr;
            ThrowIfError(WlanNativeMethods.WlanEnumInterfaces(_client, IntPtr.Zero, out wlanInterfacePtr));

            try
            {
                // The buffer starts with a header whose Low field is used as the entry count, and
                // the entries follow it directly.
                UIntRange wlanInterfaceList = (UIntRange)Marshal.PtrToStructure(wlanInterfacePtr, typeof(UIntRange));
                List<WLAN_INTERFACE_INFO> retList = new List<WLAN_INTERFACE_INFO>();

                // This is the address of the first entry; if the header marshals to 8 bytes,
                // entries start 8 bytes past the pointer.
                Int64 memoryAddress = wlanInterfacePtr.ToInt64() + Marshal.SizeOf(wlanInterfaceList);

                for (int i = 0; i < wlanInterfaceList.Low; i++)
                {
                    WLAN_INTERFACE_INFO wii = (WLAN_INTERFACE_INFO)Marshal.PtrToStructure(new IntPtr(memoryAddress), typeof(WLAN_INTERFACE_INFO));
                    retList.Add(wii);

                    // Each step moves by one entry's marshaled size, so entry i is read at the
                    // header size plus i times that size.
                    memoryAddress += Marshal.SizeOf(wii);
                }

                return retList;
            }
            finally
            {
                // This runs whether or not marshaling throws, so the native buffer is freed in
                // every case.
                WlanNativeMethods.WlanFreeMemory(wlanInterfacePtr);
            }
        }

        public List<WLAN_BSS_ENTRY> GetNetworkBSSList(Guid interfaceGuid)
        {
            IntPtr wlanWlanBSSPtr;
            ThrowIfError(WlanNativeMethods.WlanGetNetworkBssList(_client, interfaceGuid, IntPtr.Zero, DOT11_BSS_TYPE.Any, false, IntPtr.Zero, out wlanWlanBSSPtr));

            try
            {
                // Here the header is read as a UIntPair, and its Second field, not its first,
                // gives the entry count.
                UIntPair wlanBSSList = (UIntPair)Marshal.PtrToStructure(wlanWlanBSSPtr, typeof(UIntPair));
                List<WLAN_BSS_ENTRY> retList = new List<WLAN_BSS_ENTRY>();

                Int64 memoryAddress = wlanWlanBSSPtr.ToInt64() + Marshal.SizeOf(wlanBSSList);

                for (int i = 0; i < wlanBSSList.Second; i++)
                {
                    WLAN_BSS_ENTRY wbe = (WLAN_BSS_ENTRY)Marshal.PtrToStructure(new IntPtr(memoryAddress), typeof(WLAN_BSS_ENTRY));
                    retList.Add(wbe);

                    memoryAddress += Marshal.SizeOf(wbe);
                }

                return retList;
            }
            finally
            {
                WlanNativeMethods.WlanFreeMemory(wlanWlanBSSPtr);
            }
        }

        /// <summary>
        /// WlanScan only requests a scan, and this returns without waiting for the scan to finish.
        /// </summary>
        public void TriggerWlanScan(Guid interfaceGuid)
        {
            ThrowIfError(WlanNativeMethods.WlanScan(_client, interfaceGuid, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero));
        }
        /// <summary>
        /// Native code invokes this; the data is wrapped in event args for each subscriber, and
        /// nothing is raised when no handler is attached.
        /// </summary>
        private void WlanNotificationCallback(ref WLAN_NOTIFICATION_DATA data, IntPtr context)
        {
            _wlanNotificationHnd?.Invoke(this, new WlanNotificationEventArgs(data));
        }

        private static void ThrowIfError(int win32ErrorCode)
        {
            if (win32ErrorCode != 0)
            {
                throw new Win32Exception(win32ErrorCode);
            }
        }
        /// <summary>
        /// The flag makes repeated calls do nothing. Errors from closing the handle are swallowed
        /// and the flag is set anyway, and disposing is not read, so the finalizer does the same
        /// work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    if (this._client != IntPtr.Zero)
                    {
                        WlanNativeMethods.WlanCloseHandle(this._client, IntPtr.Zero);
                    }
                }
                catch { }

                this.disposed = true;
            }
        }

        ~WlanAPIClient()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// SuppressFinalize keeps the finalizer from closing the handle a second time.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }


        public class WlanNotificationEventArgs : EventArgs
        {
            private readonly WLAN_NOTIFICATION_DATA notificationData;
            public WlanNotificationEventArgs(WLAN_NOTIFICATION_DATA notificationData)
            {
                this.notificationData = notificationData;
            }
            public WLAN_NOTIFICATION_DATA NotificationData
            {
                get { return notificationData; }
            }
        }
    }
}
