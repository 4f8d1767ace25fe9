namespace OfflineDVD.NET {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OfflineDVD.NET.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BurnerNotReadyInsertBlankDVDAndLabelIt0AfterBurningOrCancelTheProcess {
            get {
                return ResourceManager.GetString("BurnerNotReadyInsertBlankDVDAndLabelIt0AfterBurningOrCancelTheProcess", resourceCulture);
            }
        }
        
        internal static string BurningDiskLabelled {
            get {
                return ResourceManager.GetString("BurningDiskLabelled", resourceCulture);
            }
        }
        
        internal static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        internal static string ConnectionTo0CouldNotBeEstablished {
            get {
                return ResourceManager.GetString("ConnectionTo0CouldNotBeEstablished", resourceCulture);
            }
        }
        
        internal static string CouldNotReadFile {
            get {
                return ResourceManager.GetString("CouldNotReadFile", resourceCulture);
            }
        }
        
        internal static string CreatingDICOMDIR {
            get {
                return ResourceManager.GetString("CreatingDICOMDIR", resourceCulture);
            }
        }
        
        internal static string CreatingDiscImageFilesystem {
            get {
                return ResourceManager.GetString("CreatingDiscImageFilesystem", resourceCulture);
            }
        }
        
        internal static string CurrentMediaIsNotBlankPleaseInsertABlankDVDDisc {
            get {
                return ResourceManager.GetString("CurrentMediaIsNotBlankPleaseInsertABlankDVDDisc", resourceCulture);
            }
        }
        
        internal static string DoneWithBackupPressStartForNextBatchOrExitApplication {
            get {
                return ResourceManager.GetString("DoneWithBackupPressStartForNextBatchOrExitApplication", resourceCulture);
            }
        }
        
        internal static string FinalizingWriting {
            get {
                return ResourceManager.GetString("FinalizingWriting", resourceCulture);
            }
        }
        
        internal static string FormattingMedia {
            get {
                return ResourceManager.GetString("FormattingMedia", resourceCulture);
            }
        }
        
        internal static string InitializingHardware {
            get {
                return ResourceManager.GetString("InitializingHardware", resourceCulture);
            }
        }
        
        internal static string NoMoreStudiesAvailableForTheCurrentSettings {
            get {
                return ResourceManager.GetString("NoMoreStudiesAvailableForTheCurrentSettings", resourceCulture);
            }
        }
        
        internal static string OptimizingLaserIntensity {
            get {
                return ResourceManager.GetString("OptimizingLaserIntensity", resourceCulture);
            }
        }
        
        internal static string PleaseSelectARecorder {
            get {
                return ResourceManager.GetString("PleaseSelectARecorder", resourceCulture);
            }
        }
        
        internal static string PreparingFilesToBurn {
            get {
                return ResourceManager.GetString("PreparingFilesToBurn", resourceCulture);
            }
        }
        
        internal static string ProcessCancelledByUser {
            get {
                return ResourceManager.GetString("ProcessCancelledByUser", resourceCulture);
            }
        }
        
        internal static string Progress0 {
            get {
                return ResourceManager.GetString("Progress0", resourceCulture);
            }
        }
        
        internal static string Progress01 {
            get {
                return ResourceManager.GetString("Progress01", resourceCulture);
            }
        }
        
        internal static string TheMinimumDiskFillThreshold0IsNotReachedQuitting {
            get {
                return ResourceManager.GetString("TheMinimumDiskFillThreshold0IsNotReachedQuitting", resourceCulture);
            }
        }
        
        internal static string ThereWasAnErrorPreparingDataCheckYourConfiguration {
            get {
                return ResourceManager.GetString("ThereWasAnErrorPreparingDataCheckYourConfiguration", resourceCulture);
            }
        }
        
        internal static string TotalDataCopied0MB {
            get {
                return ResourceManager.GetString("TotalDataCopied0MB", resourceCulture);
            }
        }
        
        internal static string TotalDataToCopy0MB {
            get {
                return ResourceManager.GetString("TotalDataToCopy0MB", resourceCulture);
            }
        }
        
        internal static string TwoBackupCopiesCreated {
            get {
                return ResourceManager.GetString("TwoBackupCopiesCreated", resourceCulture);
            }
        }
        
        internal static string ValidatingCurrentMedia {
            get {
                return ResourceManager.GetString("ValidatingCurrentMedia", resourceCulture);
            }
        }
        
        internal static string Verifying {
            get {
                return ResourceManager.GetString("Verifying", resourceCulture);
            }
        }
        
        internal static string WrongTypeOfMediaOrMissingMediaInDrive {
            get {
                return ResourceManager.GetString("WrongTypeOfMediaOrMissingMediaInDrive", resourceCulture);
            }
        }
    }
}
