namespace Assessment.Report {
    using System;
    
    /// <summary>
    ///   Clase de recurso fuertemente tipado, para buscar cadenas traducidas, etc.
    /// </summary>
    internal class SR {
        
        /// <summary>
        ///   Busca el parámetro traducido {0} vacío.
        /// </summary>
        public static string EmptyParameter(string parameter) {
            return Keys.GetString("EmptyParameter", parameter);
        }
        
        /// <summary>
        ///   Permite establecer la referencia de cultura que anula la referencia de cultura CurrentThread con la que controla
        ///   las búsquedas de recursos mediante esta clase de recurso fuertemente tipado.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return Keys.Culture;
            }
            set {
                Keys.Culture = value;
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a  El tipo de archivo no es válido.
        /// </summary>
        public static string InvalidType {
            get {
                return Keys.GetString("InvalidType");
            }
        }

        #region Keys
        internal class Keys
        {
            #region Properties.Friend

            public static System.Globalization.CultureInfo Culture
            {
                get
                {
                    return cultureInformation;
                }

                set
                {
                    cultureInformation = value;
                }
            }

            #endregion Properties.Friend

            #region Properties.Shared

            private static System.Globalization.CultureInfo cultureInformation;
            private static System.Resources.ResourceManager resManager = new System.Resources.ResourceManager("Assessment.Report.SR", typeof(SR).Module.Assembly);

            #endregion Properties.Shared

            #region Constants

            private Keys()
            {
            }

            #endregion Constants
            #region Methods.Friend

            public static string GetString(string key) =>
                resManager.GetString(key, Culture);

            public static string GetString(string key, params object[] args)
            {
                string value = resManager.GetString(key, Culture) + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Convert.ToChar(10)) + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Convert.ToChar(10));
                return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, value + "{0}" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Convert.ToChar(10)), args);
            }

            #endregion Methods.Friend

            public const string EmptyParameter = "EmptyParameter";

            public const string InvalidType = "InvalidType";
        }
        #endregion
    }
}
