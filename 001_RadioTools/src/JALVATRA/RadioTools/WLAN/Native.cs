using System;
using System.Runtime.InteropServices;

namespace JALVATRA.RadioTools.WLAN
{
	/// <summary>Enumeration of 802.11 BSS Types.</summary>
	/// <remarks>Enumeration of elements WlanApi.h that specify the BSS types desired by a client when calling WlanScan().</remarks>
	public enum DOT11_BSS_TYPE
	{
		/// <summary>
		/// These values are passed to native code, so they must stay at 1 to 3.
		/// </summary>
		Infrastructure = 1,
		Independent = 2,
		Any = 3
	}

	/// <summary>Enumeration of 802.11 PHY types.</summary>
	/// <remarks>Enumeration of elements WlanApi.h that specify the PHY type field of the BSSEntry within Wlan_Api.</remarks>
	public enum DOT11_PHY_TYPE : uint
	{
		/// <summary>
		/// Unknown and Any share 0, so converting 0 to a name can return either one.
		/// </summary>
		Unknown = 0x00000000,
		Any = 0x00000000,
		FHSS = 1,
		DSSS = 2,
		IrBaseband = 3,
		OFDM = 4,
		HRDSSS = 5,
		ERP = 6,
		/// <summary>
		/// Vendor-specific PHY types fill the range from IHV_Start to IHV_End and are not named one
		/// by one.
		/// </summary>
		IHV_Start = 0x80000000,
		IHV_End = 0xffffffff
	}

	/// <summary>Represents <a href="http://msdn.microsoft.com/en-us/library/dd439518(v=vs.85).aspx">WLAN_BSS_ENTRY</a>.</summary>
	/// <remarks>The WLAN_BSS_ENTRY structure, as defined by Wzc.H, defines a network BSSID, its SSID, the RSSI value,
	/// radio band values, and other information that describes the BSSID's attributes.</remarks>
	[StructLayout(LayoutKind.Sequential)]
	public struct WLAN_BSS_ENTRY
	{
		/// <summary>SSID of the basic service set (BSS).</summary>
		public DOT11_SSID dot11Ssid;

		/// <summary>The PHY ID on the wireless LAN card from which the BSS was detected. PHY IDs are a sequential number starting from zero.</summary>
		/// <remarks>For example, if an infrared LAN card supports only one PHY, its ID is 0. If a radio frequency hopping (FHSS) LAN
		/// card supports multiple PHY IDs, the IDs are 0, 1, …, N-1, where N is the number of PHYs and could range from 0
		/// to 255.</remarks>
		public UInt32 phyId;

		/// <summary>Basic service set identifier (BSSID)</summary>
		/// <remarks>48-bit IEEE MAC address</remarks>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[] dot11Bssid;

		/// <summary>Type of the BSS network that is being searched for.</summary>
		public DOT11_BSS_TYPE dot11BssType;

		/// <summary>PHY type.</summary>
		public DOT11_PHY_TYPE dot11BssPhyType;

		/// <summary>Received Signal Strength Indicator (RSSI).</summary>
		/// <remarks>The value of this field ranges from –200 through –55 (dBm), and higher signal levels have greater values.</remarks>
		public Int32 rssi;

		/// <summary>The signal quality of wireless LAN.</summary>
		/// <remarks>When the driver calculates this value, it ranges from 0 to 100, and a higher value means better signal reception.</remarks>
		public UInt32 linkQuality;

		/// <summary>Indicates whether the BSS is operating in a regulatory domain that adheres to the 802.11d specification.</summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool inRegDomain;

		/// <summary>Beacon period, in milliseconds, of the BSS that is being reported.</summary>
		/// <remarks>Beacon period is a configurable parameter of the access point.</remarks>
		public UInt16 beaconPeriod;

		/// <summary>Timestamp value of the last beacon or probe response received from this BSS. </summary>
		public UInt64 timestamp;

		/// <summary>Host timestamp value when the last beacon or probe response is received.</summary>
		public UInt64 hostTimestamp;

		/// <summary>Capability information as defined in the Beacon and Probe Response frames in the 802.11 standard.</summary>
		public UInt16 capabilityInformation;

		/// <summary>Center frequency (in kilohertz).</summary>
		public UInt32 chCenterFrequency;

		/// <summary>Wireless rates, in units of 500 KHz.</summary>
		/// <remarks>For example, a wireless rate of 2 represents a rate of (2 * 500 KHz) = 1 MHz. Units with the high bit set
		/// (example: 0x82) are basic rates.</remarks>
		public WLAN_RATE_SET wlanRateSet;

		/// <summary>Offset of the management frame information element (IE) blob from the start of this structure.</summary>
		public UInt32 ieOffset;

		/// <summary>Management frame IE blob size, in bytes.</summary>
		/// <remarks>Adding <c>IeOffset</c> to the address of this structure and then subtracting <c>IeSize</c> indicates
		/// the size of the entry, in bytes.</remarks>
		public UInt32 ieSize;
	}

	/// <summary>Represents <a href="http://msdn.microsoft.com/en-us/library/ms706181(v=vs.85).aspx">WLAN_INTERFACE_INFO</a>.</summary>
	/// <remarks>The WLAN_INTERFACE_INFO structure, as defined by Wzc.H, defines a network GUID, its SSID, and its CurrentState.</remarks>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct WLAN_INTERFACE_INFO
	{
		/// <summary>The GUID for the interface.</summary>
		public Guid interfaceGuid;

		/// <summary>dot11InterfaceDescription string corresponding to the interface.</summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public String interfaceDescription;

		/// <summary>WLAN_INTERFACE_STATE value that specifies the current state of the interface.</summary>
		public WLAN_INTERFACE_STATE isState;
	}

	/// <summary>Enumeration of values for the current state of the interface.</summary>
	/// <remarks>Enumeration of elements WlanApi.h that specify the CurrentState field of the InterfaceInfo structure within Wlan_Api. </remarks>
	public enum WLAN_INTERFACE_STATE
	{
		/// <summary>
		/// The members take the implicit values 0 to 7 in this order, and those numbers must match
		/// the native state values, so the order cannot change.
		/// </summary>
		NotReady,
		Connected,
		AdHocNetworkFormed,
		Disconnecting,
		Disconnected,
		Associating,
		Discovering,
		Authenticating
	}

	/// <remarks>Enumeration of elements in WlanApi.h that identify the notification code within the a notification.</remarks>
	public enum WLAN_NOTIFICATION_ACM
	{
		/// <summary>
		/// The order sets each code's value, with start at 0, so a notificationCode compares
		/// against these members only while the order stays as it is.
		/// </summary>
		start,  // Put new notification before this one. 
		autoconf_enabled,
		autoconf_disabled,
		background_scan_enabled,
		background_scan_disabled,
		bss_type_change,
		power_setting_change,
		scan_complete,
		scan_fail,
		connection_start,
		connection_complete,
		connection_attempt_fail,
		filter_list_change,
		interface_arrival,
		interface_removal,
		profile_change,
		profile_name_change,
		profiles_exhausted,
		network_not_available,
		network_available,
		disconnecting,
		disconnected,
		adhoc_network_state_change,
		profile_unblocked,
		screen_power_change,
		profile_blocked,
		scan_list_refresh,
		operational_state_change,
		end  // Add new notification only before this one. 
	}

	/// <summary>Contains information passed to the callback function specified in WlanRegisterNotification during a notification.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct WLAN_NOTIFICATION_DATA
	{
		/// <summary>
		/// notificationSource tells which enumeration notificationCode belongs to, for example ACM
		/// codes use WLAN_NOTIFICATION_ACM.
		/// </summary>
		public WLAN_NOTIFICATION_SOURCE notificationSource; // Notification source.
		public UInt32 notificationCode; // Notification code.
		public Guid interfaceGuid; // Interface GUID.
		/// <summary>
		/// pData may be zero, so check it and dwDataSize before reading the extra data.
		/// </summary>
		public Int32 dwDataSize; // Size of pData, in bytes.
		public IntPtr pData; // Pointer to additional notification data. Can be NULL.
	}

	/// <summary>
	/// Like the ACM codes, these values follow declaration order from start at 0, so new members go
	/// only just before end.
	/// </summary>
	public enum WLAN_NOTIFICATION_MSM
	{
		start,  // Put new notification before this one. 
		associating,
		associated,
		authenticating,
		connected,
		roaming_start,
		roaming_end,
		radio_state_change,
		signal_quality_change,
		disassociating,
		disconnected,
		peer_join,
		peer_leave,
		adapter_removal,
		adapter_operation_mode_change,
		end  // Add new notification only before this one. 
	}

	/// <summary>Sources of notifications.</summary>
	/// <remarks>Enumeration of values in WlanApi.h that define the source of the notification.</remarks>
	[Flags]
	public enum WLAN_NOTIFICATION_SOURCE
	{
		/// <summary>All notifications disabled.</summary>
		NONE = 0x00000000,

		/// <summary>Diagnostics notifications.	These correspond to the WLAN_NOTIFICATION_CODE_ONEX enumeration type.</summary>
		ONEX = 0x00000004,

		/// <summary>Auto Configuration Module (ACM) notifications. These correspond to the WLAN_NOTIFICATION_ACM enumeration.</summary>
		ACM = 0x00000008,

		/// <summary>MSM notifications. These correspond to the WLAN_NOTIFICATION_MSM enumeration.</summary>
		MSM = 0x00000010,

		/// <summary>Security related notifications. These correspond to the WLAN_NOTIFICATION_SECURITY enumeration.</summary>
		SECURITY = 0x00000020,

		/// <summary>Independent hardware vendor (IHV) notifications.</summary>
		IHV = 0x00000040,

		/// <summary>Hosted network notifications. These correspond to the WLAN_HOSTED_NETWORK_NOTIFICATION_CODE enumeration.</summary>
		HNWK = 0x00000080,

		/// <summary>Represents all notifications sources.</summary>
		ALL = 0x0000FFFF,
	}

	/// <summary>Structure representing a variable-length array of wireless rates (in units of 500 KHz)
	/// supported by a basic service set (BSS).</summary>
	/// <remarks>For example, a wireless rate of 2 represents a rate of (2 * 500 KHz) = 1 MHz. Units with the high
	/// bit set (example: 0x82) are basic rates.</remarks>
	[StructLayout(LayoutKind.Sequential)]
	public struct WLAN_RATE_SET
	{
		/// <summary>Length, in bytes, of the rateSet buffer.</summary>
		public UInt32 rateSetLength;

		/// <summary>Array of NDIS supported rates. Each element specifies a supported rate by the BSS being described.</summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
		private UInt16[] rateSet;
	}
}
