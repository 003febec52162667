using System;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Mappers;

namespace JALVATRA.RadioTools.Devices.v2.Metadata
{
	/// <summary>
	/// Contains metadata for a metric; when this metadata is supplied with a MetricValue instance, metric values can express their own
	/// type and meaning.
	/// </summary>
	public sealed class MetricMetadata : IMetricMapper
	{
		/// <summary>
		/// Builds a standalone metric with no data id, condition, mapper, enumeration values or
		/// write settings, no secondary page, not hidden, column 0 and no group.
		/// </summary>
		public MetricMetadata(
			string metricId, MetricValueType valueType, MetricValueMeaning valueMeaning,
			string displayName, string displayUnits, UIPage targetPage, string targetPageName = null
		) : this(
			metricId, null, null, MetricAffiliationType.Standalone,
			valueType, valueMeaning, null, null, null, null, targetPage, targetPageName,
			UIPage.Unset, null, displayName, displayUnits, false, 0, null, 0
		)
		{ }

		/// <summary>
		/// A standalone metric added by a device class in code, named after the metric, with its
		/// data id.
		/// </summary>
		public MetricMetadata(
			DeviceMetric metric, string dataId, MetricValueType valueType, MetricValueMeaning valueMeaning,
			string displayName, string displayUnits, UIPage targetPage, string targetPageName = null
		) : this(
			metric.Name, dataId, null, MetricAffiliationType.Standalone,
			valueType, valueMeaning, null, null, null, null, targetPage, targetPageName,
			UIPage.Unset, null, displayName, displayUnits, false, 0, null, 0
		)
		{ }

		/// <summary>
		/// A metric defined at run time (a JSON-defined device): indented metrics are table
		/// columns; the display column is kept as the delimited column.
		/// </summary>
		public MetricMetadata(
			string name, string deviceNameAlias, ICondition displayPredicate, int indentation,
			MetricValueType valueType, MetricValueMeaning valueMeaning, IValueMapper mapper, UIPage page,
			string group, int displayMemoryStyleRowCount, string displayName
		) : this(
			name, deviceNameAlias, displayPredicate,
			indentation > 0 ? MetricAffiliationType.TableColumn : MetricAffiliationType.Standalone,
			valueType, valueMeaning, null, mapper, null, null, page, null,
			UIPage.Unset, null, displayName, null, false, displayMemoryStyleRowCount, group, 0
		)
		{ }

		/// <summary>
		/// Values are stored as given; only the page name gets a fallback, so callers must supply
		/// null where a setting does not apply.
		/// </summary>
		public MetricMetadata(
			string metricId, string dataId, ICondition condition, MetricAffiliationType affiliationType, MetricValueType valueType,
			MetricValueMeaning valueMeaning, Type objectType, IValueMapper valueMapper,
			IEnumerable<string> enumerationValues, IWriteableMetricSettings writeableMetricSettings,
			UIPage targetPage, string targetPageName, UIPage targetSecondaryPage, string targetSecondaryPageName,
			string displayName, string displayUnits, bool hidden, int delimitedColumn,
			string groupName, int groupActiveIndex
		)
		{
			MetricId = metricId;
			DataId = dataId;
			Condition = condition;
			AffiliationType = affiliationType;
			ValueType = valueType;
			ValueMeaning = valueMeaning;
			ValueObjectType = objectType;
			ValueMapper = valueMapper;
			EnumerationValues = enumerationValues;
			WriteableMetricSettings = writeableMetricSettings;
			TargetPage = targetPage;
			// With no explicit page name, the enum member name is used, so UIPage.Unset yields
			// "Unset". A value with no named member yields null.
			TargetPageName = targetPageName ?? Enum.GetName(typeof(UIPage), targetPage);
			TargetSecondaryPage = targetSecondaryPage;
			// Unlike the primary page name, this gets no fallback and can stay null.
			TargetSecondaryPageName = targetSecondaryPageName;
			DisplayName = displayName;
			DisplayUnits = displayUnits;
			Hidden = hidden;
			DelimitedColumn = delimitedColumn;
			GroupName = groupName;
			GroupActiveIndex = groupActiveIndex;
		}

		public string MetricId { get; private set; }
		public string DataId { get; private set; }

		/// <summary>
		/// For metrics that have an <see cref="AffiliationType"/> that is not <see cref="MetricAffiliationType.Standalone"/>, this
		/// metric may optionally be referenced by another metric. Some metrics only apply to certain other metrics. This property
		/// holds the condition that must be met for the metric to apply.
		/// </summary>
		public ICondition Condition { get; set; }

		public MetricAffiliationType AffiliationType { get; private set; }

		public MetricValueType ValueType { get; private set; }

		public MetricValueMeaning ValueMeaning { get; private set; }

		public MetricValueMeaning MetricMeaning => ValueMeaning;

		/// <summary>
		/// The slot and port a metric is restricted to; none for the metrics declared so far.
		/// </summary>
		public int? Slot { get; private set; }
		public int? Port { get; private set; }

		public bool HasConstraint => Slot != null || Port != null;

		public IEnumerable<string> EnumerationValues { get; private set; }

		public Type ValueObjectType { get; private set; }

		public IValueMapper ValueMapper { get; private set; }

		public IWriteableMetricSettings WriteableMetricSettings { get; private set; }

		public UIPage TargetPage { get; private set; }
		public string TargetPageName { get; private set; }

		public UIPage TargetSecondaryPage { get; private set; }
		public string TargetSecondaryPageName { get; private set; }

		public string DisplayName { get; private set; }
		public string DisplayUnits { get; private set; }

		/// <summary>
		/// If true, the metric only appears in the UI when the "show metadata" checkbox is checked in the application settings.
		/// </summary>
		public bool Hidden { get; private set; }

		/// <summary>
		/// A numeric identifier for which traffic statistics column to display this metric in.
		/// </summary>
		public int DelimitedColumn { get; private set; }

		/// <summary>
		/// A string name for a grouping; metrics that share a name will combine into a UI element that displays each metric
		/// when a preset button is clicked.
		/// </summary>
		public string GroupName { get; private set; }

		/// <summary>
		/// The ordinal position of this metric in a group.
		/// </summary>
		public int GroupActiveIndex { get; set; }

		/// <summary>
		/// Replaces the mapper in place and returns this same instance, so any other holder of this
		/// metadata sees the new mapper too.
		/// </summary>
		IMetricMapper IMetricMapper.Map(IValueMapper valueMapper)
		{
			ValueMapper = valueMapper;
			return this;
		}

		/// <summary>
		/// Mutates this instance in place, like the mapper overload; chained calls all act on one
		/// object.
		/// </summary>
		IMetricMapper IMetricMapper.Map(MetricValueMeaning valueMeaning)
		{
			ValueMeaning = valueMeaning;
			return this;
		}
	}
}
