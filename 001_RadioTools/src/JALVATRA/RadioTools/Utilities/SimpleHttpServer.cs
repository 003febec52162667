/*
 * Implements a small HTTP server on TcpListener. Start binds every interface on a port and starts
 * a thread that polls for connections; each accepted client is served on its own worker thread.
 * The worker reads what the socket has buffered and splits it into request line, headers and body.
 * It builds request, response and context objects and tries the registered handlers in
 * registration order, and the first selector that returns true picks the handler. If none matches,
 * Respond.NotImplemented is called. A response still open afterwards is ended, closing the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

using NLog;

namespace JALVATRA.RadioTools.Utilities
{
  /// <summary>
  /// Handlers write through context.Response; the server ends the response if the handler leaves it
  /// open.
  /// </summary>
  public delegate void SimpleRequestHandler (SimpleHttpRequestContext context);

  public class SimpleHttpServer
  {
    /// <summary>
    /// Shares its logger name with HttpServer, so messages from both servers appear under one name.
    /// </summary>
    private static Logger logger = LogManager.GetLogger ("HttpServer");

    public SimpleHttpServer ()
    {
      requestHandlers = new List<Tuple<Func<SimpleHttpRequestContext, bool>, SimpleRequestHandler>> ();
    }

    private Thread serverThread;
    private TcpListener tcpListener;
    private bool isRunning;

    /// <summary>
    /// Selector and handler pairs in registration order; that order decides which handler runs when
    /// several selectors match.
    /// </summary>
    private List<Tuple<Func<SimpleHttpRequestContext, bool>, SimpleRequestHandler>> requestHandlers;

    public bool IsRunning => isRunning;

    private void SetIsRunning (bool value) => isRunning = value;

    public void AddRequestHandler (Func<SimpleHttpRequestContext, bool> selector, SimpleRequestHandler handler)
    {
      requestHandlers.Add (new Tuple<Func<SimpleHttpRequestContext, bool>, SimpleRequestHandler> (selector, handler));
    }

    public void AddRequestHandler (string httpMethod, Regex pathPattern, SimpleRequestHandler handler)
    {
      // Method comparison is exact and case-sensitive; IsMatch succeeds on a match anywhere in the
      // path unless the pattern is anchored, so "status" also matches "/v1/status/x".
      AddRequestHandler (ctx => ctx.Request.HttpMethod == httpMethod && pathPattern.IsMatch (ctx.Request.Path), handler);
    }

    public void AddRequestHandler (string httpMethod, string path, SimpleRequestHandler handler)
    {
      // The path must match the raw request target exactly, so "/status?x=1" does not match
      // "/status".
      AddRequestHandler (ctx => ctx.Request.HttpMethod == httpMethod && ctx.Request.Path == path, handler);
    }

    /// <summary>
    /// IPAddress.Any makes the port reachable on every interface; if tcpListener.Start throws, no
    /// thread starts and IsRunning stays false.
    /// </summary>
    public void Start (int port)
    {
      // The entire server is based off the TcpListener class.
      this.tcpListener = new TcpListener (IPAddress.Any, port);

      // Start the listener and accept connections.
      tcpListener.Start ();

      logger.Info ($"Server listening at port {port}...");

      // The thread that accepts the client connection.
      serverThread = new Thread (Listen);
      serverThread.Start ();

      SetIsRunning (true);
    }

    public void Stop ()
    {
      // Cleared first; the accept thread is then aborted and the listener stopped, while worker
      // threads already serving clients are left to finish.
      SetIsRunning (false);

      serverThread.Abort ();
      tcpListener.Stop ();

      logger.Info ("Server stopped.");
    }

    private void Listen ()
    {
      while (true)
      {
        // Check if a connection is pending.
        if (!tcpListener.Pending ())
        {
          // Polls every 50 ms rather than blocking in AcceptTcpClient, so an accept call is made
          // only when a connection is already waiting.
          Thread.Sleep (50);
          continue;
        }

        // Accept a client connection if any is available.
        var client = tcpListener.AcceptTcpClient ();

        // Handle the client request.
        var remoteEndPoint = client.Client.RemoteEndPoint.ToString ();
        logger.Info ("Client connected: " + remoteEndPoint);

        // Each connection gets its own thread, so a slow client does not hold up further accepts.
        var workerThread = new Thread (() => HandleClientConnection (client));
        workerThread.Start ();
      }
    }

    private void HandleClientConnection (TcpClient client)
    {
      // Use a streamer for accessing the connected client. This is done to enable use of a
      // TLS/SSL tream by just replacing the NetworkStream with the other one.
      var networkStream = client.GetStream ();
      // The using block disposes the transport stream on every exit path, including the early
      // returns below, which closes the connection.
      using (var stream = WrapInTransportStream (networkStream))
      {
        // Read the header.
        var strBuilder = new StringBuilder ();
        var buf = new byte[4096];
        // Reads until the socket has no more buffered data. A request that arrives in several
        // parts later than that is cut short, and a body is read only as far as it has already
        // arrived. A client that drops the connection meanwhile only ends its own request.
        try
        {
          do
          {
            var numberOfBytesRead = stream.Read (buf, 0, buf.Length);
            // Bytes are decoded as ASCII, so non-ASCII bytes become '?'; a read of 0 bytes appends
            // nothing.
            strBuilder.Append (Encoding.ASCII.GetString (buf, 0, numberOfBytesRead));
          }
          while (networkStream.DataAvailable);
        }
        catch (IOException)
        {
          logger.Info ("Connection lost while reading the request, closing connection.");
          return;
        }

        var request = strBuilder.ToString ();
        logger.Trace ("Request:\n" + request);

        // A blank line separates headers from body, and empty pieces are dropped;
        // "H\r\n\r\nb\r\n\r\nc" gives body "b", so a body containing a blank line keeps only its
        // first part.
        var requestLinesAndBody = request.Split (new[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        // Zero pieces means nothing usable arrived, e.g. no bytes at all or only "\r\n\r\n".
        if (requestLinesAndBody.Length == 0)
        {
          logger.Info ("Empty request received, closing connection.");
          return;
        }

        var header = requestLinesAndBody[0];
        var body = requestLinesAndBody.Length > 1 ? requestLinesAndBody[1] : string.Empty;

        logger.Trace ("Reqeust header:\n" + header);
        logger.Trace ("Reqeust body:\n" + body);

        // Only the first header line is split on single spaces; "GET / HTTP/1.1" gives three
        // parts, while "GET /" gives two and is answered with 400.
        var requestLine = requestLinesAndBody[0].Split (new[] { "\r\n" }, StringSplitOptions.None)[0].Split (' ');
        if (requestLine.Length < 3)
        {
          logger.Info ("Malformed request line received, closing connection.");
          var badRequestResponse = new SimpleHttpResponse (stream);
          // No handler is consulted; the 400 goes out as a header block with no body.
          badRequestResponse.SetStatusCode (400, "Bad Request").Send ();
          badRequestResponse.EndRequest ();
          return;
        }

        var httpMethod = requestLine[0];
        var path = requestLine[1];
        var protocolVersion = requestLine[2];

        // The whole header block is parsed, request line included; lines without a colon, such as
        // a request line with a plain path, are skipped.
        var requestHeaders = ReadRequestHeaders (header);
        var httpRequest = new SimpleHttpRequest (httpMethod, path, protocolVersion, requestHeaders);
        var httpResponse = new SimpleHttpResponse (stream);
        var httpContext = new SimpleHttpRequestContext (client, httpRequest, httpResponse);

        var isHandlerFound = false;
        // The first selector that returns true ends the search, even if its handler throws; later
        // handlers are never tried.
        foreach (var entry in requestHandlers)
        {
          var selector = entry.Item1;
          if (selector (httpContext))
          {
            try
            {
              var processor = entry.Item2;
              processor (httpContext);

              isHandlerFound = true;
              break;
            }
            catch (Exception ex)
            {
              logger.Error (ex, "Error occurred while processing the request: " + ex.Message);
              // The failing handler may already have written headers; what
              // Respond.InternalServerError does then depends on that state.
              Respond.InternalServerError (httpContext);
              isHandlerFound = true;
              break;
            }
          }
        }

        if (!isHandlerFound)
        {
          Respond.NotImplemented (httpContext);
        }

        // Since the response has been processed, close the response stream.
        if (httpContext.Response.IsOpen)
        {
          httpContext.Response.EndRequest ();
        }
      }
    }

    private static System.Collections.Specialized.NameValueCollection ReadRequestHeaders (string input)
    {
      // Header names are matched ignoring case, so later lookups by any casing find the same
      // values.
      var headers = new System.Collections.Specialized.NameValueCollection (StringComparer.OrdinalIgnoreCase);
      foreach (string line in input.Split (new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
      {
        // Splitting at the first colon keeps later colons in the value: "Host: example:8080" gives
        // name Host and value "example:8080".
        var pair = line.Split (new[] { ':' }, 2, StringSplitOptions.None);
        // Lines with an empty or blank name or value, such as "X-Empty:", are dropped.
        if (pair.Length == 2 && !string.IsNullOrWhiteSpace (pair[0]) && !string.IsNullOrWhiteSpace (pair[1]))
        {
          headers.Add (pair[0].Trim (), pair[1].Trim ());
        }
      }

      return headers;
    }

    /// <summary>
    /// Returns the network stream unchanged; this is the single place where the connection stream
    /// is chosen, while the read loop still checks DataAvailable on the raw network stream.
    /// </summary>
    private Stream WrapInTransportStream (NetworkStream stream)
    {
      Stream transportStream = stream;

      return transportStream;
    }
  }
}
