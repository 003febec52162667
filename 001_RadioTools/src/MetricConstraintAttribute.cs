using System;
using Constants = JALVATRA.RadioTools.Constants;
using Utils = JALVATRA.RadioTools.Utilities;
using Messages = JALVATRA.RadioTools.Constants.Messages;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Mappers;
using JALVATRA.RadioTools.Devices.v2.Metadata;
/// <summary>
/// Settings for a writable metric, declared as an attribute. Attribute arguments cannot be
/// Nullable, so optional numbers are exposed as plain double or int, each paired with a read-only
/// Specified flag backed by a nullable field.
/// </summary>
internal sealed class MetricConstraintAttribute
    : System.Attribute, IWriteableMetricSettings {
    private Nullable<double> minValue;

    private Nullable<double> maxValue;

    private Nullable<int> maxLength;

    private int decimalPlaces;

    private double increment;

    private string[] excludeEnumValueNames;

    private Type editorControlClass;

    private bool allowOperatorRole;

    private bool checkWrittenValue;

    private bool rereadWrittenValue;

    private bool supportsBroadcast;

    /// <summary>
    /// Initializes a new instance of the <see cref="MetricConstraintAttribute"/> class.
    /// </summary>
    public MetricConstraintAttribute()
    {

      // A fresh attribute checks and re-reads written values and steps by 1. Min, max and max
      // length start unset, the other flags false, DecimalPlaces 0 and the reference settings
      // null.
      this.CheckWrittenValue = true;
      this.RereadWrittenValue = true;
      this.Increment = 1;
    }

    /// <summary>
    /// Gets or sets the minimum value.
    /// </summary>
    /// <value>The minimum value.</value>
    public double MinValue
    {
      // Throws InvalidOperationException when no minimum was set, so read MinValueSpecified first.
      get { return this.minValue.Value; }
      set { this.minValue = value; }
    }

    /// <summary>
    /// Gets a value indicating whether the <see cref="MinValue" /> has a
    /// value assigned.
    /// </summary>
    public bool MinValueSpecified
    {
      get { return this.minValue.HasValue; }
    }

    /// <summary>
    /// Gets or sets the maximum value.
    /// </summary>
    /// <value>The maximum value.</value>
    public double MaxValue
    {
      // Same rule as MinValue: check MaxValueSpecified before reading, or this throws
      // InvalidOperationException.
      get { return this.maxValue.Value; }
      set { this.maxValue = value; }
    }

    /// <summary>
    /// Gets a value indicating whether the <see cref="MaxValue" /> has a
    /// value assigned.
    /// </summary>
    public bool MaxValueSpecified
    {
      get { return this.maxValue.HasValue; }
    }

    /// <summary>
    /// Gets or sets the number of decimal places.
    /// </summary>
    /// <value>The number of decimal places.</value>
    public int DecimalPlaces
    {
      get { return this.decimalPlaces; }
      set { this.decimalPlaces = value; }
    }

    /// <summary>
    /// Gets the amount to increment or decrement the value.
    /// </summary>
    /// <value>The amount to increment or decrement the value.</value>
    public double Increment
    {
      // Starts at 1 from the constructor rather than the field default of 0.
      get { return this.increment; }
      set { this.increment = value; }
    }

    /// <summary>
    /// Gets the maximum length of the metric value when encoded as text.
    /// </summary>
    /// <value>The maximum length of the metric value when encoded as text.</value>
    public int MaxLength
    {
      // Throws InvalidOperationException when unset, so guard with MaxLengthSpecified.
      get { return this.maxLength.Value; }
      set { this.maxLength = value; }
    }

    /// <summary>
    /// Gets a value indicating whether the <see cref="MaxLength" /> property 
    /// has an assigned value.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if the <see cref="MaxLength" /> property has an assigned
    /// value; otherwise, <c>false</c>.
    /// </value>
    public bool MaxLengthSpecified
    {
      get { return this.maxLength.HasValue; }
    }

    /// <summary>
    /// Gets the enumeration value names to exclude from a list of enumeration
    /// choices.
    /// </summary>
    /// <value>The enumeration value names to exclude from a list of enumeration
    /// choices.</value>
    public string[] ExcludeEnumValueNames
    {
      // Null unless set. The array is stored as given, so every holder of that array sees later
      // changes to its elements.
      get { return this.excludeEnumValueNames; }
      set { this.excludeEnumValueNames = value; }
    }

    /// <summary>
    /// Gets the type of the preferred editor control to use when
    /// editing a metric value.
    /// </summary>
    /// <value>The type of the preferred editor control to use when
    /// editing a metric value.</value>
    public Type EditorControlClass
    {
      get { return this.editorControlClass; }
      // Null unless set. Nothing here checks what kind of type is assigned.
      set { this.editorControlClass = value; }
    }

    /// <summary>
    /// Gets a value indicating whether the Operator role is allowed to read
    /// and write the metric.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if the Operator role is allowed to read and write the
    /// metric; otherwise, <c>false</c>.
    /// </value>
    public bool AllowOperatorRole
    {
      get { return this.allowOperatorRole; }
      set { this.allowOperatorRole = value; }
    }

    /// <summary>
    /// Gets a value indicating whether <strong>IWriteableDevice.SetMetricValue(...)
    /// </strong> read back the applied value to verify it was applied
    /// successfully.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if the newly applied value is read back; otherwise, <c>false</c>.
    /// </value>
    public bool CheckWrittenValue
    {
      get { return this.checkWrittenValue; }
      set { this.checkWrittenValue = value; }
    }

    /// <summary>
    /// Gets a value indicating whether <strong>IReadableDevice.GetMetricValue(...)
    /// </strong> re-reads the applied value that was read back already by
    /// <strong>IWriteableDevice.SetMetricValue(...)</strong> to verify it was
    /// applied successfully.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if the applied value is re-read; otherwise, <c>false</c>.
    /// </value>
    public bool RereadWrittenValue
    {
      get { return this.rereadWrittenValue; }
      set { this.rereadWrittenValue = value; }
    }

    /// <summary>
    /// Gets a value indicating whether the variable supports being set by a
    /// broadcasting SNMP request to the broadcast address.
    /// </summary>
    /// <remarks>
    /// <header><term>Important:</term></header>
    /// To set broadcast variables, the device must be directly connected to
    /// the network. Variables that are truely broadcast variables (i.e. no
    /// device index is specified in the variable OID) cannot be set when
    /// connected to the device over a WAN.
    /// </remarks>
    public bool SupportsBroadcast
    {
      get { return this.supportsBroadcast; }
      set { this.supportsBroadcast = value; }
    }
}
