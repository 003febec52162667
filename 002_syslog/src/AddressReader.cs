/*
 * Reads a device address string out of a JSON definition and checks that a named definition is
 * usable. ExtractAddress chooses where the address comes from by testing marker keys in a fixed
 * order: a predefined value, an Ethernet interface, an IP range, a string selection, or a bare
 * array. It can also derive an address from the subnet and check it against the range end.
 * TryExtractAddress looks up one entry, validates its keys and, when asked, its XPath, then calls
 * ExtractAddress without derivation; RequireAddress turns any failure into an exception.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Xml;

public static class AddressReader
{
    /// <summary>
    /// The marker tests run in order, so a token carrying several markers is handled by the first
    /// that matches. A null token, or one that matches none, gives null unless required is set, in
    /// which case it throws.
    /// </summary>
    public static string ExtractAddress(JToken dv, bool required,bool trycalculated)
    {
        if (dv == null)
        {
            if (required)
                throw new Exception("Invalid definition");
            return null;
        }
        if (JTokenExtensions.HasToken(dv, "Task.PredefinedValue"))
            return dv["Value"].ToString();
        if (JTokenExtensions.HasToken(dv, "Task.EthernetInterface") ||
            (JTokenExtensions.HasToken(dv, "Task.EthernetIpRange") && JTokenExtensions.HasToken(dv, "Task.EthernetIpRange")))
        {
            // When the interface marker is present, the address comes from SubnetNetworkAddress;
            // otherwise it is the range's StarIpAddress.
            var binderToInvoke = JTokenExtensions.HasToken(dv, "Task.EthernetInterface");
            var addr = binderToInvoke ? dv["SubnetNetworkAddress"].ToString() : dv["StarIpAddress"].ToString();

            if (trycalculated)
            {
                if(binderToInvoke)
                    addr = JALVATRA.RadioTools.Utilities.Network.IncrementIPLastOctet(addr);
                if(JTokenExtensions.HasToken(dv, "Task.EthernetIpRange"))
                {
                    // For a range, the address is compared with EndIpAddress using
                    // AddressComparer.LongValue; a larger value throws instead of returning an
                    // address past the end.
                    if (AddressComparer.LongValue(System.Net.IPAddress.Parse(addr)) > AddressComparer.LongValue(System.Net.IPAddress.Parse(dv["EndIpAddress"].ToString())))
                        throw new Exception($"Unable to derive device IP: {addr}");
                }
            }
            return addr;
        }
        if(JTokenExtensions.HasToken(dv, "Task.StringSelect"))
        {
            // A single UserData value yields its first comma-separated item, so "a,b" gives "a";
            // otherwise the first element of the UserData array is used.
            if(dv["UserData"] is JValue)
                return dv["UserData"].ToString().Split(',')[0];
            return dv["UserData"][0].ToString();
        }
        if (dv is JArray)
            return ((JArray)dv)[0].ToString();
        if (required)
            throw new Exception("Invalid definition");
        return null;
    }
    public static bool TryExtractAddress(JObject whois, string wt, bool reqcalc,out string err)
    {
        // A missing key or a non-object entry leaves o null, which is recorded as the first
        // failure.
        JToken fndwt = whois[wt];
        string failure = null;
        var o = fndwt as JObject;
        if (o == null) failure = "The {0} information is missing from api";

        // Each check runs only while no failure is recorded, so err reports the earliest problem.
        if (failure == null && !JTokenExtensions.HasToken(o, "Enumeration"))
            failure = "The {0} {1} is missing";
        if (failure == null && !(JTokenExtensions.HasToken(o, "Task.PredefinedValue") || JTokenExtensions.HasToken(o, "Task.EthernetInterface") ||
                                 (JTokenExtensions.HasToken(o, "Task.EthernetIpRange") && JTokenExtensions.HasToken(o, "Task.EthernetIpRange")) ||
                                 JTokenExtensions.HasToken(o, "Task.StringSelect")))
        {
            failure = "Invalid definition for {0} {1}";
        }
        // The XPath is checked only when reqcalc is set, against an empty document's navigator.
        // fndXpath is empty only when an earlier check has already failed, so it is never
        // validated in that case.
        if (reqcalc)
        {
            var doc = new XmlDocument().CreateNavigator();
            var fndXpath = (o != null && JTokenExtensions.HasToken(o, "Enumeration")) ? o["XPath"].ToString() : string.Empty;
            if ((failure == null) && !XPathChecks.IsValidXpath(doc, fndXpath))
                failure = string.Format("Invalid XPath definition for {0}", fndXpath);

        }
        if (failure != null)
        {
            err = failure;
            return false;
        }
        {
            // On success err carries the extracted address rather than an error. A null or empty
            // address becomes "Unspecified error" and the call returns false.
            err = ExtractAddress(o, false,false);
            if (!string.IsNullOrEmpty(err))
                return true;
            err = "Unspecified error";
            return false;
        }
    }
    public static string RequireAddress(JObject whois, string wt, bool reqcalc)
    {
        // Returns the address, or throws with the entry name and the failure text.
        if (!TryExtractAddress(whois, wt, reqcalc, out string err))
            throw new Exception(string.Format("result does not contain a valid {0} definition ({1})", wt, err));
        return err;
    }
}
