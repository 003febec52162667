/// <summary>
/// Three named integer values, Map 0, Satellite 1 and Hybrid 2.
/// </summary>
public enum ClientConnection {
    Map = 0,
    Satellite = 1,
    Hybrid = 2,
}
