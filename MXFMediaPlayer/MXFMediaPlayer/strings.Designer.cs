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

        internal static string AppName() {
            return ResourceManager.GetString("AppName", resourceCulture);
        }

        internal static string Close() {
            return ResourceManager.GetString("Close", resourceCulture);
        }

        internal static string DefaultExt() {
            return ResourceManager.GetString("DefaultExt", resourceCulture);
        }

        internal static string FileNameNotFoundMessage() {
            return ResourceManager.GetString("FileNameNotFoundMessage", resourceCulture);
        }

        internal static string FileNameNotReadableMessage() {
            return ResourceManager.GetString("FileNameNotReadableMessage", resourceCulture);
        }

        internal static string FileNeedToDecomress() {
            return ResourceManager.GetString("FileNeedToDecomress", resourceCulture);
        }

        internal static string FilenameWrongLength() {
            return ResourceManager.GetString("FilenameWrongLength", resourceCulture);
        }

        internal static string FileParsingNeedToChange() {
            return ResourceManager.GetString("FileParsingNeedToChange", resourceCulture);
        }

        internal static string Filter() {
            return ResourceManager.GetString("Filter", resourceCulture);
        }

        internal static string FilterAll() {
            return ResourceManager.GetString("FilterAll", resourceCulture);
        }

        internal static string HelpMessage() {
            return ResourceManager.GetString("HelpMessage", resourceCulture);
        }

        internal static string Open() {
            return ResourceManager.GetString("Open", resourceCulture);
        }

        internal static string OpenAsMessage() {
            return ResourceManager.GetString("OpenAsMessage", resourceCulture);
        }

        internal static string btnCancel() {
            return ResourceManager.GetString("btnCancel", resourceCulture);
        }

        internal static string btniffcyrl() {
            return ResourceManager.GetString("btniffcyrl", resourceCulture);
        }

        internal static string btniff() {
            return ResourceManager.GetString("btniff", resourceCulture);
        }

        internal static string btnmnemonicCyrillic() {
            return ResourceManager.GetString("btnmnemonicCyrillic", resourceCulture);
        }

        internal static string Select() {
            return ResourceManager.GetString("Select", resourceCulture);
        }

        internal static string StrErrBadMXFComposition() {
            return ResourceManager.GetString("StrErrBadMXFComposition", resourceCulture);
        }

        internal static string StrErrBadMXFInfo() {
            return ResourceManager.GetString("StrErrBadMXFInfo", resourceCulture);
        }

        internal static string StrErrCritical() {
            return ResourceManager.GetString("StrErrCritical", resourceCulture);
        }

        internal static string StrErrEssenceIdentComposition() {
            return ResourceManager.GetString("StrErrEssenceIdentComposition", resourceCulture);
        }

        internal static string StrErrEssenceIdentSource() {
            return ResourceManager.GetString("StrErrEssenceIdentSource", resourceCulture);
        }

        internal static string StrErrExLoadBFG() {
            return ResourceManager.GetString("StrErrExLoadBFG", resourceCulture);
        }

        internal static string StrErrExLoadBFR() {
            return ResourceManager.GetString("StrErrExLoadBFR", resourceCulture);
        }

        internal static string StrErrExLoadLibMXF() {
            return ResourceManager.GetString("StrErrExLoadLibMXF", resourceCulture);
        }

        internal static string StrErrExLoadLibSum() {
            return ResourceManager.GetString("StrErrExLoadLibSum", resourceCulture);
        }

        internal static string StrErrFileNotReadableMessage() {
            return ResourceManager.GetString("StrErrFileNotReadableMessage", resourceCulture);
        }

        internal static string StrErrLoadPackageSum() {
            return ResourceManager.GetString("StrErrLoadPackageSum", resourceCulture);
        }

        internal static string StrErrMXFAlreadySave() {
            return ResourceManager.GetString("StrErrMXFAlreadySave", resourceCulture);
        }

        internal static string StrErrMXFLabel() {
            return ResourceManager.GetString("StrErrMXFLabel", resourceCulture);
        }

        internal static string StrErrMXFNotFound() {
            return ResourceManager.GetString("StrErrMXFNotFound", resourceCulture);
        }

        internal static string StrErrMXFType() {
            return ResourceManager.GetString("StrErrMXFType", resourceCulture);
        }

        internal static string StrErrMXFWrongOP() {
            return ResourceManager.GetString("StrErrMXFWrongOP", resourceCulture);
        }

        internal static string StrErrNotMaterial() {
            return ResourceManager.GetString("StrErrNotMaterial", resourceCulture);
        }

        internal static string StrErrNotPlayMXF() {
            return ResourceManager.GetString("StrErrNotPlayMXF", resourceCulture);
        }

        internal static string StrErrReadMaterial() {
            return ResourceManager.GetString("StrErrReadMaterial", resourceCulture);
        }

        internal static string StrErrSourceClip() {
            return ResourceManager.GetString("StrErrSourceClip", resourceCulture);
        }

        internal static string StrErrStructLoadFileSum() {
            return ResourceManager.GetString("StrErrStructLoadFileSum", resourceCulture);
        }

        internal static string StrErrUnadjTracks() {
            return ResourceManager.GetString("StrErrUnadjTracks", resourceCulture);
        }

        internal static string StrErrUnkwown() {
            return ResourceManager.GetString("StrErrUnkwown", resourceCulture);
        }

        internal static string StrFileReadonly() {
            return ResourceManager.GetString("StrFileReadonly", resourceCulture);
        }

        internal static string StrHelpExceeded() {
            return ResourceManager.GetString("StrHelpExceeded", resourceCulture);
        }

        internal static string StrHelpHint() {
            return ResourceManager.GetString("StrHelpHint", resourceCulture);
        }

        internal static string StrHelpHintMimic() {
            return ResourceManager.GetString("StrHelpHintMimic", resourceCulture);
        }

        internal static string StrHelpPage() {
            return ResourceManager.GetString("StrHelpPage", resourceCulture);
        }

        internal static string StrHelpPageMimic() {
            return ResourceManager.GetString("StrHelpPageMimic", resourceCulture);
        }

        internal static string StrHelpReference() {
            return ResourceManager.GetString("StrHelpReference", resourceCulture);
        }

        internal static string StrIDClipError() {
            return ResourceManager.GetString("StrIDClipError", resourceCulture);
        }

        internal static string StrMessageReadOnly() {
            return ResourceManager.GetString("StrMessageReadOnly", resourceCulture);
        }

        internal static string strOptionsFolderDescription() {
            return ResourceManager.GetString("strOptionsFolderDescription", resourceCulture);
        }

        internal static string StrIcnSaveError() {
            return ResourceManager.GetString("StrIcnSaveError", resourceCulture);
        }

        internal static string StrOptionsFolderError() {
            return ResourceManager.GetString("StrOptionsFolderError", resourceCulture);
        }

        internal static string StrMsgUpdates() {
            return ResourceManager.GetString("StrMsgUpdates", resourceCulture);
        }

        internal static string StrReadError() {
            return ResourceManager.GetString("StrReadError", resourceCulture);
        }

        internal static string StrNotFuncError() {
            return ResourceManager.GetString("StrNotFuncError", resourceCulture);
        }

        internal static string StrTimeCodeExceeded() {
            return ResourceManager.GetString("StrTimeCodeExceeded", resourceCulture);
        }
    }
}
