using System.Resources;
using System.Windows.Forms;

namespace NorreVio.Classes
{
    /// <summary>
    /// Classe com varios metodos a serem usados pelos programas de Imp XML
    /// </summary>
    class Helper
    {
        static Helper instance;
        const string sRoot = "HKEY_LOCAL_MACHINE";
        const string sSubKey = @"Software\ELDETEC Sistemas\";
        const string sFileName = @"MTFiscal.chm";
        const string sValueName = "Ajuda";
        const string sKey = sRoot + @"\" + sSubKey;
        /// <summary>
        /// Static cache of the full help file path. It is filled on the first successful
        /// OpenHelpFile and reused afterwards.
        /// </summary>
        static string sPath;

        private Helper()
        {
            sPath = string.Empty;
        }

        /// <summary>
        /// Essa classe será um singleton
        /// </summary>
        public static Helper Instance
        {
            get 
            {
                if (instance == null)
                    instance = new Helper();

                return instance;
            }
        }

        /// <summary>
        /// Abre o arquivo de help MTFiscal.chm
        /// </summary>
        /// <param name="cParent">Apontador para a janela do Form</param>
        /// <param name="sHelpName">Href do topico de ajuda desejado</param>
        public bool OpenHelpFile(Control cParent, string sHelpName)
        {
            // Without a parent control, or with an empty topic, nothing is shown and false is
            // returned.
            if (cParent == null || sHelpName == string.Empty) 
            { 
                return false;
            }

            if (sPath == string.Empty)
            {
                // The folder comes from the Ajuda value and the file name is appended to it. When
                // the value is empty, or the key is missing and GetValue gives null, the path stays
                // empty, so the next call reads the registry again.
                sPath = (string)Microsoft.Win32.Registry.GetValue(sKey, sValueName, string.Empty) ?? string.Empty;
                if (sPath != string.Empty)
                {
                    sPath = sPath + "\\" + sFileName;
                }
                else
                {
                    return false;
                }
            }

            Help.ShowHelp(cParent, sPath, sHelpName);
            return true;
        }
    }
}
