using System;

/// <summary>
/// Names a root OID of the MIB a device model reads; a model may name several.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
internal sealed class BaseOidAttribute : Attribute
{
    private readonly string oid;

    public BaseOidAttribute(string oid)
    {
        this.oid = oid ?? throw new ArgumentNullException(nameof(oid));
    }

    public string Oid()
    {
        return oid;
    }
}
