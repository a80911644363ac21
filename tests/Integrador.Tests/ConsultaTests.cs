/*
 * Tests the status query and bulk result-recovery jobs by running the program against the shared
 * Sefaz fixture and reading the pipe-separated lines it writes to TxtRetorno. Each test authorizes
 * new CT-e through Programa, then registers events on them with the Evento and LoteCCe helpers,
 * which other test classes also call. Consultar runs /consulta and splits the result file, whose
 * name depends on the key and the Bits argument. The unknown-key cases keep the first 35 digits of
 * a real key, add eight nines and append a recomputed check digit.
 */
using System.IO;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>/consulta and /recuperaretorno: status queries to the SEFAZ stand-in.</summary>
    [Collection("Sefaz")]
    public class ConsultaTests
    {
        /// <summary>
        /// Injected by xUnit for the "Sefaz" collection; tests in one collection do not run in
        /// parallel.
        /// </summary>
        readonly Sefaz sefaz;
        public ConsultaTests(Sefaz sefaz) { this.sefaz = sefaz; }

        /// <summary>Runs an event job; returns its result line's fields (11 dhRegEvento, 12 nProt).</summary>
        public static string[] Evento(Programa programa, string tipo, string chave, params string[] args) =>
            EventosTests.Rodar(programa, "ID" + tipo + chave + "001", args);

        /// <summary>Writes a one-correction letter batch for the key into PastaTXTRemessa; returns its name.</summary>
        public static string LoteCCe(Programa programa, string chave)
        {
            // Both lines end in CRLF; the CORRECAO line gives group ide, field natOp and the new
            // value, then an empty trailing field.
            File.WriteAllText(Path.Combine(programa.TxtRemessa, "cce.txt"), "DADOSCCE|" + chave + "|1|\r\nCORRECAO|ide|natOp|PRESTACAO DE SERVICO DE FRETE||\r\n");
            return "cce.txt";
        }

        string[] Consultar(Programa programa, string chave, string bits, string arquivo)
        {
            // Rodar's first argument is a time limit, and a false result means the run had not
            // ended within it. TrimEnd drops the final line break, so a line ending in '|' still
            // splits into an empty last element, which the asserts expect.
            Assert.True(programa.Rodar(60, "/consulta", chave, bits), "/consulta did not end");
            return File.ReadAllText(Path.Combine(programa.TxtRetorno, arquivo)).TrimEnd().Split('|');
        }

        [Fact]
        public void ConsultaDeAutorizadoCanceladoEDesconhecido()
        {
            using (var programa = new Programa(sefaz))
            {
                string[] b = programa.Autorizar();
                string chave = b[4], nProt = b[6];

                // An empty Bits value names the result <key>-sit.txt.
                string[] l = Consultar(programa, chave, "", chave + "-sit.txt");
                // Reads eight fields at once: the status at 0, 2 and 9, the key, the authorization
                // protocol, "CTe" + protocol at 11, the version, and the empty element after the
                // trailing pipe.
                Assert.Equal(new[] { "2", "100", chave, nProt, "100", "CTe" + nProt, "4.00", "" }, new[] { l[0], l[2], l[5], l[7], l[9], l[11], l[12], l[13] });
                // Field 6 must start like an ISO date-time with a 20xx year.
                Assert.Matches("^20[0-9]{2}-[0-9]{2}-[0-9]{2}T", l[6]);
                // Field 8 must match the digVal saved in today's procCTe, which ties the answer to
                // the stored document.
                Assert.Contains("<digVal>" + l[8] + "</digVal>", File.ReadAllText(Path.Combine(programa.Dia(programa.XmlRemessa), nProt + "_v4.00-procCTe.xml")));

                // Cancels the CT-e so the next query reports a different status.
                Assert.Equal("135", Evento(programa, "110111", chave, "/cancelamento", chave, nProt, "CANCELAMENTO DE TESTE DO INTEGRADOR")[5]);
                // With Bits "16" the line goes to the key's last eight digits.
                Assert.Equal("101", Consultar(programa, chave, "16", chave.Substring(36) + ".txt")[2]);

                // Keeps 35 digits and adds 8 nines (43 in all); the check digit then makes a
                // well-formed 44-digit key.
                string outra = chave.Substring(0, 35) + "99999999";
                outra += RecepcaoTests.DigitoModulo11(outra);
                l = Consultar(programa, outra, "", outra + "-sit.txt");
                // The answer for the unknown key is shorter, with seven elements ending in the
                // empty one after the last pipe.
                Assert.Equal(new[] { "2", "217", "35", "4.00", "" }, new[] { l[0], l[2], l[4], l[5], l[6] });
                Assert.Equal(7, l.Length);
            }
        }

        [Fact]
        public void RecuperaRetornoGravaUmProcEventoPorEvento()
        {
            using (var programa = new Programa(sefaz))
            {
                string[] b1 = programa.Autorizar();
                string[] b2 = programa.Autorizar();
                // A cancellation on the first CT-e and a correction letter on the second, so both
                // event types are recovered.
                string[][] eventos =
                {
                    Evento(programa, "110111", b1[4], "/cancelamento", b1[4], b1[6], "CANCELAMENTO DE TESTE DO INTEGRADOR"),
                    Evento(programa, "110110", b2[4], "/cartacorrecao", LoteCCe(programa, b2[4])),
                };
                var arquivos = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal("135", eventos[i][5]);
                    // d is dhRegEvento; substrings (0,4), (5,2) and (8,2) take the year, month and
                    // day that name the folders.
                    string d = eventos[i][11];
                    arquivos[i] = Path.Combine(programa.XmlRemessa, d.Substring(0, 4), d.Substring(5, 2), d.Substring(8, 2), eventos[i][12] + "_v4.00-procEvento.xml");
                    // Deleting each procEvento lets the test show that /recuperaretorno writes it
                    // again.
                    File.Delete(arquivos[i]);
                }
                // A key the SEFAZ does not know (217, no protocol) does not stop the keys after it.
                string desconhecida = b1[4].Substring(0, 35) + "99999999";
                desconhecida += RecepcaoTests.DigitoModulo11(desconhecida);
                // The unknown key is listed first, ahead of the two real keys.
                File.WriteAllLines(Path.Combine(programa.TxtRemessa, "chaves.txt"), new[] { desconhecida, b1[4], b2[4] });

                Assert.True(programa.Rodar(60, "/recuperaretorno", "chaves.txt"), "/recuperaretorno did not end");
                // Both deleted files must exist again and pass the schema with an empty Validar
                // result.
                foreach (string arquivo in arquivos)
                    Assert.Equal("", Ambiente.Validar(arquivo, "procEventoCTe_v4.00.xsd"));
                // The second file must hold the correction letter, so each key got its own event
                // back.
                Assert.Contains("<tpEvento>110110</tpEvento>", File.ReadAllText(arquivos[1]));
            }
        }
    }
}
