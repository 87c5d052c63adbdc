/*
 * Tests how pipe-separated Adi text becomes separator and field lines through LinhaAdiFactory and
 * the line constructors, and how LinhasAdiCollection groups them by line type.
 */
using NorreVio.Classes.Adi;
using Xunit;

namespace NorreVio.Classes.Tests
{
    public class AdiTests
    {
        [Fact]
        public void LeLinhasDoAdiPorTipo()
        {
            LinhasAdiCollection linhas = new LinhasAdiCollection();
            // The separator line gives layout code C, delimiter ';' and separator ','. Field lines
            // read memory, description, line type, size and, in the seventh token, the required
            // flag.
            foreach (string sLinha in new[] { "S|C|D;|SP,|", "C|12|Nome|3|40|x|0", "C|13|Valor|3|15|x|1", "C|20|Data|4|8" })
            {
                linhas.Add(LinhaAdiFactory.CreateLinha(sLinha));
            }

            SeparadorLinhaAdi separador = (SeparadorLinhaAdi)linhas.GetLinhasTipo(-1)[0];
            Assert.Equal(Layout.Delimitador, separador.Layout);
            Assert.Equal(';', separador.Delimitador);
            Assert.Equal(',', separador.Separador);

            // Only the Nome and Valor lines have type 3. The Data line has type 4.
            LinhasAdiCollection tipo3 = linhas.GetLinhasTipo(3);
            Assert.Equal(2, tipo3.Count);
            CampoLinhaAdi campo = (CampoLinhaAdi)tipo3[0];
            Assert.Equal(12, campo.Memoria);
            Assert.Equal("Nome", campo.Descricao);
            Assert.Equal(3, campo.NumTipoLinha);
            Assert.Equal(40, campo.Tamanho);
            Assert.True(campo.Obrigatorio);
            // GetLinhasTipo returns the same instances held by the collection, here the fourth
            // line added.
            Assert.Same(linhas[3], linhas.GetLinhasTipo(4)[0]);
        }

        [Fact]
        public void TokenVazioDeslocaAsPosicoes()
        {
            // Empty tokens are dropped before positions are counted. The remaining tokens are C,
            // 12, Nome, 3, 40 and 0, so the 0 ends up sixth and no seventh token exists.
            CampoLinhaAdi campo = new CampoLinhaAdi("C|12||Nome|3|40||0");
            Assert.Equal("Nome", campo.Descricao);
            Assert.Equal(3, campo.NumTipoLinha);
            Assert.Equal(40, campo.Tamanho);
            Assert.False(campo.Obrigatorio);
        }

        [Fact]
        public void ObrigatorioSomenteComSetimoTokenZero()
        {
            // The line is required only when the seventh token is exactly "0". A "1" or a missing
            // token both give false.
            Assert.True(new CampoLinhaAdi("C|1|A|1|2|x|0").Obrigatorio);
            Assert.False(new CampoLinhaAdi("C|1|A|1|2|x|1").Obrigatorio);
            Assert.False(new CampoLinhaAdi("C|1|A|1|2").Obrigatorio);
        }

        [Fact]
        public void LinhasCurtasEDesconhecidas()
        {
            // An unknown line prefix yields null, and short lines leave the missing numbers at 0.
            Assert.Null(LinhaAdiFactory.CreateLinha("X|1|A|1"));
            Assert.Equal(0, new CampoLinhaAdi("C|1|A").NumTipoLinha);
            Assert.Equal(0, new CampoLinhaAdi("C").Memoria);
            // Layout code T maps to Tamanho, and any unrecognised code maps to Desconhecido.
            Assert.Equal(Layout.Tamanho, new SeparadorLinhaAdi("S|T|D;|SP,|").Layout);
            Assert.Equal(Layout.Desconhecido, new SeparadorLinhaAdi("S|X|D;|SP,|").Layout);
        }
    }
}
