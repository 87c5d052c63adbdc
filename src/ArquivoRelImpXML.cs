/*
 * Stores a report's settings and field list, and writes them to or reads them from an XML file
 * through XmlSerializer; Salvar reports failure as false and Carregar reports it as null.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using NorreVio.Classes.Xml;
using System.Xml.Serialization;

namespace NorreVio.Classes
{
    [Serializable, XmlRoot("ArquivoRelImpXML", Namespace = "", IsNullable = false)]
    public class ArquivoRelImpXML
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object inside
        /// Carregar.
        /// </summary>
        public ArquivoRelImpXML()
        {
        }

        public string Codigo { get; set; }

        public Classes.UFBrasilEnum UF { get; set; }

        public string NodoPrincipal { get; set; }

        public string Cidade { get; set; }

        public string Descricao { get; set; }

        public string Adi { get; set; }

        /// <summary>
        /// XmlSerializer writes public fields as well as properties, so this list is saved and
        /// loaded too.
        /// </summary>
        public Classes.Xml.ListaCampos ListaCampos = new NorreVio.Classes.Xml.ListaCampos();

        public bool Salvar(string sFileName)
        {
            try
            {
                XmlSerializer oSerializer = new XmlSerializer(typeof(ArquivoRelImpXML));
                // StreamWriter creates the file or overwrites an existing one.
                using (TextWriter oTextWriter = new StreamWriter(sFileName))
                {
                    oSerializer.Serialize(oTextWriter, this);
                }
            }
            catch 
            {
                // Every exception is swallowed, so the caller learns only that saving failed.
                return false;
            }

            return true;
        }
        
        public static ArquivoRelImpXML Carregar(string sFileName)
        {
            ///
            /// Caso o arquivo nao exista retorna SEM RECURSO
            /// 
            if (!File.Exists(sFileName))
            {
                return null;
            }

            try
            {
                XmlSerializer oSerializer = new XmlSerializer(typeof(ArquivoRelImpXML));
                // The file is opened read-only and with FileShare.Read, so other readers can open
                // it at the same time.
                using (FileStream oFileStream = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return (ArquivoRelImpXML)oSerializer.Deserialize(oFileStream);
                }
            }
            catch 
            {
                // Invalid XML or a read error also returns null, the same as a missing file.
                return null;
            }
        }
    }
}
