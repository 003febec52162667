using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace JALVATRA.RadioTools.Core
{
    /// <summary>
    /// Client of a PulseNET server's HTTP(S) export: GET ADDRESS/api/export/NAME?column=C1&amp;column=C2...
    /// answers the rows, one a line, the columns joined by '|'. Logs in with the API key
    /// (X-Api-Key header) or with user name and password (basic authentication). A failure
    /// surfaces as the WebException of the request.
    /// </summary>
    public sealed class StingrayClient
    {
        private readonly string address;
        private readonly string userName;
        private readonly string password;
        private readonly string apiKey;
        private readonly bool useApiKey;

        public StingrayClient(string address, string userName, string password, string apiKey, bool useApiKey)
        {
            this.address = address;
            this.userName = userName;
            this.password = password;
            this.apiKey = apiKey;
            this.useApiKey = useApiKey;
        }

        public string RunExport(string exportName, IEnumerable<string> columns)
        {
            string query = string.Join("&", columns.Select(c => "column=" + Uri.EscapeDataString(c ?? string.Empty)));
            var request = (HttpWebRequest)WebRequest.Create(address.TrimEnd('/') + "/api/export/" + Uri.EscapeDataString(exportName) + (query.Length > 0 ? "?" + query : string.Empty));
            if (useApiKey)
                request.Headers["X-Api-Key"] = apiKey;
            else
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));

            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
