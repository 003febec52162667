/*
 * Reads and writes device metrics over SNMP for device type T by registering per-metric-type
 * reader and writer callbacks with the base controller. A run starts with PrepareExecution, which
 * pings the host and creates the shared Connection that every get, walk and set uses, and
 * CleanupExecution drops it. Batch reads first compare the device's sysObjectID with the Tag
 * attributes on T. A scalar metric then resolves to one or more candidate OIDs, and a table is
 * walked column by column, collecting row indexes along the way. A modificator value picks a table
 * row either as an OID index or by matching a read-only key column's value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Utilities;
using System.Text.RegularExpressions;

namespace JALVATRA.RadioTools.Devices.v2.Controllers
{
	public class SnmpDeviceController<T> : DeviceController<T> where T : SnmpDevice
	{
		#region Properties

		private BaseSnmp connection;
		public BaseSnmp Connection { get { return connection; } private set { connection = value; } }

		#endregion

		public SnmpDeviceController(T device)
			: base(device)
		{
			// The base controller picks these callbacks by the metric's type; no writer is
			// registered here for SnmpTableMetric.
			AddMetricReader(typeof(SnmpMetric), ReadSnmpMetric);
			AddMetricReader(typeof(SnmpTableMetric), ReadSnmpTableMetric);

			AddMetricWriter(typeof(SnmpMetric), WriteSnmpMetric);


			// ReadTableColumn passes this context to value mappers.
			m_mappingContext = new MappingContext(Device);

		}


		/// <summary>
		/// Only attributes declared on T itself are read (inherit is false). An empty list turns
		/// off the sysObjectID check.
		/// </summary>
		public List<string> GetSupportedSysObjectIDs()
		{
			return typeof(T).GetCustomAttributes(typeof(TagAttribute), false)
				.Cast<TagAttribute>()
				.Select(o => o.Tag())
				.ToList();
		}

		public override void PrepareExecution()
		{
			// If the ping fails, this throws before Connection is assigned, so IsExecutionPrepared
			// stays false.
			if (!Utilities.Network.Ping(Device.ConnectionProperties.IpAddress, DefaultSettings.Instance.ICMP.Timeout, DefaultSettings.Instance.ICMP.RetryCount))
				throw new Exception("Host device network unavailable");

			Connection = CreateSnmpConnection();
			Connection.Timeout = DefaultSettings.Instance.SNMP.Timeout;
		}

		public override void CleanupExecution()
		{
			Connection = null;
		}

		public override bool IsExecutionPrepared()
		{
			return Connection != null;
		}

		protected override bool InternalTestConnection(out string message)
		{
			try
			{
				// With Tag attributes, the sysObjectID match decides the test. Without them,
				// reading the first uptime metric with real output counts as success.
				if (GetSupportedSysObjectIDs().Count > 0)
				{
					if (!ValidateDevice())
						throw new UnrecognizedDeviceException("Unsupported device");
				}
				else
				{
					DeviceMetric metric = Device.GetSpecialMetric(MetricValueMeaning.Uptime).FirstOrDefault();
					if (metric == null)
						throw new Exception("Could not search metric for uptime");
					var result = InternalReadMetricValue(new ReadMetricRequest(metric)).FirstOrDefault();
					if (result == null)
					{
						message = "No metric result";
						return false;
					}
					if (!result.Success || BaseSnmp.IsNoOutputMessage(result.Value))
					{
						message = result.Value;
						return false;
					}
				}
				message = "Connection succeeded";
				return true;
			}
			catch (Exception ex)
			{
				// Any exception, including the unsupported-device one, becomes a false result
				// carrying its message.
				message = ex.Message;
				return false;
			}
		}

		protected override IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<ReadMetricRequest> targetMetrics)
		{
			// This adds one extra sysObjectID read to every batch when T has Tag attributes.
			if (!ValidateDevice())
				throw new UnrecognizedDeviceException("Unsupported device");

			return base.InternalReadMetricValues(targetMetrics);
		}

		protected virtual BaseSnmp CreateSnmpConnection()
		{
			return new BaseSnmp(Device.ConnectionProperties);
		}

		/// <summary>
		/// Subclasses can rewrite OIDs here. An empty result makes ReadSnmpMetric skip that OID and
		/// makes WriteSnmpMetric throw.
		/// </summary>
		protected virtual string RefineOID(string oid)
		{
			return oid;
		}

		protected virtual IEnumerable<ReadMetricResult> ReadSnmpMetric(ReadMetricRequest readRequest)
		{
			SnmpMetric metric = readRequest.Metric as SnmpMetric;
			if (metric == null)
				yield break;

			string modificatorValue = readRequest.MetricModificatorValue;
			// A non-blank modificator that does not match the pattern is treated as a key value
			// rather than a row index, which is allowed only for table columns.
			if (!string.IsNullOrWhiteSpace(modificatorValue) && !Regex.IsMatch(modificatorValue, StringTable.ToOid(199450156)))
			{
				if (GenericDeviceExtensions.GetMetricMetadata(metric).AffiliationType != MetricAffiliationType.TableColumn)
					throw new Exception(StringTable.ToOid(199450143));

				var parentRequest = new ReadMetricRequest(SnmpDevice.GetParentMetric(metric));
				// Limiting the parent read to required or read-only columns fetches the key values
				// without walking every column.
				parentRequest.ReadChildMetricFilter = (m, v) => SnmpDevice.GetMetricConverter(m, true).IsRequired || SnmpDevice.GetMetricConverter(m, true).IsReadOnly;
				// The first read-only column value equal to the modificator, ignoring case, gives
				// the row index that replaces it. If no row matches, nothing is yielded.
				var keyResult = ReadMetricValues(parentRequest).ToList()
					.FirstOrDefault(o => SnmpDevice.GetMetricConverter(o.Metric, true).IsReadOnly && string.Equals(o.Value, modificatorValue, StringComparison.InvariantCultureIgnoreCase));
				if (keyResult == null)
					yield break;

				modificatorValue = keyResult.MetricModificatorValue;
			}

			// Candidate OIDs are tried in order. The first non-null response yields one result and
			// ends the read, even if that response is a no-output message reported as failure.
			foreach (var oid in GetSnmpTargetOIDs(metric, modificatorValue))
			{
				string oidToRead = RefineOID(oid);
				if (string.IsNullOrEmpty(oidToRead))
					continue;

				ISnmpData oidReadResult = null;
				if (metric.Command == SnmpCommand.GetNext)
					oidReadResult = Connection.GetNext(oidToRead, true)?.Data;
				else
					oidReadResult = Connection.Get(oidToRead);
				if (oidReadResult == null)
					continue;


				string readValue = BaseSnmp.ResultToString(oidReadResult, GetSnmpConversionOption(metric));
				// The result keeps the caller's modificator, not the resolved row index.
				yield return new ReadMetricResult(readRequest.Metric, !BaseSnmp.IsNoOutputMessage(readValue), !BaseSnmp.IsNoOutputMessage(readValue) ? readValue : null, readRequest.MetricModificatorValue, 0);
				yield break;
			}

			yield return new ReadMetricResult(readRequest.Metric, false, null, readRequest.MetricModificatorValue, 0);
		}

		private IEnumerable<string> GetSnmpTargetOIDs(SnmpMetric targetMetric, string refineKey)
		{
			if (GenericDeviceExtensions.GetMetricMetadata(targetMetric).AffiliationType == MetricAffiliationType.TableColumn)
			{
				SnmpTableMetric parentTableMetric = (SnmpTableMetric)SnmpDevice.GetParentMetric(targetMetric);
				// Example with an identity RefineOID: base ".1.3.6.1.2.1.2.2.1.", column "2" and
				// key "5" give ".1.3.6.1.2.1.2.2.1.2.5".
				string combinedOID = string.Format("{0}.{1}.{2}", RefineOID(parentTableMetric.BaseOID).TrimEnd('.'), SnmpDevice.GetMetricConverter(targetMetric, true).GetValue().Trim('.'), refineKey.Trim('.'));
				return new string[] { combinedOID };
			}
			else
				return new string[] { targetMetric.OID }.Concat(targetMetric.AdditionalOIDList);
		}
		
		protected virtual IEnumerable<ReadMetricResult> ReadSnmpTableMetric(ReadMetricRequest readRequest)
		{
			var tableMetric = readRequest.Metric as SnmpTableMetric;
			if (tableMetric == null)
				yield break;

			// With no filter, every column and row is read.
			var childMetricFilter = readRequest.ReadChildMetricFilter ?? ((m, v) => true);
			var indexMetrices = SnmpDevice.GetTableChildMetrics(tableMetric)
				.Select(o => new KeyValuePair<DeviceMetric, MetricAttribute>(o, SnmpDevice.GetMetricConverter(o, false)))
				.ToList();

			foreach (var result in ReadSnmpTableMetric(tableMetric, indexMetrices, childMetricFilter))
				yield return result;
		}

		private IEnumerable<ReadMetricResult> ReadSnmpTableMetric(SnmpTableMetric tableMetric, List<KeyValuePair<DeviceMetric, MetricAttribute>> indexMetrices, Func<DeviceMetric, string, bool> childMetricFilter)
		{
			List<string> tableIndexes = new List<string>();
			string refinedOID = "." + RefineOID(tableMetric.BaseOID).Trim('.') + ".";
			// Hidden columns go last, so the visible columns' walks have filled tableIndexes
			// before a required hidden column reports them. OrderBy keeps the original order
			// within each group.
			var childFilterOrder = indexMetrices.OrderBy(o => o.Value.IsHidden ? 1 : 0);
			foreach (var decidedIndexMetric in childFilterOrder)
			{
				var currentMetric = decidedIndexMetric.Key;
				SnmpMetric childMetric = currentMetric as SnmpMetric;

				if (childMetric == null)
					throw new NotImplementedException("Unknown Error");

				// A null value asks whether the column is read at all. The same filter is asked
				// again per row index.
				if (!childMetricFilter.Invoke(decidedIndexMetric.Key, null))
					continue;


				string absOid = refinedOID + decidedIndexMetric.Value.GetValue().Trim('.');

				// A required hidden column is not walked. It yields each collected index as both
				// its value and its modificator, with 1-based positions.
				if (decidedIndexMetric.Value.IsRequired && decidedIndexMetric.Value.IsHidden)
				{
					for (int index = 0; index < tableIndexes.Count; index++)
						yield return new ReadMetricResult(childMetric, true, tableIndexes[index], tableIndexes[index], index + 1);
					continue;
				}

				List<Variable> walkResult = null;
				try
				{
					// SNMP errors propagate to the caller. Any other walk failure is logged, and
					// the column then yields nothing, not even failed rows.
					walkResult = Connection.Walk(absOid, null, WalkMode.WithinSubtree).ToList();
				}
				catch (SnmpException) { throw; }
				catch (Exception ex) { DeviceController.__logger.Warn(ex, "Cannot walk oid '{0}'", absOid); }

				if (walkResult != null)
				{
					var successResults = new List<string>();
					int i = 1;
					foreach (var var in walkResult)
					{
						// Removing the column OID prefix and surrounding dots leaves the row
						// index.
						string varIndex = var.Id.ToString().TrimStart(absOid).Trim('.');
						successResults.Add(varIndex);

						// Indexes accumulate across columns in first-seen order.
						if (tableIndexes.IndexOf(varIndex) == -1)
							tableIndexes.Add(varIndex);

						if (!childMetricFilter.Invoke(decidedIndexMetric.Key, varIndex))
							continue;

						string value = BaseSnmp.ResultToString(var.Data, GetSnmpConversionOption(childMetric));
						if (BaseSnmp.IsNoOutputMessage(value))
							value = null;
						// i counts only the rows yielded from this walk, starting at 1.
						yield return new ReadMetricResult(childMetric, value != null, value, varIndex, i++);
					}

					// Rows seen in earlier columns but missing from this one get failed results,
					// positioned by their place in tableIndexes.
					for (int index = 0; index < tableIndexes.Count; index++)
					{
						if (!childMetricFilter.Invoke(decidedIndexMetric.Key, tableIndexes[index]) || successResults.Contains(tableIndexes[index]))
							continue;

						yield return new ReadMetricResult(childMetric, false, null, tableIndexes[index], index + 1);
					}
				}
			}
		}

		protected override bool IsFatalReadError(ReadMetricResult result)
		{
			// SNMP and socket errors are treated as fatal; any other error is left to the base
			// rule.
			if (result.ExceptionObject is SnmpException || result.ExceptionObject is System.Net.Sockets.SocketException)
				return true;

			return base.IsFatalReadError(result);
		}

		private SnmpConversionOptions GetSnmpConversionOption(SnmpMetric metric)
		{
			SnmpConversionOptions option = SnmpConversionOptions.None;
			// BinaryString values are rendered as hexadecimal text.
			if (metric.ValueType == SnmpValueType.BinaryString)
				option |= SnmpConversionOptions.HexadecimalValue;

			return option;
		}


		protected virtual void WriteSnmpMetric(DeviceMetric metric, string dataValue)
		{
			SnmpMetric snmpMetric = metric as SnmpMetric;
			if (snmpMetric == null)
				return;

			GenericDevice.GetMetricMetadata(snmpMetric);
			// The text is converted according to the metric's ValueType.
			ISnmpData data = SnmpHelper.CreateSnmpData(dataValue, snmpMetric.ValueType, SnmpConversionOptions.None);

			// Writes target only the metric's own OID; AdditionalOIDList is not consulted.
			string writeOid = RefineOID(snmpMetric.OID);

			if (string.IsNullOrEmpty(writeOid))
				throw new Exception(string.Format("Unspecified OID '{0}'", writeOid));
			
			Connection.Set(writeOid, data, true);
		}

		#region Utility

		private bool ValidateDevice()
		{
			var supportedSysObjIDs = GetSupportedSysObjectIDs();
			if (supportedSysObjIDs.Count > 0)
			{
				// This calls the base implementation directly, because the override would call
				// ValidateDevice again and recurse without end.
				var results = base.InternalReadMetricValues(new ReadMetricRequest[] { new ReadMetricRequest(SnmpDevice.SysObjectID) });
				var result = results?.FirstOrDefault();
				if (result == null || !result.Success)
					return false;

				// A missing, failed or unmatched sysObjectID makes the device unsupported.
				if (!SnmpHelper.IsMatchOID(result.Value, supportedSysObjIDs))
					return false;
			}


			return true;
		}

		#endregion

		protected override string ReadFunctionMetric(DeviceMetric metric)
		{
			// The base reader is tried first; the IP address function is the only fallback here,
			// and the cast assumes a FunctionMetric.
			string val = base.ReadFunctionMetric(metric);
			if (val != null)
				return val;

			if (((FunctionMetric)metric).Function == FunctionMetric.FunctionType.IpAddress)
				return Device.GetIpAddress();

			return null;
		}






		/// <summary>
		/// Walks one column with repeated GetNext until no variable comes back or the OID leaves
		/// baseOID. Each value goes into the entry keyed by the OID's last arc, for example "3"
		/// from "1.3.6.1.2.1.2.2.1.2.3", creating the entry on demand. Calling this for several
		/// columns with one dictionary fills different properties of the same entries.
		/// </summary>
		protected void ReadTableColumn<TEntry>(string baseOID, IValueMapper valueMapper, Func<TEntry, Expression<Func<string>>> selector, Dictionary<string, TEntry> ifEntries) where TEntry : new()
		{
			string absoluteOID = baseOID.TrimStart('.');
			while (true)
			{
				Variable columnNext = Connection.GetNext(absoluteOID, false);
				if (columnNext == null)
					break;

				absoluteOID = columnNext.Id.ToString();

				if (!absoluteOID.TrimStart('.').StartsWith(baseOID))
					break;

				string indexKey = absoluteOID.Split('.').Last();
				string value = BaseSnmp.ResultToString(columnNext.Data, SnmpConversionOptions.None);
				if (valueMapper != null)
					value = valueMapper.FormatValue(value, m_mappingContext);

				if (!ifEntries.ContainsKey(indexKey))
					ifEntries.Add(indexKey, new TEntry());

				// The selector picks which string property of the entry receives the value.
				selector(ifEntries[indexKey]).AssignValue<string>(value);
			}
		}
	}
}
