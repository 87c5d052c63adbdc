using System;
using Microsoft.Win32;

namespace NorreVio.Classes
{
    /// <summary>
    /// Manipulador do Registry da ELDETEC
    /// </summary>
    public class MTWKRegistry
    {
        /// <summary>
        /// Every access opens a new handle to the vendor key under HKLM, or gives null when the key
        /// is absent. In a 32-bit process on 64-bit Windows this read is redirected to the 32-bit
        /// registry view.
        /// </summary>
        private static RegistryKey WKSistemasKey
        {
            get
            {
                return Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ELDETEC SISTEMAS");
            }
        }

        /// <summary>
        /// Armazena o caminho da pasta de Relatorios ELDETEC
        /// </summary>
        public static string Relatorios
        {
            get {
                if (WKSistemasKey == null)
                {
                    return string.Empty;
                }

                // Convert.ToString turns a missing value into an empty string, which is returned
                // as is. A non-empty path always ends with a backslash so a file name can be
                // appended: C:\Rel becomes C:\Rel\.
                string sRetorno = Convert.ToString(WKSistemasKey.GetValue("Relatorios"));

                if (sRetorno.Length > 0 && sRetorno[sRetorno.Length - 1] != '\\')
                {
                    sRetorno += "\\";
                }

                return sRetorno;
            }
        }

        /// <summary>
        /// Armazena o caminho da pasta de ajuda ELDETEC
        /// </summary>
        public static string Ajuda
        {
            get
            {
                if (WKSistemasKey == null)
                {
                    return string.Empty;
                }
                // Same rule as Relatorios: empty when missing, trailing backslash otherwise.
                string sRetorno = Convert.ToString(WKSistemasKey.GetValue("Ajuda"));

                if (sRetorno.Length > 0 && sRetorno[sRetorno.Length - 1] != '\\')
                {
                    sRetorno += "\\";
                }

                return sRetorno;
            }
        }

        /// <summary>
        /// Armazena o caminho da pasta de cadastros
        /// </summary>
        public static string Cadastros
        {
            get {
                if (WKSistemasKey == null)
                {
                    return string.Empty;
                }
                string sRetorno = Convert.ToString(WKSistemasKey.GetValue("Cadastros"));

                if (sRetorno.Length > 0 && sRetorno[sRetorno.Length - 1] != '\\')
                {
                    sRetorno += "\\";
                }

                return sRetorno;
            }
        }

        /// <summary>
        /// Armazena o caminho da pasta de Imagens de tela ELDETEC
        /// </summary>
        public static string Imagens
        {
            get {
                if (WKSistemasKey == null)
                {
                    return string.Empty;
                }
                string sRetorno = Convert.ToString(WKSistemasKey.GetValue("Imagens"));

                if (sRetorno.Length > 0 && sRetorno[sRetorno.Length - 1] != '\\')
                {
                    sRetorno += "\\";
                }

                return sRetorno;
            }
        }

        /// <summary>
        /// Armazena o caminho da pasta onde se localiza o MTView
        /// </summary>
        public static string LocalRadar
        {
            get {
                if (WKSistemasKey == null)
                {
                    return string.Empty;
                }
                string sRetorno = Convert.ToString(WKSistemasKey.GetValue("LocalRadar"));

                if (sRetorno.Length > 0 && sRetorno[sRetorno.Length - 1] != '\\')
                {
                    sRetorno += "\\";
                }

                return sRetorno;
            }
        }

        /// <summary>
        /// Armazena o caminho da pasta onde se localizam as mensagens de aviso das telas do MT
        /// </summary>
        public static string Mensagens
        {
            get {
                if (WKSistemasKey == null)
                {
                    return string.Empty;
                }
                string sRetorno = Convert.ToString(WKSistemasKey.GetValue("Mensagens"));

                if (sRetorno.Length > 0 && sRetorno[sRetorno.Length - 1] != '\\')
                {
                    sRetorno += "\\";
                }

                return sRetorno;
            }
        }

        public static string NFe
        {
            get
            {
                if (WKSistemasKey == null)
                {
                    return string.Empty;
                }
                // Unlike the folder properties above, NFe is returned exactly as stored, with no
                // trailing backslash added.
                return Convert.ToString(WKSistemasKey.GetValue("NFe"));
            }
        }


    }
}
