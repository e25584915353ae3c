using System.Collections.Generic;

using OSIsoft.PB.Utilities.AFWrappers;
using PBObjLib;

namespace OSIsoft.PB.ElementContext
{
    // The state of the add-in: the MRD check, each display's bad servers, the resolver and
    // providers it registered, how its menu items were added and the current PI System and database.
    public partial class Connect
    {
        bool mrdOnMachine;
        Dictionary<Display, ERDDisplayInfo> ERDDisplayInfos;
        Persistence persistence;
        DataResolver resolver;
        DataProvider provider;
        MdbInterceptor interceptor;
        bool menusItemsAddedByID;
        AFObjectWrapper currentSystem;
        AFObjectWrapper currentDatabase;

        public partial class ERDDisplayInfo
        {
            internal List<string> badServers;
        }
    }

    public partial class DataResolver
    {
        Connect m_Connect;
    }

    public partial class MdbInterceptor
    {
        Connect m_Connect;
    }
}
