namespace OSIsoft.PB.Utilities.AFWrappers
{
    using OSIsoft.AF;
    using OSIsoft.AF.UI;
    using OSIsoft.AF.Search;
    using System.Collections.Generic;
    using System.Windows.Forms;
        using System.Windows;

    public class WrappedElementSearchDialog : ElementSearchDialog
    {
        //
        // Summary:
        //     The PI system where the search proceeded.
        //
        // Remarks:
        //     Data is not saved on this server after clicking on the Apply or OK buttons.
        public virtual AFObjectWrapper PISystem
        {
            get { return AFObjectWrapperFactory.NewWrapper(base.PISystem); }
            set 
            {
                // A non-PISystem wrapper also sets null through the as cast.
                if (value != null)
                    base.PISystem = value.AFObject as PISystem;
                else
                    base.PISystem = null; 
            }
        }

        // Summary:
        //     The database which was searched.
        //
        // Remarks:
        //     Data is not saved on this server after clicking on the Apply or OK buttons.
        public virtual AFObjectWrapper Database
        {
            get { return AFObjectWrapperFactory.NewWrapper(base.Database); }
            set
            {
                if (value != null)
                    base.Database = value.AFObject as AFDatabase;
                else
                    base.Database = null;
            }
        }

        /// <summary>
        /// The AFObjects from the search.
        /// </summary>
        public virtual IList<AFObjectWrapper> Elements
        {
            get { return AFObjectWrapper.WrapList(base.Elements);}
        }

        public virtual void Search(AFObjectWrapper database)
        {
            // A null wrapper throws here; a wrapper around a non-database passes null.
            base.Search(database.AFObject as AFDatabase);
        }


        // Summary:
        //     The location in the element hierarchy at which to search.
        //
        // Remarks:
        //     The RootElementString string is an absolute path to the parent element.
        public virtual string RootElementString
        {
            get { return base.RootElementString; }
            set { base.RootElementString = value; }
        }
        //
        // Summary:
        //     True to include nested children in the search.
        public virtual bool IncludeSubElements
        {
            get { return base.IncludeSubElements; }
            set { base.IncludeSubElements = value; }
        }
        //
        // Summary:
        //     A mask on the name of the elements.
        //
        // Remarks:
        //     Wildcard characters and a separator can be used:
        //     <para>“*” will match elements with any name. </para>
        //     <para>“?” will match any one character.</para>
        public virtual string ElementName
        {
            get { return base.ElementName; }
            set { base.ElementName = value; }
        }
        //
        // Summary:
        //     Search for specific element categories.
        public virtual string Category
        {
            get { return base.Category; }
            set { base.Category = value; }
        }
        //
        // Summary:
        //     Search for specific element templates.
        public virtual string ElementTemplate
        {
            get { return base.ElementTemplate; }
            set { base.ElementTemplate = value; }
        }
        //
        // Summary:
        //     Specify an element subtype to search for.
        public virtual AFElementType AFElementType
        {
            get { return base.AFElementType; }
            set { base.AFElementType = value; }
        }
        //
        // Summary:
        //     Specify a limit on the size of the search result.
        public virtual int MaximumQueryCount
        {
            get { return base.MaximumQueryCount; }
            set { base.MaximumQueryCount = value; }
        }
    }
}
