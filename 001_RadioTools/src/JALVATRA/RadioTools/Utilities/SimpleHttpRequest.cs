/*
 * Holds the parsed request line and headers of one request for SimpleHttpServer handlers. Method,
 * path and protocol version are fixed at construction.
 */
using System.Collections.Specialized;

namespace JALVATRA.RadioTools.Utilities
{
  public class SimpleHttpRequest
  {
    private NameValueCollection headers;
    private readonly string httpMethod;
    private readonly string path;
    private readonly string protocolVersion;

    public SimpleHttpRequest (string httpMethod, string path, string protocolVersion, NameValueCollection headers)
    {
      this.httpMethod = httpMethod;
      this.path = path;
      this.protocolVersion = protocolVersion;
      this.headers = headers;
    }

    public string HttpMethod => httpMethod;

    public string Path => path;

    public string ProtocolVersion => protocolVersion;

    /// <summary>
    /// Follows NameValueCollection.GetValues: every value stored under the name, or null when the
    /// header is absent; name matching uses the comparer the collection was built with.
    /// </summary>
    public string[] GetHeaders (string headerName)
    {
      return headers.GetValues (headerName);
    }
  }
}
