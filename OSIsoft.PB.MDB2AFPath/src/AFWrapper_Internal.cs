/*
 * Wraps AF SDK objects in plain classes and routes every wrapper creation and lookup through one
 * static factory. The factory's public static methods forward to virtual methods on a replaceable
 * factory instance, so a subclass passed to SetFactory can change all lookups at once. Path
 * lookups first try to connect to the server named at the start of the path. Servers that fail are
 * remembered in a shared list, and lookup exceptions come back as null. AFObjectWrapper exposes
 * members that only work for some AF types and converts collections to and from wrapper lists. The
 * restorer rebuilds persisted objects and hands them back already wrapped.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using OSIsoft.AF; // Core Namespace
using OSIsoft.AF.Asset;
using OSIsoft.AF.UnitsOfMeasure;
using OSIsoft.AF.Data;
using OSIsoft.AF.PI;
using OSIsoft.AF.Search;




internal static class AFWrapper_Internal
{

    /// <summary>
    /// Implements IAFGlobalRestorer by forwarding to the AF SDK's static restorer, so callers can
    /// depend on the interface instead of the static class.
    /// </summary>
    public class AFGlobalRestorer : IAFGlobalRestorer
    {
        public virtual object RestoreObject(string persistenceData, System.Collections.Generic.Dictionary<string, object> context)
        {
            // The restored object is cast with 'as', so anything that is not an AFObject becomes
            // null, and NewWrapper then returns null rather than a wrapper.
            return AFObjectWrapperFactory.NewWrapper(OSIsoft.AF.AFGlobalRestorer.RestoreObject(persistenceData, context) as OSIsoft.AF.AFObject);
        }
        public virtual System.Collections.Generic.Dictionary<string, object> RestoreServers(string persistenceData, System.Collections.Generic.IList<System.Exception> errors, System.Collections.Generic.Dictionary<string, object> context)
        {
            // Server restoration is passed through unchanged, and any problems are collected in
            // the caller's errors list.
            return OSIsoft.AF.AFGlobalRestorer.RestoreServers(persistenceData, errors, context);
        }
    }




    // Wrappers

    public class UOMWrapper
    {
        private OSIsoft.AF.UnitsOfMeasure.UOM wrapped;

        /// <summary>
        /// Holds the given unit as is; ToString and Class dereference it, so a null unit makes
        /// those members throw NullReferenceException.
        /// </summary>
        public UOMWrapper(OSIsoft.AF.UnitsOfMeasure.UOM uom)
        {
            wrapped = uom;
        }

        public override string ToString()
        {
            return (wrapped).ToString();
        }

        /// <summary>
        /// A new UOMClassWrapper is built on every read, so two reads never return the same
        /// instance.
        /// </summary>
        public virtual UOMClassWrapper Class
        {
            get
            {
                return new UOMClassWrapper(wrapped.Class);
            }
        }
    }

    public class UOMClassWrapper
    {
        private OSIsoft.AF.UnitsOfMeasure.UOMClass wrapped;

        public UOMClassWrapper(OSIsoft.AF.UnitsOfMeasure.UOMClass uomclass)
        {
            wrapped = uomclass;
        }

        /// <summary>
        /// Builds a fresh list on every read by wrapping each unit of the class, so changes to the
        /// returned list do not touch the class.
        /// </summary>
        public virtual List<UOMWrapper> UOMs
        {
            get
            {
                List<UOMWrapper> L = new List<UOMWrapper>();
                foreach (OSIsoft.AF.UnitsOfMeasure.UOM uom in wrapped.UOMs)
                {
                    L.Add(new UOMWrapper(uom));
                }
                return L;
            }
        }
    }

    /// <summary>
    /// Holds all process-wide wrapper state: the PISystems collection used for name lookups, the
    /// active factory instance, and the list of servers that failed to connect.
    /// </summary>
    public class AFObjectWrapperFactory
    {
        private static OSIsoft.AF.PISystems systems = new OSIsoft.AF.PISystems();
        private static AFObjectWrapperFactory theFactory = new AFObjectWrapperFactory();
        private static bool autoConnect = true;
        /// <summary>
        /// Server names are compared exactly as List.Contains compares strings, so names differing
        /// only in case count as different servers.
        /// </summary>
        private static List<string> badServers = new List<string>();


        public static AFObjectWrapper NewWrapper(OSIsoft.AF.AFObject obj)
        {
            return theFactory.VirtualNewWrapper(obj);
        }

        /// <summary>
        /// Returns null for a null object, so callers can pass AF lookups that failed straight
        /// through without checking them first.
        /// </summary>
        protected virtual AFObjectWrapper VirtualNewWrapper(OSIsoft.AF.AFObject obj)
        {
            if (obj != null)
            {
                // Allow creation of new AFObjectWrapper;

                AFObjectWrapper.NewAllowed = true;
                AFObjectWrapper obj2 = new AFObjectWrapper(obj);
                AFObjectWrapper.NewAllowed = false;
                return obj2;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces the instance that every public static method delegates to; it is protected, so
        /// only factory subclasses can install themselves.
        /// </summary>
        protected static void SetFactory(AFObjectWrapperFactory value)
        {
            theFactory = value;
        }

        /// <summary>
        /// Swaps the PISystems collection used by PISystem, DefaultSystem and the connection check,
        /// so later name lookups resolve against the new collection.
        /// </summary>
        public static void SetSystems(OSIsoft.AF.PISystems newSystems)
        {
            systems = newSystems;
        }

        public static OSIsoft.AF.PISystems GetSystems()
        {
            return systems;
        }

        // useful factory functions

        public static AFObjectWrapper FindObject(string path)
        {
            return FindObject(path, true);
        }

        public static AFObjectWrapper FindObject(string path, bool connect)
        {
            return theFactory.VirtualFindObject(path, connect);
        }

        protected virtual AFObjectWrapper VirtualFindObject(string path, bool connect)
        {
            if (connect)
            {
                // The result of the connection attempt is ignored here. A failure only adds the
                // server to badServers, and the lookup below still runs.
                ConnectToServerIfNecessary(path);
            }
            OSIsoft.AF.AFObject obj = null;
            try
            {
                // Any SystemException from the AF lookup, such as a bad path, leaves obj null, so
                // the method returns null instead of throwing.
                obj = OSIsoft.AF.AFObject.FindObject(path);
            }
            catch (SystemException)
            {
            }
            return AFObjectWrapperFactory.NewWrapper(obj);
        }

        public static AFObjectWrapper FindObject(string relpath, AFObjectWrapper wrapper)
        {
            return theFactory.VirtualFindObject(relpath, wrapper);
        }

        /// <summary>
        /// No connection attempt is made for relative lookups; the base object's server is assumed
        /// to be reachable already.
        /// </summary>
        protected virtual AFObjectWrapper VirtualFindObject(string relpath, AFObjectWrapper wrapper)
        {
            OSIsoft.AF.AFObject obj = null;
            try
            {
                // wrapper.AFObject is read inside the try, so a null wrapper raises a
                // NullReferenceException that is caught here and the result is null.
                obj = OSIsoft.AF.AFObject.FindObject(relpath, wrapper.AFObject);
            }
            catch (SystemException)
            {
            }
            return AFObjectWrapperFactory.NewWrapper(obj);
        }

        public static System.Collections.Generic.IList<AFObjectWrapper> FindElements(AFObjectWrapper db, AFObjectWrapper afObject, string mask, AFSearchField search, bool fullHeirarchy, AFSortField sort, AFSortOrder sortOrder, int max)
        {
            return theFactory.VirtualFindElements(db, afObject, mask, search, fullHeirarchy, sort, sortOrder, max);
        }

        protected virtual System.Collections.Generic.IList<AFObjectWrapper> VirtualFindElements(AFObjectWrapper wrappedDB, AFObjectWrapper wrappedAFObject, string mask, AFSearchField search, bool fullHeirarchy, AFSortField sort, AFSortOrder sortOrder, int max)
        {
            // Null wrappers become null arguments, and the 'as' casts below also turn a database
            // or parent of the wrong type into null before the AF search runs.
            OSIsoft.AF.AFObject DB = wrappedDB != null ? wrappedDB.AFObject : null;
            OSIsoft.AF.AFObject parent = wrappedAFObject != null ? wrappedAFObject.AFObject : null;

            return AFObjectWrapper.WrapList(OSIsoft.AF.Asset.AFElement.FindElements(DB as OSIsoft.AF.AFDatabase, parent as OSIsoft.AF.Asset.AFElement, mask, search, fullHeirarchy, sort, sortOrder, max));
        }

        public static AFObjectWrapper PISystem(string system)
        {
            return theFactory.VirtualPISystem(system);
        }

        protected virtual AFObjectWrapper VirtualPISystem(string system)
        {
            // Looks the system up by name in the current systems collection; if the indexer gives
            // null, the result is a null wrapper.
            return AFObjectWrapperFactory.NewWrapper(systems[system]);
        }

        public static AFObjectWrapper DefaultSystem()
        {
            return theFactory.VirtualDefaultSystem();
        }

        protected virtual AFObjectWrapper VirtualDefaultSystem()
        {
            return AFObjectWrapperFactory.NewWrapper(systems.DefaultPISystem);
        }

        public static AFObjectWrapper DefaultSystemDefaultDatabase()
        {
            return DefaultSystemDefaultDatabase(true);
        }

        public static AFObjectWrapper DefaultSystemDefaultDatabase(bool connect)
        {
            return theFactory.VirtualDefaultSystemDefaultDatabase(connect);
        }

        protected virtual AFObjectWrapper VirtualDefaultSystemDefaultDatabase(bool connect)
        {
            // Every failure here, including a missing default system that makes the property chain
            // throw, is turned into a null return.
            try
            {
                if (connect)
                {
                    // Connects using the default system's own path, which ServerFromPath returns
                    // unchanged when it does not start with two backslashes.
                    ConnectToServerIfNecessary(systems.DefaultPISystem.GetPath());
                }
                return AFObjectWrapperFactory.NewWrapper(systems.DefaultPISystem.Databases.DefaultDatabase);
            }
            catch (Exception)
            {
                return null;
            }
        }

        // parse out the servername from a path
        public static string ServerFromPath(string path)
        {
            // get first chars out of path

            if (path.StartsWith("\\\\"))
            {
                int pos = path.IndexOf('\\', 3);
                if (pos >= 0)
                {
                    return path.Substring(2, (pos - 3) + 1);
                }
                else
                {
                    return path.Substring(2);
                }
            }
            else
            {
                return path;
            }
        }

        /// <summary>
        /// Parses the path the same way the connection check does, so a full object path and a bare
        /// server name both match the stored entry.
        /// </summary>
        public static bool IsServerBad(string path)
        {
            if (badServers.Contains(ServerFromPath(path)))
                return true;
            return false;
        }

        // connectToServerIfNecessary

        public static bool ConnectToServerIfNecessary(string path)
        {
            return theFactory.VirtualConnectToServerIfNecessary(path);
        }

        /// <summary>
        /// Returns true when no error was recorded. A server already in badServers is neither
        /// looked up nor reconnected, which avoids repeated prompts or timeouts on every lookup.
        /// </summary>
        protected virtual bool VirtualConnectToServerIfNecessary(string path)
        {
            string serverName = ServerFromPath(path);

            bool needError = false;

            if (!badServers.Contains(serverName))
            {
                // A name the systems collection does not know gives null here and is recorded as
                // bad.
                OSIsoft.AF.PISystem system = systems[serverName];
                if (system == null)
                {
                    needError = true;
                } // invalid name or parse error
                else if (!system.ConnectionInfo.IsConnected)
                {
                    try
                    {
                        // The first argument asks the SDK to prompt for credentials if needed, and
                        // window is used as the owner of that prompt. It stays null unless the
                        // Window setter was called.
                        system.Connect(true, window);
                        // Connect can return without connecting when the user cancels the prompt,
                        // so the state is checked again rather than relying on the absence of an
                        // exception.
                        if (!system.ConnectionInfo.IsConnected)
                            needError = true; // cancelled
                    }
                    catch (System.Exception)
                    {
                        needError = true; // exception
                    }
                }

            }

            if (needError)
            {
                // Only servers that were not already listed reach this point, so this path never
                // adds a duplicate entry.
                badServers.Add(serverName);
            }
            return !needError;

        }

        /// <summary>
        /// Static and write-only: it affects every later connection prompt from any factory
        /// instance.
        /// </summary>
        private static System.Windows.Forms.IWin32Window window;
        public static System.Windows.Forms.IWin32Window Window {
           set
            {
                AFWrapper_Internal.AFObjectWrapperFactory.window = value;
            }
        }

        // property AutoConnect
        public static bool AutoConnect
        {
            set
            {
                autoConnect = value;
            }
        }

        public static void ResetBadServers()
        {
            // Clears the whole list, so every server will be tried again on its next lookup.
            badServers.RemoveAll(
                x => true
            );
        }

        /// <summary>
        /// List.Remove drops only the first matching entry and returns false when the name is not
        /// listed. Duplicates added through AddBadServer need one call per copy.
        /// </summary>
        public static bool ResetBadServer(string server)
        {
            return badServers.Remove(server);
        }

        public static void AddBadServer(string server)
        {
            // Adds the name without checking for an existing entry, so a server can appear more
            // than once.
            badServers.Add(server);
        }
    }

    /// <summary>
    /// Wraps any AFObject. Members that only make sense for one AF type check the type with 'as'
    /// and either return null or an empty value, or assume the type and throw when it is wrong.
    /// </summary>
    public class AFObjectWrapper
    {
        // private static variable

        private OSIsoft.AF.AFObject wrapped;
        /// <summary>
        /// Static and shared by all instances. The factory sets it true only for the duration of
        /// its own constructor call.
        /// </summary>
        private static bool newAllowed = false;

        // static function to set new allowed
        public static bool NewAllowed
        {
            set
            {
                AFObjectWrapper.newAllowed = value;
            }
        }

        public AFObjectWrapper(OSIsoft.AF.AFObject obj)
        {
            wrapped = obj;
        }

	// the actual C# object
 
        public OSIsoft.AF.AFObject AFObject
        {
            get
            {
                return wrapped;
            }
        }

        // useful methods

        public virtual object RawPIPoint
        {
            // Returns null for anything that is not an attribute, so callers need no type check
            // first.
            get
            {
                OSIsoft.AF.Asset.AFAttribute attr = wrapped as OSIsoft.AF.Asset.AFAttribute;
                if (attr != null)
                {
                    return attr.RawPIPoint;
                }
                else
                {
                    return null;
                }
            }
        }

        public virtual object RawPIPointPath(OSIsoft.AF.AFEncodeType type)
        {
            OSIsoft.AF.Asset.AFAttribute attr = wrapped as OSIsoft.AF.Asset.AFAttribute;
            if (attr != null)
            {
                return attr.RawPIPointPath(type);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Null means either the wrapped object is not an attribute or the attribute has no default
        /// unit; the two cases are not told apart.
        /// </summary>
        public virtual UOMWrapper DefaultUOM
        {
            get
            {
                OSIsoft.AF.Asset.AFAttribute attr = wrapped as OSIsoft.AF.Asset.AFAttribute;
                if (attr != null && attr.DefaultUOM != null)
                {
                    return new UOMWrapper(attr.DefaultUOM);
                }
                else
                {
                    return null;
                }
            }
        }

        public virtual UOMWrapper SourceUOM
        {
            get
            {
                OSIsoft.AF.Asset.AFAttribute attr = wrapped as OSIsoft.AF.Asset.AFAttribute;
                if (attr != null && attr.SourceUOM != null)
                {
                    return new UOMWrapper(attr.SourceUOM);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Assumes the wrapped object is a PISystem. For any other type the 'as' cast gives null
        /// and reading Databases throws NullReferenceException.
        /// </summary>
        public virtual IList<AFObjectWrapper> Databases
        {
            get
            {
                return WrapList((wrapped as OSIsoft.AF.PISystem).Databases);
            }
        }

        /// <summary>
        /// Elements and Attributes below both require an element; other types throw the same way
        /// Databases does.
        /// </summary>
        public virtual IList<AFObjectWrapper> Elements
        {
            get
            {
                return WrapList((wrapped as OSIsoft.AF.Asset.AFElement).Elements);
            }
        }

        public virtual IList<AFObjectWrapper> Attributes
        {
            get
            {
                return WrapList((wrapped as OSIsoft.AF.Asset.AFElement).Attributes);
            }
        }

        public virtual string GetPath()
        {
            return wrapped.GetPath();
        }

        /// <summary>
        /// relativeTo must not be null, because its AFObject is read before the call.
        /// </summary>
        public virtual string GetPath(AFObjectWrapper relativeTo)
        {
            return wrapped.GetPath(relativeTo.AFObject);
        }

        /// <summary>
        /// Elements can be reached by more than one path, so an array is returned. For an
        /// attribute, each path of its owning element gets "|" and the attribute name added, e.g.
        /// "\\srv\db\Pump" becomes "\\srv\db\Pump|Flow".
        /// </summary>
        public virtual string[] GetPaths()
        {
            OSIsoft.AF.Asset.AFElement el = wrapped as OSIsoft.AF.Asset.AFElement;
            if (el != null)
            {
                return el.GetPaths();
            }
            OSIsoft.AF.Asset.AFAttribute att = wrapped as OSIsoft.AF.Asset.AFAttribute;
            if (att != null)
            {
                // An attribute whose owner is not an AFElement falls through to the empty array
                // below, as does every other object type.
                el = att.Element as OSIsoft.AF.Asset.AFElement;
                if (el != null)
                {
                    string[] lst = el.GetPaths();
                    for (int i = 0; i <= lst.GetUpperBound(0); i++)
                    {
                        lst[i] += "|" + att.Name;
                    }
                    return lst;
                }
            }

            return new string[0];
        }

        /// <summary>
        /// Its output is the persistence string that the restorer's RestoreObject takes back.
        /// </summary>
        public virtual string Persist
        {
            get
            {
                return wrapped.Persist();
            }
        }

        /// <summary>
        /// Only attributes and elements report a database; every other type gives null.
        /// </summary>
        public virtual AFObjectWrapper Database()
        {
            OSIsoft.AF.Asset.AFAttribute attr = wrapped as OSIsoft.AF.Asset.AFAttribute;
            if (attr != null) {
                return AFObjectWrapperFactory.NewWrapper(attr.Database);
            }
            else {
                OSIsoft.AF.Asset.AFElement el = wrapped as OSIsoft.AF.Asset.AFElement;
                if (el != null) {
                    return AFObjectWrapperFactory.NewWrapper(el.Database);
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Looks up a database by name on a wrapped PISystem, and throws NullReferenceException
        /// when the wrapped object is not a system.
        /// </summary>
        public virtual AFObjectWrapper Database(string temp)
        {
            return AFObjectWrapperFactory.NewWrapper((wrapped as OSIsoft.AF.PISystem).Databases[temp]);
        }

        public virtual AFObjectWrapper DefaultDatabase()
        {
            return AFObjectWrapperFactory.NewWrapper((wrapped as OSIsoft.AF.PISystem).Databases.DefaultDatabase);
        }

        public override string ToString()
        {
            return (wrapped).ToString();
        }

        /// <summary>
        /// A null list gives an empty list, not null. Each item must be an AFObject or the foreach
        /// cast throws InvalidCastException, and null items become null entries.
        /// </summary>
        public static System.Collections.Generic.List<AFObjectWrapper> WrapList(System.Collections.IList list)
        {
            List<AFObjectWrapper> L = new List<AFObjectWrapper>();
            if (list != null)
            {
                foreach (OSIsoft.AF.AFObject obj in list)
                {
                    L.Add(AFObjectWrapperFactory.NewWrapper(obj));
                }
            }
            return L;
        }

        /// <summary>
        /// Unlike WrapList, a null input gives null. Null wrappers and wrappers around null are
        /// skipped, so the result can be shorter than the input.
        /// </summary>
        public static OSIsoft.AF.AFCollectionList<OSIsoft.AF.AFObject> UnWrapList(IList<AFObjectWrapper> list, AFIdentity ident)
        {

            if (list == null)
            {
                return null;
            }

            OSIsoft.AF.AFCollectionList<OSIsoft.AF.AFObject> lst = new AFCollectionList<OSIsoft.AF.AFObject>(ident);
            foreach (AFObjectWrapper afobj in list)
            {
                if (afobj != null && afobj.AFObject != null)
                    lst.Add(afobj.AFObject);
            }
            return lst;
        }

        /// <summary>
        /// Items are not null-checked, so a null wrapper throws NullReferenceException. A wrapper
        /// around a non-element adds a null entry, because 'as' gives null.
        /// </summary>
        public static AFNamedCollectionList<OSIsoft.AF.Asset.AFElement> UnWrapElementList(IList<AFObjectWrapper> list)
        {
            if (list == null)
            {
                return null;
            }

            AFNamedCollectionList<AFElement> lst = new AFNamedCollectionList<AFElement>();
            foreach (AFObjectWrapper afobj in list)
            {
                lst.Add(afobj.AFObject as OSIsoft.AF.Asset.AFElement);
            }
            return lst;
        }

        /// <summary>
        /// Both accessors assume the wrapped object is an element. The getter returns null when the
        /// element has no default attribute.
        /// </summary>
        public virtual AFObjectWrapper DefaultAttribute
        {
            get
            {
                if ((wrapped as AFElement).DefaultAttribute != null)
                {
                    return AFObjectWrapperFactory.NewWrapper((AFObject as AFElement).DefaultAttribute);
                }
                else
                {
                    return null;
                }
            }
            // A null value throws NullReferenceException. A wrapper around a non-attribute clears
            // the default attribute, because 'as' gives null.
            set
            {
                (wrapped as AFElement).DefaultAttribute = value.AFObject as AFAttribute;
            }
        }

        /// <summary>
        /// True whenever the object reports an owning PISystem.
        /// </summary>
        public virtual bool IsFromAFServer
        {
            get
            {
                return wrapped.PISystem != null;
            }
        }

        /// <summary>
        /// Only databases and elements are refreshed; any other type is left as it is without
        /// error.
        /// </summary>
        public virtual void Refresh()
        {
            AFDatabase db = wrapped as AFDatabase;
            if (db != null)
            {
                db.Refresh();
                return;
            }

            AFElement el = wrapped as AFElement;
            if (el != null)
            {
                el.Refresh();
                return;
            }
        }

        /// <summary>
        /// Non-attributes give an empty string rather than null, so callers can use string
        /// operations on the result directly.
        /// </summary>
        public virtual string ConfigString
        {
            get
            {
                OSIsoft.AF.Asset.AFAttribute attr = wrapped as OSIsoft.AF.Asset.AFAttribute;
                if (attr == null)
                {
                    return "";
                }
                else
                {
                    return attr.ConfigString;
                }
            }
        }
    }

    /// <summary>
    /// Lets code that restores persisted AF objects work against a replaceable abstraction;
    /// AFGlobalRestorer above is the implementation that wraps results.
    /// </summary>
    public interface IAFGlobalRestorer
    {
        object RestoreObject(string persistenceData, Dictionary<string, object> context);

        Dictionary<string, object> RestoreServers(string persistenceData, IList<System.Exception> errors, Dictionary<string, object> context);
    }
}
