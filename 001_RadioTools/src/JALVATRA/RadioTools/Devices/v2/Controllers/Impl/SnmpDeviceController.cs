/*
 * Reads and writes device metrics over SNMP for devices of type T. The constructor registers
 * scalar read, table read and scalar write callbacks with the base DeviceController;
 * PrepareExecution pings the device and creates the BaseSnmp connection those callbacks use, and
 * CleanupExecution drops it, so reads and writes belong between the two. Batch reads first check
 * the device's sysObjectID against the TagAttribute values on T and cache the value read.
 * Subclasses can replace how the connection is created and how OIDs are rewritten before each
 * query.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Utilities;

using System.Net.Sockets;

using System.Linq.Expressions;



using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// Legge / scrive dati via protocollo SNMP
    /// </summary>
    public partial class SnmpDeviceController<T> : DeviceController<T> where T : SnmpDevice
    {
        #region Private Fields

        /// <summary>
        /// Cached sysObjectID; once it is set, ValidateCurrentMibAndSysObjectId checks against it
        /// instead of querying the device again for this controller's lifetime.
        /// </summary>
        private string _sysObjectId;
        /// <summary>
        /// Assigned in PrepareExecution and reset in CleanupExecution; IsExecutionPrepared reports
        /// whether it is set.
        /// </summary>
        private BaseSnmp _connection;

        #endregion

        #region Constructors

        /// <summary>
        ///  Create a new controller for SNMP Device.
        /// </summary>
        /// <param name="device"></param>
        public SnmpDeviceController(T device) : base(device)
        {
            // Associate read/write callbacks to metrics of this controller
            AddMetricReader(typeof(SnmpMetric), ReadSnmpMetric, false);
            AddMetricReader(typeof(SnmpTableMetric), ReadSnmpTableMetric);

            AddMetricWriter(typeof(SnmpMetric), WriteSnmpMetric);

            // This mapping context is what ReadTableColumn passes to value mappers when formatting
            // table values.
            m_mappingContext = new Mappers.MappingContext(Device);
        }

        #endregion

        #region Public Properties


        /// <summary>
        /// sysObjectID, read from the device the first time it is validated.
        /// </summary>
        protected string SysObjectId
        {
            get { return _sysObjectId; }
            private set { _sysObjectId = value; }
        }

        public BaseSnmp Connection
        {
            get { return _connection; }
            private set { _connection = value; }
        }


        #endregion

        #region Private Methods



        #endregion

        #region Public Methods

        /// <summary>
        /// Ottieni elenco sysObjectID correntemente gestiti da questo controller.
        /// Se non sono definiti sysObjectID, allora viene sempre elaborata la risposta.
        /// </summary>
        public List<String> GetSupportedSysObjectIDs()
        {
            // Each TagAttribute on T supplies one supported ID, with leading dots stripped so
            // .1.2.3 and 1.2.3 compare equal. An empty list means no sysObjectID restriction
            // applies.
            return typeof(T).GetCustomAttributes(typeof(TagAttribute), false)
                            .Cast<TagAttribute>()
                            .Select(v => v.Tag().TrimStart('.')).ToList();
                            
        }


        /// <summary>
        /// Do every needed operation before execute a read/write task.
        /// </summary>
        public override void PrepareExecution()
        {
            // test ICMP
            if (!Utilities.Network.Ping(Device.ConnectionProperties.IpAddress,
                                                    DefaultSettings.Instance.ICMP.Timeout,
                                                    DefaultSettings.Instance.ICMP.RetryCount))
            {
                // A failed ping throws before a new connection is created, so Connection and its
                // timeout are left unchanged.
                throw new Exception("ICMP Test failed");
            }

            Connection = CreateSnmpConnection();

            Connection.Timeout = DefaultSettings.Instance.SNMP.Timeout;
        }

        /// <summary>
        /// Do every needed operation after execute a read/write task.
        /// </summary>
        public override void CleanupExecution()
        {
            Connection = null;
        }

        /// <summary>
        ///  Controllo se sono pronto per eseguire
        /// </summary>
        /// <returns>If is ready to execute returns true otherwise false</returns>
        public override bool IsExecutionPrepared()
        {
            return Connection != null;
        }


        #endregion

        #region DeviceController<T> implementation

        /// <summary>
        /// Reports failure through message and a false result rather than throwing: exceptions
        /// raised inside the try, including the unrecognized-sysObjectID one, are caught and their
        /// text returned.
        /// </summary>
        protected override bool InternalTestConnection(out String message)
        { 

            try
            {
                // Verifica sysObjectID
                if (GetSupportedSysObjectIDs().Count > 0)
                {
                    if (!ValidateCurrentMibAndSysObjectId())
                    {
                        throw new UnrecognizedDeviceException("SnmpDevice : Unrecognized sysObjectID");
                    }
                }
                else
                {
                    // Nessun sysObjectID definito. 
                    // Verifica che sia possibile leggere qualche valore
                    DeviceMetric uptimeMetric = Device.GetSpecialMetric(MetricValueMeaning.Uptime).FirstOrDefault();

                    // Without tags the device counts as reachable when its uptime metric reads: a
                    // missing metric definition throws into the catch, while an absent, failed or
                    // no-output result returns false with that value as message.
                    if (uptimeMetric == null)
                    {
                        throw new Exception("Metric for uptime not found");
                    }

                    // Check di existenza e non vuoto
                    ReadMetricResult uptimeMetricValue = InternalReadMetricValue(new ReadMetricRequest(uptimeMetric)).FirstOrDefault();

                    if (uptimeMetricValue == null)
                    {
                        message = "No uptime";
                        return false;
                    }
                    else
                    {
                        if (!uptimeMetricValue.Success || BaseSnmp.IsNoOutputMessage(uptimeMetricValue.Value))
                        {
                            message = uptimeMetricValue.Value;
                            return false;
                        }
                    }

                }

                message = "SNMP : Test ok.";
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }


        protected override IEnumerable<ReadMetricResult> InternalReadMetricValues(IEnumerable<ReadMetricRequest> targetMetrics)
        {
            // Each batch read repeats the sysObjectID check; once a value is cached the check no
            // longer queries the device.
            if (!ValidateCurrentMibAndSysObjectId())
            {
                throw new UnrecognizedDeviceException("SnmpDevice : Unrecognized sysObjectID");
            }
            return base.InternalReadMetricValues(targetMetrics);
        }


        #endregion

        #region Virtual protected

        protected virtual BaseSnmp CreateSnmpConnection()
        {
            return new BaseSnmp(Device.ConnectionProperties);
        }

        /// <summary>
        ///  Refine OID 
        /// </summary>
        /// <param name="oid"></param>
        /// <returns></returns>
        protected virtual string RefineOID(string oid)
        {
            // Identity by default; an override that returns null or empty makes reads return null
            // and writes throw.
            return oid;
        }


        /// <summary>
        /// Some operation after first read snmp after TestConnection operation.
        /// If any operation need sysObjectId, get it from property or read from device from OID
        /// </summary>
        /// <returns></returns>
        private bool ValidateCurrentMibAndSysObjectId()
        {
            // Verifica che l'oid.sysObjectID è tra quelli supportati da questo controller
            List<String> supportedObjectIDs = GetSupportedSysObjectIDs();
            if (supportedObjectIDs.Count > 0)
            {
                // The cached value is used when present, otherwise one SNMP GET reads the
                // sysObjectID; a null result returns false and nothing is cached.
                string sysObjIdvalue = SysObjectId ?? BaseSnmp.ResultToString(Connection.Get(SnmpDevice.SysObjectID.OID), SnmpConversionOptions.None);

                if (sysObjIdvalue == null)
                {
                    return false;
                }

                // Cached even when unsupported, so later calls reject without another query.
                SysObjectId = sysObjIdvalue;

                if (!supportedObjectIDs.Any(v => v.Equals(sysObjIdvalue.TrimStart('.')) ))
                {
                    // sysObjId non supportato.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///  Delegate for read a snmp metric
        /// </summary>
        /// <param name="metric"></param>
        /// <returns></returns>
        protected virtual string ReadSnmpMetric(DeviceMetric metric)
        {
            return ReadSnmpMetric(metric, null);
        }
        /// <summary>
        ///  Delegate for read a snmp metric
        /// </summary>
        /// <param name="metric"></param>
        /// <returns></returns>
        protected virtual string ReadSnmpMetric(DeviceMetric metric, string refinedOID)
        {
            SnmpMetric specificMetric = metric as SnmpMetric;

            if (specificMetric == null)
            {
                return null;
            }

            // Tries the primary OID, then each additional one, returning the first answer. A
            // no-output reply ends the search with null instead of trying the next OID, and a
            // passed refinedOID replaces every OID in the list.
            foreach (var oid in (new[] { specificMetric.OID }).Concat(specificMetric.AdditionalOIDList))
            {

                var currentOID = refinedOID ?? RefineOID(oid);

                // An empty refined OID stops the whole read with null rather than moving on to the
                // next OID.
                if (String.IsNullOrEmpty(currentOID))
                {
                    return null;
                }

                ISnmpData res = Connection.Get(currentOID);

                if (res != null)
                {
                    string sRes = BaseSnmp.ResultToString(res, SnmpConversionOptions.None);
                    if (BaseSnmp.IsNoOutputMessage(sRes))
                    {
                        return null;
                    }

                    else
                    {
                        return sRes;
                    }
                }
            }


            return null;
        }

        protected virtual IEnumerable<ReadMetricResult> ReadSnmpTableMetric(ReadMetricRequest readRequest)
        {
            // Yields a single null result unless a subclass overrides it with real table reading.
            yield return null;
        }

        protected override bool IsFatalReadError(ReadMetricResult result)
        {
            // SnmpException results count as fatal here; every other kind falls back to the base
            // rule.
            if (result.ExceptionObject is SnmpException)
            {
                return true;
            }
            return base.IsFatalReadError(result);
        }


        /// <summary>
        /// Delegate for write snmp metric
        /// </summary>
        /// <param name="metric"></param>
        /// <param name="dataValue"></param>
        protected virtual void WriteSnmpMetric(DeviceMetric metric, string dataValue)
        {
            SnmpMetric specificMetric = metric as SnmpMetric;

            if (specificMetric == null)
            {
                return;
            }

            // Get specific metric instance
            GenericDevice.GetMetricMetadata(specificMetric);

            // data to set
            ISnmpData snmpData = SnmpHelper.CreateSnmpData(dataValue, specificMetric.ValueType);

            // refine with current OID
            string refinedOID = RefineOID(specificMetric.OID);

            if (String.IsNullOrEmpty(refinedOID))
            {
                // A write whose OID cannot be refined fails with an exception naming the original
                // OID rather than being skipped.
                throw new Exception(String.Format("OID '{0}' not able to be refined", specificMetric.OID));
            }

            Connection.Set(refinedOID, snmpData, true);
        }


        protected override string ReadFunctionMetric(DeviceMetric metric)
        {
            // Base handling wins; only when it returns null is the IpAddress function answered
            // from the device's IpAddress metric value.
            string res = base.ReadFunctionMetric(metric);
            if (res != null)
            {
                return res;
            }

            FunctionMetric.FunctionType fMetric = ((FunctionMetric)metric).Function;

            //kind of client
            if (fMetric == FunctionMetric.FunctionType.IpAddress)
            {
                return Device[SnmpDevice.Metrics.IpAddress];
            }

            return null;

        }


        /// <summary>
        /// Walks one table column with repeated GETNEXT from baseOID, keying each value by the last
        /// component of its OID. Values pass through valueMapper when one is given and are assigned
        /// through selector to the entry for that key, which is created on first sight, so calling
        /// it once per column fills the same dictionary. Example: base .1.2.5 returning .1.2.5.7
        /// stores the value under key 7.
        /// </summary>
        protected void ReadTableColumn<TEntry>(string baseOID,
                     IValueMapper valueMapper,
                     Func<TEntry, Expression<Func<string>>> selector,
                     Dictionary<string, TEntry> ifEntries)
            where TEntry : new()
        {
            // Process table entries # column
            string sNext = baseOID.TrimStart('.');
            Variable vNext;
            while ((vNext = Connection.GetNext(sNext)) != null)
            {
                sNext = vNext.Id.ToString();

                // Comparing the dot-trimmed strings ends the walk once GETNEXT returns an OID
                // outside the column's prefix.
                if (!sNext.TrimStart('.').StartsWith(baseOID.TrimStart('.')))
                {
                    break;
                }

                string sIndex = sNext.Split('.').Last();

                string operStatus = BaseSnmp.ResultToString(vNext.Data, SnmpConversionOptions.None);
                if (valueMapper != null)
                {
                    operStatus = valueMapper.FormatValue(operStatus, m_mappingContext);
                }

                if (!ifEntries.ContainsKey(sIndex))
                {
                    ifEntries.Add(sIndex, new TEntry());
                }

                // valore
                selector(ifEntries[sIndex]).AssignValue(operStatus);

            }
        }

        #endregion
    }

}
