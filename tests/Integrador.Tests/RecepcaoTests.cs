/*
 * Tests /recepcao. Batches built from TXT templates by Programa.Lote are sent, and the result
 * line, the saved procCTe, its schema and the CT-e signature are checked. NovoNumero draws a
 * random number for each batch from a lock-guarded shared Random. DigitoModulo11 computes the
 * check digit that other test classes use when they build an unknown key. Further cases cover a
 * repeated batch, other modals, a schema failure, a certificate without its private key, and
 * production, where nothing must be sent or saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Integrador_CTe;
using PriviNo;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>/recepcao: a batch sent to the SEFAZ stand-in as the ERP sends it.</summary>
    [Collection("Sefaz")]
    public class RecepcaoTests
    {
        readonly Sefaz sefaz;
        /// <summary>
        /// Shared by all tests; Random is not thread-safe, hence the lock in NovoNumero.
        /// </summary>
        static readonly Random sorteio = new Random();
        public RecepcaoTests(Sefaz sefaz) { this.sefaz = sefaz; }

        /// <summary>
        /// Returns 100000 to 999999998, because Next's upper bound is exclusive.
        /// </summary>
        public static int NovoNumero() { lock (sorteio) return sorteio.Next(100000, 999999999); }

        /// <summary>
        /// Weights 2 to 9 run from the rightmost digit leftwards and restart at 2 after 9; a result
        /// of 10 or 11 becomes 0. For "12": 2*2 + 1*3 = 7, and 11 - 7 = 4. A sum of 22 gives 11,
        /// hence 0.
        /// </summary>
        public static int DigitoModulo11(string chave43)
        {
            int soma = 0, peso = 2;
            for (int i = chave43.Length - 1; i >= 0; i--)
            {
                soma += (chave43[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int dv = 11 - soma % 11;
            return dv >= 10 ? 0 : dv;
        }

        [Fact]
        public void LoteRodoviarioEAutorizadoEDistribuido()
        {
            using (var programa = new Programa(sefaz))
            {
                string lote = programa.Lote("lote-rodo.txt", NovoNumero());
                string[] b = programa.Enviar(lote);

                // The result file takes the batch's name, and its first line starts with A, 4.00
                // and 2.
                Assert.StartsWith("A|4.00|2|", File.ReadAllLines(Path.Combine(programa.TxtRetorno, lote))[0]);
                Assert.Equal("100", b[8]);
                string chave = b[4], nProt = b[6];
                Assert.Matches("^[0-9]{44}$", chave);
                // The 44th digit must equal the check digit of the first 43.
                Assert.Equal(DigitoModulo11(chave.Substring(0, 43)), chave[43] - '0');
                Assert.Matches("^[0-9]{15}$", nProt);

                string proc = Path.Combine(programa.Dia(programa.XmlRemessa), nProt + "_v4.00-procCTe.xml");
                Assert.Equal("", Ambiente.Validar(proc, "procCTe_v4.00.xsd"));
                var doc = new XmlDocument { PreserveWhitespace = true };
                doc.Load(proc);
                // Two infNFe and two Comp elements must reach the saved XML.
                Assert.Equal(2, doc.GetElementsByTagName("infNFe").Count);
                Assert.Equal(2, doc.GetElementsByTagName("Comp").Count);
                var cte = new XmlDocument { PreserveWhitespace = true };
                // The CTe element is checked in a document of its own, as in the event tests.
                cte.LoadXml(doc.GetElementsByTagName("CTe")[0].OuterXml);
                var assinatura = new SignedXml(cte);
                assinatura.LoadXml((XmlElement)cte.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
                Assert.True(assinatura.CheckSignature());
            }
        }

        [Fact]
        public void SegundoEnvioDaMesmaChaveERecusado()
        {
            using (var programa = new Programa(sefaz))
            {
                string lote = programa.Lote("lote-rodo.txt", NovoNumero());
                Assert.Equal("100", programa.Enviar(lote)[8]);
                // Sending the same batch again gets 204, and no second procCTe is saved.
                string[] b = programa.Enviar(lote);
                Assert.Equal("204", b[8]);
                Assert.Single(Directory.GetFiles(programa.Dia(programa.XmlRemessa), "*-procCTe.xml"));
            }
        }

        /// <summary>elemento: one that the batch's modal or RTC lines put in the CT-e (aereo: AEREOPERI, after TARIFA).</summary>
        [Theory]
        [InlineData("lote-aereo.txt", "nONU")]
        [InlineData("lote-aquav.txt", "xBalsa")]
        [InlineData("lote-ferrov.txt", "fluxo")]
        [InlineData("lote-multimodal.txt", "COTM")]
        [InlineData("lote-duto.txt", "dIni")]
        [InlineData("lote-rtc.txt", "gIBSCBS")]
        public void OutrosModaisEGruposRTCSaoAutorizados(string arquivo, string elemento)
        {
            using (var programa = new Programa(sefaz))
            {
                string[] b = programa.Enviar(programa.Lote(arquivo, NovoNumero()));
                Assert.Equal("100", b[8]);
                string proc = Path.Combine(programa.Dia(programa.XmlRemessa), b[6] + "_v4.00-procCTe.xml");
                Assert.Equal("", Ambiente.Validar(proc, "procCTe_v4.00.xsd"));
                // A plain substring check for the opening tag without attributes.
                Assert.Contains("<" + elemento + ">", File.ReadAllText(proc));
            }
        }

        [Fact]
        public void CTeForaDoSchemaNaoEEnviado()
        {
            using (var programa = new Programa(sefaz))
            {
                // Field 3 of the IDE line becomes ABCD; the error written to erros.txt must
                // mention CFOP.
                string lote = programa.Lote("lote-rodo.txt", NovoNumero(), "IDE", 3, "ABCD");
                // GeraXML's message box is dismissed; the program then ends without sending.
                programa.DispensarAvisos = true;
                Assert.True(programa.Rodar(60, "/recepcao", lote));
                Assert.Contains("CFOP", File.ReadAllText(Path.Combine(programa.TxtRetorno, "erros.txt")));
                // Neither a result file nor any procCTe may exist.
                Assert.False(File.Exists(Path.Combine(programa.TxtRetorno, lote)));
                Assert.Empty(Directory.GetFiles(programa.XmlRemessa, "*-procCTe.xml", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void CTeQueNaoPodeSerAssinadoNaoEEnviado()
        {
            using (var programa = new Programa(sefaz))
            {
                // The certificate without its private key: the signature cannot be computed.
                string cer = Path.Combine(programa.Pasta, "Data", "certificado.cer");
                // Export with X509ContentType.Cert writes only the public certificate, without its
                // private key.
                File.WriteAllBytes(cer, new X509Certificate2(programa.Config.ArqCertificadoDigital, "1234").Export(X509ContentType.Cert));
                programa.Config.ArqCertificadoDigital = cer;
                string lote = programa.Lote("lote-rodo.txt", NovoNumero());
                programa.DispensarAvisos = true;
                Assert.True(programa.Rodar(60, "/recepcao", lote));
                Assert.False(File.Exists(Path.Combine(programa.TxtRetorno, lote)));
            }
        }

        [Fact]
        public void EmProducaoALicencaRecusadaParaOLote()
        {
            using (var programa = new Programa(sefaz))
            {
                programa.Config.Ambiente = TAmb.Produção;
                string lote = programa.Lote("lote-rodo.txt", NovoNumero());
                // The evaluation-version message blocks.
                Assert.False(programa.Rodar(20, "/recepcao", lote));
                var config = new XmlDocument();
                config.Load(Path.Combine(programa.Pasta, "Config.xml"));
                // Validacao is decrypted from the raw XML; from its eleventh character on it must
                // read "0".
                string validacao = Cripto.Decriptar(config.GetElementsByTagName("Validacao")[0].InnerText);
                Assert.Equal("0", validacao.Substring(10));
                // No ValCert.txt, no result file and no dated folder under XmlRemessa may exist.
                Assert.False(File.Exists(Path.Combine(programa.TxtRetorno, "ValCert.txt")));
                Assert.False(File.Exists(Path.Combine(programa.TxtRetorno, lote)));
                Assert.False(Directory.Exists(Path.Combine(programa.XmlRemessa, "2026")));
            }
        }
    }
}
