using System;
using System.Windows.Forms;


namespace NorreVio.Classes
{
    /// <summary>
    /// Esta classe expoe propriedades e métodos para facilitar o acesso ao Registry do Windows
    /// </summary>
    public class CMTRegKey
    {
        /// <summary>
        /// Starts at HKLM. Gravar and Ler may replace it with HKCU, and that switch stays, so every
        /// later call on this instance works under HKCU.
        /// </summary>
        private Microsoft.Win32.RegistryKey rChaveRegistroBasico = Microsoft.Win32.Registry.LocalMachine;
        private bool lMostraErro = false;
        private string sSubChave;

        /// <summary>
        /// Indica se ocorreram erros devem ser mostrados ou não
        /// </summary>
        public bool oMostraErro
        {
            get { return lMostraErro; }
            set { lMostraErro = value; }
        }

        /// <summary>
        /// Chave basica do registry, perigoso mudar para outra chave que não seja HKLM ou HKCU
        /// </summary>
        public Microsoft.Win32.RegistryKey oChaveRegistroBasico
        {
            get {return rChaveRegistroBasico;}
            set { rChaveRegistroBasico = value; }
        }

        /// <summary>
        /// Propriedade aceita todo tipo de sub chave
        /// </summary>
        public string oSubChave
        {
            get { return sSubChave; }
            set { sSubChave = value; }
        }

        /// <summary>
        /// Grava um valor em uma chave e caso consiga no HKLM da erro de acesso tenta
        /// no HKCU.
        /// </summary>
        /// <param name="sNomeChave">O nome da chave a ser usado para gravar</param>
        /// <param name="oValor">O valor a ser gravado na chave</param>
        /// <returns>True se conseguiu gravar e False se não conseguiu</returns>
        public bool Gravar(string sNomeChave, object oValor)
        {
            // Two attempts. When writing under the current base key throws, the base switches to
            // HKCU and the write is retried there; if that also fails, the error is shown and
            // false is returned.
            for (int i = 1; i <= 2; i++ )
            {
                try
                {
                    // CreateSubKey opens the subkey or creates it. The value name is upper-cased,
                    // the same form Ler looks up.
                    using (Microsoft.Win32.RegistryKey RegKeyTmp = oChaveRegistroBasico.CreateSubKey(oSubChave))
                    {
                        RegKeyTmp.SetValue(sNomeChave.ToUpper(), oValor);
                    }
                    return true;
                }
                catch (Exception e)
                {
                    if (i == 2)
                    {
                        MostrarMensagemErro(e, "Gravando registro " + sNomeChave.ToUpper());
                        return false;
                    }
                    oChaveRegistroBasico = Microsoft.Win32.Registry.CurrentUser;
                }
            }
            return false;
        }

        /// <summary>
        /// Le uma Chave dentro da oSubChave definida
        /// </summary>
        /// <param name="sNomeChave">A chave segundo a qual se lera</param>
        /// <returns>A string </returns>
        public string Ler(string sNomeChave)
        {
            for (int i = 1; i <= 2; i++)
            {
                // A missing subkey under the current base moves the search to HKCU for one more
                // try; null if it is absent there too. A missing value gives null. A value that is
                // not a string makes the cast throw, which is reported and also gives null.
                Microsoft.Win32.RegistryKey RegistryKeyTemporaria = oChaveRegistroBasico.OpenSubKey(oSubChave);
                if (RegistryKeyTemporaria == null) 
                {
                    if (i == 2)
                    {
                        return null;
                    }
                    oChaveRegistroBasico = Microsoft.Win32.Registry.CurrentUser;
                }
                else
                {
                    try
                    {
                        return (string)RegistryKeyTemporaria.GetValue(sNomeChave.ToUpper());
                    }
                    catch (Exception e)
                    {
                        MostrarMensagemErro(e, "Lendo registro " + sNomeChave.ToUpper());
                        return null;
                    }
                    finally
                    {
                        RegistryKeyTemporaria.Close();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Apaga uma chave no registry.
        /// </summary>
        /// <param name="sNomeChave">Nome da chave que será apagada</param>
        /// <returns>True se a chave foi apagada, False se não foi</returns>
        public bool ApagaChave(string sNomeChave)
        {
            try
            {
                // CreateSubKey creates the subkey if absent, so the delete always has a key to act
                // on. The value name is upper-cased as Gravar wrote it. DeleteValue throws when the
                // value does not exist, which lands in the catch and returns false.
                using (Microsoft.Win32.RegistryKey RegKeyTmp = oChaveRegistroBasico.CreateSubKey(oSubChave))
                {
                    if (RegKeyTmp == null)
                    {
                        return true;
                    }
                    RegKeyTmp.DeleteValue(sNomeChave.ToUpper());
                    return true;
                }
            }
            catch (Exception e)
            {
                MostrarMensagemErro(e, "Apagando SubChave " + oSubChave);
                return false;
            }
        }

        /// <summary>
        /// Mostra a mensagem de erro se o usuario quiser
        /// </summary>
        /// <param name="e">A execeção do erro</param>
        /// <param name="sTitulo">O titulo da mensagem</param>
        private void MostrarMensagemErro(Exception e, string sTitulo)
        {
            // Failures stay silent unless oMostraErro is set; callers only see the returned bool
            // or null.
            if (oMostraErro)
            {
                MessageBox.Show(e.Message, sTitulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }        
    }
}
