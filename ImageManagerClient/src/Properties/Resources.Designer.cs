namespace ImageManagerClient.Properties {

    /// <summary>
    /// Strongly typed access to the strings in Resources.resx.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ( resourceMan == null ) {
                    resourceMan = new global::System.Resources.ResourceManager( "ImageManagerClient.Properties.Resources", typeof( Resources ).Assembly );
                }
                return resourceMan;
            }
        }

        internal static string String_PieChartLabelFree { get { return ResourceManager.GetString( "String_PieChartLabelFree" ); } }
        internal static string String_PieChartTooltipFree { get { return ResourceManager.GetString( "String_PieChartTooltipFree" ); } }
        internal static string String_PieChartLabelUsed { get { return ResourceManager.GetString( "String_PieChartLabelUsed" ); } }
        internal static string String_PieChartTooltipUsed { get { return ResourceManager.GetString( "String_PieChartTooltipUsed" ); } }
        internal static string String_RemovePolicyDelete { get { return ResourceManager.GetString( "String_RemovePolicyDelete" ); } }
        internal static string String_RemovePolicyMove { get { return ResourceManager.GetString( "String_RemovePolicyMove" ); } }
        internal static string String_PolicyDialogTitle_AddPolicy { get { return ResourceManager.GetString( "String_PolicyDialogTitle_AddPolicy" ); } }
        internal static string String_PolicyDialogTitle_EditPolicy { get { return ResourceManager.GetString( "String_PolicyDialogTitle_EditPolicy" ); } }
    }
}
