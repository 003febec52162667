public static partial class AppContext
{
    private static SerialBridge bridge;

    /// <summary>
    /// The program's one serial-TCP bridge; it keeps running while its form is closed.
    /// </summary>
    public static SerialBridge GetSerialBridge()
    {
        lock (sync)
            return bridge ?? (bridge = new SerialBridge());
    }

    /// <summary>
    /// The narrowband editor reaches its radio through the bridge's TCP server.
    /// </summary>
    public static SerialBridge GetConnectionManager() => GetSerialBridge();
}
