namespace SolteTo.Framework.Localisation {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolteTo.Framework.Localisation.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to {0}?.
        /// </summary>
        public static string IdAskToSave {
            get {
                return ResourceManager.GetString("IdAskToSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes?.
        /// </summary>
        public static string IdAskToSaveChanges {
            get {
                return ResourceManager.GetString("IdAskToSaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config.
        /// </summary>
        public static string IdConfig {
            get {
                return ResourceManager.GetString("IdConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error 1001: {0}.
        /// </summary>
        public static string IdError1001 {
            get {
                return ResourceManager.GetString("IdError1001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public static string IdExit {
            get {
                return ResourceManager.GetString("IdExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is required..
        /// </summary>
        public static string IdFieldRequired {
            get {
                return ResourceManager.GetString("IdFieldRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string IdFile {
            get {
                return ResourceManager.GetString("IdFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not found.
        /// </summary>
        public static string IdFileNotFound {
            get {
                return ResourceManager.GetString("IdFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file {0} is not supported..
        /// </summary>
        public static string IdFileNotSupported {
            get {
                return ResourceManager.GetString("IdFileNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File open failure.
        /// </summary>
        public static string IdFileOpenFailure {
            get {
                return ResourceManager.GetString("IdFileOpenFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save file as.
        /// </summary>
        public static string IdFileSaveAs {
            get {
                return ResourceManager.GetString("IdFileSaveAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string IdHelp {
            get {
                return ResourceManager.GetString("IdHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string IdNew {
            get {
                return ResourceManager.GetString("IdNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        public static string IdOpen {
            get {
                return ResourceManager.GetString("IdOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recent files.
        /// </summary>
        public static string IdRecentFiles {
            get {
                return ResourceManager.GetString("IdRecentFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} was not found. Remove it from the recent files list?.
        /// </summary>
        public static string IdRemoveFromMRU {
            get {
                return ResourceManager.GetString("IdRemoveFromMRU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string IdSave {
            get {
                return ResourceManager.GetString("IdSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as.
        /// </summary>
        public static string IdSaveAs {
            get {
                return ResourceManager.GetString("IdSaveAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes.
        /// </summary>
        public static string IdSaveChanges {
            get {
                return ResourceManager.GetString("IdSaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save file copy.
        /// </summary>
        public static string IdSaveFileCopy {
            get {
                return ResourceManager.GetString("IdSaveFileCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Untitled.
        /// </summary>
        public static string IdUntitled {
            get {
                return ResourceManager.GetString("IdUntitled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New standard config.
        /// </summary>
        public static string NewStandardConfig {
            get {
                return ResourceManager.GetString("NewStandardConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The standard template is opened instead..
        /// </summary>
        public static string OpenForceStandardTemplate {
            get {
                return ResourceManager.GetString("OpenForceStandardTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open standard config.
        /// </summary>
        public static string OpenStandardConfig {
            get {
                return ResourceManager.GetString("OpenStandardConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opening the config failed..
        /// </summary>
        public static string OpenStandardConfigFail {
            get {
                return ResourceManager.GetString("OpenStandardConfigFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save standard config.
        /// </summary>
        public static string SaveStandardConfig {
            get {
                return ResourceManager.GetString("SaveStandardConfig", resourceCulture);
            }
        }
    }
}
