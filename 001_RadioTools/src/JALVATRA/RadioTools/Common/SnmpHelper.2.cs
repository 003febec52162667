using JALVATRA.RadioTools.Devices;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Lextm.SharpSnmpLib.Security;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace JALVATRA.RadioTools.Common
{
    public static partial class SnmpHelper
    {
        /// <summary>
        /// Returns an open GetBulk enumerator
        /// </summary>
        public static IEnumerable<Variable> WalkBulk(VersionCode version, IPEndPoint endpoint, OctetString community, int timeout, int maxRepetitions, IPrivacyProvider privacy, ISnmpMessage report, ObjectIdentifier tableOid, ObjectIdentifier refOid, WalkMode mode = WalkMode.WithinSubtree)
        {
            // Seeds the first request with the table OID, so the first bulk response starts just
            // after it.
            var nextVar = new Variable(tableOid);
            int repeated = 0;
            ISnmpMessage lastReport = report;
            // Only refOid-or-tableOid is compared against each returned Id string, so a walk stays
            // within that subtree even when tableOid is a different starting point.
            string refValue = string.Format(CultureInfo.InvariantCulture, "{0}.", refOid ?? tableOid);
            string unchanged = string.Format(CultureInfo.InvariantCulture, "{0}", refOid ?? tableOid);

            IList<Variable> returnVars;
            while (BulkHasNext(version, endpoint, community, nextVar, timeout, maxRepetitions, out returnVars, privacy, ref lastReport))
            {
                // If the last OID in a batch equals the request OID, the agent did not advance,
                // and looping again would repeat the same batch forever.
                if (nextVar.Id == returnVars[returnVars.Count - 1].Id)
                {
                    // Loop detected; list doesn't point forward.
                    yield break;
                }

                // All variables of a batch are handled before the next request, and any end marker
                // or out-of-subtree OID stops the whole walk.
                foreach (Variable v in returnVars)
                {
                    string vString = v.Id.ToString();

                    // End of the MIB view reached.
                    if (v.Data.TypeCode == SnmpType.EndOfMibView)
                    {
                        yield break;
                    }

                    // Don't return anything that doesn't match what we want
                    // This can happen if an item has 0 instances and we walk off the end of the table.
                    if (mode == WalkMode.WithinSubtree && !vString.StartsWith(refValue, System.StringComparison.Ordinal))
                    {
                        yield break;
                    }
                    yield return v;
                    // The repeated counter is incremented but not read within this method.
                    if (vString.StartsWith(unchanged, System.StringComparison.Ordinal))
                    {
                        repeated++;
                    }
                }

                // The last variable of the batch becomes the cursor for the next GetBulk.
                nextVar = returnVars[returnVars.Count - 1];
            }
        }

        #region Walk Methods

        /// <summary>
        /// Internal walk method that handles walking using GetNext.
        /// </summary>
        /// <param name="version">SNMP version to use.</param>
        /// <param name="endpoint">Endpoint to walk.</param>
        /// <param name="community">Community string.</param>
        /// <param name="timeout">Timeout for each request.</param>
        /// <param name="tableOid">The <see cref="ObjectIdentifier"/> to walk.</param>
        /// <param name="refOid">The <see cref="ObjectIdentifier"/> the results must stay under. Can be null</param>
        /// <param name="mode">The walk mode.</param>
        /// <returns>The <see cref="Variable"/>s that
        /// correspond to results from the request.</returns>
        private static IEnumerable<Variable> WalkNextInt(VersionCode version, IPEndPoint endpoint, OctetString community, int timeout, ObjectIdentifier tableOid, ObjectIdentifier refOid, WalkMode mode = WalkMode.WithinSubtree)
        {
            // Tracks the previously visited variable to detect an agent that returns the same OID
            // twice, which would otherwise loop forever.
            Variable lastVar = null;
            Variable seed = new Variable(tableOid);
            Variable nextVar = seed;
            string refValue = string.Format(CultureInfo.InvariantCulture, "{0}.", refOid ?? tableOid);

            Logger.Trace("refValue: '{0}', unchanged: '{1}'", tableOid.ToString(), refValue);

            while (true)
            {
                if (lastVar != null && lastVar.Id == nextVar.Id)
                {
                    Logger.Trace("Loop detected");
                    break;
                }
                lastVar = nextVar;

                // The seed is the requested OID itself and is never yielded; only the results of
                // GetNext are.
                if (!ReferenceEquals(lastVar, seed))
                {
                    Logger.Trace("Id: '{0}', Type: {1}, Data: {2}", lastVar.Id.ToString(),
                                                                  lastVar.Data?.TypeCode,
                                                                  BaseSnmp.ResultToString(lastVar.Data, SnmpConversionOptions.None));
                    if (mode == WalkMode.WithinSubtree && !lastVar.Id.ToString().StartsWith(refValue, System.StringComparison.Ordinal))
                    {
                        Logger.Trace("Dead: refValue");
                        break;
                    }
                    yield return lastVar;
                }

                // A failed or empty GetNext ends the walk. Any item already yielded stays with the
                // caller.
                if (!HasNext(version, endpoint, community, lastVar, timeout, out nextVar))
                {
                    break;
                }
            }

            // nextVar is null when the first or a later GetNext produced no value.
            if (nextVar == null)
            {
                Logger.Trace("Nothing found");
            }
        }

        /// <summary>
        /// Walk the MIB at the given Oid using GetNext
        /// </summary>
        /// <param name="version">Snmp Version</param>
        /// <param name="endpoint">Endpoint of the device</param>
        /// <param name="community">Community to use</param>
        /// <param name="timeout">Timeout for each request</param>
        /// <param name="maxRepetitions">Repetitions passed on to each request</param>
        /// <param name="privacy">Privacy provider passed on to each request</param>
        /// <param name="report">Report message carried from request to request</param>
        /// <param name="tableOid">The Oid to walk</param>
        /// <param name="refOid">The Oid the results must stay under (can be null)</param>
        /// <param name="mode">The walk mode</param>
        /// <returns>The variables found</returns>
        public static IEnumerable<Variable> WalkSingle(VersionCode version, IPEndPoint endpoint, OctetString community, int timeout, int maxRepetitions, IPrivacyProvider privacy, ISnmpMessage report, ObjectIdentifier tableOid, ObjectIdentifier refOid, WalkMode mode = WalkMode.WithinSubtree)
        {
            ISnmpMessage lastReport = report;
            Variable lastVar = null;
            Variable seed = new Variable(tableOid);
            Variable nextVar = seed;
            string refValue = string.Format(CultureInfo.InvariantCulture, "{0}.", refOid ?? tableOid);

            while (true)
            {
                // Stops when GetNext returns the same OID it was given, which guards against
                // agents that do not advance.
                if (lastVar != null && lastVar.Id == nextVar.Id)
                {
                    break;
                }
                lastVar = nextVar;

                if (!ReferenceEquals(lastVar, seed))
                {
                    if (mode == WalkMode.WithinSubtree && !lastVar.Id.ToString().StartsWith(refValue, System.StringComparison.Ordinal))
                    {
                        break;
                    }
                    yield return lastVar;
                }

                // lastReport is passed by ref so a report received in one request is carried into
                // the next.
                if (!HasNext(version, endpoint, community, lastVar, timeout, maxRepetitions, privacy, ref lastReport, out nextVar))
                {
                    break;
                }
            }
        }
        #endregion
    }
}
