namespace CobraMessageServer {
    /// <summary>
    ///   A nyelvi erőforrásra hivatkozó funkciók biztosítása.
    /// </summary>
    // Az osztály a ResGen vagy a Visual Studio automatikus létrehozásának eszköztára által létrehozott StronglyTypedResourceBuilder osztálya
    // segítségével lett létrehozva.
    // Ahhoz, hogy hozzáadjon vagy eltávolítson egy tagot, szerkessze a .ResX fájlt,
    // azután futtassa újból az ResGen eszközt a Visual Studio.Net által megadott /str opcióval,
    // vagy egyszerűen hozza létre újból a VS.NET-projektet.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalText() {
        }
        
        /// <summary>
        ///   Visszaadja a gyorsítótárban tárolt ResourceManager példányt, amit ez az osztály használ.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CobraMessageServer.LocalText", typeof(LocalText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Minden egyes erőforrás-hozzáférési művelethez felülbírálja az aktuális szál CurrentUICulture tulajdonságát.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Keres egy .. lokalizált karakterláncot.
        /// </summary>
        internal static string ContextMenuCheckEmail {
            get {
                return ResourceManager.GetString("ContextMenuCheckEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy .. lokalizált karakterláncot.
        /// </summary>
        internal static string ContextMenuConfigMailSender {
            get {
                return ResourceManager.GetString("ContextMenuConfigMailSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy .. lokalizált karakterláncot.
        /// </summary>
        internal static string ContextMenuContinueMailSender {
            get {
                return ResourceManager.GetString("ContextMenuContinueMailSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy .. lokalizált karakterláncot.
        /// </summary>
        internal static string ContextMenuExit {
            get {
                return ResourceManager.GetString("ContextMenuExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy .. lokalizált karakterláncot.
        /// </summary>
        internal static string ContextMenuPauseMailSender {
            get {
                return ResourceManager.GetString("ContextMenuPauseMailSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy .. lokalizált karakterláncot.
        /// </summary>
        internal static string ContextMenuRestartMailSender {
            get {
                return ResourceManager.GetString("ContextMenuRestartMailSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy .. lokalizált karakterláncot.
        /// </summary>
        internal static string ContextMenuStartMailSender {
            get {
                return ResourceManager.GetString("ContextMenuStartMailSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy .. lokalizált karakterláncot.
        /// </summary>
        internal static string ContextMenuStopMailSender {
            get {
                return ResourceManager.GetString("ContextMenuStopMailSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy .. lokalizált karakterláncot.
        /// </summary>
        internal static string HeaderText {
            get {
                return ResourceManager.GetString("HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy .config lokalizált karakterláncot.
        /// </summary>
        internal static string MsgBalloon_ChangeConfig {
            get {
                return ResourceManager.GetString("MsgBalloon_ChangeConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy Levél küldő koordinátor lokalizált karakterláncot.
        /// </summary>
        internal static string MsgBalloon_Header {
            get {
                return ResourceManager.GetString("MsgBalloon_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy Levélküldő folytatva lokalizált karakterláncot.
        /// </summary>
        internal static string MsgBalloon_MailSenderContinued {
            get {
                return ResourceManager.GetString("MsgBalloon_MailSenderContinued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy Levélküldő szünetelve lokalizált karakterláncot.
        /// </summary>
        internal static string MsgBalloon_MailSenderPaused {
            get {
                return ResourceManager.GetString("MsgBalloon_MailSenderPaused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy Levélküldő újraindult lokalizált karakterláncot.
        /// </summary>
        internal static string MsgBalloon_MailSenderRestarted {
            get {
                return ResourceManager.GetString("MsgBalloon_MailSenderRestarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy Levélküldő elindult lokalizált karakterláncot.
        /// </summary>
        internal static string MsgBalloon_MailSenderStarted {
            get {
                return ResourceManager.GetString("MsgBalloon_MailSenderStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy Levélküldő leállt lokalizált karakterláncot.
        /// </summary>
        internal static string MsgBalloon_MailSenderStopped {
            get {
                return ResourceManager.GetString("MsgBalloon_MailSenderStopped", resourceCulture);
            }
        }
    }
}
