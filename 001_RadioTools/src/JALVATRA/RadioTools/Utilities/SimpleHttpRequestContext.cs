/*
 * Bundles the client connection with the request and response objects of one exchange, handed to
 * each selector and handler.
 */
using System.Net.Sockets;

namespace JALVATRA.RadioTools.Utilities
{
  public class SimpleHttpRequestContext
  {
    public readonly TcpClient Client;
    public readonly SimpleHttpRequest Request;
    public readonly SimpleHttpResponse Response;

    public SimpleHttpRequestContext (TcpClient client, SimpleHttpRequest request, SimpleHttpResponse response)
    {
      Client = client;
      Request = request;
      Response = response;
    }
  }
}
