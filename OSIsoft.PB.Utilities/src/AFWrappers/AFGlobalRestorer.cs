using System;
using System.Collections.Generic;
using OSIsoft.AF;

namespace OSIsoft.PB.Utilities.AFWrappers
{
    /// 
    /// This class handles restoring a set of OSIsoft.AF.AFObject or their equivalent
    /// wrapped classes. It will restore the AFObjects from XML. The resulting wrapped 
    /// class will be available in the collection of wrapped classes returned.
    /// 
    /// 
    /// Used with Wrapper Factory and the Wrapper Objects (e.g. AFAttributeWrapper),
    /// these classes provides an interface to wrap the basic functionality of OSIsoft.AF.* 
    /// namespace. They will be used to help simplify plugin development efforts. 
    /// 

    public class AFGlobalRestorer : IAFGlobalRestorer
    {
        #region IAFGlobalRestorer Members

        /// <summary>
        /// Restores through the AF SDK, then wraps the result. A result that is not an AFObject is
        /// passed on as null.
        /// </summary>
        public virtual object RestoreObject(string persistenceData, Dictionary<string, object> context)
        {
            return AFObjectWrapperFactory.NewWrapper(
                AF.AFGlobalRestorer.RestoreObject(
                    persistenceData,
                    context
                ) as AFObject
            );
        }

        /// <summary>
        /// Server dictionaries come back unwrapped, straight from the AF SDK.
        /// </summary>
        public virtual Dictionary<string, object> RestoreServers(string persistenceData, IList<Exception> errors, Dictionary<string, object> context)
        {
            return AF.AFGlobalRestorer.RestoreServers(
                persistenceData,
                errors,
                context
            );
        }

        #endregion
    }
}
