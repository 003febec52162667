/*
 * Carries a definition, a name and a value as event data. The definition and name are fixed once
 * the object is built. The value can be replaced at any time, and the constructor also stores its
 * optional argument through SetValue.
 */
using System;
using Lextm.SharpSnmpLib.Mib;

internal sealed class DefinitionEventArgs : EventArgs
{
    #region

    private readonly Definition _definition;

    private readonly string _name;

    /// <summary>
    /// The only field that is not readonly, so whoever holds the instance can change it after
    /// construction.
    /// </summary>
    private object _value;

    #endregion

    #region Constructors

    public DefinitionEventArgs(Definition definition, string name, object value = null)
    {
        this._definition = definition;
        this._name = name;
        this.SetValue(value);
    }

    #endregion

    #region

    public Definition GetDefinition()
    {
        return this._definition;
    }

    public string GetName()
    {
        return this._name;
    }

    public object GetValue()
    {
        return this._value;
    }

    public void SetValue(object value)
    {
        this._value = value;
    }

    #endregion
}
