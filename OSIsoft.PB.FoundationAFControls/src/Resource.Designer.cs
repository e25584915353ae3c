namespace FoundationAFControls {
    /// <summary>
    ///   The strongly-typed resource class of Resource.resx: the controls' texts.
    /// </summary>
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("FoundationAFControls.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string BUTTON_RECONNECT => ResourceManager.GetString("BUTTON_RECONNECT");
        
        internal static string BUTTON_UPDATE => ResourceManager.GetString("BUTTON_UPDATE");
        
        internal static string LABEL_DisplayUpgraded => ResourceManager.GetString("LABEL_DisplayUpgraded");
        
        internal static string LABEL_QuickElementSearchResults => ResourceManager.GetString("LABEL_QuickElementSearchResults");
        
        internal static string LOCATE_MENU_ITEM => ResourceManager.GetString("LOCATE_MENU_ITEM");
        
        internal static string MSG_NoElementsFound => ResourceManager.GetString("MSG_NoElementsFound");
    }
}
