using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NorreVio.Classes.Xml
{
    /// <summary>
    /// Loaded with XmlSerializer, which needs the public parameterless constructor. ValorDefault is
    /// XmlIgnore, so it never comes from the file and is only set in code.
    /// </summary>
    [Serializable()]
    [XmlRoot("CamposEF", Namespace = "", IsNullable = false)]
    public class CamposEF
    {
        #region Construtores
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public CamposEF()
        {
            // XmlSerializer only assigns elements present in the file, so missing ones keep these
            // empty defaults. CampoXml stays null.
            Separadores = string.Empty;
            MascaraSaida = string.Empty;
            AtributoXML = string.Empty;
            Aplicar = string.Empty;
            ISSRetido = string.Empty;
            CampoAltXml = new List<string>();
        }

        /// <summary>
        /// Construtor com 3 parametros.
        /// </summary>
        /// <param name="tipoLinha"></param>
        /// <param name="campoXml"></param>
        /// <param name="campoFiscal"></param>
        public CamposEF(int tipoLinha, string campoXml, int campoFiscal)
        {
            TipoLinha = tipoLinha;
            CampoXml = campoXml;
            CampoFiscal = campoFiscal;
            Separadores = string.Empty;
            MascaraSaida = string.Empty;
            AtributoXML = string.Empty;
            CampoAltXml = new List<string>();
            Aplicar = string.Empty;
        }

        #endregion
        #region PROPRIEDADES
        /// <summary>
        /// Número da linha no RelacionamentoCamposEF.xml.
        /// </summary>
        [XmlElement("TipoLinha")]
        public int TipoLinha { get; set; }

        /// <summary>
        /// Nome da Tag a ser lida no XML
        /// </summary>
        [XmlElement("CampoXml")]
        public string CampoXml { get; set; }

        /// <summary>
        /// Número do campo na linha. Equivale ao tamanho na posição das linhas.
        /// </summary>
        [XmlElement("CampoFiscal")]
        public int CampoFiscal { get; set; }

        /// <summary>
        /// Valor Default do campo caso o valor no XML não exista ou seja inválido.
        /// </summary>
        [XmlIgnore]
        public string ValorDefault { get; set; }

        /// <summary>
        /// Separadores do campo no XML
        /// </summary>
        [XmlElement("Separadores")]
        public string Separadores { get; set; }

        /// <summary>
        /// Máscara do namespace do campo no layout de saída. Formato: aaaa;bbb;ccccc
        /// </summary>
        [XmlElement("MascaraSaida")]
        public string MascaraSaida { get; set; }

        /// <summary>
        /// True caso o campoXML vier sempre com mais de uma ocorrencia.
        /// </summary>
        [XmlElement("IsOneToN")]
        public bool IsOneToN { get; set; }

        /// <summary>
        /// True caso o campo deve ficar vazio caso seja zero
        /// </summary>
        [XmlElement("VazioCasoZero")]
        public bool VazioCasoZero { get; set; }

        /// <summary>
        /// Lista de tags alternativas caso a tag principal esteja errada.
        /// </summary>
        [XmlArray("CampoAltXml"), XmlArrayItem("TagAlternativa", typeof (string))]
        public List<string> CampoAltXml { get; set; }

        [XmlElement("AtributoXML")]
        public string AtributoXML { get; set; }

        /// <summary>
        /// Para valores nomeados obtem o valor atraves da aplicação dos CRC no lugar da linha.
        /// </summary>
        /// <example> 
        /// Para o valor de ISS_Retido caso ele não exista no xml deve ser aplicado o CheckValor_IsTax_IFISSRetido
        /// o valor de ISS_Retido terá 'Name=ISS_Retido,Code=IsTax_ISSQN_WithholdingTaxTotAmount,Tipo=Valor ou Name=OutrasRetencoes,Code=IsTax_TaxTypeCode_OtherRetTotAmount,Tipo=Valor'.
        /// A forma de determinar o valor a ser aplicado será segundo a definição do CRC 'CheckValor_IsTax_IFISSRetido', onde primeiramente verificará se existe um valor nomeado para ISS_Retido. Caso exista (usando como chave de valor o Code) obterá e determinará um valor atraves do Nome e Tipo. Caso não seja encontrado o valor para o ISS_Retido, este será definido através do OutrasRetencoes.
        /// </example>
        [XmlElement("Aplicar")]
        public string Aplicar { get; set; }

        [XmlElement("ISSRetido")]
        public string ISSRetido { get; set; }
        #endregion

        /// <summary>
        /// Formata o valor de entrada do XML de acordo com os Separadores e a MascaraSaida.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string FormatValue(string value)
        {
            // Without separators the raw XML value is returned and MascaraSaida is not applied at
            // all.
            if (Separadores == string.Empty)
            {
                return value;
            }
            // A new mask is built on every call, so token changes made by the date conversion
            // never carry over. value must not be null here, since the split would throw.
            MascaraCampo campo = new MascaraCampo(Separadores, value);
            return campo.ReplaceString(MascaraSaida);
        }
    }
}
