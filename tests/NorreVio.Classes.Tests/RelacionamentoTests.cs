/*
 * Tests how RelacionamentoDictionary groups the pairings of layout fields and Adi lines by line
 * type, and how field presence is checked by reference.
 */
using System.Collections.Generic;
using NorreVio.Classes.Adi;
using NorreVio.Classes.Xml;
using Xunit;

namespace NorreVio.Classes.Tests
{
    public class RelacionamentoTests
    {
        [Fact]
        public void RelacionaCamposXmlAsLinhasDoAdi()
        {
            RelacionamentoDictionary relacionamento = new RelacionamentoDictionary();
            CamposEF campoNome = new CamposEF(3, "xNome", 12);
            CamposEF campoData = new CamposEF(4, "dEmi", 20);

            // Every AdicionaLinha call appends a new, empty line for the type and returns it, so
            // type 3 ends up with two lines and the second stays empty.
            relacionamento.AdicionaLinha(3).Add(new RelacionamentoCampo(campoNome, LinhaAdiFactory.CreateLinha("C|12|Nome|3|40"), "Fulano"));
            relacionamento.AdicionaLinha(3);
            relacionamento.AdicionaLinha(4).Add(new RelacionamentoCampo(campoData, new CampoLinhaAdi("C|20|Data|4|8"), "31012010"));

            LinhaCollection linhas3 = relacionamento.GetLinhas(3);
            Assert.Equal(2, linhas3.Count);
            RelacionamentoCampo campo = linhas3[0][0];
            Assert.Equal("Fulano", campo.Valor);
            Assert.Equal(3, campo.NumTipoLinha);
            Assert.Empty(linhas3[1]);
            // An unknown type gives null, not an empty collection.
            Assert.Null(relacionamento.GetLinhas(9));

            List<int> tipos = new List<int>();
            foreach (KeyValuePair<int, LinhaCollection> par in relacionamento)
            {
                tipos.Add(par.Key);
            }
            // Enumeration yields each type once, together with all its lines.
            Assert.Equal(new[] { 3, 4 }, tipos);
        }

        [Fact]
        public void ExistSomenteParaCampoAdicionado()
        {
            RelacionamentoDictionary relacionamento = new RelacionamentoDictionary();
            CamposEF campo = new CamposEF(3, "xNome", 12);
            relacionamento.AdicionaLinha(3).Add(new RelacionamentoCampo(campo, null, "Fulano"));
            // This pairing has no layout field, so the checks below can confirm that null never
            // matches.
            relacionamento.AdicionaLinha(4).Add(new RelacionamentoCampo(null, null, ""));

            Assert.True(relacionamento.Exist(campo));
            // Exist compares CamposEF instances by reference, so a new field with equal values is
            // not found.
            Assert.False(relacionamento.Exist(new CamposEF(3, "xNome", 12)));
            Assert.False(relacionamento.Exist(null));
            Assert.False(relacionamento.GetLinhas(4)[0].Exist(null));
        }

        [Fact]
        public void TipoDeLinhaSomenteDeCampo()
        {
            // NumTipoLinha comes only from the layout field and is -1 without one, even when an
            // Adi line is given.
            Assert.Equal(-1, new RelacionamentoCampo(null, null, "").NumTipoLinha);
            Assert.Equal(-1, new RelacionamentoCampo(null, new SeparadorLinhaAdi("S|C|D;|SP,|"), "").NumTipoLinha);
        }
    }
}
