/*
 * Tests registry access through CMTRegKey, the folder paths read by MTWKRegistry, opening a help
 * topic through Helper and the 64-bit check in CVerifica64. All registry work happens under
 * LocalMachine, and each test creates or deletes the keys it depends on.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace NorreVio.Classes.Tests
{
    /// <summary>
    /// Usa o registry de MONO_REGISTRY_PATH, que o comando de teste do README aponta para uma
    /// pasta nova. Os testes desta classe não rodam em paralelo.
    /// </summary>
    public class RegistroTests
    {
        private const string sChaveSistemas = @"SOFTWARE\ELDETEC SISTEMAS";

        [Fact]
        public void GravaLeEApagaUmValor()
        {
            // Without an explicit base key, CMTRegKey works under LocalMachine, as the last
            // assertion shows.
            CMTRegKey registro = new CMTRegKey { oSubChave = @"Software\Teste" };

            Assert.True(registro.Gravar("Relatorios", @"C:\Rel"));
            // Value names are matched without regard to case.
            Assert.Equal(@"C:\Rel", registro.Ler("relatorios"));
            Assert.True(registro.ApagaChave("Relatorios"));
            Assert.Null(registro.Ler("Relatorios"));
            // Deleting a value that no longer exists returns false instead of throwing.
            Assert.False(registro.ApagaChave("Relatorios"));
            Assert.Same(Registry.LocalMachine, registro.oChaveRegistroBasico);
        }

        [Fact]
        public void FalhasDoRegistro()
        {
            // A subkey named by a fresh GUID cannot exist, so reading from it gives null. Writing
            // without any oSubChave set fails with false.
            Assert.Null(new CMTRegKey { oSubChave = @"Software\" + Guid.NewGuid() }.Ler("Valor"));
            Assert.False(new CMTRegKey().Gravar("Valor", "x"));
        }

        [Fact]
        public void LePastasDoSistema()
        {
            // The false argument keeps DeleteSubKeyTree from throwing when the key is already
            // absent, and a missing key makes the folder read as an empty string.
            Registry.LocalMachine.DeleteSubKeyTree(sChaveSistemas, false);
            Assert.Equal(string.Empty, MTWKRegistry.Relatorios);

            RegistryKey chave = Registry.LocalMachine.CreateSubKey(sChaveSistemas);
            chave.SetValue("Relatorios", @"C:\Rel");
            chave.SetValue("Imagens", @"C:\Img\");
            chave.SetValue("NFe", @"C:\NFe");
            // Relatorios gains a trailing backslash and Imagens keeps the one it has. NFe is
            // returned exactly as stored, and the absent Ajuda value reads as empty.
            Assert.Equal(@"C:\Rel\", MTWKRegistry.Relatorios);
            Assert.Equal(@"C:\Img\", MTWKRegistry.Imagens);
            Assert.Equal(@"C:\NFe", MTWKRegistry.NFe);
            Assert.Equal(string.Empty, MTWKRegistry.Ajuda);
        }

        [Fact]
        public void AbreOTopicoDeAjuda()
        {
            string sPasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The directory named after the help file lets touch create the topic file inside it.
            Directory.CreateDirectory(sPasta + "/MTFiscal.chm::");
            // With touch as the help viewer, opening a topic creates a file at the topic path,
            // which the test then checks for.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "touch");
            Control janela = new Control();
            Registry.LocalMachine.DeleteSubKeyTree(sChaveSistemas, false);

            // A null window, an empty topic and a missing Ajuda folder each make OpenHelpFile
            // return false.
            Assert.False(Helper.Instance.OpenHelpFile(null, "topico.htm"));
            Assert.False(Helper.Instance.OpenHelpFile(janela, string.Empty));
            Assert.False(Helper.Instance.OpenHelpFile(janela, "topico.htm"));

            Registry.LocalMachine.CreateSubKey(sChaveSistemas).SetValue("Ajuda", sPasta);
            Assert.True(Helper.Instance.OpenHelpFile(janela, "topico.htm"));
            string sTopico = sPasta + "/MTFiscal.chm::/topico.htm";
            // The topic file may appear after the call returns, so the test polls for up to 50 ×
            // 100 ms, about five seconds.
            for (int i = 0; i < 50 && !File.Exists(sTopico); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(sTopico));
        }

        [Fact]
        public void SistemaDe64Bits()
        {
            Assert.Equal(Environment.Is64BitOperatingSystem, CVerifica64.EhOS64Bit());
        }
    }
}
