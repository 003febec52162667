/*
 * Runs a minimal HttpListener on a background thread bound to localhost at the given port, logging
 * each request and answering it with an empty 200 response. The constructor starts the thread at
 * once, so no separate start call is needed. Stop aborts that thread and then stops the listener.
 */
using System;
using System.Net;
using System.Threading;

using NLog;

namespace JALVATRA.RadioTools.Utilities
{
  public class HttpServer
  {
    public HttpServer (int port)
    {
      this.port = port;
      Listen ();
    }

    private static Logger logger = LogManager.GetLogger ("HttpServer");

    private Thread serverThread;
    private HttpListener listener;
    private int port;

    private void Listen ()
    {
      serverThread = new Thread (Start);
      serverThread.Start ();
    }

    public void Stop ()
    {
      serverThread.Abort ();
      listener.Stop ();
    }

    private void Start ()
    {
      var prefix = "http://localhost:" + port.ToString () + "/";

      try
      {
        listener = new HttpListener ();
        listener.Prefixes.Add (prefix);
        listener.Start ();
      }
      catch (Exception ex)
      {
        // A failed start only ends the thread; the constructor has already returned and never
        // learns of the failure.
        logger.Error (ex, "Could not start listening at " + prefix);
        return;
      }

      logger.Info ("Server listening at " + prefix);

      // Requests are served one at a time on this thread; an error in one is logged and the loop
      // waits for the next.
      while (true)
      {
        try
        {
          var context = listener.GetContext ();
          Process (context);
        }
        catch (Exception ex)
        {
          logger.Error (ex, "Error occurred while processing the request");
        }
      }
    }

    private void Process (System.Net.HttpListenerContext context)
    {
      logger.Info (string.Format ("{0} {1}", context.Request.HttpMethod, context.Request.Url));

      // Closing the output stream with no body written sends the 200 response and finishes the
      // exchange.
      context.Response.StatusCode = 200;
      context.Response.OutputStream.Close ();
    }
  }
}
