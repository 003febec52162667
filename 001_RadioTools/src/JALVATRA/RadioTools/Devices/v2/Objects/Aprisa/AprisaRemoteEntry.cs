/*
 * Mutable record of one remote unit's details, with every value held as a string.
 * AprisaRemotesTable registers each of its ten properties as a serialized column, so a new
 * property is only serialized once it is registered there too.
 */
namespace JALVATRA.RadioTools.Devices.v2.Objects.Aprisa
{
	public class AprisaRemoteEntry
	{
		/// <summary>
		/// Every field starts null, so an entry made with the parameterless constructor reports
		/// null for each property until it is set.
		/// </summary>
		string m_name = null;
		string m_location = null;
		string m_addressType = null;
		string m_ipAddress = null;
		string m_firmware = null;
		string m_mode = null;
		string m_protectionMode = null;
		string m_segmentID = null;
		string m_ethernetMode = null;
		/// <summary>
		/// RSSI is kept as text like the other values; nothing here parses or range-checks it.
		/// </summary>
		string m_rssi = null;

		public AprisaRemoteEntry()
		{
		}

		/// <summary>
		/// Each property is a plain get/set pair with no validation, so null and empty strings pass
		/// through unchanged.
		/// </summary>
		public string Name
		{
			get { return m_name; }
			set {m_name = value;}
		}

		public string Location
		{
			get { return m_location; }
			set {m_location = value;}
		}

		public string AddressType
		{
			get
			{
				return m_addressType;
			}
			set
			{
				m_addressType = value;
			}
		}

		public string IpAddress
		{
			get
			{
				return m_ipAddress;
			}
			set
			{
				m_ipAddress = value;
			}
		}

		public string Firmware
		{
			get
			{
				return m_firmware;
			}
			set
			{
				m_firmware = value;
			}
		}

		public string Mode
		{
			get
			{
				return m_mode;
			}
			set
			{
				m_mode = value;
			}
		}

		public string ProtectionMode
		{
			get
			{
				return m_protectionMode;
			}
			set
			{
				m_protectionMode = value;
			}
		}

		public string SegmentID
		{
			get
			{
				return m_segmentID;
			}
			set
			{
				m_segmentID = value;
			}
		}

		public string EthernetMode
		{
			get
			{
				return m_ethernetMode;
			}
			set
			{
				m_ethernetMode = value;
			}
		}

		public string RSSI
		{
			get
			{
				return m_rssi;
			}
			set
			{
				m_rssi = value;
			}
		}
	}
}
