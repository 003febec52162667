/*
 * Serializable table of remote entries whose column order is fixed in Initialize, which gives each
 * of the ten entry properties an ordinal from 0 to 9.
 */
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Aprisa
{
	public class AprisaRemotesTable : SerializeableTable<AprisaRemoteEntry>
	{
		public AprisaRemotesTable()
		{
		}

		public AprisaRemotesTable(IEnumerable<AprisaRemoteEntry> entries)
			: base(entries)
		{
		}

		protected override void Initialize()
		{
			// The ordinal, not the order of fields in the entry class, sets the position: Location
			// is 0 and Name is 1 although Name is declared first. Each lambda takes an entry and
			// returns a getter for one of its properties.
			RegisterSerializeableProperty( 0, v=>()=>v.Location );
			RegisterSerializeableProperty( 1, v=>()=>v.Name );
			RegisterSerializeableProperty( 2, v=>()=>v.AddressType );
			RegisterSerializeableProperty( 3, v=>()=>v.IpAddress );
			RegisterSerializeableProperty( 4, v=>()=>v.Firmware );
			RegisterSerializeableProperty( 5, v=>()=>v.Mode );
			RegisterSerializeableProperty( 6, v=>()=>v.ProtectionMode );
			RegisterSerializeableProperty( 7, v=>()=>v.SegmentID );
			RegisterSerializeableProperty( 8, v=>()=>v.EthernetMode );
			RegisterSerializeableProperty( 9, v=>()=>v.RSSI );
		}
	}

}
