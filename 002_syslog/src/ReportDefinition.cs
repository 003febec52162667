/*
 * A report's data: its name, vendor, model, whether it is a system report, and its lists of
 * selected metrics, thresholds and special filters.
 */
using System.Collections.Generic;

internal sealed class ReportDefinition
{
    private string m_Name;
    private string m_Vendor;
    private string m_Model;
    private bool m_IsSystemReport;
    private List<string> m_SelectedMetrics;
    private List<Threshold> m_Thresholds;
    private List<string> m_SpecialFilters;

    /// <summary>
    /// All three lists start empty so callers can add to them at once. The public setters can still
    /// replace them, including with null.
    /// </summary>
    public ReportDefinition()
    {
        SelectedMetrics = new List<string>();
        Thresholds = new List<Threshold>();
        SpecialFilters = new List<string>();
    }

    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }

    public string Vendor
    {
        get { return m_Vendor; }
        set { m_Vendor = value; }
    }

    public string Model
    {
        get { return m_Model; }
        set { m_Model = value; }
    }

    /// <summary>
    /// UserReport is derived from this flag. It is excluded from JSON, so only this flag is
    /// written.
    /// </summary>
    public bool IsSystemReport
    {
        get { return m_IsSystemReport; }
        set { m_IsSystemReport = value; }
    }

    public List<string> SelectedMetrics
    {
        get { return m_SelectedMetrics; }
        set { m_SelectedMetrics = value; }
    }

    /// <summary>
    /// The user's own reports are those not shipped as system reports; only they are saved.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public bool UserReport => !IsSystemReport;

    public List<Threshold> Thresholds
    {
        get { return m_Thresholds; }
        set { m_Thresholds = value; }
    }

    public List<string> SpecialFilters
    {
        get { return m_SpecialFilters; }
        set { m_SpecialFilters = value; }
    }
}
