/*
 * Holds one configurable action: a name, a fixed value, a descriptive string, an ActionFlags
 * category and a replaceable provider delegate, along with visible and enabled flags. A static
 * table maps each key string in Keys to a label and a category. Items start visible and enabled.
 * Update is the only public way to change those flags, and it then raises the change notification
 * to every handler registered through AddChanged.
 */
using System;
using System.Collections.Generic;
using System.Threading;

public sealed class ActionItem
{
    /// <summary>
    /// All seven entries use ActionFlags.Integer. Look entries up by the strings in Keys, because
    /// the dictionary indexer throws on a missing key.
    /// </summary>
    public static readonly Dictionary<string, Tuple<string, ActionFlags>> KeyMap =
        new Dictionary<String, Tuple<String, ActionFlags>>()
        {
            { Keys.NameKeyA, Tuple.Create( "Número de identificação", ActionFlags.Integer ) },
            { Keys.NameKeyB, Tuple.Create("Número do canal", ActionFlags.Integer) },
            { Keys.NameKeyC, Tuple.Create("Frequência", ActionFlags.Integer) },
            { Keys.NameKeyD, Tuple.Create("Nível do Tom", ActionFlags.Integer) },
            { Keys.NameKeyE, Tuple.Create("Botão PTT", ActionFlags.Integer) },
            { Keys.NameKeyF, Tuple.Create("Botão de Volume", ActionFlags.Integer) },
            { Keys.NameKeyG, Tuple.Create("Botão C1", ActionFlags.Integer) }
        };

    private Boolean _visible;
    private Boolean _enabled;
    private readonly string _text;
    private readonly Object _value;
    private readonly String _variableName;
    private readonly ActionFlags _type;
    private EventHandler _changed;
    /// <summary>
    /// Set by the constructor and publicly writable; nothing in this class invokes it.
    /// </summary>
    public Func<Object> Provider;
    public static class Keys
    {
        public static readonly string NameKeyA = "COM01";
        public static readonly string NameKeyB = "COM02";
        public static readonly string NameKeyC = "COM03";
        public static readonly string NameKeyD = "COM04";
        public static readonly string NameKeyE = "COM05";
        public static readonly string NameKeyF = "COM06";
        public static readonly string NameKeyG = "COM07";
    }

	public ActionItem(string name, object val, string variable, ActionFlags type, Func<Object> suppliedFn)
    {
        _text = name;
        _variableName = variable;
        _value = val;
        _type = type;
        Provider = suppliedFn;
        setVisible(true);
        setEnabled(true);
    }

    public string GetName()
    {
        return _text;
    }

    public object GetValue()
    {
        return _value;
    }

    public String GetDescription()
    {
        return _variableName;
    }

    public ActionFlags GetCategory()
    {
        return _type;
    }

    public bool IsVisible()
    {
        return _visible;
    }

    private void setVisible(bool b)
    {
        _visible = b;
    }

    public bool IsEnabled()
    {
        return _enabled;
    }

    private void setEnabled(bool b)
    {
        _enabled = b;
    }

    public void AddChanged(EventHandler handler)
    {
        EventHandler current, updated;
        // Lock-free add: the compare-exchange stores the combined delegate only if _changed still
        // holds the value read. Otherwise another thread changed it first, and the loop retries
        // with the newer list.
        do
        {
            current = _changed;
            updated = (EventHandler)Delegate.Combine(current, handler);
        }
        while (Interlocked.CompareExchange(ref _changed, updated, current) != current);
    }

    public void RemoveChanged(EventHandler handler)
    {
        EventHandler current, updated;
        do
        {
            current = _changed;
            // Same retry pattern. Removing a handler that was never added leaves the list
            // unchanged, and removing the last handler leaves null.
            updated = (EventHandler)Delegate.Remove(current, handler);
        }
        while (Interlocked.CompareExchange(ref _changed, updated, current) != current);
    }

    public ActionItem Update(bool visible, bool enabled)
    {
        setVisible(visible);
        setEnabled(enabled);
        // Copying to a local first stops a concurrent removal from nulling the field between the
        // check and the call. Handlers run synchronously and fire even when neither flag changed.
        var handler = _changed;
        if (handler != null)
            handler(this, EventArgs.Empty);
        return this;
    }
}
