using System;

namespace JALVATRA.RadioTools.Devices.v2.Metadata
{
	/// <summary>
	/// For use when setting up device metrics, this attribute defines how a metric should be displayed in the user interface.
	/// </summary>
	public class MetricUISetupAttribute : Attribute
	{
		private UIPage m_page;
		private UIPage m_secondaryPage;

		/// <summary>
		/// Setting Page through this constructor also marks it as specified.
		/// </summary>
		public MetricUISetupAttribute(UIPage page)
		{
			Page = page;
		}

		/// <summary>
		/// Leaves both pages unspecified, so readers can tell an omitted page from one that was set
		/// to the default enum value.
		/// </summary>
		public MetricUISetupAttribute()
		{ }

		/// <summary>
		/// The setter always raises PageSpecified, even when the value assigned equals the default.
		/// </summary>
		public UIPage Page
		{
			get { return m_page; }
			set
			{
				m_page = value;
				PageSpecified = true;
			}
		}

		public UIPage SecondaryPage
		{
			get { return m_secondaryPage; }
			set
			{
				m_secondaryPage = value;
				SecondaryPageSpecified = true;
			}
		}

		public string DisplayName { get; set; }
		public string DisplayUnits { get; set; }
		public bool Hidden { get; set; }

		/// <summary>
		/// True only after Page was assigned, by the constructor or a named argument.
		/// </summary>
		public bool PageSpecified { get; private set; }
		public bool SecondaryPageSpecified { get; private set; }
	}
}
