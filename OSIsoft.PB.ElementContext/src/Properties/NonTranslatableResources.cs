/*
 * Serves a fixed set of named strings from an embedded resource table through static read-only
 * properties. Each property passes its own key to a shared ResourceManager, created on first use,
 * together with the class-wide culture override. While that override is null, ResourceManager
 * resolves each lookup against the calling thread's CurrentUICulture. Every value is read again on
 * each property access, so a Culture change affects all reads made after it and none made before
 * it.
 */
namespace OSIsoft.PB.ElementContext.Properties {
    /// <summary>
    ///   Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NonTranslatableResources {
        
        /// <summary>
        /// Starts as null and is filled by the first read of ResourceManager; after that the same
        /// instance is returned to every caller.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default, and nothing in this class assigns it except the Culture setter, so
        /// lookups follow the thread's UI culture until a caller sets it.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Every member is static, so no instance is needed to read any value; the attribute only
        /// silences the analysis warning about a constructor with no callers.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NonTranslatableResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Creates the manager lazily, so merely loading the class does not open any resource
            // stream.
            get {
                // No lock is taken, so two threads making their first read at the same moment can
                // each build a manager, and the later assignment replaces the earlier one.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the name of the embedded resources in this
                    // assembly; if the namespace or resource file is renamed without it, the first
                    // GetString call throws MissingManifestResourceException rather than returning
                    // a value.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OSIsoft.PB.ElementContext.Properties.NonTranslatableResources", typeof(NonTranslatableResources).Assembly);
                    // Assigned through a local so the field only ever holds a fully constructed
                    // manager.
                    resourceMan = temp;
                }
                // The cached manager keeps the resource sets it has loaded, so later lookups in
                // the same culture do not read the assembly again.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns only the stored override; it does not report the thread culture that lookups
            // fall back to when this is null.
            get {
                return resourceCulture;
            }
            // Assigning null restores the default of following each calling thread's
            // CurrentUICulture, and the change applies to every property of the class at once.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each property below follows one pattern: its key is the property's own name, so renaming
        /// a property without renaming the key in the resource table leaves the getter returning
        /// null.
        /// </summary>
        internal static string ACVIEW_APP_NAME {
            get {
                // GetString returns null when the key is missing from the culture's table and from
                // every fallback table up to the neutral one, and throws InvalidOperationException
                // if the stored entry is not a string.
                return ResourceManager.GetString("ACVIEW_APP_NAME", resourceCulture);
            }
        }
        
        internal static string ADDIN_REGISTRY_SECTION {
            get {
                return ResourceManager.GetString("ADDIN_REGISTRY_SECTION", resourceCulture);
            }
        }
        
        internal static string AF2DATASET_PREFIX {
            get {
                return ResourceManager.GetString("AF2DATASET_PREFIX", resourceCulture);
            }
        }
        
        /// <summary>
        /// The APPSETTING_ properties differ only in key; each returns the text stored under its
        /// own name and applies no further transformation to it.
        /// </summary>
        internal static string APPSETTING_CURRENTDATABASE {
            get {
                return ResourceManager.GetString("APPSETTING_CURRENTDATABASE", resourceCulture);
            }
        }
        
        internal static string APPSETTING_CURRENTSYSTEM {
            get {
                return ResourceManager.GetString("APPSETTING_CURRENTSYSTEM", resourceCulture);
            }
        }
        
        /// <summary>
        /// The value is returned as text; any conversion to a number or size is left to the caller,
        /// which must handle a null or unparsable result.
        /// </summary>
        internal static string APPSETTING_DOCKEDHEIGHT {
            get {
                return ResourceManager.GetString("APPSETTING_DOCKEDHEIGHT", resourceCulture);
            }
        }
        
        internal static string APPSETTING_DOCKEDPINNED {
            get {
                return ResourceManager.GetString("APPSETTING_DOCKEDPINNED", resourceCulture);
            }
        }
        
        internal static string APPSETTING_DOCKEDPOSITION {
            get {
                return ResourceManager.GetString("APPSETTING_DOCKEDPOSITION", resourceCulture);
            }
        }
        
        internal static string APPSETTING_DOCKEDWIDTH {
            get {
                return ResourceManager.GetString("APPSETTING_DOCKEDWIDTH", resourceCulture);
            }
        }
        
        internal static string APPSETTINGS_SECTION {
            get {
                return ResourceManager.GetString("APPSETTINGS_SECTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Accessed values are not cached here, so a caller that reads this often repeats the
        /// culture resolution each time; the manager's own cache keeps that to a table lookup.
        /// </summary>
        internal static string CONTEXT_PREFIX {
            get {
                return ResourceManager.GetString("CONTEXT_PREFIX", resourceCulture);
            }
        }
        
        internal static string CONTEXTDATASET {
            get {
                return ResourceManager.GetString("CONTEXTDATASET", resourceCulture);
            }
        }
        
        internal static string CURRENTCONTEXT_INTERNAL {
            get {
                return ResourceManager.GetString("CURRENTCONTEXT_INTERNAL", resourceCulture);
            }
        }
        
        internal static string CURRENTCONTEXT_USERVISIBLE {
            get {
                return ResourceManager.GetString("CURRENTCONTEXT_USERVISIBLE", resourceCulture);
            }
        }
        
        internal static string DOCKWINDOWCONTROL {
            get {
                return ResourceManager.GetString("DOCKWINDOWCONTROL", resourceCulture);
            }
        }
        
        internal static string FULLCURRENTCONTEXT_INTERNAL {
            get {
                return ResourceManager.GetString("FULLCURRENTCONTEXT_INTERNAL", resourceCulture);
            }
        }
        
        internal static string FULLCURRENTCONTEXT_USERVISIBLE {
            get {
                return ResourceManager.GetString("FULLCURRENTCONTEXT_USERVISIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MRD_ properties form another group of keys read through the same shared manager and
        /// culture, so they resolve consistently with one another under any single Culture setting.
        /// </summary>
        internal static string MRD_ALIAS {
            get {
                return ResourceManager.GetString("MRD_ALIAS", resourceCulture);
            }
        }
        
        internal static string MRD_CONTEXT {
            get {
                return ResourceManager.GetString("MRD_CONTEXT", resourceCulture);
            }
        }
        
        internal static string MRD_CURRENTCONTEXT {
            get {
                return ResourceManager.GetString("MRD_CURRENTCONTEXT", resourceCulture);
            }
        }
        
        internal static string MRD_DATASET {
            get {
                return ResourceManager.GetString("MRD_DATASET", resourceCulture);
            }
        }
        
        internal static string MRD_MODULEPREFIX {
            get {
                return ResourceManager.GetString("MRD_MODULEPREFIX", resourceCulture);
            }
        }
        
        internal static string MRD_PROPERTY {
            get {
                return ResourceManager.GetString("MRD_PROPERTY", resourceCulture);
            }
        }
        
        internal static string MRD_REGISTRY_ENTRY {
            get {
                return ResourceManager.GetString("MRD_REGISTRY_ENTRY", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NV_ properties continue the same pattern; nothing here checks that the returned
        /// strings are distinct from one another.
        /// </summary>
        internal static string NV_AFVIEWCONTROL_FILTER {
            get {
                return ResourceManager.GetString("NV_AFVIEWCONTROL_FILTER", resourceCulture);
            }
        }
        
        internal static string NV_CONTEXT {
            get {
                return ResourceManager.GetString("NV_CONTEXT", resourceCulture);
            }
        }
        
        internal static string NV_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NV_DISPLAYNAME", resourceCulture);
            }
        }
        
        internal static string NV_DOCKWINDOWVISIBLE {
            get {
                return ResourceManager.GetString("NV_DOCKWINDOWVISIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NV_LASTSEARCH_ keys are separate entries, and a missing one yields null for that
        /// property alone without affecting the others.
        /// </summary>
        internal static string NV_LASTSEARCH_AFELEMENTTYPE {
            get {
                return ResourceManager.GetString("NV_LASTSEARCH_AFELEMENTTYPE", resourceCulture);
            }
        }
        
        internal static string NV_LASTSEARCH_CATEGORY {
            get {
                return ResourceManager.GetString("NV_LASTSEARCH_CATEGORY", resourceCulture);
            }
        }
        
        internal static string NV_LASTSEARCH_DATABASE {
            get {
                return ResourceManager.GetString("NV_LASTSEARCH_DATABASE", resourceCulture);
            }
        }
        
        internal static string NV_LASTSEARCH_ELEMENTNAME {
            get {
                return ResourceManager.GetString("NV_LASTSEARCH_ELEMENTNAME", resourceCulture);
            }
        }
        
        internal static string NV_LASTSEARCH_ELEMENTTEMPLATE {
            get {
                return ResourceManager.GetString("NV_LASTSEARCH_ELEMENTTEMPLATE", resourceCulture);
            }
        }
        
        internal static string NV_LASTSEARCH_INCLUDESUBELEMENTS {
            get {
                return ResourceManager.GetString("NV_LASTSEARCH_INCLUDESUBELEMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned as stored even though the key name suggests a count; parsing it and
        /// handling null are left to the caller.
        /// </summary>
        internal static string NV_LASTSEARCH_MAXIMUMQUERYCOUNT {
            get {
                return ResourceManager.GetString("NV_LASTSEARCH_MAXIMUMQUERYCOUNT", resourceCulture);
            }
        }
        
        internal static string NV_LASTSEARCH_PISYSTEM {
            get {
                return ResourceManager.GetString("NV_LASTSEARCH_PISYSTEM", resourceCulture);
            }
        }
        
        internal static string NV_LASTSEARCH_ROOTELEMENTSTRING {
            get {
                return ResourceManager.GetString("NV_LASTSEARCH_ROOTELEMENTSTRING", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys that share a prefix with other entries are still looked up by exact name, so
        /// similar names do not fall back to one another.
        /// </summary>
        internal static string NV_MRD_CONTEXT {
            get {
                return ResourceManager.GetString("NV_MRD_CONTEXT", resourceCulture);
            }
        }
        
        internal static string NV_MRD_PERSISTSTRING {
            get {
                return ResourceManager.GetString("NV_MRD_PERSISTSTRING", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned unmodified; if a caller appends it to other text, a null result would need
        /// handling, since string concatenation treats null as empty.
        /// </summary>
        internal static string NV_PERSIST_SUFFIX {
            get {
                return ResourceManager.GetString("NV_PERSIST_SUFFIX", resourceCulture);
            }
        }
        
        internal static string NV_SEARCHMASK {
            get {
                return ResourceManager.GetString("NV_SEARCHMASK", resourceCulture);
            }
        }
        
        internal static string NV_SEARCHPANELCOLLAPSED {
            get {
                return ResourceManager.GetString("NV_SEARCHPANELCOLLAPSED", resourceCulture);
            }
        }
        
        internal static string NV_SHOWFULLPATHS {
            get {
                return ResourceManager.GetString("NV_SHOWFULLPATHS", resourceCulture);
            }
        }
        
        /// <summary>
        /// With Culture null and a thread UI culture of, for example, fr-FR, the lookup tries
        /// fr-FR, then fr, then the neutral table, and returns the first match it finds.
        /// </summary>
        internal static string PIVALUE_CURRENTCONTEXT_TYPE {
            get {
                return ResourceManager.GetString("PIVALUE_CURRENTCONTEXT_TYPE", resourceCulture);
            }
        }
        
        internal static string PIVALUE_TYPE {
            get {
                return ResourceManager.GetString("PIVALUE_TYPE", resourceCulture);
            }
        }
        
        internal static string SYSTEMSTATESET {
            get {
                return ResourceManager.GetString("SYSTEMSTATESET", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the lookups; like every property above, it reads the resource afresh each time
        /// it is accessed and returns null when the key has no entry in any reachable table.
        /// </summary>
        internal static string SYSTEMSTATESET_INVALIDDATA {
            get {
                return ResourceManager.GetString("SYSTEMSTATESET_INVALIDDATA", resourceCulture);
            }
        }
    }
}
