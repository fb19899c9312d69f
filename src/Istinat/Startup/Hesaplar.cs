namespace Istinat.Properties {
    // saved default design options (FOptions "change defaults", DemirSnif default bar diameters)
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Hesaplar : global::System.Configuration.ApplicationSettingsBase {

        private static Hesaplar defaultInstance = ((Hesaplar)(global::System.Configuration.SettingsBase.Synchronized(new Hesaplar())));

        public static Hesaplar Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Kaydedildi {
            get {
                return ((bool)(this["Kaydedildi"]));
            }
            set {
                this["Kaydedildi"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt1 {
            get {
                return ((string)(this["text_Opt1"]));
            }
            set {
                this["text_Opt1"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt2 {
            get {
                return ((string)(this["text_Opt2"]));
            }
            set {
                this["text_Opt2"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt3 {
            get {
                return ((string)(this["text_Opt3"]));
            }
            set {
                this["text_Opt3"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt4 {
            get {
                return ((string)(this["text_Opt4"]));
            }
            set {
                this["text_Opt4"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt5 {
            get {
                return ((string)(this["text_Opt5"]));
            }
            set {
                this["text_Opt5"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt6 {
            get {
                return ((string)(this["text_Opt6"]));
            }
            set {
                this["text_Opt6"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt7 {
            get {
                return ((string)(this["text_Opt7"]));
            }
            set {
                this["text_Opt7"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt8 {
            get {
                return ((string)(this["text_Opt8"]));
            }
            set {
                this["text_Opt8"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt9 {
            get {
                return ((string)(this["text_Opt9"]));
            }
            set {
                this["text_Opt9"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt10 {
            get {
                return ((string)(this["text_Opt10"]));
            }
            set {
                this["text_Opt10"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt11 {
            get {
                return ((string)(this["text_Opt11"]));
            }
            set {
                this["text_Opt11"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt12 {
            get {
                return ((string)(this["text_Opt12"]));
            }
            set {
                this["text_Opt12"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt13 {
            get {
                return ((string)(this["text_Opt13"]));
            }
            set {
                this["text_Opt13"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt14 {
            get {
                return ((string)(this["text_Opt14"]));
            }
            set {
                this["text_Opt14"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt15 {
            get {
                return ((string)(this["text_Opt15"]));
            }
            set {
                this["text_Opt15"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt16 {
            get {
                return ((string)(this["text_Opt16"]));
            }
            set {
                this["text_Opt16"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt17 {
            get {
                return ((string)(this["text_Opt17"]));
            }
            set {
                this["text_Opt17"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt18 {
            get {
                return ((string)(this["text_Opt18"]));
            }
            set {
                this["text_Opt18"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt19 {
            get {
                return ((string)(this["text_Opt19"]));
            }
            set {
                this["text_Opt19"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt20 {
            get {
                return ((string)(this["text_Opt20"]));
            }
            set {
                this["text_Opt20"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt21 {
            get {
                return ((string)(this["text_Opt21"]));
            }
            set {
                this["text_Opt21"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt22 {
            get {
                return ((string)(this["text_Opt22"]));
            }
            set {
                this["text_Opt22"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt23 {
            get {
                return ((string)(this["text_Opt23"]));
            }
            set {
                this["text_Opt23"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt24 {
            get {
                return ((string)(this["text_Opt24"]));
            }
            set {
                this["text_Opt24"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt25 {
            get {
                return ((string)(this["text_Opt25"]));
            }
            set {
                this["text_Opt25"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt26 {
            get {
                return ((string)(this["text_Opt26"]));
            }
            set {
                this["text_Opt26"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt27 {
            get {
                return ((string)(this["text_Opt27"]));
            }
            set {
                this["text_Opt27"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt28 {
            get {
                return ((string)(this["text_Opt28"]));
            }
            set {
                this["text_Opt28"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt29 {
            get {
                return ((string)(this["text_Opt29"]));
            }
            set {
                this["text_Opt29"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt30 {
            get {
                return ((string)(this["text_Opt30"]));
            }
            set {
                this["text_Opt30"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt31 {
            get {
                return ((string)(this["text_Opt31"]));
            }
            set {
                this["text_Opt31"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt32 {
            get {
                return ((string)(this["text_Opt32"]));
            }
            set {
                this["text_Opt32"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt33 {
            get {
                return ((string)(this["text_Opt33"]));
            }
            set {
                this["text_Opt33"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt34 {
            get {
                return ((string)(this["text_Opt34"]));
            }
            set {
                this["text_Opt34"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt35 {
            get {
                return ((string)(this["text_Opt35"]));
            }
            set {
                this["text_Opt35"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt36 {
            get {
                return ((string)(this["text_Opt36"]));
            }
            set {
                this["text_Opt36"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt37 {
            get {
                return ((string)(this["text_Opt37"]));
            }
            set {
                this["text_Opt37"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string text_Opt38 {
            get {
                return ((string)(this["text_Opt38"]));
            }
            set {
                this["text_Opt38"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool negatifzemingerilmesiduzelt {
            get {
                return ((bool)(this["negatifzemingerilmesiduzelt"]));
            }
            set {
                this["negatifzemingerilmesiduzelt"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool disustuneaktifyuk {
            get {
                return ((bool)(this["disustuneaktifyuk"]));
            }
            set {
                this["disustuneaktifyuk"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool duseysurtunmekuvkullan {
            get {
                return ((bool)(this["duseysurtunmekuvkullan"]));
            }
            set {
                this["duseysurtunmekuvkullan"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string YukKomb {
            get {
                return ((string)(this["YukKomb"]));
            }
            set {
                this["YukKomb"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DemirCaplari {
            get {
                return ((string)(this["DemirCaplari"]));
            }
            set {
                this["DemirCaplari"] = value;
            }
        }
    }
}
