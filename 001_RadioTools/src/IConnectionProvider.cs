/// <summary>
/// Supplies an IConnection2 instance to callers that need a connection.
/// </summary>
internal interface IConnectionProvider
{
    IConnection2 GetConnection();
}
