/*
 * Keeps report definitions in memory, keyed by name, and moves them between that list and two
 * report files under the current directory. LoadReports rebuilds the list from the system file and
 * then the user file. SaveReports writes back only the entries marked as user reports, so this
 * class never writes the system file. Adding and replacing check names, but loading does not, so
 * the same name can appear twice after a load.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using NLog;
using JALVATRA.RadioTools.Common;

internal sealed class ReportRepository
{
    private List<ReportDefinition> reports;
    //--------------------------------------------------------------------------
    public ReportRepository()
    {
        reports = new List<ReportDefinition>();
    }
    //--------------------------------------------------------------------------
    public IList<ReportDefinition> GetReports()
    {
        // The wrapper blocks adding and removing through it but still shows later changes to this
        // list.
        return reports.AsReadOnly();
    }
    //--------------------------------------------------------------------------
    public void RemoveReport(string name)
    {
        // Only the first report with the name is removed, and an unknown name is ignored.
        ReportDefinition report = reports.FirstOrDefault(x => x.Name == name);
        if (report != null)
        {
            reports.Remove(report);
        }
    }
    //--------------------------------------------------------------------------
    public void AddReport(ReportDefinition report)
    {
        // Names must be unique; a report with a name already in use throws and leaves the list
        // unchanged.
        if (reports.Any(x => x.Name == report.Name))
        {
            throw new Exception("Report with the given name already exists.");
        }
        else
        {
            reports.Add(report);
        }
    }
    //--------------------------------------------------------------------------
    public void ReplaceReport(ReportDefinition report)
    {
        // The replacement keeps the old report's position in the list.
        int index = reports.FindIndex(r => r.Name == report.Name);
        if (index == -1)
        {
            throw new Exception("Report does not exist.");
        }

        reports[index] = report;
    }
    //--------------------------------------------------------------------------
    public void LoadReports()
    {
        // A new list is built, so wrappers returned earlier by GetReports keep showing the old
        // reports.
        reports = new List<ReportDefinition>();
        string[] filenames = new string[]
        {
            SettingsManager.GetSystemReportsFileName(),
            SettingsManager.GetUserReportsFileName()
        };
        foreach (string filename in filenames)
        {
            string fullFileName = Path.Combine(Environment.CurrentDirectory, filename);

            // A missing file is skipped. A file that fails to read or parse is logged without
            // stopping the other file, and none of its reports are added.
            if (File.Exists(fullFileName))
            {
                try
                {
                    string contents = File.ReadAllText(fullFileName);
                    ReportsFile.ReportsCollectionWithMetadata metadata = ReportsFile.FromText(contents);

                    if (metadata != null)
                    {
                        reports.AddRange(metadata.Reports);
                    }
                }
                catch (Exception ex)
                {
                    AppContext.GetLogger().Error(ex, "Failed to load {0}.", fullFileName);
                }
            }
        }
    }
    //----------------------------------------------------------------
    public void SaveReports()
    {
        // The whole user file is overwritten with the current user reports.
        string fullFileName = Path.Combine(Environment.CurrentDirectory, SettingsManager.GetUserReportsFileName());
        string json = ReportsFile.ToText(
            new ReportsFile.ReportsCollectionWithMetadata
            {
                Creator = "RadioAdmin",
                CreatorVersion = AppContext.Version,
                Reports = reports.Where(x => x.UserReport).ToList()
            });

        File.WriteAllText(fullFileName, json);
    }
}
