namespace MXFMediaPlayer {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal strings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MXFMediaPlayer.strings", typeof(strings).Assembly);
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

        internal static string LocalizedString01() {
            return ResourceManager.GetString("AppName", resourceCulture);
        }

        internal static string LocalizedString02() {
            return ResourceManager.GetString("Close", resourceCulture);
        }

        internal static string LocalizedString03() {
            return ResourceManager.GetString("DefaultExt", resourceCulture);
        }

        internal static string LocalizedString04() {
            return ResourceManager.GetString("FileNameNotFoundMessage", resourceCulture);
        }

        internal static string LocalizedString05() {
            return ResourceManager.GetString("FileNameNotReadableMessage", resourceCulture);
        }

        internal static string LocalizedString06() {
            return ResourceManager.GetString("FileNeedToDecomress", resourceCulture);
        }

        internal static string LocalizedString07() {
            return ResourceManager.GetString("FilenameWrongLength", resourceCulture);
        }

        internal static string LocalizedString08() {
            return ResourceManager.GetString("FileParsingNeedToChange", resourceCulture);
        }

        internal static string LocalizedString09() {
            return ResourceManager.GetString("Filter", resourceCulture);
        }

        internal static string LocalizedString10() {
            return ResourceManager.GetString("FilterAll", resourceCulture);
        }

        internal static string LocalizedString11() {
            return ResourceManager.GetString("HelpMessage", resourceCulture);
        }

        internal static string LocalizedString12() {
            return ResourceManager.GetString("Open", resourceCulture);
        }

        internal static string LocalizedString13() {
            return ResourceManager.GetString("OpenAsMessage", resourceCulture);
        }

        internal static string LocalizedString14() {
            return ResourceManager.GetString("btnCancel", resourceCulture);
        }

        internal static string LocalizedString15() {
            return ResourceManager.GetString("btniffcyrl", resourceCulture);
        }

        internal static string LocalizedString16() {
            return ResourceManager.GetString("btniff", resourceCulture);
        }

        internal static string LocalizedString17() {
            return ResourceManager.GetString("btnmnemonicCyrillic", resourceCulture);
        }

        internal static string LocalizedString18() {
            return ResourceManager.GetString("Select", resourceCulture);
        }

        internal static string LocalizedString19() {
            return ResourceManager.GetString("StrErrBadMXFComposition", resourceCulture);
        }

        internal static string LocalizedString20() {
            return ResourceManager.GetString("StrErrBadMXFInfo", resourceCulture);
        }

        internal static string LocalizedString21() {
            return ResourceManager.GetString("StrErrCritical", resourceCulture);
        }

        internal static string LocalizedString22() {
            return ResourceManager.GetString("StrErrEssenceIdentComposition", resourceCulture);
        }

        internal static string LocalizedString23() {
            return ResourceManager.GetString("StrErrEssenceIdentSource", resourceCulture);
        }

        internal static string LocalizedString24() {
            return ResourceManager.GetString("StrErrExLoadBFG", resourceCulture);
        }

        internal static string LocalizedString25() {
            return ResourceManager.GetString("StrErrExLoadBFR", resourceCulture);
        }

        internal static string LocalizedString26() {
            return ResourceManager.GetString("StrErrExLoadLibMXF", resourceCulture);
        }

        internal static string LocalizedString27() {
            return ResourceManager.GetString("StrErrExLoadLibSum", resourceCulture);
        }

        internal static string LocalizedString28() {
            return ResourceManager.GetString("StrErrFileNotReadableMessage", resourceCulture);
        }

        internal static string LocalizedString29() {
            return ResourceManager.GetString("StrErrLoadPackageSum", resourceCulture);
        }

        internal static string LocalizedString30() {
            return ResourceManager.GetString("StrErrMXFAlreadySave", resourceCulture);
        }

        internal static string LocalizedString31() {
            return ResourceManager.GetString("StrErrMXFLabel", resourceCulture);
        }

        internal static string LocalizedString32() {
            return ResourceManager.GetString("StrErrMXFNotFound", resourceCulture);
        }

        internal static string LocalizedString33() {
            return ResourceManager.GetString("StrErrMXFType", resourceCulture);
        }

        internal static string LocalizedString34() {
            return ResourceManager.GetString("StrErrMXFWrongOP", resourceCulture);
        }

        internal static string LocalizedString35() {
            return ResourceManager.GetString("StrErrNotMaterial", resourceCulture);
        }

        internal static string LocalizedString36() {
            return ResourceManager.GetString("StrErrNotPlayMXF", resourceCulture);
        }

        internal static string LocalizedString37() {
            return ResourceManager.GetString("StrErrReadMaterial", resourceCulture);
        }

        internal static string LocalizedString38() {
            return ResourceManager.GetString("StrErrSourceClip", resourceCulture);
        }

        internal static string LocalizedString39() {
            return ResourceManager.GetString("StrErrStructLoadFileSum", resourceCulture);
        }

        internal static string LocalizedString40() {
            return ResourceManager.GetString("StrErrUnadjTracks", resourceCulture);
        }

        internal static string LocalizedString41() {
            return ResourceManager.GetString("StrErrUnkwown", resourceCulture);
        }

        internal static string LocalizedString42() {
            return ResourceManager.GetString("StrFileReadonly", resourceCulture);
        }

        internal static string LocalizedString43() {
            return ResourceManager.GetString("StrHelpExceeded", resourceCulture);
        }

        internal static string LocalizedString44() {
            return ResourceManager.GetString("StrHelpHint", resourceCulture);
        }

        internal static string LocalizedString45() {
            return ResourceManager.GetString("StrHelpHintMimic", resourceCulture);
        }

        internal static string LocalizedString46() {
            return ResourceManager.GetString("StrHelpPage", resourceCulture);
        }

        internal static string LocalizedString47() {
            return ResourceManager.GetString("StrHelpPageMimic", resourceCulture);
        }

        internal static string LocalizedString48() {
            return ResourceManager.GetString("StrHelpReference", resourceCulture);
        }

        internal static string LocalizedString49() {
            return ResourceManager.GetString("StrIDClipError", resourceCulture);
        }

        internal static string LocalizedString50() {
            return ResourceManager.GetString("StrMessageReadOnly", resourceCulture);
        }

        internal static string LocalizedString51() {
            return ResourceManager.GetString("strOptionsFolderDescription", resourceCulture);
        }

        internal static string LocalizedString52() {
            return ResourceManager.GetString("StrIcnSaveError", resourceCulture);
        }

        internal static string LocalizedString53() {
            return ResourceManager.GetString("StrOptionsFolderError", resourceCulture);
        }

        internal static string LocalizedString54() {
            return ResourceManager.GetString("StrMsgUpdates", resourceCulture);
        }

        internal static string LocalizedString55() {
            return ResourceManager.GetString("StrReadError", resourceCulture);
        }

        internal static string LocalizedString56() {
            return ResourceManager.GetString("StrNotFuncError", resourceCulture);
        }

        internal static string LocalizedString57() {
            return ResourceManager.GetString("StrTimeCodeExceeded", resourceCulture);
        }
    }
}
