/*
 * Reads one field line of the Adi layout by splitting its text into runs of characters that are
 * not pipes and taking each value by its position. Memoria is run 1, Descricao run 2, Tamanho run
 * 4 and the required flag run 6, while the base class reads run 3 as the line type. Each property
 * parses the line again on every call.
 */
using System.Text.RegularExpressions;

namespace NorreVio.Classes.Adi
{
    public class CampoLinhaAdi : LinhaAdi
    {
        public CampoLinhaAdi(string sLinha) {
            Linha = sLinha;
        }


        public int Memoria
        {
            get {
                // Empty fields between adjacent pipes produce no match, so they shift later
                // indexes: C|12|Nome|5|10|x|0 gives Memoria 12, Descricao Nome, Tamanho 10 and
                // Obrigatorio true.
                Regex rgx = new Regex(@"([^|])+");
                MatchCollection mtchs = rgx.Matches(Linha);
                if (mtchs.Count > 1)
                {
                        return int.Parse(mtchs[1].Value);
                }
                return 0;
            }
        }

        public string Descricao
        {
            get {
                Regex rgx = new Regex(@"([^|])+");
                MatchCollection mtchs = rgx.Matches(Linha);
                if (mtchs.Count > 2)
                {
                    return mtchs[2].Value;
                }
                return "";
            }
        }
        
        public int Tamanho
        {
            get {
                Regex rgx = new Regex(@"([^|])+");
                MatchCollection mtchs = rgx.Matches(Linha);
                if (mtchs.Count > 4)
                {
                    return int.Parse(mtchs[4].Value);
                }
                return 0;
            }
        }
        
        public bool Obrigatorio
        {
            get {
                Regex rgx = new Regex(@"([^|])+");
                MatchCollection mtchs = rgx.Matches(Linha);
                // A non-numeric seventh run makes int.Parse throw.
                return ((mtchs.Count > 6) && int.Parse(mtchs[6].Value) == 0);
            } 
        }
        
    }
}
