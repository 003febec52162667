/*
 * Three lazy sequences, each written as an explicit state machine whose integer state field
 * records where MoveNext must resume. DeviceRowIterator turns raw lines for one device type into
 * string rows. MatchingLineIterator passes through only the lines that satisfy at least one entry
 * of a pattern list. DeviceGroupIterator gathers each head device with its descendants and yields
 * members that pair with later members by unit ID. Negative states mean running, finished or
 * inside a loop, 0 means not yet started, and 1 or 2 mean paused just after a yield.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;

sealed partial class DeviceRowBuilder
{
    private sealed partial class DeviceRowIterator : IEnumerable<List<string>>, IEnumerable, IEnumerator<List<string>>, IDisposable, IEnumerator
    {
        /// <summary>
        /// Records the starting state and the creating thread's id; GetEnumerator reuses this
        /// instance only while both still match.
        /// </summary>
        [DebuggerHidden]
        public DeviceRowIterator(int state)
        {
            this.kyy = state;
            this.kza = Thread.CurrentThread.ManagedThreadId;
        }

        [DebuggerHidden]
        void IDisposable.Dispose()
        {
            // Cleanup is needed only in states -3 and 1, the states in which the row enumerator
            // kzm is open; in any other state there is nothing to release.
            int state = this.kyy;
            if (state == -3 || state == 1)
            {
                try
                {
                }
                finally
                {
                    this.FinishIteration();
                }
            }
        }

        bool IEnumerator.MoveNext()
        {
            try
            {
                switch (this.kyy)
                {
                    // The first call runs the whole pipeline eagerly: lookup, decoding, filtering
                    // and rule compilation. Errors such as an unregistered device type therefore
                    // surface on the first MoveNext, not at GetEnumerator.
                    case 0:
                        // While setup runs the state is -1, so an exception here makes Dispose do
                        // nothing.
                        this.kyy = -1;
                        SerializedRowMapper mapper = new SerializedRowMapper();
                        Type type = this.kzb.GetType();
                        // kuk maps a device's runtime type to the string passed to kuq, and device
                        // types absent from it are rejected with an exception.
                        if (!DeviceRowBuilder.kuk.ContainsKey(type))
                        {
                            throw new Exception(string.Format(ResourceStrings.cgg(-387709196), type.ToString()));
                        }
                        string value = DeviceRowBuilder.kuk[type];
                        List<string[]> lines = DeviceRowBuilder.kuq(this.kzd, new string[] { value }).ToList<string[]>();
                        mapper.kym = this.kzb.CreateDataSerializer();
                        // The mapper decodes each line with the device's own serializer into
                        // nested per-metric dictionaries, and kxi then flattens each result to one
                        // string per metric.
                        List<Dictionary<DeviceMetric, Dictionary<string, string>>> decoded = lines.Select(mapper.kyn).ToList();
                        List<Dictionary<DeviceMetric, string>> rows = decoded.Select(MetricProjections.kur.kxi).ToList();
                        // Filters run in list order, each receiving the previous filter's output.
                        // The Cast back to Dictionary throws InvalidCastException if a filter
                        // returns any other IDictionary type.
                        foreach (Func<IEnumerable<IDictionary<DeviceMetric, string>>, IEnumerable<IDictionary<DeviceMetric, string>>> rowFilter in this.kzf)
                        {
                            rows = rowFilter(rows).Cast<Dictionary<DeviceMetric, string>>().ToList();
                        }
                        // Rules are compiled once into (metric, comparer, expected value) triples.
                        // A rule whose metric matches none of the device's metrics, or whose value
                        // type and operator give no comparer from kuq, is dropped without error.
                        this.kzl = new List<Tuple<DeviceMetric, Func<string, string, bool?>, string>>();
                        foreach (MetricRule rule in this.kzh)
                        {
                            MetricFilter filter = new MetricFilter();
                            filter.kyq = rule;
                            DeviceMetric metric = this.kzb.AllMetrics.FirstOrDefault(filter.kyr);
                            if (metric != null)
                            {
                                Func<string, string, bool?> comparer = DeviceRowBuilder.kuq(GenericDevice.GetMetricMetadata(metric).ValueType, filter.kyq.Operator);
                                if (comparer != null)
                                {
                                    this.kzl.Add(new Tuple<DeviceMetric, Func<string, string, bool?>, string>(metric, comparer, filter.kyq.Value));
                                }
                            }
                        }
                        // State -3 marks kzm as live, so from here on Dispose releases it.
                        this.kzm = rows.GetEnumerator();
                        this.kyy = -3;
                        break;
                    // Resuming after a yield: return to -3 and continue with the next row.
                    case 1:
                        this.kyy = -3;
                        break;
                    default:
                        return false;
                }
                // A row passes only when every compiled rule returns true; with no rules, every
                // row passes.
                while (this.kzm.MoveNext())
                {
                    IDictionary<DeviceMetric, string> dictionary = this.kzm.Current;
                    bool matches = true;
                    List<Tuple<DeviceMetric, Func<string, string, bool?>, string>>.Enumerator enumerator = this.kzl.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            Tuple<DeviceMetric, Func<string, string, bool?>, string> matchingMetric = enumerator.Current;
                            // The indexer requires each row to contain every rule's metric; a
                            // missing one throws KeyNotFoundException, which the catch turns into
                            // disposal and rethrow.
                            string text = dictionary[matchingMetric.Item1];
                            bool? result = matchingMetric.Item2(text, matchingMetric.Item3);
                            // A null comparer result counts as a non-match, the same as false.
                            if (!result.GetValueOrDefault(false))
                            {
                                matches = false;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                    if (!matches)
                    {
                        continue;
                    }
                    // The device name comes first, then one entry per key in kzj in that order, so
                    // two keys give three strings. A key matching no metric of the row gets a
                    // placeholder resource string instead of failing.
                    List<string> line = new List<string>();
                    line.Add(dictionary[GenericDevice.Metrics.Name]);
                    foreach (string metricKey in this.kzj)
                    {
                        MetricKeyMatcher matcher = new MetricKeyMatcher();
                        matcher.kyu = metricKey;
                        DeviceMetric column = dictionary.Keys.FirstOrDefault(matcher.kyv);
                        line.Add(column == null ? ResourceStrings.cgg(-387709223) : dictionary[column]);
                    }
                    this.kyz = line;
                    // State 1 records the pause so the next MoveNext resumes inside the loop.
                    this.kyy = 1;
                    return true;
                }
                // Rows exhausted: state -1 sends later MoveNext calls to the default case, which
                // returns false.
                this.FinishIteration();
                this.kzm = default(List<Dictionary<DeviceMetric, string>>.Enumerator);
                return false;
            }
            catch
            {
                ((IDisposable)this).Dispose();
                // Any failure first disposes the enumerator so its source is released, then
                // rethrows the original exception.
                throw;
            }
        }

        /// <summary>
        /// Used by both normal completion and Dispose; setting -1 makes later MoveNext and Dispose
        /// calls no-ops.
        /// </summary>
        private void FinishIteration()
        {
            this.kyy = -1;
            this.kzm.Dispose();
        }

        List<string> IEnumerator<List<string>>.Current
        {
            [DebuggerHidden]
            get
            {
                return this.kyz;
            }
        }

        [DebuggerHidden]
        void IEnumerator.Reset()
        {
            // Resetting is unsupported; enumerate again through GetEnumerator instead.
            throw new NotSupportedException();
        }

        object IEnumerator.Current
        {
            [DebuggerHidden]
            get
            {
                return this.kyz;
            }
        }

        [DebuggerHidden]
        IEnumerator<List<string>> IEnumerable<List<string>>.GetEnumerator()
        {
            DeviceRowBuilder.DeviceRowIterator iterator;
            // An instance still in state -2 on its creating thread serves as its own enumerator.
            // Otherwise a fresh one in state 0 is made, so repeated or cross-thread enumerations
            // never share progress.
            if (this.kyy == -2 && this.kza == Thread.CurrentThread.ManagedThreadId)
            {
                this.kyy = 0;
                iterator = this;
            }
            else
            {
                iterator = new DeviceRowBuilder.DeviceRowIterator(0);
            }
            // The parameter fields are copied into the working fields, so every enumeration starts
            // from the values the sequence was created with.
            iterator.kzb = this.kzc;
            iterator.kzj = this.kzk;
            iterator.kzh = this.kzi;
            iterator.kzf = this.kzg;
            iterator.kzd = this.kze;
            return iterator;
        }

        [DebuggerHidden]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<List<string>>)this).GetEnumerator();
        }
    }

    private sealed partial class MatchingLineIterator : IEnumerable<string[]>, IEnumerable, IEnumerator<string[]>, IDisposable, IEnumerator
    {
        [DebuggerHidden]
        public MatchingLineIterator(int state)
        {
            // Same pattern as DeviceRowIterator: the state plus the creating thread id decide
            // whether GetEnumerator may reuse this instance.
            this.kzq = state;
            this.kzs = Thread.CurrentThread.ManagedThreadId;
        }

        [DebuggerHidden]
        void IDisposable.Dispose()
        {
            int state = this.kzq;
            if (state == -3 || state == 1)
            {
                try
                {
                }
                finally
                {
                    this.FinishIteration();
                }
            }
        }

        bool IEnumerator.MoveNext()
        {
            try
            {
                switch (this.kzq)
                {
                    case 0:
                        this.kzq = -1;
                        // The source enumerator is opened only on the first MoveNext; state -3
                        // then tells Dispose that it must be released.
                        this.kzx = this.kzt.GetEnumerator();
                        this.kzq = -3;
                        break;
                    case 1:
                        this.kzq = -3;
                        break;
                    default:
                        return false;
                }
                while (this.kzx.MoveNext())
                {
                    LineMatcher matcher = new LineMatcher();
                    matcher.lah = this.kzx.Current;
                    // A line is yielded unchanged, in source order, when at least one entry of kzv
                    // satisfies the matcher built around it; an empty kzv therefore yields
                    // nothing.
                    if (this.kzv.Any(matcher.lai))
                    {
                        this.kzr = matcher.lah;
                        this.kzq = 1;
                        return true;
                    }
                }
                this.FinishIteration();
                // Clearing kzx after disposal lets the null check in FinishIteration skip it.
                this.kzx = null;
                return false;
            }
            catch
            {
                ((IDisposable)this).Dispose();
                throw;
            }
        }

        private void FinishIteration()
        {
            this.kzq = -1;
            // kzx is null before the first MoveNext and after completion, so it is disposed only
            // while open.
            if (this.kzx != null)
            {
                this.kzx.Dispose();
            }
        }

        string[] IEnumerator<string[]>.Current
        {
            [DebuggerHidden]
            get
            {
                return this.kzr;
            }
        }

        [DebuggerHidden]
        void IEnumerator.Reset()
        {
            throw new NotSupportedException();
        }

        object IEnumerator.Current
        {
            [DebuggerHidden]
            get
            {
                return this.kzr;
            }
        }

        [DebuggerHidden]
        IEnumerator<string[]> IEnumerable<string[]>.GetEnumerator()
        {
            DeviceRowBuilder.MatchingLineIterator iterator;
            // Reuse this instance only on its creating thread in state -2; otherwise start a fresh
            // copy.
            if (this.kzq == -2 && this.kzs == Thread.CurrentThread.ManagedThreadId)
            {
                this.kzq = 0;
                iterator = this;
            }
            else
            {
                iterator = new DeviceRowBuilder.MatchingLineIterator(0);
            }
            iterator.kzt = this.kzu;
            iterator.kzv = this.kzw;
            return iterator;
        }

        [DebuggerHidden]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<string[]>)this).GetEnumerator();
        }
    }

    private sealed partial class DeviceGrouping
    {
        internal sealed partial class DeviceGroupIterator : IEnumerable<IDictionary<DeviceMetric, string>>, IEnumerable, IEnumerator<IDictionary<DeviceMetric, string>>, IDisposable, IEnumerator
        {
            [DebuggerHidden]
            public DeviceGroupIterator(int state)
            {
                this.lar = state;
                this.lat = Thread.CurrentThread.ManagedThreadId;
            }

            bool IEnumerator.MoveNext()
            {
                try
                {
                    bool inDuplicates;
                    switch (this.lar)
                    {
                        // Setup: heads holds rows passing lan, and lax is the pool of rows passing
                        // lao from which group members are drawn. law is a NarrowbandDevice used
                        // only to look up the fallback name metric.
                        case 0:
                            this.lar = -1;
                            this.law = new NarrowbandDevice();
                            List<IDictionary<DeviceMetric, string>> heads = this.lau.Where(DeviceGrouping.xx.lak.lan).ToList();
                            this.lax = this.lau.Where(DeviceGrouping.xx.lak.lao).ToList();
                            this.lay = heads.GetEnumerator();
                            this.lar = -3;
                            inDuplicates = false;
                            break;
                        // Resuming after yielding a member that has later matches: start walking
                        // those matches in state -4.
                        case 1:
                            this.lar = -3;
                            this.lbc = this.lbb.GetEnumerator();
                            this.lar = -4;
                            inDuplicates = true;
                            break;
                        // Resuming after yielding one match: remove it from the group so the outer
                        // walk never visits it again. It lies after position lba, so positions up
                        // to lba do not shift.
                        case 2:
                            this.lar = -4;
                            this.laz.Remove(this.lbd);
                            this.lbd = null;
                            inDuplicates = true;
                            break;
                        default:
                            return false;
                    }
                    while (true)
                    {
                        if (inDuplicates)
                        {
                            // Each match in lbb is yielded in order; state 2 makes the next call
                            // remove it from the group.
                            if (this.lbc.MoveNext())
                            {
                                this.lbd = this.lbc.Current;
                                this.las = this.lbd;
                                this.lar = 2;
                                return true;
                            }
                            this.lbf();
                            this.lbc = default(List<IDictionary<DeviceMetric, string>>.Enumerator);
                            inDuplicates = false;
                        }
                        else
                        {
                            // laz is null between groups, so the next head starts a new group.
                            if (this.laz == null)
                            {
                                if (!this.lay.MoveNext())
                                {
                                    break;
                                }
                                IDictionary<DeviceMetric, string> head = this.lay.Current;
                                this.laz = new List<IDictionary<DeviceMetric, string>>();
                                this.laz.Add(head);
                                // The loop bound rereads laz.Count, so members added during the
                                // scan are also scanned; this collects children, grandchildren and
                                // so on, breadth-first.
                                for (this.lba = 0; this.lba < this.laz.Count; this.lba++)
                                {
                                    string deviceName = this.laz[this.lba][GenericDevice.Metrics.Name];
                                    // One resource string is stripped from the serial. If the rest
                                    // is blank, the row's value for the first Name-meaning metric
                                    // of law stands in, and First throws if there is none.
                                    string serial = this.laz[this.lba][GenericDevice.Metrics.DeviceSerialNumber].Replace(ResourceStrings.cgg(-387583243), string.Empty);
                                    if (string.IsNullOrWhiteSpace(serial))
                                    {
                                        serial = this.laz[this.lba][((GenericDevice)this.law).GetSpecialMetric(MetricValueMeaning.Name).First<DeviceMetric>()];
                                    }
                                    int j = 0;
                                    // Matched rows move out of lax, so each joins at most one
                                    // group. j stays put after a removal because the next row
                                    // shifts into slot j.
                                    while (j < this.lax.Count)
                                    {
                                        string parentSerial = this.lax[j][GenericDevice.Metrics.ParentDeviceSerialNumber].Replace(ResourceStrings.cgg(-387583233), string.Empty);
                                        string parentName = this.lax[j][GenericDevice.Metrics.ParentDevice];
                                        // A row is a child when its parent serial is present and
                                        // equals the serial exactly, or, when it has no parent
                                        // serial, when its parent name equals the device name
                                        // ignoring case.
                                        bool isChild = (!string.IsNullOrEmpty(parentSerial) && parentSerial == serial) || (string.IsNullOrEmpty(parentSerial) && parentName.Equals(deviceName, StringComparison.OrdinalIgnoreCase));
                                        if (isChild)
                                        {
                                            this.laz.Add(this.lax[j]);
                                            this.lax.RemoveAt(j);
                                        }
                                        else
                                        {
                                            j++;
                                        }
                                    }
                                }
                                this.lba = 0;
                            }
                            // All members have been examined: drop the group and move to the next
                            // head.
                            if (this.lba >= this.laz.Count)
                            {
                                this.laz = null;
                                continue;
                            }
                            DeviceGrouping.xy unitKey = new DeviceGrouping.xy();
                            unitKey.lap = this.laz[this.lba][NarrowbandDevice.Metrics.DeviceUnitID];
                            // lbb holds the members after position lba that satisfy laq for this
                            // member's DeviceUnitID, and the member is yielded, followed by each
                            // of them, only when lbb is non-empty. Example: in group [A, B, C]
                            // where only C passes for A, A is yielded, then C, which is removed to
                            // leave [A, B]; B has no later match, so the group ends.
                            this.lbb = this.laz.Skip(this.lba + 1).Where(unitKey.laq).ToList<IDictionary<DeviceMetric, string>>();
                            if (this.lbb.Count > 0)
                            {
                                this.las = this.laz[this.lba];
                                this.lar = 1;
                                return true;
                            }
                        }
                        // Advance to the next member, either after a member with no matches or
                        // after its matches have all been yielded.
                        this.lba++;
                        this.lbb = null;
                    }
                    // Heads exhausted: finish, clear the head enumerator, and report the end of
                    // the sequence.
                    this.lbe();
                    this.lay = default(List<IDictionary<DeviceMetric, string>>.Enumerator);
                    return false;
                }
                catch
                {
                    ((IDisposable)this).Dispose();
                    // Failures dispose the iterator before the original exception is rethrown.
                    throw;
                }
            }
        }
    }
}
