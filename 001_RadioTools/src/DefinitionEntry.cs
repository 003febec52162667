/*
 * Plain data holder that Newtonsoft.Json reads from and writes to JSON objects. Each of its five
 * string properties is bound to an explicit JSON name through JsonProperty.
 */
using System;
using JALVATRA.RadioTools.Devices.v2;
using Newtonsoft.Json;
internal sealed class DefinitionEntry
{
    private string id;
    private string name;
    private string dataType;
    private string unit;
    private string valueType;
    public DefinitionEntry()
    {
    }
    
    /// <summary>
    /// The identifier is read from the "_id" field, not "id". A field missing from the JSON leaves
    /// its property null.
    /// </summary>
    [JsonProperty("_id")]
  public string Id
    {
      get { return this.id; }
      set { this.id = value; }
    }
    
    [JsonProperty("name")]
  public string Name
    {
      get { return this.name; }
      set { this.name = value; }
    }
    
    [JsonProperty("dataType")]
  public string DataType
    {
      get { return this.dataType; }
      set { this.dataType = value; }
    }
    
    [JsonProperty("unit")]
  public string Unit
    {
      get { return this.unit; }
      set { this.unit = value; }
    }
    
    [JsonProperty("valueType")]
  public string ValueType
    {
      get { return this.valueType; }
      set { this.valueType = value; }
    }
}
