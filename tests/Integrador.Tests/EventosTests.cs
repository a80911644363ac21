/*
 * Runs /cancelamento, /cartacorrecao, /vincpgto, /cancvincpgto and /apropriacredpres on CT-e
 * authorized through the shared Sefaz fixture. Each test writes a TXT batch into TxtRemessa with
 * Lote, runs the job through Rodar and reads the first line of the result file. Registrado checks
 * that line and finds the only procEvento anywhere under XmlRemessa. It validates that file
 * against the schema and verifies the signature of its eventoCTe. A test that registers a second
 * event must delete the first file beforehand.
 */
using System.IO;
using System.Security.Cryptography.Xml;
using System.Xml;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>The five event jobs, each run on a CT-e the SEFAZ stand-in authorized.</summary>
    [Collection("Sefaz")]
    public class EventosTests
    {
        readonly Sefaz sefaz;
        public EventosTests(Sefaz sefaz) { this.sefaz = sefaz; }

        /// <summary>Runs an event job; returns the fields of the result line in the TXT file named.</summary>
        public static string[] Rodar(Programa programa, string resultado, params string[] args)
        {
            Assert.True(programa.Rodar(60, args), args[0] + " did not end");
            // Only the first line is read; Split keeps empty fields, so field indexes stay fixed.
            return File.ReadAllLines(Path.Combine(programa.TxtRetorno, resultado + ".txt"))[0].Split('|');
        }

        static string Lote(Programa programa, string nome, params string[] linhas)
        {
            File.WriteAllLines(Path.Combine(programa.TxtRemessa, nome), linhas);
            return nome;
        }

        /// <summary>
        /// Searches all subfolders because events are saved under dated folders.
        /// </summary>
        static string[] ProcEventos(Programa programa) =>
            Directory.GetFiles(programa.XmlRemessa, "*-procEvento.xml", SearchOption.AllDirectories);

        /// <summary>
        /// Checks a registered event's result line and its -procEvento.xml (schema and the event's
        /// signature); returns the eventoCTe.
        /// </summary>
        static XmlDocument Registrado(Programa programa, string[] r, string chave, string tpEvento)
        {
            Assert.Equal("135", r[5]);
            Assert.Equal(chave, r[7]);
            Assert.Equal(tpEvento, r[8]);
            Assert.Matches("^[0-9]{15}$", r[12]);
            // Assert.Single fails if an earlier event's file is still present.
            string proc = Assert.Single(ProcEventos(programa));
            Assert.Equal(r[12] + "_v4.00-procEvento.xml", Path.GetFileName(proc));
            Assert.Equal("", Ambiente.Validar(proc, "procEventoCTe_v4.00.xsd"));
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(proc);
            var evento = new XmlDocument { PreserveWhitespace = true };
            // The eventoCTe is copied into its own document before the check, and
            // PreserveWhitespace keeps the signed text unchanged.
            evento.LoadXml(doc.GetElementsByTagName("eventoCTe")[0].OuterXml);
            var assinatura = new SignedXml(evento);
            // Uses the first Signature element in the XML-DSig namespace.
            assinatura.LoadXml((XmlElement)evento.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // Without arguments, CheckSignature uses the key carried in the signature's KeyInfo.
            Assert.True(assinatura.CheckSignature());
            return evento;
        }

        [Fact]
        public void CancelamentoSoComOProtocoloDaAutorizacaoEUmaVez()
        {
            using (var programa = new Programa(sefaz))
            {
                string[] cte = programa.Autorizar();
                string id = "ID110111" + cte[4] + "001";
                // A protocol other than the authorization's gets 222, and no procEvento is saved.
                string[] r = Rodar(programa, id, "/cancelamento", cte[4], "135000000000000", "Servico nao prestado ao tomador");
                Assert.Equal("222", r[5]);
                Assert.Empty(ProcEventos(programa));

                r = Rodar(programa, id, "/cancelamento", cte[4], cte[6], "Servico nao prestado ao tomador");
                Registrado(programa, r, cte[4], "110111");

                // Repeating the same cancellation gets 218 and leaves only the first file.
                r = Rodar(programa, id, "/cancelamento", cte[4], cte[6], "Servico nao prestado ao tomador");
                Assert.Equal("218", r[5]);
                Assert.Single(ProcEventos(programa));
            }
        }

        [Fact]
        public void CartaDeCorrecaoComVariasCorrecoesEResultadoCurto()
        {
            using (var programa = new Programa(sefaz))
            {
                string[] cte = programa.Autorizar();
                // Three corrections in three groups; the last one also gives an item number.
                string lote = Lote(programa, "cce.txt", "DADOSCCE|" + cte[4] + "|1",
                    "CORRECAO|ide|xObs|Entrega no periodo da tarde|",
                    "CORRECAO|rem|xNome|REMETENTE CORRIGIDO LTDA|",
                    "CORRECAO|infNFe|chave|35261211222333000181550010000001231000001230|2");
                // Bits "16": the result is named by the key's last eight digits.
                string[] r = Rodar(programa, cte[4].Substring(36), "/cartacorrecao", lote, "16");
                XmlDocument evento = Registrado(programa, r, cte[4], "110110");
                XmlNodeList correcoes = evento.GetElementsByTagName("infCorrecao");
                Assert.Equal(3, correcoes.Count);
                Assert.Equal("REMETENTE CORRIGIDO LTDA", correcoes[1]["valorAlterado"].InnerText);
                // The trailing 2 becomes nroItemAlterado "02", padded to two digits.
                Assert.Equal("02", correcoes[2]["nroItemAlterado"].InnerText);
            }
        }

        [Fact]
        public void VinculoDePagamentoECancelamentoDoVinculo()
        {
            using (var programa = new Programa(sefaz))
            {
                string[] cte = programa.Autorizar();
                // Carries the key, the authorization protocol, and the payment data fields that
                // follow.
                string lote = Lote(programa, "vinc.txt", "DADOSVINCPGTO|" + cte[4] + "|1|" + cte[6] + "|1|E11222333202612131200abcdefghij|01|11222333000181|12345678");
                string[] r = Rodar(programa, cte[4].Substring(36), "/vincpgto", lote, "16");
                Assert.Equal("12345678", Registrado(programa, r, cte[4], "110300").GetElementsByTagName("CNPJBasePSP")[0].InnerText);

                // Removes the link's procEvento so Registrado finds only the cancellation's file.
                File.Delete(ProcEventos(programa)[0]);
                // The link event's protocol, r[12], is the last field of the cancellation batch.
                lote = Lote(programa, "cancvinc.txt", "DADOSCANCVINCPGTO|" + cte[4] + "|1|" + cte[6] + "|" + r[12]);
                // Without Bits the result is named ID110301 + key + 001.
                r = Rodar(programa, "ID110301" + cte[4] + "001", "/cancvincpgto", lote);
                Registrado(programa, r, cte[4], "110301");
            }
        }

        [Fact]
        public void ApropriacaoDeCreditoPresumido()
        {
            using (var programa = new Programa(sefaz))
            {
                string[] cte = programa.Autorizar();
                string lote = Lote(programa, "credpres.txt", "DADOSAPROPRIACREDPRES|" + cte[4] + "|1|1500.00|01|||1.50|22.50");
                string[] r = Rodar(programa, cte[4].Substring(36), "/apropriacredpres", lote, "16");
                XmlDocument evento = Registrado(programa, r, cte[4], "211110");
                // Only the CBS group is expected: gIBSCredPres is absent, and vCredPres equals the
                // batch's last field.
                Assert.Equal(0, evento.GetElementsByTagName("gIBSCredPres").Count);
                Assert.Equal("22.50", evento.GetElementsByTagName("gCBSCredPres")[0]["vCredPres"].InnerText);
            }
        }
    }
}
