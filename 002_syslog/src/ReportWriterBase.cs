/*
 * Base for writers that append text lines to one file. ProcessSentence stores the path and empties
 * the file, and AppendLine then appends to that path, so ProcessSentence must run first.
 */
using System;
using System.IO;
using JALVATRA.RadioTools.Navigation.NMEA;

internal abstract class ReportWriterBase : IRecorder {
    private string filePath;

    public abstract void UpdateFix(GPGGAData gga, GPRMCData rmc, DeviceMonitor.ReadingRecord reading);

    protected ReportWriterBase() {
    }

    public string FilePath {
        get {
            return filePath;
        }
        private set {
            filePath = value;
        }
    }

    public virtual void ProcessSentence(string path) {
        FilePath = path;
        File.WriteAllText(FilePath, string.Empty);
    }

    public virtual void Close() {
    }

    protected void AppendLine(string text) {
        // A newline is added only when missing, so each call ends exactly one line.
        if (!text.EndsWith(Environment.NewLine)) {
            text += Environment.NewLine;
        }
        File.AppendAllText(FilePath, text);
    }
}
