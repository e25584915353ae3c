using System;
using System.Globalization;

using OSIsoft.PB.ElementContext.Properties;
using OSIsoft.PB.Utilities.AFWrappers;
using PBObjLib;

namespace OSIsoft.PB.ElementContext
{
    /// <summary>
    /// Keeps a display's element contexts and the pane's state in the display's named values: the
    /// current selection under NV_CONTEXT, the listed elements under NV_CONTEXT1, NV_CONTEXT2, ...
    /// (each with its persist string under the name plus "." and NV_PERSIST_SUFFIX), the last
    /// element search under the NV_LASTSEARCH_* names and the pane's filter, mask and flags.
    /// </summary>
    public class Persistence
    {
        Connect m_Connect;

        public Persistence(Connect connect)
        {
            m_Connect = connect;
        }

        /// <summary>A display is element relative when it holds a context.</summary>
        public bool DisplayIsERD(Display display)
        {
            return display != null && (!string.IsNullOrEmpty(GetNamedValue(display, NonTranslatableResources.NV_CONTEXT))
                || !string.IsNullOrEmpty(GetNamedValue(display, NonTranslatableResources.NV_CONTEXT + 1)));
        }

        /// <summary>The named value's text; "" when the display has none.</summary>
        public string GetNamedValue(Display display, string name)
        {
            PBNamedValue value = display.NamedValues.Item(name);
            return (value == null || value.Value == null) ? "" : value.Value.ToString();
        }

        /// <summary>Sets or adds the named value; a context entry (modifies) marks the display modified.</summary>
        public void AddUpdateNamedValue(Display display, string name, string value, bool modifies)
        {
            PBNamedValue item = display.NamedValues.Item(name);
            if (item != null)
                item.Value = value;
            else
                display.NamedValues.Add(name, value);
            if (modifies)
                display.Modified = true;
        }

        /// <summary>
        /// Context index 0 is the current selection, n the n-th listed element. True while the entry
        /// exists: the object comes from its persist string, else its path (null when neither
        /// resolves), with the stored path.
        /// </summary>
        public bool GetObjectForContext(Display display, int index, out AFObjectWrapper wrapper, out string path)
        {
            string name = NonTranslatableResources.NV_CONTEXT + (index == 0 ? "" : index.ToString(CultureInfo.InvariantCulture));
            path = GetNamedValue(display, name);
            wrapper = null;
            if (string.IsNullOrEmpty(path))
                return false;
            string persist = GetNamedValue(display, name + "." + NonTranslatableResources.NV_PERSIST_SUFFIX);
            if (!string.IsNullOrEmpty(persist))
                wrapper = AFObjectWrapperFactory.FindObject(persist, false);
            if (wrapper == null)
                wrapper = AFObjectWrapperFactory.FindObject(path, false);
            return true;
        }

        /// <summary>Makes the object the current selection; true when it changed.</summary>
        public bool UpdateSelection(Display display, AFObjectWrapper wrapper)
        {
            if (wrapper == null || GetNamedValue(display, NonTranslatableResources.NV_CONTEXT) == wrapper.GetPath())
                return false;
            AddUpdateNamedValue(display, NonTranslatableResources.NV_CONTEXT, wrapper.GetPath(), true);
            AddUpdateNamedValue(display, NonTranslatableResources.NV_CONTEXT + "." + NonTranslatableResources.NV_PERSIST_SUFFIX, wrapper.Persist, true);
            return true;
        }

        /// <summary>Sets the dialog's criteria from those the display kept.</summary>
        public void LoadSearchParams(Display display, WrappedElementSearchDialog dialog)
        {
            string value = GetNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_PISYSTEM);
            if (value != "")
                dialog.PISystem = AFObjectWrapperFactory.FindObject(value, false);
            if ((value = GetNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_DATABASE)) != "")
                dialog.Database = AFObjectWrapperFactory.FindObject(value, false);
            if ((value = GetNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_ROOTELEMENTSTRING)) != "")
                dialog.RootElementString = value;
            if ((value = GetNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_INCLUDESUBELEMENTS)) != "")
                dialog.IncludeSubElements = bool.Parse(value);
            if ((value = GetNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_ELEMENTNAME)) != "")
                dialog.ElementName = value;
            if ((value = GetNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_CATEGORY)) != "")
                dialog.Category = value;
            if ((value = GetNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_ELEMENTTEMPLATE)) != "")
                dialog.ElementTemplate = value;
            if ((value = GetNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_MAXIMUMQUERYCOUNT)) != "")
                dialog.MaximumQueryCount = int.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Keeps the dialog's criteria in the display.</summary>
        public void SaveSearchParams(Display display, WrappedElementSearchDialog dialog)
        {
            AddUpdateNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_PISYSTEM, dialog.PISystem == null ? "" : dialog.PISystem.GetPath(), false);
            AddUpdateNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_DATABASE, dialog.Database == null ? "" : dialog.Database.GetPath(), false);
            AddUpdateNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_ROOTELEMENTSTRING, dialog.RootElementString, false);
            AddUpdateNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_INCLUDESUBELEMENTS, dialog.IncludeSubElements.ToString(), false);
            AddUpdateNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_ELEMENTNAME, dialog.ElementName, false);
            AddUpdateNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_CATEGORY, dialog.Category, false);
            AddUpdateNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_ELEMENTTEMPLATE, dialog.ElementTemplate, false);
            AddUpdateNamedValue(display, NonTranslatableResources.NV_LASTSEARCH_MAXIMUMQUERYCOUNT, dialog.MaximumQueryCount.ToString(CultureInfo.InvariantCulture), false);
        }

        public void LoadAFViewControlParams(Display display, WrappedAFViewControl_Element control)
        {
            control.FilterString = GetNamedValue(display, NonTranslatableResources.NV_AFVIEWCONTROL_FILTER);
        }

        public void SaveFilterString(Display display, string filter)
        {
            AddUpdateNamedValue(display, NonTranslatableResources.NV_AFVIEWCONTROL_FILTER, filter, false);
        }

        /// <summary>Hands the current selection (path and persist string) to the host's bag.</summary>
        public void GetContextData(Display display, PBNamedValues namedValues)
        {
            foreach (string name in new[] { NonTranslatableResources.NV_CONTEXT, NonTranslatableResources.NV_CONTEXT + "." + NonTranslatableResources.NV_PERSIST_SUFFIX })
            {
                string value = GetNamedValue(display, name);
                if (value != "")
                    namedValues.Add(name, value);
            }
        }

        /// <summary>Takes the current selection back from the host's bag; true when the bag held one.</summary>
        public bool SetContextData(Display display, PBNamedValues namedValues)
        {
            PBNamedValue context = namedValues.Item(NonTranslatableResources.NV_CONTEXT);
            if (context == null || context.Value == null)
                return false;
            AddUpdateNamedValue(display, NonTranslatableResources.NV_CONTEXT, context.Value.ToString(), false);
            PBNamedValue persist = namedValues.Item(NonTranslatableResources.NV_CONTEXT + "." + NonTranslatableResources.NV_PERSIST_SUFFIX);
            if (persist != null && persist.Value != null)
                AddUpdateNamedValue(display, NonTranslatableResources.NV_CONTEXT + "." + NonTranslatableResources.NV_PERSIST_SUFFIX, persist.Value.ToString(), false);
            return true;
        }
    }
}
