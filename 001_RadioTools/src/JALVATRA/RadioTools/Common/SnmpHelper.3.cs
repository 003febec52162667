/*
 * Enumerates SNMP variables lazily from an agent in three ways, each seeded with a Variable for
 * rootId. Each stops when there is no progress, when a request fails or, in WithinSubtree mode, at
 * the first id outside the root's subtree. Walk pages through batches from TryWalk, ListNext
 * issues one get-next per step, and ListBulk steps through TryBulkGet. Walk and ListBulk pass the
 * same lastId by ref through every request. Nothing is fetched until the caller enumerates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Common
{
    public static partial class SnmpHelper
    {
        public static IEnumerable<Variable> Walk(
            ObjectIdentifier rootId,
            int lastId,
            WalkMode mode,
            VersionCode version,
            IPEndPoint address,
            OctetString community,
            int timeout,
            int retries,
            OctetString contextName)
        {
            // result holds the variable the next request continues from, starting with the seed
            // for rootId.
            var result = new Variable(rootId);
            IList<Variable> next;

            while (SnmpHelper.TryWalk(
                version,
                address,
                community,
                result,
                timeout,
                retries,
                out next,
                contextName,
                ref lastId))
            {
                // If the batch's last id equals the id just requested from, the agent made no
                // progress, so the walk ends instead of repeating the same request forever.
                if (result.Id == next[next.Count - 1].Id)
                {
                    // last one, finished
                    yield break;
                }

                // The trailing dot keeps siblings with a longer final arc out: for root 1.3.6.1.2
                // the prefix 1.3.6.1.2. matches 1.3.6.1.2.1 but not 1.3.6.1.20.1.
                var prefix = string.Format(CultureInfo.InvariantCulture, "{0}.", rootId);

                foreach (var variable in next)
                {
                    var id = variable.Id.ToString();
                    // EndOfMibView ends the walk at once, discarding the rest of the batch.
                    if (variable.Data.TypeCode == SnmpType.EndOfMibView)
                    {
                        yield break;
                    }

                    if (mode == WalkMode.WithinSubtree && !id.StartsWith(prefix, StringComparison.Ordinal))
                    {
                        yield break;
                    }

                    yield return variable;
                }

                // The batch's last variable seeds the next request, so pages chain until a stop
                // condition fires.
                result = next[next.Count - 1];
            }
        }

        public static IEnumerable<Variable> ListNext(
            ObjectIdentifier rootId,
            WalkMode mode,
            VersionCode version,
            IPEndPoint address,
            OctetString community,
            int timeout)
        {
            // one is the variable last sent; comparing it with the new result catches an agent
            // that returns the same id again.
            Variable one = null;
            var seed = new Variable(rootId);
            var result = seed;
            var prefix = string.Format(CultureInfo.InvariantCulture, "{0}.", rootId);
            while (true)
            {
                if (one != null && one.Id == result.Id)
                {
                    // already retrieved
                    yield break;
                }

                one = result;
                // The seed is sent as the first request but never yielded; the reference check
                // tells it apart from returned variables.
                if (!ReferenceEquals(one, seed))
                {
                    if (mode == WalkMode.WithinSubtree && !one.Id.ToString().StartsWith(prefix, StringComparison.Ordinal))
                    {
                        yield break;
                    }

                    yield return one;
                }

                // A failed get-next ends the sequence quietly, so a failure looks the same to the
                // caller as the end of the data.
                if (!SnmpHelper.TryGetNext(
                    version,
                    address,
                    community,
                    one,
                    timeout,
                    out result))
                {
                    yield break;
                }
            }
        }

        public static IEnumerable<Variable> ListBulk(
            int lastId,
            ObjectIdentifier rootId,
            WalkMode mode,
            VersionCode version,
            IPEndPoint address,
            OctetString community,
            int timeout,
            int retries,
            int maxRepetitions)
        {
            // Uses the same step loop as ListNext, but each step goes through TryBulkGet with
            // retries, maxRepetitions and the shared lastId.
            Variable one = null;
            var seed = new Variable(rootId);
            var result = seed;
            var prefix = string.Format(CultureInfo.InvariantCulture, "{0}.", rootId);
            while (true)
            {
                if (one != null && one.Id == result.Id)
                {
                    // already retrieved
                    yield break;
                }

                one = result;
                if (!ReferenceEquals(one, seed))
                {
                    if (mode == WalkMode.WithinSubtree && !one.Id.ToString().StartsWith(prefix, StringComparison.Ordinal))
                    {
                        yield break;
                    }

                    yield return one;
                }

                // Each call hands back one Variable in result, so the loop still advances one id
                // at a time.
                if (!SnmpHelper.TryBulkGet(
                    version,
                    address,
                    community,
                    one,
                    timeout,
                    retries,
                    maxRepetitions,
                    ref lastId,
                    out result))
                {
                    yield break;
                }
            }
        }
    }
}
