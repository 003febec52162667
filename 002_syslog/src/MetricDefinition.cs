/*
 * Holds the settings of one metric through paired getter and setter methods instead of properties,
 * and does no validation. For example, a Minimum of 10 with a Maximum of 5 is stored as given.
 * Until they are set, the nullable values, tags and unit stay null, and isRequired stays false.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2;

public sealed class MetricDefinition
{
	private MetricValueType valueType;

	private decimal? minimum;

	private decimal? maximum;

	private int? precision;

	private decimal? tolerance;

	private int? interval;

	/// <summary>
	/// SetTags keeps the caller's list instance and Tags returns that same instance. A change made
	/// through either reference is therefore seen by both.
	/// </summary>
	private List<KeyValuePair<string, string>> tags;

	private bool isRequired;

	private string unit;

	/// <summary>
	/// This holds a System.Type object that is stored and returned as is. Nothing checks it against
	/// ValueType.
	/// </summary>
	private System.Type dataType;

	public MetricValueType ValueType()
	{
		return valueType;
	}

	public void SetValueType(MetricValueType value)
	{
		valueType = value;
	}

	public decimal? Minimum()
	{
		return minimum;
	}

	public void SetMinimum(decimal? value)
	{
		minimum = value;
	}

	public decimal? Maximum()
	{
		return maximum;
	}

	public void SetMaximum(decimal? value)
	{
		maximum = value;
	}

	public int? Precision()
	{
		return precision;
	}

	public void SetPrecision(int? value)
	{
		precision = value;
	}

	public decimal? Tolerance()
	{
		return tolerance;
	}

	public void SetTolerance(decimal? value)
	{
		tolerance = value;
	}

	public int? Interval()
	{
		return interval;
	}

	public void SetInterval(int? value)
	{
		interval = value;
	}

	public List<KeyValuePair<string, string>> Tags()
	{
		return tags;
	}

	public void SetTags(List<KeyValuePair<string, string>> value)
	{
		tags = value;
	}

	public bool IsRequired()
	{
		return isRequired;
	}

	public void SetIsRequired(bool value)
	{
		isRequired = value;
	}

	public string Unit()
	{
		return unit;
	}

	public void SetUnit(string value)
	{
		unit = value;
	}

	public System.Type DataType()
	{
		return dataType;
	}

	public void SetDataType(System.Type value)
	{
		dataType = value;
	}
}
