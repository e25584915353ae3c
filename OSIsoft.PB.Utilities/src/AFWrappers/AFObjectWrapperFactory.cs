/*
 * Creates AFObjectWrapper instances and finds AF objects and PI systems for them by path or name.
 * Each public static method forwards to a protected virtual method on one shared factory instance,
 * so a subclass that calls SetFactory changes the behaviour of every entry point. Lookups share a
 * static PISystems collection, an auto-connect flag and a list of servers that failed to connect.
 * Path lookups can connect to the server first; a server that fails is added to the bad list and
 * is not tried again until it is reset.
 */
namespace OSIsoft.PB.Utilities.AFWrappers
{
    using OSIsoft.AF;
    using OSIsoft.AF.Asset;
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    ///     A wrapper factory
    /// </summary>
    public class AFObjectWrapperFactory
    {
        /// <summary>
        /// Owner window passed to PISystem.Connect when a connection is made; it stays null until
        /// the Window setter is called.
        /// </summary>
        private static IWin32Window window;
        /// <summary>
        /// Create a new wrapper from an AFObject
        /// </summary>
        public static AFObjectWrapper NewWrapper(AFObject obj)
        {
            return theFactory.VirtualNewWrapper(obj);
        }

        /// <summary>
        /// Override this method to specialize its behavior
        /// </summary>
        protected virtual AFObjectWrapper VirtualNewWrapper(AFObject obj)
        {
            // A null object gives a null wrapper, and callers such as FindObject rely on this to
            // report "not found". NewAllowed is raised only for the duration of the constructor
            // call.
            if (obj != null)
            {
                AFObjectWrapper.NewAllowed = true;
                AFObjectWrapper ret = new AFObjectWrapper(obj);
                AFObjectWrapper.NewAllowed = false;
                return ret;
            }
            else
                return null;
        }
        #region Factories
        // If not factory is defined default is created when need first
        protected static void SetFactory(AFObjectWrapperFactory value)
        {
            // Replaces the instance that every public static method forwards to.
            theFactory = value;
        }
        #endregion

        #region Systems
        /// <summary>
        /// Shared by the PISystem, DefaultSystem and connect lookups; SetSystems swaps it for every
        /// later call.
        /// </summary>
        static private PISystems systems = new PISystems();
        #endregion

        public static void SetSystems(PISystems newSystems)
        {
            systems = newSystems;
        }

        public static PISystems GetSystems()
        {
            return systems;
        }

        #region Find Objects
        /// <summary>
        /// Uses the AutoConnect setting, which is true unless changed.
        /// </summary>
        public static AFObjectWrapper FindObject(string path)
        {
            return FindObject(path,autoConnect);
        }

        /// <summary>
        ///     Find an object from the path.
        /// </summary>
        public static AFObjectWrapper FindObject(string path, bool connect)
        {
            return theFactory.VirtualFindObject(path,connect);
        }

        protected virtual AFObjectWrapper VirtualFindObject(string path, bool connect)
        {
            // A failed connection only marks the server as bad; the lookup below still runs.
            if( connect ) 
                ConnectToServerIfNecessary(path);
            AFObject obj = null;
            try
            {
                // A SystemException from the lookup leaves obj null, so the caller gets null
                // instead of an exception.
                obj = AFObject.FindObject(path);
            }
            catch (SystemException)
            {
            }
            return NewWrapper(obj);
        }

        /// <summary>
        ///     Find an object from the path relative to another object.
        /// </summary>
        public static AFObjectWrapper FindObject(string relpath, AFObjectWrapper wrapper)
        {
            return theFactory.VirtualFindObject(relpath,wrapper);
        }

        protected virtual AFObjectWrapper VirtualFindObject(string relpath, AFObjectWrapper wrapper)
        {
            AFObject obj = null;
            try
            {
                // A null wrapper raises NullReferenceException, which is a SystemException, so it
                // is caught here and also gives null.
                obj = AFObject.FindObject(relpath,wrapper.AFObject);
            }
            catch (SystemException)
            {
            }
            return NewWrapper(obj);
        }

        public static IList<AFObjectWrapper> FindElements(AFObjectWrapper db, AFObjectWrapper afObject, string mask, AFSearchField search, bool fullHeirarchy, AFSortField sort, AFSortOrder sortOrder, int max)
        {
            return theFactory.VirtualFindElements(db,afObject,mask,search,fullHeirarchy,sort,sortOrder,max);
        }

        protected virtual IList<AFObjectWrapper> VirtualFindElements(AFObjectWrapper wrappedDB, AFObjectWrapper wrappedAFObject, string mask, AFSearchField search, bool fullHeirarchy, AFSortField sort, AFSortOrder sortOrder, int max)
        {
            // Null wrappers pass null, and objects of the wrong type become null through the `as`
            // casts below.
            AFObject db = wrappedDB != null ? wrappedDB.AFObject : null;
            AFObject afObject = wrappedAFObject != null ? wrappedAFObject.AFObject : null;
            return AFObjectWrapper.WrapList(AFElement.FindElements(db as AFDatabase, afObject as AFElement, mask, search, fullHeirarchy, sort, sortOrder, max));
        }

        public static AFObjectWrapper PISystem(string system)
        {
            return theFactory.VirtualPISystem(system);
        }

        protected virtual AFObjectWrapper VirtualPISystem(string system)
        {
            return NewWrapper(systems[system]);
        }

        public static AFObjectWrapper DefaultSystem()
        {
            return theFactory.VirtualDefaultSystem();
        }

        protected virtual AFObjectWrapper VirtualDefaultSystem()
        {
            return NewWrapper(systems.DefaultPISystem);
        }

        public static AFObjectWrapper DefaultSystemDefaultDatabase()
        {
            return DefaultSystemDefaultDatabase(autoConnect);
        }

        public static AFObjectWrapper DefaultSystemDefaultDatabase(bool connect)
        {
            return theFactory.VirtualDefaultSystemDefaultDatabase(connect);
        }

        protected virtual AFObjectWrapper VirtualDefaultSystemDefaultDatabase(bool connect)
        {
            try
            {
                // Connects to the default system's own server before its default database is read.
                if (connect)
                    ConnectToServerIfNecessary(systems.DefaultPISystem.GetPath());
                return NewWrapper(systems.DefaultPISystem.Databases.DefaultDatabase);
            }
            catch (Exception)
            {
                // Any failure, including a missing default system, gives null instead of an
                // exception.
                return null;
            }
        }

        /// <summary>
        /// For "\\srv\db\el" the search for "\" starts at index 3 and finds 5, so Substring(2, 3)
        /// gives "srv". Without a second backslash the rest after "\\" is returned, and a non-UNC
        /// string is returned whole, so a plain server name passes through.
        /// </summary>
        public static string ServerFromPath(string path)
        {
            if (path.StartsWith(@"\\"))
            {
                int i = path.IndexOf(@"\", 3);
                if (i >= 0)
                    return path.Substring(2, i - 3 + 1);
                else
                    return path.Substring(2);
            }
            else
                return path;
        }

        /// <summary>
        /// Uses List.Contains, so the match is exact and case-sensitive.
        /// </summary>
        public static bool IsServerBad(string path)
        {
            return badServers.Contains(ServerFromPath(path));
        }

        /// <summary>
        ///     Connect to the server associated with a path (a connection is
        ///     only made if the server is not already connected).
        ///     The path can be simply the server or in UNC form (\\server\...).
        /// </summary>
        public static bool ConnectToServerIfNecessary(string path)
        {
            return theFactory.VirtualConnectToServerIfNecessary(path);
        }

        protected virtual bool VirtualConnectToServerIfNecessary(string path)
        {
            string sName = ServerFromPath(path);
            bool oops = false;
            // A server already on the bad list gets no new connection attempt; oops stays false,
            // so the method returns true.
            if ( !badServers.Contains(sName))
            {
                PISystem server = systems[sName];
                // A name that the PISystems collection does not know counts as a failure.
                if (server == null)
                    oops = true;
                else
                {
                    if (!server.ConnectionInfo.IsConnected)
                    {
                        try
                        {
                            server.Connect(true, window);
                            // A call that returns without an exception but leaves the system
                            // disconnected also counts as a failure.
                            if (!server.ConnectionInfo.IsConnected)
                                oops = true;
                        }
                        catch (Exception)
                        {
                            oops = true;
                        }
                    }
                }
            }
            // This is reached only for servers that were not already on the list, so this method
            // adds no duplicates.
            if (oops)
                badServers.Add(sName);

            return !oops;
        }

        #endregion
        #region Auto Connect
        public static IWin32Window Window
        {
            set { window = value; }
        }
        /// <summary>
        /// Default is true; the overloads without a connect argument read it.
        /// </summary>
        public static bool AutoConnect { set { autoConnect = value; } }
        private static AFObjectWrapperFactory theFactory = new AFObjectWrapperFactory();
        private static bool autoConnect = true;
        #endregion

       
        #region BadServers
        /// <summary>
        /// Process-wide list shared by all factory instances.
        /// </summary>
        private static List<string> badServers = new List<string>();

        public static void ResetBadServers()
        {
            badServers.RemoveAll(delegate(string x) { return true; });
        }

        public static bool ResetBadServer(string server)
        {
            // Removes only the first matching entry and reports whether one was found.
            return badServers.Remove(server);
        }

        public static void AddBadServer(string server)
        {
            // Adds without checking for duplicates, so one ResetBadServer call may not clear the
            // server.
            badServers.Add(server);
        }


        #endregion
    }
}
