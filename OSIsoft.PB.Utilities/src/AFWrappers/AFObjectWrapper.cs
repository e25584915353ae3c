/*
 * Wraps a single AF object so that callers outside .NET, such as Office VBA macros, can reach
 * elements, attributes, databases and PI systems through one class. Each member checks what the
 * wrapped object really is with an `as` cast. Most members return null or an empty value when the
 * type does not fit; the PISystem- and element-only members throw instead. Child objects and lists
 * are wrapped again through AFObjectWrapperFactory. WrapList and UnWrapList convert between
 * wrapper lists and AF collections for the UI wrapper classes.
 */
namespace OSIsoft.PB.Utilities.AFWrappers
{
    using PISDK;
    using OSIsoft.AF;
    using OSIsoft.AF.PI;
    using OSIsoft.AF.Asset;
    using OSIsoft.AF.Data;
    using OSIsoft.AF.Search;
    using OSIsoft.AF.UnitsOfMeasure;
    using OSIsoft.PB.Utilities;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    ///     A wrapper for an AF object. This set of wrappers is intended to allow
    ///     Microsoft Office VBA macros to more easily use the basic AF objects.
    /// </summary>
    public class AFObjectWrapper
    {
        #region Constructors

        /// <summary>
        ///     Constructor for AFObjectWrapper
        /// </summary>
        public AFObjectWrapper(AFObject obj)
        {
            bool firewall = newAllowed;
            this.wrapped = obj;
        }

        #endregion

        #region Wrapped methods

        public AFObject AFObject
        {
            get { return this.wrapped; }
        }

        /// <summary>
        /// Returns null for anything that is not an AFAttribute, so callers can test the result
        /// without knowing the wrapped type.
        /// </summary>
        public virtual object RawPIPoint
        {
            get
            {
                AFAttribute a = this.wrapped as AFAttribute;
                if (a != null)
                {
                    return a.RawPIPoint;
                }
                return null;
            }
        }

        public virtual object RawPIPointPath(AFEncodeType type)
        {
            AFAttribute a = this.wrapped as AFAttribute;
            if (a != null)
            {
                return a.RawPIPointPath(type);
            }
            return null;
        }

        /// <summary>
        /// Builds a new UOMWrapper on every read. It returns null when the object is not an
        /// attribute or the attribute has no default UOM.
        /// </summary>
        public virtual UOMWrapper DefaultUOM
        {
            get
            {
                AFAttribute a = this.wrapped as AFAttribute;
                if (a != null && a.DefaultUOM != null)
                    return new UOMWrapper(a.DefaultUOM);
                return null;
            }
        }

        public virtual UOMWrapper SourceUOM
        {
            get
            {
                AFAttribute a = this.wrapped as AFAttribute;
                if (a != null && a.SourceUOM != null)
                    return new UOMWrapper(a.SourceUOM);
                return null;
            }
        }

        /// <summary>
        /// Only valid when the wrapped object is a PISystem; for any other type the cast yields
        /// null and reading Databases throws NullReferenceException.
        /// </summary>
        public virtual IList<AFObjectWrapper> Databases
        {
            get
            {
                return AFObjectWrapper.WrapList((this.wrapped as PISystem).Databases);
            }
        }

        /// <summary>
        /// Requires the wrapped object to be an AFElement, as does Attributes below.
        /// </summary>
        public virtual IList<AFObjectWrapper> Elements
        {
            get
            {
                return AFObjectWrapper.WrapList((this.wrapped as AFElement).Elements);
            }
        }

        public virtual IList<AFObjectWrapper> Attributes
        {
            get
            {
                return AFObjectWrapper.WrapList((this.wrapped as AFElement).Attributes);
            }
        }

        public virtual string GetPath()
        {
            return this.wrapped.GetPath();
        }

        public virtual string GetPath(AFObjectWrapper relativeTo)
        {
            return this.wrapped.GetPath(relativeTo.AFObject);
        }

        /// <summary>
        /// An element returns its own paths. An attribute returns its parent element's paths with
        /// "|Name" appended, so "\\srv\db\Tank" becomes "\\srv\db\Tank|Level". Any other object, or
        /// an attribute whose Element is not an AFElement, gives an empty array, never null.
        /// </summary>
        public virtual string[] GetPaths()
        {
            AFElement element = this.wrapped as AFElement;
            if (element != null)
                return element.GetPaths();
            AFAttribute attribute = this.wrapped as AFAttribute;
            if (attribute != null)
            {
                element = attribute.Element as AFElement;
                if (element != null)
                {
                    string[] strings = element.GetPaths();
                    // Appends to the array returned by GetPaths in place and returns that same
                    // array.
                    for (int i = 0; i <= strings.GetUpperBound(0); i++)
                        strings[i] += "|" + attribute.Name;
                    return strings;
                }
            }
            return new string[0];
        }
        
        public virtual string Persist
        {
            get
            {
                return this.wrapped.Persist();
            }
        }

        #endregion

        #region Nonvirtual methods

        /// <summary>
        /// Works for attributes and elements only; any other object type yields null.
        /// </summary>
        public virtual AFObjectWrapper Database()
        {
            AFAttribute attr = this.wrapped as AFAttribute;
            if (attr != null)
                return AFObjectWrapperFactory.NewWrapper(attr.Database);
            AFElement element = this.wrapped as AFElement;
            if (element != null)
                return AFObjectWrapperFactory.NewWrapper(element.Database);
            return null;
        }

        /// <summary>
        /// Looks up a database by name on a wrapped PISystem; if the lookup gives null, the factory
        /// also returns null.
        /// </summary>
        public virtual AFObjectWrapper Database(string temp)
        {
            return AFObjectWrapperFactory.NewWrapper((this.wrapped as PISystem).Databases[temp]);
        }

        public virtual AFObjectWrapper DefaultDatabase()
        {
            return AFObjectWrapperFactory.NewWrapper((this.wrapped as PISystem).Databases.DefaultDatabase);
        }

        public override string ToString()
        {
            return this.wrapped.ToString();
        }

        /// <summary>
        /// Never returns null: a null input gives an empty list. Each item is cast to AFObject, so
        /// a non-AF item throws InvalidCastException. Under the default factory, a null item is
        /// added as a null entry.
        /// </summary>
        public static List<AFObjectWrapper> WrapList(IList list)
        {
            List<AFObjectWrapper> result = new List<AFObjectWrapper>();
            if (list != null)
            {
                foreach (AFObject o in list)
                    result.Add(AFObjectWrapperFactory.NewWrapper(o));
            }
            return result;
        }

        /// <summary>
        /// Unlike WrapList, a null input returns null. Null wrappers and wrappers with no object
        /// are skipped, and ident sets the identity of the new collection.
        /// </summary>
        public static AFCollectionList<AFObject> UnWrapList(IList<AFObjectWrapper> list, AFIdentity ident)
        {
            if (list == null)
                return null;
            AFCollectionList<AFObject> result = new AFCollectionList<AFObject>(ident);
            foreach (AFObjectWrapper w in list)
            {
                if (w != null && w.AFObject != null)
                    result.Add(w.AFObject);
            }
            return result;
        }

        /// <summary>
        /// Unlike UnWrapList, entries are not filtered; each wrapper's object is cast to AFElement
        /// with `as` before being added.
        /// </summary>
        public static AFNamedCollectionList<AFElement> UnWrapElementList(IList<AFObjectWrapper> list)
        {
            if (list == null)
                return null;
            AFNamedCollectionList<AFElement> result = new AFNamedCollectionList<AFElement>();
            foreach (AFObjectWrapper w in list)
            {
                result.Add(w.AFObject as AFElement);
            }
            return result;
        }

        /// <summary>
        /// Both accessors require the wrapped object to be an AFElement. The getter returns null
        /// when the element has no default attribute.
        /// </summary>
        public virtual AFObjectWrapper DefaultAttribute
        {
            set
            {
                (this.wrapped as AFElement).DefaultAttribute = value.AFObject as AFAttribute;
            }
            get
            {
                if ((this.AFObject as AFElement).DefaultAttribute != null)
                    return AFObjectWrapperFactory.NewWrapper((this.AFObject as AFElement).DefaultAttribute);
                return null;
            }
        }

        /// <summary>
        /// True when the object belongs to a PISystem.
        /// </summary>
        public virtual bool IsFromAFServer
        {
            get
            {
                return this.wrapped.PISystem != null;
            }
        }

        /// <summary>
        /// Databases are checked first and return straight away, so only one Refresh call is made.
        /// Objects that are neither a database nor an element are left unchanged.
        /// </summary>
        public virtual void Refresh()
        {
            AFDatabase afDatabase = this.wrapped as AFDatabase;
            if (afDatabase != null)
            {
                afDatabase.Refresh();
                return;
            }
            AFElement afElement = this.wrapped as AFElement;
            if (afElement != null)
            {
                afElement.Refresh();
            }
        }

        /// <summary>
        /// Gives an empty string, not null, for anything that is not an attribute.
        /// </summary>
        public virtual string ConfigString
        {
            get
            {
                AFAttribute attr = this.wrapped as AFAttribute;
                if (attr == null)
                    return "";
                return attr.ConfigString;
            }
        }

        #endregion


        #region Data
        AFObject wrapped;
        #endregion

        #region NewAllowed
        /// <summary>
        /// Set true by AFObjectWrapperFactory just before it constructs a wrapper and false just
        /// after. It has only a setter.
        /// </summary>
        private static bool newAllowed;
        public static bool NewAllowed
        {
            set { newAllowed = value; }
        }
        #endregion
    }
}
