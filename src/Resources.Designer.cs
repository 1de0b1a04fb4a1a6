namespace AutoMate.WFD.Forms {
    /// <summary>
    ///   The dialogs' strings and images, read from Properties/Resources.resx; the two classes below
    ///   read the same resources under the names that the dialogs use for them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        internal static string GetString(string name) {
            return Properties.Resources.ResourceManager.GetString(name, Properties.Resources.Culture);
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap(string name) {
            return ((global::System.Drawing.Bitmap)(Properties.Resources.ResourceManager.GetObject(name, Properties.Resources.Culture)));
        }
        
        internal static string AGENTPANEL_VALIDATIONERROR { get { return GetString("AGENTPANEL_VALIDATIONERROR"); } }
        internal static string VARIABLEFORM_VARIABLETYPE { get { return GetString("VARIABLEFORM_VARIABLETYPE"); } }
        internal static string VARIABLEFORM_ARRAYTYPE { get { return GetString("VARIABLEFORM_ARRAYTYPE"); } }
        internal static string VARIABLEFORM_DATASETTYPE { get { return GetString("VARIABLEFORM_DATASETTYPE"); } }
        internal static string VARIABLEFORM_VALIDATIONTITLE { get { return GetString("VARIABLEFORM_VALIDATIONTITLE"); } }
        internal static string VARIABLEFORM_VALIDATIONERROR1 { get { return GetString("VARIABLEFORM_VALIDATIONERROR1"); } }
        internal static string VARIABLEFORM_VALIDATIONERROR2 { get { return GetString("VARIABLEFORM_VALIDATIONERROR2"); } }
        internal static string VARIABLEFORM_VALIDATIONERROR3 { get { return GetString("VARIABLEFORM_VALIDATIONERROR3"); } }
        internal static string VARIABLEFORM_VALIDATIONERROR4 { get { return GetString("VARIABLEFORM_VALIDATIONERROR4"); } }
        internal static global::System.Drawing.Bitmap evaluation_64x64 { get { return GetBitmap("evaluation_64x64"); } }
        internal static global::System.Drawing.Bitmap arrow_blue_64x64 { get { return GetBitmap("arrow_blue_64x64"); } }
        internal static global::System.Drawing.Bitmap help_24x24 { get { return GetBitmap("help_24x24"); } }
    }
}

namespace AutoMate.AutoMate.WFD.Forms {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        internal static string WIZARDFORM_VALIDATIONTITLE { get { return global::AutoMate.WFD.Forms.Resources.GetString("WIZARDFORM_VALIDATIONTITLE"); } }
        internal static string WIZARDFORM_VALIDATIONERROR { get { return global::AutoMate.WFD.Forms.Resources.GetString("WIZARDFORM_VALIDATIONERROR"); } }
        internal static string CONDITIONFORM_VALIDATIONERROR1 { get { return global::AutoMate.WFD.Forms.Resources.GetString("CONDITIONFORM_VALIDATIONERROR1"); } }
        internal static string CONDITIONFORM_VALIDATIONERROR2 { get { return global::AutoMate.WFD.Forms.Resources.GetString("CONDITIONFORM_VALIDATIONERROR2"); } }
        internal static string CONDITIONFORM_VALIDATIONERROR3 { get { return global::AutoMate.WFD.Forms.Resources.GetString("CONDITIONFORM_VALIDATIONERROR3"); } }
        internal static string CONDITIONFORM_VALIDATIONERROR4 { get { return global::AutoMate.WFD.Forms.Resources.GetString("CONDITIONFORM_VALIDATIONERROR4"); } }
        internal static string DECISIONFORM_DEFAULT { get { return global::AutoMate.WFD.Forms.Resources.GetString("DECISIONFORM_DEFAULT"); } }
    }
}

namespace AutoMate.AutoMate.WFD {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        internal static global::System.Drawing.Bitmap more_64 { get { return global::AutoMate.WFD.Forms.Resources.GetBitmap("more_64"); } }
        internal static global::System.Drawing.Bitmap help_24x24 { get { return global::AutoMate.WFD.Forms.Resources.GetBitmap("help_24x24"); } }
    }
}
