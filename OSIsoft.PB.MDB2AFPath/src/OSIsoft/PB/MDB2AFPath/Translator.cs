/*
 * Converts a PI Module Database path such as \\server\module\child|property into an AF element and
 * attribute path. For each PI server it loads migration settings (target AF server, database,
 * optional root element, character replacements, name-clash suffix) from a migration-data module
 * under a fixed root module, and caches them by machine name. Servers whose settings cannot be
 * loaded are listed so later calls fail without asking them again, until ResetServerInfo clears
 * both caches. Translate walks the module path one segment at a time, switching to property mode
 * at the first '|', and appends each segment to the AF prefix after TranslatePart converts it. A
 * process-local mutex serializes Translate and ResetServerInfo because they share the static
 * caches.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

using OSIsoft.AF;
using OSIsoft.AF.Asset;
using static AFWrapper_Internal;
using PISDK;
using OSIsoft.PB.MDB2AFPath.Properties;
using System.Windows.Forms;

namespace OSIsoft.PB.MDB2AFPath
{
    /// <summary>
    /// All state lives in static fields shared by every caller, so each path that reads or writes
    /// the caches takes the mutex first.
    /// </summary>
    public static class Translator
    {
        //
        // Stores a string which contains the characters that end a module.
        // While a module is parsed, either "\" or "|" ends it; once the property
        // part starts, only "|" is used as a separator.
        // There can be weird situations where you can have multiple "|"s.
        // One way it can be possible is if the first character is a "|".  In this case,
        // there will be 2 "|"s, which will not mean end of module as it normally does.
        // It actually means a start of a property name.
        // 
        // The translator is considered in a property parse when the property tree starts,
        // so when that starts, either you'll find 1 "|" or 2 "|".
        const string separators = @"\|";

        /// <summary>
        /// Settings for one PI server, read once from its migration-data module's properties and
        /// cached in migrationDataList under the machine name.
        /// </summary>
        private class MigrationData
        {
            /// <summary>
            /// These six replacement values are defaults, used only when REPLACEMENTCHARS gives no
            /// pair for that character; TranslatePart applies them to property segments only.
            /// </summary>
            public string semicolon_replacement = ",";
            public string leftbrace_replacement = "(";
            public string rightbrace_replacement = ")";
            public string leftbracket_replacement = "(";
            public string rightbracket_replacement = ")";
            public string backslash_replacement = "/";
            /// <summary>
            /// The constructor always overwrites this initializer with the module's value, which is
            /// an empty string when the property is absent.
            /// </summary>
            public string property_nameclash_suffix = "_Property";
            /// <summary>
            /// Turns on the name-clash suffix check in Translate.
            /// </summary>
            public bool renamed_properties;

            /// <summary>
            /// These three fields build the AF prefix \\afServer\afDatabase, with \afRoot added
            /// when afRoot is non-empty.
            /// </summary>
            public string afServer;
            public string afDatabase;
            public string afRoot;

            /// <summary>
            /// Missing properties read as empty strings, so a module that lacks them still yields
            /// an object; a COMException escaping the constructor is caught in Translate.
            /// </summary>
            public MigrationData(PIModule module)
            {
                afServer = GetPropertyStringValue(module,
                    NonTranslatableResources.PROPERTY_PISYSTEM);
                afDatabase = GetPropertyStringValue(module,
                    NonTranslatableResources.PROPERTY_DATABASE);
                afRoot = GetPropertyStringValue(module,
                    NonTranslatableResources.PROPERTY_ROOTELEMENT);

                // The value holds pairs separated by double quotes, each being a character, a '|',
                // then its replacement; for example ;|,"\|_ splits into ";|," and "\|_", which map
                // ';' to ',' and '\' to '_'.
                string[] replacer = GetPropertyStringValue(module,
                    NonTranslatableResources.PROPERTY_REPLACEMENTCHARS).
                    Split('"');
                property_nameclash_suffix = GetPropertyStringValue(module,
                    NonTranslatableResources.PROPERTY_PROPERTYNAMESUFFIX);

                foreach (string replace in replacer)
                {
                    string[] reps = replace.Split('|');

                    // Pieces without a '|' are skipped, such as the empty piece from a leading or
                    // trailing quote. Only reps[0] and reps[1] are read, so anything after a
                    // second '|' is ignored, as is a key that is not one of the six characters.
                    if (reps.GetUpperBound(0) >= 1)
                    {
                        if (reps[0] == ";") semicolon_replacement = reps[1];
                        else if (reps[0] == "{") leftbrace_replacement = reps[1];
                        else if (reps[0] == "}") rightbrace_replacement = reps[1];
                        else if (reps[0] == "[") leftbracket_replacement = reps[1];
                        else if (reps[0] == "]") rightbracket_replacement = reps[1];
                        else if (reps[0] == @"\") backslash_replacement = reps[1];
                    }
                }

                // The value is compared with true.ToString(), i.e. "True", ignoring case, so
                // "true" also enables it; an empty or any other value leaves it false.
                if (string.Compare(GetPropertyStringValue(module,
                    NonTranslatableResources.PROPERTY_RENAMEDPROPERTIES),
                    true.ToString(), true) == 0) renamed_properties = true;
            }
        }

        // This should not really be needed .............
        static PISDK.PISDK globalPISDK = new PISDKClass();
        /// <summary>
        /// Used only by the three-argument Translate overload.
        /// </summary>
        static PISystems globalPISystems = new PISystems();

        /// <summary>
        /// An unnamed Mutex is local to this process. It is owned by the thread that waits on it,
        /// and each WaitOne here is paired with ReleaseMutex in a finally.
        /// </summary>
        static Mutex mutex = new Mutex();
        /// <summary>
        /// Keyed by the machine name parsed from the input path; entries are only added, and are
        /// dropped only by ResetServerInfo.
        /// </summary>
        static Dictionary<string, MigrationData> migrationDataList =
            new Dictionary<string, MigrationData>();
        /// <summary>
        /// While a machine name is listed here, Translate returns IDS_SERVERBAD without querying
        /// that server.
        /// </summary>
        static List<string> badServers = new List<string>();

        /// <summary>
        /// Swaps in new empty caches, so the next Translate for any server reloads its settings and
        /// retries servers that had been listed as bad.
        /// </summary>
        public static void ResetServerInfo()
        {
            mutex.WaitOne();
            try
            {
                migrationDataList = new Dictionary<string, MigrationData>();
                badServers = new List<string>();
            }
            finally
            {
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns the value's ToString(), or an empty string when the property is absent, its
        /// lookup throws a COMException, or its value is null.
        /// </summary>
        static string GetPropertyStringValue(PIModule module, string propertyName)
        {
            PIProperty property = null;
            try
            {
                property = module.PIProperties[propertyName];
            }
            catch (COMException) { }

            if (property != null && property.Value != null)
                return property.Value.ToString();
            else
                return "";
        }

        // The PISDK can only create one instance per process.
        public static bool Translate(PISDK.PISDK PISDK, PISystems PISystems,
            string mdbFullPath, out string afFullPath, out string error)
        {
            // Held for the whole call, early returns included, because the caches are read and
            // written below.
            mutex.WaitOne();
            try
            {
                afFullPath = "";
                error = "";

                // Set once a "||" is seen and never cleared; only then is the name-clash suffix
                // check applied.
                bool hasProperties = false; // has to do with parsing

                // send user updated PISystems reference over to AFWrapper
                AFObjectWrapperFactory.SetSystems(PISystems);

                // The path must start with \\ and have a backslash after the machine name; any
                // other input fails with IDS_PARSESERVERFAILED.
                if (mdbFullPath.StartsWith(@"\\") && mdbFullPath.Length >= 4)
                {
                    int pos = mdbFullPath.IndexOf('\\', 2);
                    if (pos > -1)
                    {
                        // For \\srv\Top\Child|Prop, pos is 5, machineName is "srv" and
                        // fullModuleName is "Top\Child|Prop".
                        string machineName = mdbFullPath.Substring(2, pos - 2);
                        string fullModuleName = mdbFullPath.Substring(pos + 1);

                        MigrationData migrationData;

                        // don't bog down the server asking questions about servers
                        // repeatedly the clients don't have access to
                        if (!migrationDataList.TryGetValue(machineName, 
                            out migrationData) && !badServers.Contains(machineName))
                        {
                            // Runs only for a server neither cached nor listed as bad. It descends
                            // server, PIModuleDB, the fixed root module and its migration-data
                            // child; each missing step sets its own error and leaves migrationData
                            // null.
                            PISDK.Server sdkServer = null;
                            try
                            {
                                sdkServer = PISDK.Servers[machineName];
                            }
                            catch (COMException) { }

                            if (sdkServer != null)
                            {
                                if (sdkServer.PIModuleDB != null)
                                {
                                    PIModule root = null;
                                    try
                                    {
                                        root = sdkServer.PIModuleDB.PIModules[
                                            NonTranslatableResources.OSIMODULENAME];
                                    }
                                    catch (COMException) { }

                                    if (root != null)
                                    {
                                        PIModule migrationDataModule = null;

                                        try
                                        {
                                            migrationDataModule = root.PIModules[
                                                NonTranslatableResources.MIGRATIONDATAMODULENAME];
                                        }
                                        catch (COMException) { }

                                        if (migrationDataModule != null)
                                        {
                                            try
                                            {
                                                // If the constructor throws a COMException,
                                                // migrationData stays null and nothing is cached.
                                                migrationData = new MigrationData(
                                                    migrationDataModule);
                                                migrationDataList.Add(
                                                    machineName, migrationData);
                                            }
                                            catch (COMException)
                                            {
                                                error = Resources.IDS_MIGRATIONDATANOTFOUND;
                                            }
                                        }
                                        else
                                            error = 
                                                Resources.IDS_MIGRATIONMODULENOTFOUND;
                                    }
                                    else
                                        error = Resources.IDS_OSIMODULENOTFOUND;
                                }
                                else
                                    error = Resources.IDS_PIMODULEDBNOTFOUND;
                            }
                            else
                                error = Resources.IDS_SERVERNOTFOUND;
                        }
                        else if (migrationData == null)
                        {
                            // Reached only when the name is in badServers, since a cached entry
                            // always leaves migrationData non-null.
                            error = Resources.IDS_SERVERBAD;
                        }

                        // Every failed call appends the machine name, including repeat failures
                        // for a name already listed.
                        if (migrationData == null) badServers.Add(machineName);
                        if (migrationData == null) return false;

                        // The prefix comes only from migration data; the input's machine name does
                        // not appear in the AF path.
                        afFullPath = @"\\" + migrationData.afServer +
                            @"\" + migrationData.afDatabase;
                        if (!string.IsNullOrEmpty(migrationData.afRoot))
                        {
                            afFullPath += @"\" + migrationData.afRoot;
                        }

                        // origpos is the index of the separator before the current segment, or -1
                        // for the first segment; property stays true once set.
                        int origpos = -1;
                        bool property = false;
                        // Trace for "A\B||P|Q": "A" is appended as \A, then "B" as \B; the "||" at
                        // index 3 starts properties, so "P" is read from index 5 and appended as
                        // |P, then "Q" as |Q.
                        do
                        {
                            bool start_of_property = false;

                            // PropertyPath is always inherited from ModulePath.
                            // i.e. A PropertyPath can have a reference to its
                            // parents (Module, DB, Server).
                            // A module full path can never be ended with ||,
                            // but this case can happen when we are coming to
                            // the property part and we have to check for this!
                            // thats why we keep 'origpos'
                            if (origpos > -1 &&
                                fullModuleName.Substring(origpos, 1) == "|" &&
                                fullModuleName.Length > origpos + 1 &&
                                fullModuleName.Substring(origpos + 1, 1) == "|")
                            {
                                start_of_property = true;
                                hasProperties = true;
                            }

                            // A single '|' also switches to property mode; from then on
                            // backslashes are not separators and stay in the segment, where
                            // TranslatePart replaces them.
                            if (!property && origpos > -1)
                                property = fullModuleName[origpos] == '|';

                            // Important!:
                            // If property is true and starting with 1 '|' instead of 2
                            // This should be treated like property because
                            // PI SDK does not allow a module starting with '|',
                            // thus import fails silently after this point
                            if (!property)
                                pos = fullModuleName.IndexOfAny(separators.ToCharArray(),
                                    origpos + (start_of_property ? 2 : 1));
                            else
                                pos = fullModuleName.IndexOf('|', origpos +
                                    (start_of_property ? 2 : 1));

                            string mdbPart;
                            // The segment starts after the separator, skipping two characters for
                            // "||", and runs to the next separator or the end; for the first
                            // segment it starts at index 0.
                            if (pos > -1)
                                mdbPart = fullModuleName.Substring(origpos +
                                    (start_of_property ? 2 : 1), pos - origpos -
                                    (start_of_property ? 2 : 1));
                            else
                                mdbPart = fullModuleName.Substring(origpos +
                                    (start_of_property ? 2 : 1), fullModuleName.Length -
                                    origpos - (start_of_property ? 2 : 1));

                            string afPart;
                            // On failure TranslatePart's error is returned and afFullPath keeps
                            // what was built before this segment.
                            if (!TranslatePart(migrationData, afFullPath,
                                mdbPart, property, out afPart, out error))
                                return false;

                            // If FindObject returns an object for the current path plus '|', the
                            // segment and the suffix, the suffixed name is used instead.
                            if (hasProperties && migrationData.renamed_properties)
                                if (AFObjectWrapperFactory.FindObject(afFullPath +
                                    @"|" + afPart +
                                    migrationData.property_nameclash_suffix) != 
                                    null)
                                    afPart += migrationData.property_nameclash_suffix;

                            // The input's separator character is copied, so '\' stays '\' and both
                            // '|' and "||" become a single '|'; the first segment always gets '\'.
                            if (origpos > -1)
                                afFullPath += fullModuleName[origpos].ToString() + afPart;
                            else
                                afFullPath += @"\" + afPart;

                            // The loop stops after the segment that reaches the end of the string,
                            // when no further separator was found.
                            origpos = pos;
                        } while (pos > -1);

                        return true;
                    }
                    else
                        error = Resources.IDS_PARSESERVERFAILED;
                }
                else
                    error = Resources.IDS_PARSESERVERFAILED;
            }
            finally
            {
                mutex.ReleaseMutex();
            }

            // Reached only when the server part of the path cannot be parsed; every other outcome
            // returns inside the try.
            return false;
        }


        /// <summary>
        /// Delegates with the static globalPISDK and globalPISystems instances.
        /// </summary>
        public static bool Translate(string mdbFullPath, out string afFullPath, out string error)
        {
            return Translate(globalPISDK, globalPISystems, mdbFullPath, out afFullPath, out error);
        }

        static bool TranslatePart(MigrationData migrationData, string pathSoFar,
            string mdbPart, bool isProperty, out string afPart, out string error)
        {
            afPart = "";
            error = "";

            // Segments longer than 259 characters fail with IDS_MODULENAMETOOLONG, for module and
            // property segments alike.
            if (mdbPart.Length > 259)
            {
                error = Resources.IDS_MODULENAMETOOLONG;
                return false;
            }

            // Property segments are rebuilt one character at a time; with the default replacements
            // "a;b[1]\c" becomes "a,b(1)/c". Module segments are returned as they are.
            if (isProperty)
            {
                foreach (char ch in mdbPart)
                {
                    switch (ch)
                    {
                        case ';':
                            afPart += migrationData.semicolon_replacement;
                            break;
                        case '{':
                            afPart += migrationData.leftbrace_replacement;
                            break;
                        case '}':
                            afPart += migrationData.rightbrace_replacement;
                            break;
                        case '[':
                            afPart += migrationData.leftbracket_replacement;
                            break;
                        case ']':
                            afPart += migrationData.rightbracket_replacement;
                            break;
                        case '\\':
                            afPart += migrationData.backslash_replacement;
                            break;
                        default:
                            afPart += ch.ToString();
                            break;
                    }
                }
            }
            else
                afPart = mdbPart;

            // Any segment of 259 characters or fewer succeeds.
            return true;
        }
    }
}
