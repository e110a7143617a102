namespace PelraLio.Properties {
    /// <summary>
    /// Cette classe vous permet de gérer des événements spécifiques de la classe de paramètres :
    ///  L'événement SettingChanging est déclenché avant la modification d'une valeur de paramètre.
    ///  L'événement PropertyChanged est déclenché après la modification d'une valeur de paramètre.
    ///  L'événement SettingsLoaded est déclenché après le chargement des valeurs de paramètres.
    ///  L'événement SettingsSaving est déclenché avant l'enregistrement des valeurs de paramètres.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public Settings() {
        }

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
