/*
 * Configuration values move between a JSON document and a device through a registered list of
 * ExtractionField entries. Each entry carries a ';'-separated name, a display name, a writer, a
 * reader and two optional converters. ImportJson and ProcessFields pull values out of the JSON
 * with EnumerateValues, BuildJsonReport reads them from the device with EnumerateFields, and
 * SendField pushes one value and can read it back to verify it. Run, RunToString and Execute each
 * clear the cancel flag, call OnStarting, do their work and call OnFinished in a finally block, so
 * subclasses hook setup and teardown there. Progress and per-field failures reach callers through
 * the ProgressChanged and ActionRequested events, and Cancel only sets a flag that ProcessFields
 * and ThrowIfCancelled check.
 */
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Text;
using System.Threading;
using JALVATRA.RadioTools;

internal abstract partial class FieldExtractorBase : DataProviderBase
{


    /// <summary>
    /// Registration order is the processing order for every enumeration below. A name registered
    /// twice makes JObject.Add throw in BuildJsonReport.
    /// </summary>
    private List<FieldExtractorBase.ExtractionField> fieldList = new List<FieldExtractorBase.ExtractionField>();

    /// <summary>
    /// logger
    /// </summary>
    protected static readonly Logger Log = LogManager.GetLogger(StringTable.bpv(-2109360800));

    /// <summary>
    /// This is set only through ApplySettings.
    /// </summary>
    private ConnectionSettings currentSettings;

    protected ConnectionSettings CurrentSettings()
    {
        return currentSettings;
    }

    private void SetCurrentSettings(ConnectionSettings value)
    {
        currentSettings = value;
    }

    /// <summary>
    /// This is true only while Run is executing; RunToString and Execute leave it unchanged.
    /// </summary>
    private bool isRunning;

    protected bool IsRunning()
    {
        return isRunning;
    }

    private void SetRunning(bool value)
    {
        isRunning = value;
    }


    public abstract String GetDisplayName();


    public abstract string GetDescription();


    public abstract string BuildOutput(string input, bool option);


    protected abstract bool Validate();


    /// <summary>
    /// Run, RunToString and Execute reset this to false on entry, so a Cancel issued before a run
    /// starts is discarded.
    /// </summary>
    private bool cancelRequested;

    public bool IsCancelRequested
    {
        get { return cancelRequested; }
    }

    private void SetCancelRequested(bool value)
    {
        cancelRequested = value;
    }

    public virtual ConnectionMode Kind()
    {
        return ConnectionMode.none;
    }

    /// <summary>The connection the device has out of the box; ConfigureConnection compares the saved serial settings with it.</summary>
    public virtual ConnectionSettings DefaultSettings()
    {
        return new ConnectionSettings();
    }



    /// <summary>
    /// Cancel takes effect only where code checks the flag: in ProcessFields before each field, or
    /// in a subclass through ThrowIfCancelled.
    /// </summary>
    public void Cancel()
    {
        SetCancelRequested(true);
    }

    /// <summary>
    /// The settings are stored before the hook runs, so an override of OnSettingsChanged already
    /// sees them through CurrentSettings().
    /// </summary>
    public void ApplySettings(ConnectionSettings ce)
    {
        SetCurrentSettings(ce);

        OnSettingsChanged(ce);
    }

    private EventHandler<ActionRequestEventArgs> actionRequested;
    public event EventHandler<ActionRequestEventArgs> ActionRequested
    {
        // Subscribing uses a compare-exchange loop instead of a lock. It reads the current
        // delegate, builds the combined one, and stores it only if the field still holds what was
        // read. If another thread changed the field meanwhile, the loop retries with the newer
        // value, so no concurrent subscription is lost.
        add
        {

            EventHandler<ActionRequestEventArgs> handler = this.actionRequested;
            EventHandler<ActionRequestEventArgs> assumed;
            do
            {
                assumed = handler;
                EventHandler<ActionRequestEventArgs> value2 = (EventHandler<ActionRequestEventArgs>)Delegate.Combine(assumed, value);
                handler = Interlocked.CompareExchange<EventHandler<ActionRequestEventArgs>>(ref actionRequested, value2, assumed);
            }
            while (handler != assumed);
        }
        // This is the same retry loop with Delegate.Remove. Removing a handler that is not
        // subscribed leaves the list unchanged.
        remove
        {
            EventHandler<ActionRequestEventArgs> handler = this.actionRequested;
            EventHandler<ActionRequestEventArgs> assumed;
            do
            {
                assumed = handler;
                EventHandler<ActionRequestEventArgs> value2 = (EventHandler<ActionRequestEventArgs>)Delegate.Remove(assumed, value);
                handler = Interlocked.CompareExchange<EventHandler<ActionRequestEventArgs>>(ref actionRequested, value2, assumed);
            }
            while (handler != assumed);
        }
    }

    public void AddActionRequested(EventHandler<ActionRequestEventArgs> handler)
    {
        ActionRequested += handler;
    }

    public void RemoveActionRequestHandler(EventHandler<ActionRequestEventArgs> handler)
    {
        ActionRequested -= handler;
    }

    public void AddProgressChangedHandler(EventHandler<ProgressChangedEventArgs> handler)
    {
        ProgressChanged += handler;
    }

    public void RemoveProgressChangedHandler(EventHandler<ProgressChangedEventArgs> handler)
    {
        ProgressChanged -= handler;
    }

    private EventHandler<ProgressChangedEventArgs> progressChanged;

    /// <summary>
    /// This event uses the same lock-free add and remove pattern as ActionRequested.
    /// </summary>
    public event EventHandler<ProgressChangedEventArgs> ProgressChanged
    {

        add
        {
            EventHandler<ProgressChangedEventArgs> handler = this.progressChanged;
            EventHandler<ProgressChangedEventArgs> assumed;
            do
            {
                assumed = handler;
                EventHandler<ProgressChangedEventArgs> value2 = (EventHandler<ProgressChangedEventArgs>)Delegate.Combine(assumed, value);
                handler = Interlocked.CompareExchange<EventHandler<ProgressChangedEventArgs>>(ref progressChanged, value2, assumed);
            }
            while (handler != assumed);
        }

        remove
        {
            EventHandler<ProgressChangedEventArgs> handler = this.progressChanged;
            EventHandler<ProgressChangedEventArgs> assumed;
            do
            {
                assumed = handler;
                EventHandler<ProgressChangedEventArgs> value2 = (EventHandler<ProgressChangedEventArgs>)Delegate.Remove(assumed, value);
                handler = Interlocked.CompareExchange<EventHandler<ProgressChangedEventArgs>>(ref progressChanged, value2, assumed);
            }
            while (handler != assumed);
        }
    }


    /// <summary>
    /// ApplySettings calls this after the new settings are stored; the base implementation does
    /// nothing.
    /// </summary>
    protected virtual void OnSettingsChanged(ConnectionSettings settings)
    {

    }

    // The vendor and model of the template last imported; an export names them again.
    private string vendor;
    private string model;

    /// <summary>
    /// Returns the vendor read by ImportJson; BuildJsonReport passes it as the first value of its
    /// VendorModelPair.
    /// </summary>
    protected string Suffix
    {
        get { return vendor; }
    }

    /// <summary>
    /// Returns the model read by ImportJson, which is the second value of that pair.
    /// </summary>
    protected string IP
    {
        get { return model; }
    }

    public virtual ConfigResult ImportJson(String text)
    {
        var sb = new StringBuilder();

        var json = JObject.Parse(text);
        var data = json[StringTable.bpv(-2109461593)];
        // The null-conditional lookups leave vendor or model null when the data entry or its key
        // is absent, replacing any earlier value.
        vendor = data?[StringTable.bpv(-2109468920)]?.ToString();
        model = data?[StringTable.bpv(-2109468802)]?.ToString();

        // Passing true makes SelectToken throw when nothing matches, and the cast throws if the
        // match is not an object, so a document without this section fails here rather than
        // producing no lines.
        var df = (JObject)json.SelectToken(StringTable.bpv(-2109438139), true);
        // Each field found in the section is turned into lines by FormatField and appended one per
        // line. A field whose paths give no value has already been skipped by EnumerateValues.
        foreach (var workAfterFinish in EnumerateValues(df))
        {
            foreach (var coroutineParameter in FormatField(workAfterFinish.Key, workAfterFinish.Value))
            {
                sb.AppendLine(coroutineParameter);
            }
        }

        var ex = new ConfigResult();
        ex.SetText(sb.ToString());

        return ex;
    }

    /// <summary>
    /// Returns false when no cancel is pending. Otherwise it throws OperationCanceledException if
    /// asked to, or returns true so the caller can stop on its own.
    /// </summary>
    protected bool ThrowIfCancelled(bool throwIfCancelled)
    {

        if (!IsCancelRequested)
        {
            return false;
        }

        if (throwIfCancelled)
        {
            throw new System.OperationCanceledException(StringTable.bpv(-2109438932));
        }

        return true;
    }

    /// <summary>
    /// The default output is one line: the display name, a fixed separator, then the value. An
    /// override can return several lines, or none, per field.
    /// </summary>
    protected virtual IEnumerable<string> FormatField(ExtractionField get, string db)
    {
        return new List<string> { get.GetDisplayName() + StringTable.bpv(-2109357854) + db };
    }

    /// <summary>
    /// The nested finally makes OnFinished run even if OnStarting or Validate throws, and clears
    /// the running flag even if OnFinished itself throws. The result is whatever Validate returns.
    /// </summary>
    public bool Run()
    {
        SetCancelRequested(false);

        this.SetRunning(true);
        try
        {

            OnStarting();

            return Validate();
        }
        finally
        {
            try
            {
                OnFinished();
            }
            finally
            {
                this.SetRunning(false);
            }
        }
    }

    /// <summary>
    /// Unlike Run, this leaves the running flag alone, and an exception from OnFinished propagates
    /// to the caller.
    /// </summary>
    public string RunToString()
    {
        SetCancelRequested(false);

        try
        {
            OnStarting();

            return BuildJsonReport();
        }
        finally
        {
            OnFinished();
        }
    }

    /// <summary>
    /// ProgressChanged is raised only when a handler is subscribed; the first argument is the
    /// percentage that ProcessFields computes.
    /// </summary>
    protected void ReportProgress(int valasz, object objectum)
    {
        if (this.progressChanged != null)
        {
            this.progressChanged(this, new ProgressChangedEventArgs(valasz, objectum));
        }
    }

    /// <summary>
    /// Handlers run synchronously on the calling thread, so a handler can change the payload object
    /// before this method returns; ProcessFields relies on that.
    /// </summary>
    protected void RaiseActionRequested(object sender, string by, object @do)
    {
        if (actionRequested != null)
        {
            actionRequested(sender, new ActionRequestEventArgs(by, @do));
        }
    }

    /// <summary>
    /// The ConfigSource is passed as the payload under a fixed action name.
    /// </summary>
    protected void RaiseActionRequest(ConfigSource ej)
    {
        RaiseActionRequested(this, StringTable.bpv(-2109446723), ej);
    }



    /// <summary>
    /// A FileRecord holding a fixed string, the current time and the vendor/model pair is
    /// serialized. A new object is attached under the same data key that ImportJson reads, and each
    /// readable field is written into it. A field's name and its read value are both split on ';'
    /// and paired by index. A part equal to a fixed marker is left out, a part that starts and ends
    /// with two fixed markers is parsed as a JSON object, and any other part becomes a one-element
    /// array. With name "a;b" and value "1;2", the object gets a: ["1"] and b: ["2"].
    /// </summary>
    protected virtual string BuildJsonReport()
    {
        JObject getfrom = JObject.FromObject(new FileRecord<string, DateTime, VendorModelPair<string, string>>(
            StringTable.bpv(-2109459368),
            DateTime.Now,
            new VendorModelPair<string, string>(Suffix, IP)));

        JObject dv = new JObject();

        ((JObject)getfrom[StringTable.bpv(-2109461593)]).Add(StringTable.bpv(-2109456892), dv);

        foreach (KeyValuePair<FieldExtractorBase.ExtractionField, string> @by in EnumerateFields())
        {
            String[] @do = by.Key.hqw().Split(new Char[] { ';' });
            String[] @in = by.Value.Split(new Char[] { ';' });
            for (int @if = 0; @if < @do.Length; @if++)
            {
                if (@in[@if] != StringTable.bpv(-2109446916))
                {

                    if (@in[@if].StartsWith(StringTable.bpv(-2109459381)) && @in[@if].EndsWith(StringTable.bpv(-2109459277)))
                    {
                        JToken jt = JObject.Parse(@in[@if]);

                        // JObject.Add throws when the same name appears twice, whether within one
                        // field or across fields.
                        dv.Add(@do[@if], jt);
                    }
                    else
                    {
                        JToken jt = new JArray(@in[@if]);

                        dv.Add(@do[@if], jt);
                    }
                }

            }

        }


        return ((JObject)getfrom).ToString();
    }


    /// <summary>
    /// The source JSON is parsed and its section selected before the try block, so a malformed or
    /// incomplete document throws without OnStarting or OnFinished running.
    /// </summary>
    public bool Execute(ConfigSource sf)
    {
        SetCancelRequested(false);

        JObject dd = (JObject)JObject.Parse(sf.GetJson()).SelectToken(StringTable.bpv(-2109438139), true);

        try
        {
            Log.Trace(StringTable.bpv(-2109446438));

            OnStarting();

            Log.Trace(StringTable.bpv(-2109446851));

            return ProcessFields(dd, sf);
        }
        finally
        {

            Log.Trace(StringTable.bpv(-2109446881));
            // An exception from OnFinished is logged at trace level and swallowed, so it never
            // replaces the result or the exception from ProcessFields.
            try
            {
                OnFinished();

                Log.Trace(StringTable.bpv(-2109446814));
            }
            catch (Exception ce)
            {
                Log.Trace(ce, StringTable.bpv(-2109446820));

            }

        }

    }

    protected virtual bool ProcessFields(JObject name, ConfigSource sf)
    {
        // ToList runs EnumerateValues to completion first. A missing-path exception therefore
        // surfaces before any field is written, and the count is known for progress reporting.
        List<KeyValuePair<FieldExtractorBase.ExtractionField, string>> input = EnumerateValues(name).ToList();

        for (int i = 0; i < input.Count(); i++)
        {
            // Cancellation is checked before each field. Fields already sent stay sent, and the
            // method returns false.
            if (IsCancelRequested)
            {
                return false;
            }

            var @do = input[i];

            // This is the percentage done after this field, using integer division: with 3 fields
            // the reports are 33, 66 and 100. An empty list reports nothing and returns true.
            ReportProgress((i + 1) * 100 / input.Count(), null);

            var @in = @do.Key;
            var @as = @do.Value;
            // The flag only selects the label used in the success log line; the actual check
            // against the device happens in SendField.
            String by = ((sf.GetFlags() & FieldFlags.Verify) == FieldFlags.Verify) ? StringTable.bpv(-2109459269) : StringTable.bpv(-2109386491);
            bool result = false;

            try
            {
                SendField(@in, @as, sf);

                Log.Info(StringTable.bpv(-2109459281), @in.GetDisplayName(), by);

                result = true;
            }
            catch (Exception)
            {

                // Any exception from SendField, including a verify mismatch, counts as a failure;
                // the exception's details are not logged.
                Log.Info(StringTable.bpv(-2109459324), @in.GetDisplayName());
            }

            if (!result)
            {
                // The handler receives a dynamic object holding a message and a flag set to false.
                // It must set the flag to true for processing to continue with the next field;
                // otherwise the method returns false. With no subscriber the flag stays false, so
                // the first failure ends the run.
                IDictionary<string, object> @if = new ExpandoObject();
                @if[StringTable.bpv(-2109459226)] = string.Format(StringTable.bpv(-2109459248), @in.GetDisplayName());
                @if[StringTable.bpv(-2109459589)] = false;
                RaiseActionRequested(this, StringTable.bpv(-2109459612), (object)@if);

                if (!(bool)@if[StringTable.bpv(-2109459589)])
                {
                    return false;
                }
            }

        }



        return true;
    }

    protected virtual void OnStarting()
    {
    }

    protected virtual void OnFinished()
    {

    }


    /// <summary>
    /// The value is written first. Only when the Verify flag is set and the field has a reader is
    /// it read back, and a case-insensitive mismatch throws with the name, the sent value and the
    /// read value. A field without a writer throws when the writer is invoked, which ProcessFields
    /// treats as a failure.
    /// </summary>
    private void SendField(FieldExtractorBase.ExtractionField qi, string cy1, ConfigSource nhg)
    {
        qi.GetWriter().Invoke(cy1);

        if ((nhg.GetFlags() & FieldFlags.Verify) == FieldFlags.Verify)
        {
            if (qi.GetReader() != null)
            {
                var nqp = qi.GetReader().Invoke();

                if (!cy1.Equals(nqp, StringComparison.OrdinalIgnoreCase))
                {
                    throw new Exception(string.Format(StringTable.bpv(-2109459617), qi.hqw(), cy1, nqp));
                }
            }

        }

    }

    protected void AddField(ExtractionField etpk)
    {
        this.fieldList.Add(etpk);
    }

    /// <summary>
    /// The parameters are, in order: the name (one or more ';'-separated paths), the display name,
    /// the writer, the reader, a converter from the JSON value to the writer's input, and a
    /// converter from the reader's output to the JSON value.
    /// </summary>
    protected void RegisterField(string name, string by, Action<string> @do, Func<string> @if, Func<string, string> @in, Func<string, string> @is)
    {
        var field = new FieldExtractorBase.ExtractionField();
        field.SetName(name);
        field.SetDisplayName(by);
        field.SetWriter(@do);
        field.SetReader(@if);
        field.SetFormatter(@in);
        field.SetValueFormatter(@is);

        fieldList.Add(field);
    }




    /// <summary>
    /// This is a lazy iterator: nothing runs until a caller enumerates it.
    /// </summary>
    protected IEnumerable<KeyValuePair<FieldExtractorBase.ExtractionField, string>> EnumerateValues(JObject json)
    {
        foreach (FieldExtractorBase.ExtractionField field in fieldList)
        {
            string[] paths = field.hqw().Split(new char[] { ';' });
            List<string> values = new List<string>();

            foreach (string part in paths)
            {
                string path = part;
                // A part that lacks a fixed prefix is wrapped in fixed text on both sides. If the
                // document also has a token at that path plus a further fixed suffix, the longer
                // path is used.
                if (!path.StartsWith(StringTable.Get(-387609811)))
                {
                    path = string.Concat(StringTable.Get(-387470055), path, StringTable.Get(-387469982));
                    if (JTokenExtensions.HasToken(json, string.Concat(path, StringTable.Get(-387475241))))
                    {
                        path = string.Concat(path, StringTable.Get(-387475241));
                    }
                }

                JToken token = json.SelectToken(path);
                // A missing part is ignored while no earlier part of this field has matched, but a
                // missing part after a match throws with the path and the display name. For "a;b",
                // a missing a is skipped silently, while a missing b after a found a throws.
                if (token == null && values.Count > 0)
                {
                    throw new Exception(string.Format(StringTable.Get(-387474655), path, field.GetDisplayName()));
                }

                if (token != null)
                {
                    values.Add(token.ToString());
                }
            }

            // Found values are joined with a fixed separator. An empty result skips the field
            // entirely, so Formatter never sees it.
            string value = string.Join(StringTable.Get(-387649055), values);
            if (string.IsNullOrEmpty(value))
            {
                continue;
            }

            // Formatter runs once on the joined string, not on each part.
            if (field.Formatter != null)
            {
                value = field.Formatter(value);
            }

            yield return new KeyValuePair<FieldExtractorBase.ExtractionField, string>(field, value);
        }
    }

    /// <summary>
    /// Fields without a reader are skipped. Each reader call happens only when the caller reaches
    /// that field, so a failing device read stops the enumeration at that point.
    /// </summary>
    protected IEnumerable<KeyValuePair<FieldExtractorBase.ExtractionField, string>> EnumerateFields()
    {
        foreach (FieldExtractorBase.ExtractionField field in fieldList)
        {
            if (field.GetReader() == null)
            {
                continue;
            }

            Log.Info(StringTable.Get(-387474668), field.GetDisplayName());
            string value = field.GetReader()();

            if (field.ValueFormatter != null)
            {
                value = field.ValueFormatter(value);
            }

            yield return new KeyValuePair<FieldExtractorBase.ExtractionField, string>(field, value);
        }
    }

    protected sealed partial class ExtractionField
    {
        public ExtractionField()
        {

        }


        /// <summary>
        /// Holds one or more paths separated by ';'; hqw and GetName both return it.
        /// </summary>
        private string fieldName;


        private string displayName;


        private Func<string, string> toDisplay;


        private Func<string, string> fromDisplay;


        /// <summary>
        /// A null reader makes EnumerateFields skip the field and SendField skip verification.
        /// </summary>
        private Func<string> reader;


        /// <summary>
        /// SendField calls this with the value produced by EnumerateValues.
        /// </summary>
        private Action<string> writer;

        public string hqw() { return fieldName; }

        public string GetName() { return fieldName; }

        public void SetName(string value) { fieldName = value; }

        public string GetDisplayName() { return displayName; }

        public void SetDisplayName(string value) { displayName = value; }

        public Action<string> GetWriter() { return writer; }

        public void SetWriter(Action<string> value) { writer = value; }

        public Func<string> GetReader() { return reader; }

        public void SetReader(Func<string> value) { reader = value; }

        /// <summary>Turns a value from the JSON into what the writer sends.</summary>
        public Func<string, string> Formatter
        {
            get { return toDisplay; }
        }

        public void SetFormatter(Func<string, string> value) { toDisplay = value; }

        /// <summary>Turns what the reader returns into the value written to the JSON.</summary>
        public Func<string, string> ValueFormatter
        {
            get { return fromDisplay; }
        }

        public void SetValueFormatter(Func<string, string> value) { fromDisplay = value; }
    }

}
