// Stand-in for the Arabic text fixer: each Arabic letter takes its contextual presentation form,
// then each line is reversed so that a left-to-right text shows it right to left. Written from the
// Unicode joining rules and the Arabic Presentation Forms-B table.
namespace ArabicSupport
{
    public static class ArabicFixer
    {
        // The count of presentation forms of each letter from U+0621 to U+064A, laid out in that
        // order from U+FE80: 1 joins to neither side, 2 only to the letter before, 4 to both.
        const string broj_oblika = "122224242444442222444444440000004444444224";

        static int Oblici(char znak)
        {
            return znak >= '\u0621' && znak <= '\u064A' ? broj_oblika[znak - '\u0621'] - '0' : 0;
        }

        public static string Fix(string tekst)
        {
            string[] redovi = tekst.Split('\n');
            for (int r = 0; r < redovi.Length; r++)
            {
                string red = redovi[r];
                char[] znaci = red.ToCharArray();
                for (int i = 0; i < red.Length; i++)
                {
                    int oblici = Oblici(red[i]);
                    if (oblici == 0)
                    {
                        continue;
                    }
                    int izdvojeni = 0xFE80;
                    for (int j = 0; j < red[i] - '\u0621'; j++)
                    {
                        izdvojeni += broj_oblika[j] - '0';
                    }
                    // Forms in order: isolated, final, initial, medial.
                    bool sa_prethodnim = oblici > 1 && i > 0 && Oblici(red[i - 1]) == 4;
                    bool sa_sledecim = oblici == 4 && i + 1 < red.Length && Oblici(red[i + 1]) > 1;
                    znaci[i] = (char)(izdvojeni + (sa_prethodnim ? (sa_sledecim ? 3 : 1) : (sa_sledecim ? 2 : 0)));
                }
                System.Array.Reverse(znaci);
                redovi[r] = new string(znaci);
            }
            return string.Join("\n", redovi);
        }
    }
}
