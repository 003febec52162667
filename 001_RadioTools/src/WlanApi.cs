using System;
using System.Runtime.InteropServices;
using JALVATRA.RadioTools.WLAN;

/// <summary>
/// Two 32-bit unsigned values, marshalled as four-byte fields in declaration order.
/// </summary>
internal struct UIntPair
{
    [MarshalAs(UnmanagedType.U4)] public UInt32 First;
    [MarshalAs(UnmanagedType.U4)] public UInt32 Second;
}

/// <summary>
/// An inclusive-looking low and high pair of 32-bit values, laid out sequentially.
/// </summary>
internal struct UIntRange
{
    [MarshalAs(UnmanagedType.U4)] public UInt32 Low;
    [MarshalAs(UnmanagedType.U4)] public UInt32 High;
}

/// <summary>
/// P/Invoke bindings for wlanapi.dll; list pointers returned by these calls are native memory that
/// must be released with WlanFreeMemory.
/// </summary>
internal static class WlanNativeMethods
{
    #region Delegates

    /// <summary>
    /// Callback that is invoked when an event occurs that belongs to the 
    /// notification source specified when the callback is registered.
    /// </summary>
    /// <param name="data">Pointer to a WLAN_NOTIFICATION_DATA structure. 
    /// The notification source in the structure determines the type of 
    /// data passed.</param>
    /// <param name="context">Optional context information.</param>
    /// <remarks>
    /// See WLANAPI.H.WLAN_NOTIFICATION_CALLBACK callback.
    /// </remarks>
    public delegate void WlanNotificationCallback(ref WLAN_NOTIFICATION_DATA data, IntPtr context);

    #endregion

    #region Externally imported API

    #region WlanOpenHandle

    /// <summary>
    /// WlanOpenHandle function opens a connection to the server by clients.
    /// </summary>
    /// <param name="dwClientVersion">Client version.</param>
    /// <param name="pReserved">For future use.</param>
    /// <param name="pdwNegotiatedVersion">The negotiated version.</param>
    /// <param name="phCLientHandle">Handle to the server.</param>
    /// <returns>If the return value is ERROR_SUCCESS then it succeeded.
    /// Else this returns an error code that indicates the error.</returns>
    [DllImport("wlanapi.dll")]
    public static extern int
    WlanOpenHandle
    (
        [In] uint dwClientVersion,
        [In, Out] IntPtr pReserved,
        out UInt32 pdwNegotiatedVersion,
        out IntPtr phCLientHandle
    );

    #endregion

    #region WlanCloseHandle

    /// <summary>
    /// WlanCloseHandle function closes a connection to the server.
    /// </summary>
    /// <param name="wlanHandle">Handle to the server. This handle is 
    /// obtained by using the WlanOpenHandle function.</param>
    /// <param name="pResrevd">For future use.</param>
    /// <returns>If the return value is ERROR_SUCCESS then it succeeded.
    /// Else this returns an error code that indicates the error.
    /// </returns>
    [DllImport("wlanapi.dll")]
    public static extern int
    WlanCloseHandle
    (
        [In] IntPtr wlanHandle,
        [In, Out] IntPtr pResrevd
    );

    #endregion

    #region WlanEnumInterfaces

    /// <summary>
    /// WlanEnumInterfaces enumerates all the wireless LAN interfaces and 
    /// returns their information.
    /// </summary>
    /// <param name="wlanHandle">Previously negotiated handle to use 
    /// WLAN API.</param>
    /// <param name="pReserved">For future use.</param>
    /// <param name="ppInterfaceList">List of the WLAN interfaces and 
    /// their information that are returned.</param>
    /// <returns>If the return value is ERROR_SUCCESS then it succeeded.
    /// Else this returns an error code that indicates the error.
    /// </returns>
    [DllImport("wlanapi.dll")]
    public static extern int
    WlanEnumInterfaces
    (
        [In] IntPtr wlanHandle,
        [In, Out] IntPtr pReserved,
        out IntPtr ppInterfaceList
    );

    #endregion

    #region WlanGetNetworkBssList

    /// <summary>
    /// WlanGetNetworkBssList function retrieves the basic service set(BSS)
    /// list list of the specified wireless network or all wireless 
    /// networks.
    /// </summary>
    /// <param name="wlanHandle">Handle to the server. This parameter 
    /// cannot be NULL.</param>
    /// <param name="interfaceGuid">The WLAN interface GUID.
    /// </param>
    /// <param name="dot11SsidInt">Pointer to the DOT11_SSID structure.</param>
    /// <param name="dot11BssType">Specifies the type of network from which
    /// BSS list needs to be retrieved.</param>
    /// <param name="securityEnabled">TRUE if WEP or WPA is enabled. 
    /// FALSE if WEP or WPA is disabled for the wireless network.</param>
    /// <param name="reservedPtr">For future use.</param>
    /// <param name="wlanBssList">Output pointer to a WLAN_BSS_LIST 
    /// structure that contains the list of BSS table entries. 
    /// You must free this memory with WlanFreeMemory().</param>
    /// <returns>If the return value is ERROR_SUCCESS then the request 
    /// was successful. Otherwise, see wlanapi.h for error codes.</returns>
    [DllImport("wlanapi.dll")]
    public static extern int
    WlanGetNetworkBssList
    (
        [In] IntPtr wlanHandle,
        [In, MarshalAs(UnmanagedType.LPStruct)] Guid interfaceGuid,
        [In] IntPtr dot11SsidInt,
        [In] DOT11_BSS_TYPE dot11BssType,
        [In, MarshalAs(UnmanagedType.Bool)] bool securityEnabled,
        IntPtr reservedPtr,
        out IntPtr wlanBssList
        );

    #endregion

    #region WlanScan

    /// <summary>
    /// WlanScan function requests a scan for available networks.
    /// </summary>
    /// <param name="wlanHandle">Handle to the server. This parameter 
    /// cannot be NULL.</param>
    /// <param name="inferfaceGuid">The WLAN interface GUID.
    /// </param>
    /// <param name="dot11SsidInt">Pointer to the DOT11_SSID structure.</param>
    /// <param name="wlanRawData">Pointer to a WLAN_RAW_DATA structure 
    /// representing the information element(s) to be appended to the 
    /// probe request frames that are sent as part of the scanning 
    /// operation. Set this parameter to NULL if there are no information 
    /// element(s) to append.</param>
    /// <param name="reservedPtr">For future use.</param>
    /// <returns>If the function succeeds, the return value is 
    /// ERROR_SUCCESS. Otherwise, see wlanapi.h for error codes.</returns>
    [DllImport("wlanapi.dll")]
    public static extern int
    WlanScan
    (
        [In] IntPtr wlanHandle,
        [In, MarshalAs(UnmanagedType.LPStruct)] Guid inferfaceGuid,
        [In] IntPtr dot11SsidInt,
        [In] IntPtr wlanRawData,
        [In, Out] IntPtr reservedPtr
    );

    #endregion

    #region WlanRegisterNotification

    /// <summary>
    /// WlanRegisterNotification function registers and unregisters 
    /// notifications.
    /// </summary>
    /// <param name="wlanHandle">Handle to the server. This parameter 
    /// cannot be NULL.</param>
    /// <param name="dwNotifSource">Set of notification sources.</param>
    /// <param name="bDuplicatesOK">TRUE if duplicate notifications 
    /// should be ignored. FALSE if duplicate notifications should not be 
    /// ignored.</param>
    /// <param name="funcCallback">
    /// The callback function that receives the notification. 
    /// Set this parameter to NULL for unregistering notifications.
    /// </param>
    /// <param name="callbackContext">Optional context information.</param>
    /// <param name="pReserved">For future use.</param>
    /// <param name="wlanNotificationSource">Set that contains the previously 
    /// registered notification sources if call of the function succeeds.</param>
    /// <returns>If the return value is ERROR_SUCCESS then the request was 
    /// successful; otherwise, see wlanapi.h for error codes.</returns>
    [DllImport("wlanapi.dll")]
    public static extern int
    WlanRegisterNotification
    (
        [In] IntPtr wlanHandle,
        [In] WLAN_NOTIFICATION_SOURCE dwNotifSource,
        [In, MarshalAs(UnmanagedType.Bool)] bool bDuplicatesOK,
        [In] WlanNativeMethods.WlanNotificationCallback funcCallback,
        [In] IntPtr callbackContext,
        [In] IntPtr pReserved,
        out IntPtr wlanNotificationSource
    );

    #endregion

    #region WlanFreeMemory

    /// <summary>
    /// WlanFreeMemory function frees memory. Any memory returned from 
    /// Native Wifi functions should be freed using the WlanFreeMemory function.
    /// </summary>
    /// <param name="pMemory">Pointer to the memory to free.</param>
    [DllImport("wlanapi.dll")]
    public static extern void WlanFreeMemory(IntPtr pMemory);

    #endregion

    #endregion

}
