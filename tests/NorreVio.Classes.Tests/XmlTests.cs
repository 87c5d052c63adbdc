/*
 * Tests saving and loading of the import layout, the search for one-to-N fields, value formatting
 * through output masks, and the mask codes of MascaraCampo, including their behaviour under
 * different cultures.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using NorreVio.Classes.Xml;
using Xunit;

namespace NorreVio.Classes.Tests
{
    public class XmlTests
    {
        [Fact]
        public void SalvaECarregaOLayout()
        {
            string sArquivo = Path.GetTempFileName();
            ArquivoRelImpXML layout = new ArquivoRelImpXML { Codigo = "01", UF = UFBrasilEnum.SP, Descricao = "Teste" };
            CamposEF campo = new CamposEF(3, "dEmi", 12) { Separadores = "-", MascaraSaida = "[10]", IsOneToN = true };
            campo.CampoAltXml.Add("dhEmi");
            layout.ListaCampos.Add(campo);
            layout.ListaCampos.Add(new CamposEF(4, "xNome", 20));

            // Salvar reports success as a bool, and the file is reloaded to check that every
            // property survives the round trip, including the list of alternative XML names.
            Assert.True(layout.Salvar(sArquivo));
            ArquivoRelImpXML carregado = ArquivoRelImpXML.Carregar(sArquivo);

            Assert.Equal("01", carregado.Codigo);
            Assert.Equal(UFBrasilEnum.SP, carregado.UF);
            Assert.Equal(2, carregado.ListaCampos.Count);
            CamposEF lido = carregado.ListaCampos[0];
            Assert.Equal(3, lido.TipoLinha);
            Assert.Equal("dEmi", lido.CampoXml);
            Assert.Equal(12, lido.CampoFiscal);
            Assert.Equal("[10]", lido.MascaraSaida);
            Assert.Equal(new[] { "dhEmi" }, lido.CampoAltXml);
            Assert.Equal("xNome", carregado.ListaCampos[1].CampoXml);
            File.Delete(sArquivo);
        }

        [Fact]
        public void ArquivoAusenteCorrompidoOuPastaInexistente()
        {
            string sArquivo = Path.GetTempFileName();
            // A truncated document, a missing file and a save into a nonexistent folder all fail
            // by returning null or false, with no exception.
            File.WriteAllText(sArquivo, "<ArquivoRelImpXML><Codigo>");

            Assert.Null(ArquivoRelImpXML.Carregar(sArquivo));
            Assert.Null(ArquivoRelImpXML.Carregar(sArquivo + ".nao"));
            Assert.False(new ArquivoRelImpXML().Salvar(Path.Combine(sArquivo + ".nao", "layout.xml")));
            File.Delete(sArquivo);
        }

        [Fact]
        public void LinhaDoCampoUmParaN()
        {
            ListaCampos lista = new ListaCampos();
            lista.Add(new CamposEF(2, "det", 1));
            lista.Add(new CamposEF(5, "det", 1) { IsOneToN = true });
            lista.Add(new CamposEF(6, "det", 1) { IsOneToN = true });

            // The result is the line type of the first one-to-N field with that XML name. Type 2
            // is skipped because it is not one-to-N, and type 6 comes later.
            Assert.Equal(5, lista.GetLinha1ToN("det"));
            // The name is matched case-sensitively, and a miss gives -1.
            Assert.Equal(-1, lista.GetLinha1ToN("DET"));
        }

        [Fact]
        public void FormataOValorPelaMascara()
        {
            CamposEF campo = new CamposEF(1, "dEmi", 1) { Separadores = "/", MascaraSaida = "[var_3][var_2]" };
            // "01/02/2010" split on "/" gives var_1 "01", var_2 "02" and var_3 "2010", so
            // "[var_3][var_2]" becomes "201002".
            Assert.Equal("201002", campo.FormatValue("01/02/2010"));

            campo.Separadores = string.Empty;
            // With no separators the value is returned unchanged.
            Assert.Equal("01/02/2010", campo.FormatValue("01/02/2010"));
        }

        /// <summary>
        /// Each row gives a mask code, an input and the expected output, with "." as the separator.
        /// For example, [10] turns "2010-01-31" into "31012010" and gives "" for an input too short
        /// to be a date. [09] strips the dots, and [04] and [03] match their words only in exactly
        /// that form.
        /// </summary>
        [Theory]
        [InlineData("[11]", "3", "C")]
        [InlineData("[11]", "0", "N")]
        [InlineData("[11]", "1", "N")]
        [InlineData("[10]", "2010-01-31", "31012010")]
        [InlineData("[10]", "2010", "")]
        [InlineData("[09]", "12.345.6", "123456")]
        [InlineData("[08]", "2", "C")]
        [InlineData("[08]", "1", "N")]
        [InlineData("[06]", "(12)345", "12")]
        [InlineData("[06]", "12", "12")]
        [InlineData("[05]", "(12)345", "345")]
        [InlineData("[05]", "12345", "345")]
        [InlineData("[04]", "CANCELADA", "S")]
        [InlineData("[04]", "cancelado", "N")]
        [InlineData("[03]", "RETIDO", "S")]
        [InlineData("[03]", "NORMAL", "N")]
        public void CodigosDaMascara(string sMascara, string sTexto, string sEsperado)
        {
            Assert.Equal(sEsperado, new MascaraCampo(".", sTexto).ReplaceString(sMascara));
        }

        [Fact]
        public void RealEmCentavosEmQualquerCultura()
        {
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                // The dot in "12.34" is not read as a decimal point, so the digits form 1234,
                // written with two decimals and the current culture's decimal separator.
                Assert.Equal("1234,00", new MascaraCampo(";", "12.34").ReplaceString("[07]"));
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal("1234.00", new MascaraCampo(";", "12.34").ReplaceString("[07]"));
            }
            finally
            {
                // The thread culture is restored so that later tests on the same thread are not
                // affected.
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }
    }
}
