/*
 * Writes an HTTP/1.0 response straight to a stream. Status and headers can change only until the
 * header block is written, which the first Send call does. The byte and string overloads lead into
 * the stream overload, which adds Content-Length before writing the headers and then copies the
 * body. EndRequest flushes and closes the stream and marks the response closed, after which every
 * Send throws.
 */
using System;
using System.Collections.Specialized;
using System.IO;

namespace JALVATRA.RadioTools.Utilities
{
  public class SimpleHttpResponse
  {
    public SimpleHttpResponse (Stream outputStream)
    {
      // A null stream is refused here rather than failing on the first write.
      this.outputStream = outputStream ?? throw new ArgumentNullException ("outputStream");
    }

    private bool headersSent = false;

    public bool HeadersSent => headersSent;
    private void SetHeadersSent (bool value) => headersSent = value;

    private readonly string protocolVersion = "HTTP/1.0";

    public string ProtocolVersion => protocolVersion;

    private int statusCode = 200;

    public int StatusCode => statusCode;
    private void SetStatusCode (int value) => statusCode = value;

    private string statusMessage = "OK";

    public string StatusMessage => statusMessage;
    private void SetStatusMessage (string value) => statusMessage = value;

    private bool isOpen = true;

    public bool IsOpen => isOpen;
    private void SetIsOpen (bool value) => isOpen = value;

    /// <summary>
    /// Header names compare case-insensitively, so "Content-Type" and "content-type" collect under
    /// one key.
    /// </summary>
    private NameValueCollection headers = new NameValueCollection (System.StringComparer.InvariantCultureIgnoreCase);

    public NameValueCollection Headers => headers;
    private void SetHeaders (NameValueCollection value) => headers = value;

    private readonly Stream outputStream;

    /// <summary>
    /// Throws once the header block has gone out; returns this for chaining, e.g.
    /// SetStatusCode(400, "Bad Request").Send().
    /// </summary>
    public SimpleHttpResponse SetStatusCode (int statusCode, string statusMessage)
    {
      AssertHeadersNotSent ();

      SetStatusCode (statusCode);
      SetStatusMessage (statusMessage);

      return this;
    }

    /// <summary>
    /// Adds rather than replaces, so setting the same name twice sends two header lines.
    /// </summary>
    public SimpleHttpResponse SetHeader (string headerName, string value)
    {
      AssertHeadersNotSent ();

      Headers.Add (headerName, value);

      return this;
    }

    /// <summary>
    /// Writes only the header block, without a Content-Length, and does nothing if the headers
    /// already went out.
    /// </summary>
    public SimpleHttpResponse Send ()
    {
      if (!IsOpen)
      {
        throw new InvalidOperationException ("Cannot send data after the request has ended.");
      }

      if (!HeadersSent)
      {
        SendHeaders ();
      }

      return this;
    }

    public SimpleHttpResponse Send (System.IO.Stream stream, int offset, int length)
    {
      if (!IsOpen)
      {
        throw new InvalidOperationException ("Cannot send data after the request has ended.");
      }

      // With HTTP/1.0, the client needs to know the content length to be able to read the
      // whole response.
      if (!HeadersSent)
      {
        // The byte and string overloads always pass offset 0, so Content-Length equals length;
        // Send("Hello") sends Content-Length: 5.
        int contentLength = length - offset;
        SetHeader ("Content-Length", contentLength.ToString ());

        SendHeaders ();
      }

      // Copies in 4096-byte chunks until Read returns 0, i.e. to the end of the stream.
      var buffer = new byte[4096];
      while (true)
      {
        var n = stream.Read (buffer, 0, buffer.Length);
        if (n > 0)
        {
          outputStream.Write (buffer, 0, n);
        }
        else
        {
          break;
        }
      }

      return this;
    }

    public SimpleHttpResponse Send (byte[] buffer, int offset, int length)
    {
      // Wrapping the slice in a MemoryStream lets the stream overload see exactly length bytes
      // starting at position 0.
      return Send (new System.IO.MemoryStream (buffer, offset, length), 0, length);
    }

    public SimpleHttpResponse Send (string text)
    {
      // ASCII encoding replaces non-ASCII characters with '?'.
      var buffer = System.Text.Encoding.ASCII.GetBytes (text);
      return Send (buffer, 0, buffer.Length);
    }

    /// <summary>
    /// Closing also makes later Send calls throw, because IsOpen becomes false.
    /// </summary>
    public void EndRequest ()
    {
      outputStream.Flush ();
      outputStream.Close ();
      SetIsOpen (false);
    }

    private void SendHeaders ()
    {
      var strBuilder = new System.Text.StringBuilder ();
      // Status line first, e.g. "HTTP/1.0 200 OK", then one "Name: value" line per stored value,
      // then the blank line that ends the block.
      strBuilder.Append (string.Format ("{0} {1} {2}\r\n", ProtocolVersion, StatusCode, StatusMessage));
      foreach (var header in Headers.AllKeys)
      {
        foreach (var value in Headers.GetValues (header))
        {
          strBuilder.Append (header + ": " + value + "\r\n");
        }
      }

      strBuilder.Append ("\r\n");

      var buffer = System.Text.Encoding.ASCII.GetBytes (strBuilder.ToString ());
      outputStream.Write (buffer, 0, buffer.Length);

      // Set only after the write, so if the write throws the headers still count as unsent.
      SetHeadersSent (true);
    }

    private void AssertHeadersNotSent ()
    {
      if (HeadersSent)
      {
        throw new InvalidOperationException ("Cannot perform operation after headers were sent.");
      }
    }
  }
}
