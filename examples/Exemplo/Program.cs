/*
 * Command-line example that takes an import layout, an Adi file and an XML document as its three
 * arguments. For each line type, it prints the layout fields paired with their Adi field line and
 * their formatted XML value. The Adi lines are parsed first and collected by type. Each layout
 * field then looks up the field line of its type whose Memoria equals its CampoFiscal, reads the
 * first XML element named by CampoXml and adds the pairing to a RelacionamentoDictionary, which is
 * walked at the end for output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using NorreVio.Classes;
using NorreVio.Classes.Adi;
using NorreVio.Classes.Xml;

namespace NorreVio.Exemplo
{
    /// <summary>
    /// Relaciona os campos de um documento XML às linhas do Adi segundo um layout de importação
    /// e mostra os campos de cada tipo de linha.
    /// Uso: Exemplo layout.xml arquivo.adi documento.xml
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            ArquivoRelImpXML layout = ArquivoRelImpXML.Carregar(args[0]);
            // Carregar returns null instead of throwing for a missing or corrupt file, as XmlTests
            // checks, so the error is reported here with exit code 1.
            if (layout == null)
            {
                Console.Error.WriteLine("Não foi possível ler o layout " + args[0]);
                return 1;
            }

            LinhasAdiCollection linhasAdi = new LinhasAdiCollection();
            foreach (string sLinha in File.ReadAllLines(args[1]))
            {
                // Empty lines are skipped before parsing, and lines the factory does not recognise
                // come back as null and are left out too.
                LinhaAdi linhaAdi = sLinha.Length > 0 ? LinhaAdiFactory.CreateLinha(sLinha) : null;
                if (linhaAdi != null)
                {
                    linhasAdi.Add(linhaAdi);
                }
            }
            // Line type -1 holds the separator line, read the same way as in AdiTests.
            SeparadorLinhaAdi separador = (SeparadorLinhaAdi)linhasAdi.GetLinhasTipo(-1)[0];
            Console.WriteLine("Layout {0}, Delimitador {1}, Separador {2}", separador.Layout, separador.Delimitador, separador.Separador);

            XmlDocument documento = new XmlDocument();
            documento.Load(args[2]);
            RelacionamentoDictionary relacionamento = new RelacionamentoDictionary();
            foreach (CamposEF campo in layout.ListaCampos)
            {
                CampoLinhaAdi campoAdi = null;
                foreach (CampoLinhaAdi linhaAdi in linhasAdi.GetLinhasTipo(campo.TipoLinha))
                {
                    if (linhaAdi.Memoria == campo.CampoFiscal)
                    {
                        campoAdi = linhaAdi;
                        break;
                    }
                }
                XmlNodeList nodos = documento.GetElementsByTagName(campo.CampoXml);
                // A field whose element is absent still gets an entry, formatted from an empty
                // string, and only the first matching element counts.
                string sValor = campo.FormatValue(nodos.Count > 0 ? nodos[0].InnerText : string.Empty);

                LinhaCollection linhas = relacionamento.GetLinhas(campo.TipoLinha);
                // All fields of one type go into the first line of that type. AdicionaLinha adds a
                // new line on every call, so without this check each field would start its own
                // line.
                RelacionamentoCampoCollection campos = linhas == null ? relacionamento.AdicionaLinha(campo.TipoLinha) : linhas[0];
                campos.Add(new RelacionamentoCampo(campo, campoAdi, sValor));
            }

            foreach (KeyValuePair<int, LinhaCollection> tipo in relacionamento)
            {
                Console.WriteLine("Linha do tipo {0}", tipo.Key);
                foreach (RelacionamentoCampoCollection campos in tipo.Value)
                {
                    foreach (RelacionamentoCampo campo in campos)
                    {
                        CampoLinhaAdi campoAdi = (CampoLinhaAdi)campo.LinhaNoAdi;
                        Console.WriteLine("  {0} | {1} | {2} | {3} | {4} | {5}", campo.NumTipoLinha, campoAdi.Memoria,
                            campoAdi.Descricao, campoAdi.Tamanho, campoAdi.Obrigatorio, campo.Valor);
                    }
                }
            }
            return 0;
        }
    }
}
