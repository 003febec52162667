namespace JALVATRA.RadioTools.Devices.v2
{
	/// <summary>
	/// A struct-like collection of settable variables used to refing the <see cref="GenericDevice.Refresh"/>
	/// or <see cref="GenericDevice.RefreshAsync"/> methods of the <see cref="GenericDevice"/> class.
	/// </summary>
	public sealed class MetricRetrieveOptions
	{
		/// <summary>
		/// Shared instance with settable properties; any change made to it is seen by every caller
		/// using Empty.
		/// </summary>
		public static readonly MetricRetrieveOptions Empty = new MetricRetrieveOptions();

		public string RefineByInterfaceName { get; set; }
		/// <summary>
		/// An int that defaults to 0 when not set, so an unset value cannot be told apart from an
		/// index of 0.
		/// </summary>
		public int RefineByInterfaceIndex { get; set; }
		public string RefineByTabName { get; set; }

		/// <summary>
		/// With a slot or port set, only metrics restricted to it are retrieved; with
		/// RequiresConstraintsDefined, only restricted metrics, else only unrestricted ones.
		/// </summary>
		public int? Slot { get; set; }
		public int? Port { get; set; }
		public bool RequiresConstraintsDefined { get; set; }

	}
}
