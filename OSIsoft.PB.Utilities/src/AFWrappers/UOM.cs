using System;
using System.Collections.Generic;
using OSIsoft.AF.UnitsOfMeasure;

namespace OSIsoft.PB.Utilities.AFWrappers
{
    public class UOMWrapper
    {
        public UOMWrapper(UOM uom)
        {
            this.wrapped = uom;
        }
        private UOM wrapped;

        /// 
        /// Returns the string description of the UOM

        /// or an empty string if this is an empty UOM.

        /// 
        /// The  wrapped abbreviation.
        public override string ToString()
        {
            return this.wrapped.ToString();
        }

        public virtual UOMClassWrapper Class
        {
            get
            {
                // A new wrapper is made on each read.
                return new UOMClassWrapper(this.wrapped.Class);
            }
        }
    }

    /// 
    /// Units of Measure Class wrapper
    /// 
    /// 
    /// If you are unsure of the common unit of measure class (Length, Velocity, etc.)

    /// for a given attribute, use the Attribute.Element.UOMClass.UOMs property 
    /// to get a list (UOMs) of all of the available UOMs.

    /// 
    public class UOMClassWrapper
    {
        #region Construction

        public UOMClassWrapper(UOMClass uomclass)
        {
            this.wrapped = uomclass;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a new list of new wrappers on each read, so changing the list does not touch the
        /// UOM class.
        /// </summary>
        public virtual List<UOMWrapper> UOMs
        {
            get
            {
                List<UOMWrapper> uomlist = new List<UOMWrapper>();
                foreach (UOM uom in wrapped.UOMs)
                {
                    uomlist.Add(new UOMWrapper(uom));
                }
                return uomlist;
            }
        }

        #endregion
        private UOMClass wrapped;
    }
}
