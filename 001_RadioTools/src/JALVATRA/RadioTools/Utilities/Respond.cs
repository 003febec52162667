namespace JALVATRA.RadioTools.Utilities
{
    /// <summary>
    /// Standard error replies of SimpleHttpServer.
    /// </summary>
    internal static class Respond
    {
        /// <summary>
        /// Both replies set only a status code and reason phrase before sending.
        /// </summary>
        public static void InternalServerError(SimpleHttpRequestContext context)
        {
            context.Response.SetStatusCode(500, "Internal Server Error").Send();
        }

        public static void NotImplemented(SimpleHttpRequestContext context)
        {
            context.Response.SetStatusCode(501, "Not Implemented").Send();
        }
    }
}
