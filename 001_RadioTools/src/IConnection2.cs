/// <summary>
/// Reports whether a connection is up and lets callers read or reset an opaque state object.
/// </summary>
internal interface IConnection2
{
    bool IsConnected();
    object GetState();
    void ResetState();
}
