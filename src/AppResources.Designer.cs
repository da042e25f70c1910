namespace Canon_Lens_Date {
    /// <summary>
    ///   Una classe fortemente tipizzata di risorse, per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricostruire il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal AppResources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Canon_Lens_Date.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture dell'interfaccia utente del thread corrente per tutte le
        ///   ricerche di risorse che utilizzano questa classe fortemente tipizzata.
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
        ///   Cerca una stringa localizzata simile a No se puede hacer el calculo. Favor verifique los datos..
        /// </summary>
        public static string MessageCalculateNotPossible {
            get {
                return ResourceManager.GetString("MessageCalculateNotPossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a El siguiente error ocurrio durante el proceso: {0}.
        /// </summary>
        public static string MessageError {
            get {
                return ResourceManager.GetString("MessageError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ingrese el código interno Canon de su lente en el campo correspondiente.
        ///
        ///Para conocer el código interno de Canon de su objetivo, vea esta ayuda. [il resto della stringa è stato troncato]&quot;;.
        /// </summary>
        public static string TextHelp {
            get {
                return ResourceManager.GetString("TextHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Desconocido.
        /// </summary>
        public static string TextUnknown {
            get {
                return ResourceManager.GetString("TextUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Acerca de....
        /// </summary>
        public static string TitleAbout {
            get {
                return ResourceManager.GetString("TitleAbout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CANON LENS CODE DATE.
        /// </summary>
        public static string TitleApplication {
            get {
                return ResourceManager.GetString("TitleApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Canon Lens Date.
        /// </summary>
        public static string TitleApplicationName {
            get {
                return ResourceManager.GetString("TitleApplicationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Autor.
        /// </summary>
        public static string TitleAuthor {
            get {
                return ResourceManager.GetString("TitleAuthor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Volver.
        /// </summary>
        public static string TitleBack {
            get {
                return ResourceManager.GetString("TitleBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calcular.
        /// </summary>
        public static string TitleButton {
            get {
                return ResourceManager.GetString("TitleButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fecha.
        /// </summary>
        public static string TitleDate {
            get {
                return ResourceManager.GetString("TitleDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lugar de fabricacion.
        /// </summary>
        public static string TitleFactory {
            get {
                return ResourceManager.GetString("TitleFactory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ayuda.
        /// </summary>
        public static string TitleHelp {
            get {
                return ResourceManager.GetString("TitleHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Principal.
        /// </summary>
        public static string TitleMainPage {
            get {
                return ResourceManager.GetString("TitleMainPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mes aproximado de fabricacion.
        /// </summary>
        public static string TitleMonthManufacture {
            get {
                return ResourceManager.GetString("TitleMonthManufacture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Codigo canon anterior.
        /// </summary>
        public static string TitleOldInternalCanonCode {
            get {
                return ResourceManager.GetString("TitleOldInternalCanonCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ano de fabricacion.
        /// </summary>
        public static string TitleYearManufacture {
            get {
                return ResourceManager.GetString("TitleYearManufacture", resourceCulture);
            }
        }
    }
}
