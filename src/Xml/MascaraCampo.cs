using System;
using System.Collections.Generic;
using System.Globalization;

namespace NorreVio.Classes.Xml
{
    /// <summary>
    ///     Classe indica a máscara de tratamento de Campo XML.
    /// </summary>
    public class MascaraCampo
    {
        /// <summary>
        /// Tokens of Text, split on any character of Separadores. Empty tokens are kept, and there
        /// is always at least one token.
        /// </summary>
        private List<string> StringList = new List<string>();

        /// <summary>
        /// </summary>
        public MascaraCampo(string separadores, string text)
        {
            Separadores = separadores;
            Text = text;
            InterpretaCampos(Separadores, text);
        }

        /// <summary>
        ///     Propriedade Separadores
        /// </summary>
        public string Separadores { get; set; }

        /// <summary>
        ///     Propriedade Text
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// </summary>
        private void InterpretaCampos(string separadores, string text)
        {
            StringList.AddRange(text.Split(separadores.ToCharArray()));
        }

        /// <summary>
        /// </summary>
        public string this[int index]
        {
            get {
                // Positions past the end read as empty.
                if (index < StringList.Count)
                {
                    return StringList[index];
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// </summary>
        public string ReplaceString(string MascaraSaida)
        {
            string retorno = MascaraSaida;

            for (int i = 0; i < StringList.Count; i++)
            {
                // Placeholders are 1-based: [var_1] takes token 0. With separator / and text
                // 01/02/2010, [var_3][var_2] gives 201002.
                retorno = retorno.Replace("[var_" + (i + 1) + "]", StringList[i]);
            }

            //CONVERSÃO DA SITUACAO DO SERVICO
            if (retorno.Equals("[11]"))
            {
                // The codes below act only when the whole result equals the code, so the mask must
                // be exactly [11], [10] and so on. Here 3 gives C and any other value gives N.
                if (StringList[0].Equals("0"))
                {
                    retorno = "N";
                }
                else if (StringList[0].Equals("3"))
                {
                    retorno = "C";
                }
                else
                {
                    retorno = "N";
                }
            }

            // converte data formato ISO '20100101' em formato
            // BR '01012010'.
            if (retorno.Equals("[10]"))
            {
                string novaData = string.Empty;
                // Dashes are removed first, so 2010-01-31 becomes 31012010. Characters past the
                // eighth are ignored, and a shorter token yields empty.
                StringList[0] = StringList[0].Replace(@"-", "");
                if (StringList[0].Length >= 8)
                {
                    novaData += StringList[0].Substring(6, 2);
                    novaData += StringList[0].Substring(4, 2);
                    novaData += StringList[0].Substring(0, 4);
                }
                retorno = novaData;
            }

            // concatena os elementos de uma mesma TAG
            if (retorno.Equals("[09]"))
            {
                // Joining the tokens drops the separator characters: 12.345-6 with separators .-
                // gives 123456.
                string nCol = string.Empty;
                for (int i = 0; i < StringList.Count; i++)
                {
                    nCol += StringList[i];
                }
                retorno = nCol;
            }

            // converte tipo de serviço em situacao
            if (retorno.Equals("[08]"))
            {
                if (StringList[0].Equals("2"))
                {
                    retorno = "C";
                }
                else
                {
                    retorno = "N";
                }
            }

            // converte real em centavos
            if (retorno.Equals("[07]"))
            {
                // The dot becomes a comma before parsing with the pt-BR culture, whatever the
                // current one: 12.34 gives 1234,00, written with the current culture's decimal
                // separator. Empty or non-numeric text throws.
                decimal d = Convert.ToDecimal(StringList[0].Replace(".", ","), CultureInfo.GetCultureInfo("pt-BR"))*100;
                retorno = string.Format("{0:0.00}", d);
            }

            // pega os dois primeiros caracteres depois da mascara
            if (retorno.Equals("[06]"))
            {
                StringList[0] = StringList[0].Replace("(", "");
                StringList[0] = StringList[0].Replace(")", "");
                // Fewer than two characters give empty: (12)345 and 12 give 12.
                retorno = (StringList[0].Length >= 2 ? StringList[0].Substring(0,2) : "");
            }

            // pega os ultimos características depois da mascara
            if (retorno.Equals("[05]"))
            {
                // Takes the text after the first ), or else everything after the first two
                // characters: (12)345 and 12345 both give 345.
                var index = StringList[0].IndexOf(")");
                if (index > -1)
                {
                    retorno = StringList[0].Substring(index + 1);
                }
                else
                {
                    retorno = (StringList[0].Length > 2 ? StringList[0].Substring(2) : "");    
                }
            }

            // verifica se esta CANCELADO no XML de saida
            if (retorno.Equals("[04]"))
            {
                if (StringList.Count > 0)
                {
                    // Exact, case-sensitive match; any other text gives N. [03] below follows the
                    // same rule.
                    if (StringList[0].Equals("CANCELADO") || StringList[0].Equals("CANCELADA"))
                    {
                        retorno = "S";
                    }
                    else
                    {
                        retorno = "N";
                    }
                }
                else
                {
                    retorno = "N";
                }
            }

            // verifica se tem ISS RETIDO
            if (retorno.Equals("[03]"))
            {
                if (StringList.Count > 0)
                {
                    if (StringList[0].Equals("RETIDO") || StringList[0].Equals("RETIDA"))
                    {
                        retorno = "S";
                    }
                    else
                    {
                        retorno = "N";
                    }
                }
                else
                {
                    retorno = "N";
                }
            }

            return retorno;
        }
    }
}
