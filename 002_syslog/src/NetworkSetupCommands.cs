/*
 * A terminal-mode script for a device's IP setup. The constructor registers fields whose format
 * and parse delegates convert between JSON settings and device text. FormatPacket turns JSON into
 * IPAddress/SubnetMask/Gateway lines, and FormatPassword turns ipconfig-style output back into
 * JSON. ProcessFields holds the output ConfigSource in ipOut only while the base processing runs,
 * so FormatPacket can record the address it chose. TryEnterTerminalMode reaches the IP
 * configuration screen by timed keystrokes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using JALVATRA.RadioTools.Devices;
using Newtonsoft.Json.Linq;
using RadioAdmin.Properties;

internal sealed partial class NetworkSetupCommands : ScriptBase
{
    /// <summary>
    /// Non-null only inside ProcessFields. While it is null, FormatPacket skips writing addresses
    /// to settings.
    /// </summary>
    private ConfigSource ipOut = null;

    public NetworkSetupCommands()
    {
        AddGroup("EnableDHCP", "Enable DHCP");
        RegisterField(Resources.DRIVE_USERNAME, Resources.DRIVE_PASSWORD, StoreValue, Value, null, null);
        Add("", "", "");
        Add("", "", "");
        Add("", "", "");
        RegisterField("", "", StoreValues, ReadSetting(""), ParseResult, FormatResult);
        Add("", "", FormatSetting1, ParseSetting1, "");
        Add("", "", FormatSetting2, ParseSetting2, "");
        Add("", "", FormatSetting3, ParseSetting3, "");
        Add("", "", FormatSetting4, ParseSetting4, "");
        // The IPAddress field is wired to FormatPacket and FormatPassword.
        RegisterField("IPAddress", "IP Address", Add, ReadSetting(""), FormatPacket, FormatPassword);
        Add("", "", "");
        // NetworkDistance reads the IPAddress setting, and its text is handled by
        // FormatIpTryCatch, FormatJustFirstTryCatch and FormatNetworkDistance.
        RegisterField("NetworkDistance", "Network Distance", FormatIpTryCatch, ReadSetting("IPAddress"), FormatJustFirstTryCatch, FormatNetworkDistance);
        Add("", "", FormatSetting5, ParseSetting5, "");
        AddGroup("", "");
        Add("", "", "");
        AddGroup("", "");
        RegisterField("", "", Value, ReadValue, ParseFor(""), FormatFor(""));
        Add("", "", "");
        Add("", "", FormatModeValue, ParseModeValue, "");
    }

    public override ConnectionMode Kind()
    {
        return ConnectionMode.Terminal;
    }

    protected override IEnumerable<string> FormatField(FieldExtractorBase.ExtractionField command, string chars)
    {
        if (command.GetName() == "IPAddress")
        {
            List<string> lines = chars.Split(new[] { "\r\n" }, StringSplitOptions.None).ToList();
            for (int i = 0; i < lines.Count; i++)
            {
                lines[i] = lines[i].Replace("SubnetMask=", "PrefixLength=").Replace("Gateway=", "Network=").Replace("not configured", "0.0.0.0/0");
            }
            return lines;
        }
        return base.FormatField(command, chars);
    }

    protected override bool ProcessFields(JObject setting, ConfigSource output)
    {
        // The finally block clears ipOut even if base processing throws, so a later FormatPacket
        // call cannot write into an output from an earlier run.
        ipOut = output;
        try
        {
            return base.ProcessFields(setting, output);
        }
        finally
        {
            ipOut = null;
        }
    }

    private string ParseModeValue(string value)
    {
        value = value.Replace("", string.Empty).Trim();
        var upper = value.ToUpper();
        if (upper == "")
        {
            return "";
        }
        if (upper == "")
        {
            return "";
        }
        if (upper == "")
        {
            return "";
        }
        if (upper == "")
        {
            return "";
        }
        // Any value not matched above throws instead of returning a default.
        throw new Exception(string.Format("", value));
    }

    private string FormatModeValue(string value)
    {
        if (value == "")
        {
            return "";
        }
        if (value == "")
        {
            return "";
        }
        if (value == "")
        {
            return "";
        }
        if (value == "")
        {
            return "";
        }
        throw new Exception(string.Format("", value));
    }

    private string FormatNetworkDistance(string result)
    {
        // Captures the digits after "Distance to gateway = ". For example, "Distance to gateway =
        // 3" yields "3". Text without that phrase throws.
        var match = Regex.Match(result, @"Distance to gateway = (\d+)");
        if (!match.Success)
        {
            throw new Exception("Error parsing value: " + result);
        }
        return new JObject()
        {
            { "NetworkDistance", new JArray(match.Groups[""].Value) },
            { "", new JArray(match.Groups[""].Value) }
        }.ToString();
    }

    private string FormatJustFirstTryCatch(string result)
    {
        // Expects the shape FormatNetworkDistance builds. It joins the first element of the
        // NetworkDistance array with the first element of the second array.
        var packet = JObject.Parse(result);
        return packet["NetworkDistance"][0].ToString() + "" + packet[""][0].ToString();
    }

    private void FormatIpTryCatch(string packet)
    {
        // The first space-separated token is added under IPAddress, and so is the second if
        // present. Further tokens are ignored, and an empty packet still adds one empty value.
        var elements = packet.Split(' ');
        Add("IPAddress", elements[0], false);
        if (elements.Length > 1)
        {
            Add("IPAddress", elements[1], false);
        }
    }

    private string FormatPassword(string option)
    {
        var output = SerialDeviceHelper.GetIpAddressFromIPCONFIG(option);
        var mask = SerialDeviceHelper.GetSubnetFromIPCONFIG(option);
        var gateway = SerialDeviceHelper.GetDefaultGatewayFromIPCONFIG(option);
        // All three values must be found. An empty one aborts with an exception instead of
        // producing partial JSON.
        if (string.IsNullOrEmpty(output) || string.IsNullOrEmpty(mask) || string.IsNullOrEmpty(gateway))
        {
            throw new Exception("Error parsing output from current configuration.");
        }

        var json = new JObject();
        // The mask is stored as a prefix length, not in dotted form.
        var prefix = SubnetMath.PrefixLengthFromMask(mask);
        var address = new JObject();
        address.Add("", new JArray(output));
        json.Add("IPAddress", address);
        json.Add("PrefixLength", new JArray(prefix.ToString()));
        json.Add("Gateway", new JArray(gateway));
        return json.ToString();
    }

    private string FormatPacket(string option)
    {
        // Every key is optional and only present ones produce a line, joined with CRLF. For
        // example, JSON with IPAddress and Gateway alone gives two lines and no SubnetMask.
        var json = JObject.Parse(option);
        var output = new List<string>();

        if (JTokenExtensions.HasToken(json, "IPAddress"))
        {
            var ip = AddressReader.ExtractAddress(json["IPAddress"], true, false);
            // When an IPAddress4 key is present, the last octet is incremented before the address
            // is checked and stored.
            if (JTokenExtensions.HasToken(json, "IPAddress4"))
            {
                ip = JALVATRA.RadioTools.Utilities.Network.IncrementIPLastOctet(ip);
            }
            // Rejects the address if it is numerically above a second address read from inside the
            // IPAddress token.
            if (JTokenExtensions.HasToken(json, "") && AddressComparer.ToNumber(IPAddress.Parse(ip)) > AddressComparer.ToNumber(IPAddress.Parse(json["IPAddress"][""].ToString())))
            {
                throw new Exception(string.Format("Invalid {0}", "IPAddress"));
            }
            if (ipOut != null)
            {
                // Both IPAddress4 and IPAddress receive the final address, after any increment.
                ipOut.GetSettings().Add("IPAddress4", ip);
                ipOut.GetSettings().Add("IPAddress", ip);
            }

            output.Add("IPAddress=" + ip);
        }
        if (JTokenExtensions.HasToken(json, "PrefixLength"))
        {
            var prefix4 = AddressReader.ExtractAddress(json["PrefixLength"], true, false);
            int prefixLength;
            if (!int.TryParse(prefix4, out prefixLength))
            {
                throw new Exception(string.Format("Invalid IPAddress subnet mask: {0}", prefix4));
            }
            var subnetmask = SubnetMath.MaskFromPrefixLength(prefixLength).ToString();
            output.Add("SubnetMask=" + subnetmask);
        }
        if (JTokenExtensions.HasToken(json, "Gateway"))
        {
            output.Add("Gateway=" + AddressReader.ExtractAddress(json["Gateway"], true, false));
        }
        return string.Join("\r\n", output);
    }

    protected override bool TryEnterTerminalMode()
    {
        // Enters the device menu and supplies credentials through FormatLogin when a login is
        // needed.
        NarrowbandHelper.EnterMenu(TerminalHost.UnderlyingTerminal, true, new JALVATRA.RadioTools.Common.LoginRequiredDelegate(FormatLogin));
        TerminalHost.UnderlyingTerminal.SendCommand("s n");
        System.Threading.Thread.Sleep(50);
        // If the device asks about saving changes, answering n drops them before menu navigation
        // starts.
        if (TerminalHost.UnderlyingTerminal.Read().Contains("save changes"))
        {
            TerminalHost.UnderlyingTerminal.SendSymbols("n");
            System.Threading.Thread.Sleep(200);
        }
        // A fixed key sequence 1, 2, 2, 2 walks down the menus. Each sleep gives the device time
        // to redraw before the next key.
        TerminalHost.UnderlyingTerminal.SendSymbols("1");
        System.Threading.Thread.Sleep(200);
        TerminalHost.UnderlyingTerminal.SendSymbols("2");
        System.Threading.Thread.Sleep(200);
        TerminalHost.UnderlyingTerminal.SendSymbols("2");
        System.Threading.Thread.Sleep(200);
        // Discards buffered output so the DHCP check below sees only the screen reached by the
        // last key.
        TerminalHost.UnderlyingTerminal.Read();
        TerminalHost.UnderlyingTerminal.SendSymbols("2");
        System.Threading.Thread.Sleep(200);
        // Success needs both the DHCP screen and, after "s e", a response containing "IP
        // Configuration". Anything else returns false with no retry.
        if (TerminalHost.UnderlyingTerminal.Read().Contains("DHCP"))
        {
            TerminalHost.UnderlyingTerminal.SendCommand("s e");
            System.Threading.Thread.Sleep(200);
            var response = TerminalHost.UnderlyingTerminal.Read();
            if (response.Contains("IP Configuration"))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Fills the login prompt from the current settings and always returns true, so login is never
    /// cancelled here.
    /// </summary>
    private bool FormatLogin(ref string username, ref string password)
    {
        username = CurrentSettings().GetCommunity();
        password = CurrentSettings().GetUserName();
        return true;
    }
}
