namespace OSIsoft.PB.PINotificationsUtils
{
    using System;
    using System.Collections;
    using System.IO;

    using PBObjLib;

    /// <summary>Temporary folders for downloaded notification contents.</summary>
    public static class IO
    {
        /// <summary>Creates a folder of a new name in the temporary folder and gives its path.</summary>
        public static string CreateUniqueTempDirectory()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>Deletes the folder with its files, read-only ones too; a folder that cannot be deleted is left.</summary>
        public static void DeleteDirectory(string path)
        {
            try
            {
                foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                    File.SetAttributes(file, FileAttributes.Normal);
                Directory.Delete(path, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }

    /// <summary>
    /// Displays opened for notifications: each carries the ID of its notification or content in the
    /// named value NotificationID, by which it is found again.
    /// </summary>
    public static class Displays
    {
        private const string IDName = "NotificationID";

        /// <summary>True when the display carries the ID.</summary>
        public static bool MatchDisplayID(Display display, Guid id)
        {
            PBNamedValue value = display.NamedValues.Item(IDName);
            return value != null && string.Equals(value.Value as string, id.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Creates a new display of the name, carrying the ID.</summary>
        public static Display Create(Application app, Guid id, string name)
        {
            Display display = app.Displays.Add(name);
            display.NamedValues.Add(IDName, id.ToString());
            return display;
        }

        /// <summary>Opens the display file, carrying the ID.</summary>
        public static Display Open(Application app, string path, Guid id)
        {
            Display display = app.Displays.Open(path, 0);
            display.NamedValues.Add(IDName, id.ToString());
            return display;
        }

        /// <summary>Adds a trend with a trace for each tag.</summary>
        public static void AddTrend(Display display, ArrayList tags)
        {
            PBSymLib.IDualTrend trend = (PBSymLib.IDualTrend)((IDualSymbols)display.Symbols).Add(pbSYMBOLTYPE.pbSymbolTrend, "");
            foreach (string tag in tags)
                trend.AddTrace(tag);
        }
    }

    public static class Time
    {
        /// <summary>A start and an end time as strings.</summary>
        public class TimeRange
        {
            public TimeRange(string startTime, string endTime)
            {
                StartTime = startTime;
                EndTime = endTime;
            }

            public string StartTime { get; }

            public string EndTime { get; }
        }
    }

    /// <summary>Looks assemblies up in the global assembly cache.</summary>
    public static class GacUtil
    {
        /// <summary>
        /// True when the cache holds the assembly: on Windows the .NET 4 cache's folder of the processor
        /// architecture (GAC_MSIL, ...), under Mono its one cache beside the framework libraries.
        /// </summary>
        public static bool IsAssemblyInGAC(string assemblyName, string processorArchitecture)
        {
            string windows = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            string mono = Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "..", "gac");
            return Directory.Exists(Path.Combine(windows, "Microsoft.NET", "assembly", "GAC_" + processorArchitecture, assemblyName))
                || Directory.Exists(Path.Combine(mono, assemblyName));
        }
    }
}
