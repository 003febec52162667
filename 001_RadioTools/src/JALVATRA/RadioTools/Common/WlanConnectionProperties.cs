/*
 * Connection settings for a WLAN link that store only the SSID and round-trip it through the
 * serialize and deserialize hooks.
 */
using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace JALVATRA.RadioTools.Common
{
  public class WlanConnectionProperties : ConnectionProperties
  {
    private string ssid;

    public WlanConnectionProperties()
    {
    }

    public WlanConnectionProperties(string ssid)
    {
      SetSSID(ssid);
    }
    
    /**
     * Property.
     */
    public string SSID
    {
      get { return ssid; }
    }
    #region Setter

    private void SetSSID(string ssid)
    {
      this.ssid = ssid;
    }
    #endregion

    /// <summary>
    /// Writes the SSID followed by two empty fields, so "Lab" becomes "Lab;;"; deserializing reads
    /// back only the first field.
    /// </summary>
    protected override string InternalSerialize()
    {
      return string.Format("{0};{1};{2}", SSID, string.Empty, string.Empty);
    }
    protected override void InternalDeserialize(string data)
    {
      var elems = data.Split(';');
      SetSSID(elems[0]);
    }
  }
}
