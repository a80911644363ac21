/*
 * Covers the DACTE print data, the /email and /cce jobs, and the mails sent after authorization,
 * cancellation and correction. Smtp runs python3's aiosmtpd on a free port, waits until it accepts
 * connections, and exposes the received messages and their attachment names. Configurar sets the
 * program's TConfig to use that server. Tests read the Dacte.xml left in the program folder by
 * deserializing it as TLoteDacte, and check mails by substring and regex.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;
using Integrador_CTe;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>An SMTP server (Debian's python3-aiosmtpd) that keeps each message in a Maildir.</summary>
    public class Smtp : IDisposable
    {
        /// <summary>
        /// Picked once per instance by Ambiente.PortaLivre.
        /// </summary>
        public int Porta { get; } = Ambiente.PortaLivre();
        /// <summary>
        /// A separate temp folder per server; the GUID in "N" format is 32 hex digits without
        /// dashes.
        /// </summary>
        readonly string pasta = Path.Combine(Path.GetTempPath(), "smtp-" + Guid.NewGuid().ToString("N"));
        readonly Process processo;

        public Smtp()
        {
            // The Maildir layout needs tmp, new and cur before the Mailbox handler delivers into
            // it.
            foreach (string p in new[] { "tmp", "new", "cur" })
                Directory.CreateDirectory(Path.Combine(pasta, p));
            // -l sets the listen address and port, and -c selects the Mailbox handler with the
            // Maildir folder as its argument.
            processo = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m aiosmtpd -n -l 127.0.0.1:" + Porta + " -c aiosmtpd.handlers.Mailbox " + pasta) { UseShellExecute = false });
            // Polls up to 100 times, 100 ms apart (about ten seconds), and returns at the first
            // successful TCP connection; a refused connection throws SocketException.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Porta)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            // Reached only when none of the 100 attempts connected.
            throw new Exception("aiosmtpd did not start");
        }

        /// <summary>The messages received, oldest first, as their raw text.</summary>
        public string[] Mensagens => Directory.GetFiles(Path.Combine(pasta, "new"))
            .OrderBy(File.GetLastWriteTimeUtc).Select(File.ReadAllText).ToArray();

        /// <summary>The attachments' file names of a message.</summary>
        public static string[] Anexos(string mensagem) =>
            Regex.Matches(mensagem, "filename=\"?([^\";\r\n]+)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

        /// <summary>Points the program's Config at this server.</summary>
        public void Configurar(TConfig config)
        {
            // No SSL and empty credentials, matching the plain local listener started above.
            config.ServidorSMTP = "127.0.0.1";
            config.PortaSMTP = Porta;
            config.UsarSSL = false;
            config.UsuarioSMTP = "";
            config.SenhaSMTP = "";
            config.EmailRemetente = "cte@transteste.com.br";
        }

        public void Dispose()
        {
            // Kills the server only if it is still running; an IOException while deleting the
            // folder is ignored.
            if (!processo.HasExited) processo.Kill();
            try { Directory.Delete(pasta, true); } catch (IOException) { }
        }
    }

    /// <summary>/dacte, /cce and /email, and the e-mails the event jobs send (EnviarEmails).</summary>
    [Collection("Sefaz")]
    public class DacteEmailTests
    {
        readonly Sefaz sefaz;
        public DacteEmailTests(Sefaz sefaz) { this.sefaz = sefaz; }

        const string Remetente = "fiscal@remetente.com.br", Destinatario = "compras@destinatario.com.br";

        /// <summary>
        /// Today's procCTe, named by the protocol in field 6 of the result line.
        /// </summary>
        static string Proc(Programa programa, string[] b) => Path.Combine(programa.Dia(programa.XmlRemessa), b[6] + "_v4.00-procCTe.xml");

        /// <summary>Sent to the sender and the receiver, whose e-mails the batch gives.</summary>
        static void Partes(string mensagem)
        {
            Assert.Contains(Remetente, mensagem);
            Assert.Contains(Destinatario, mensagem);
        }

        /// <summary>
        /// Dacte.xml holds one dacte entry per printed CT-e.
        /// </summary>
        static TDacte[] Dacte(Programa programa)
        {
            using (var s = File.OpenRead(Path.Combine(programa.Pasta, "Dacte.xml")))
                return ((TLoteDacte)new XmlSerializer(typeof(TLoteDacte)).Deserialize(s)).dacte;
        }

        [Fact]
        public void DacteDeDoisCTeVemDoXmlDeCada()
        {
            using (var programa = new Programa(sefaz))
            {
                string[] b1 = programa.Autorizar(), b2 = programa.Autorizar();
                // The first CT-e is cancelled so its print data must carry the cancelled mark.
                Assert.True(programa.Rodar(60, "/cancelamento", b1[4], b1[6], "Frete lancado em duplicidade"));
                // With ConsultaImpressao the stand-in is asked whether each CT-e is cancelled.
                programa.Config.ConsultaImpressao = true;
                programa.GravarConfig();
                // The first line gives the key and an explicit procCTe path between empty fields,
                // and the second only the key.
                File.WriteAllLines(Path.Combine(programa.TxtRemessa, "dacte.txt"), new[] { b1[4] + "||" + Proc(programa, b1) + "||", b2[4] });
                // Without ImprimirDireto the DACTE is previewed: the window stays open.
                Assert.False(programa.Rodar(25, "/dacte", "dacte.txt"));

                TDacte[] dacte = Dacte(programa);
                Assert.Equal(2, dacte.Length);
                // Entries keep the order of the list file.
                Assert.Equal(new[] { b1[4], b2[4] }, dacte.Select(d => d.chaveAcesso));
                // protocoloAutorizacao begins with the protocol number, followed by a space and
                // more text.
                Assert.Equal(b2[6], dacte[1].protocoloAutorizacao.Split(' ')[0]);
                Assert.Equal(new[] { "S", "N" }, dacte.Select(d => d.mensagemCancelado));
                // Both entries come from the same template, so emitter, total, modal and
                // homologation mark are equal.
                Assert.All(dacte, d =>
                {
                    Assert.Equal("TRANSPORTADORA TESTE LTDA", d.emitNome);
                    Assert.Equal(Ambiente.CNPJ, d.emitCNPJ);
                    Assert.Equal("1500.00", d.compvprestValorTotalServico);
                    Assert.Equal("RODOVIÁRIO", d.modal);
                    Assert.Equal("S", d.mensagemHomologacao);
                });
            }
        }

        [Fact]
        public void EmailComDactePdfParaOEnderecoDaLista()
        {
            using (var smtp = new Smtp())
            using (var programa = new Programa(sefaz))
            {
                smtp.Configurar(programa.Config);
                programa.Config.EnviarDactePDF = true;
                // An emitter whose name is one word.
                string[] b = programa.Enviar(programa.Lote("lote-rodo.txt", RecepcaoTests.NovoNumero(), "EMIT", 5, "TRANSTESTE"));
                Assert.Equal("100", b[8]);
                // The authorization alone must send no mail here.
                Assert.Empty(smtp.Mensagens);
                // The certificate now comes from the user's store, named by its subject (UsarPFX false).
                programa.RepositorioCertificados = Path.Combine(programa.Pasta, "config");
                // certmgr imports the PFX (password 1234) into the My store, with XDG_CONFIG_HOME
                // set to the folder RepositorioCertificados holds, so the store stays under this
                // program's folder.
                var certmgr = new ProcessStartInfo("certmgr", "-add -c -p 1234 My \"" + programa.Config.ArqCertificadoDigital + "\"") { UseShellExecute = false };
                certmgr.EnvironmentVariables["XDG_CONFIG_HOME"] = programa.RepositorioCertificados;
                Process.Start(certmgr).WaitForExit();
                programa.Config.UsarPFX = false;
                // The subject name is read from the PFX while ArqCertificadoDigital still holds
                // its path, and then replaces that path.
                programa.Config.ArqCertificadoDigital = new X509Certificate2(programa.Config.ArqCertificadoDigital, "1234").SubjectName.Name;
                programa.GravarConfig();
                // Fields: key, a mixed-case address, the procCTe path and two N flags.
                File.WriteAllLines(Path.Combine(programa.TxtRemessa, "email.txt"), new[] { b[4] + "|Cliente@Exemplo.com.br|" + Proc(programa, b) + "|N|N" });
                Assert.True(programa.Rodar(60, "/email", "email.txt"));

                string m = smtp.Mensagens.Single();
                // The To header must carry the address in lower case, on a line of its own.
                Assert.Matches("(?m)^To: cliente@exemplo.com.br\r?$", m);
                Assert.Contains(" TRANSTESTE CTE CTE", m);
                Assert.Contains(b[6], m);
                string nome = b[6] + "_v4.00-procCTe";
                // Two attachments, XML then PDF, share the procCTe's base name.
                Assert.Equal(new[] { nome + ".xml", nome + ".pdf" }, Smtp.Anexos(m));
                // The PDF is also saved next to the procCTe and must start with the %PDF- header.
                Assert.StartsWith("%PDF-", File.ReadAllText(Path.ChangeExtension(Proc(programa, b), "pdf")));
            }
        }

        [Fact]
        public void AutorizacaoECancelamentoSaoMandadosAsPartes()
        {
            using (var smtp = new Smtp())
            using (var programa = new Programa(sefaz))
            {
                smtp.Configurar(programa.Config);
                programa.Config.EnviarEmails = true;
                programa.Config.AssuntoCancelamento = "CT-e cancelado";
                string[] b = programa.Autorizar();
                // Authorization with EnviarEmails produces exactly one mail, with the procCTe as
                // its only attachment.
                string autorizacao = smtp.Mensagens.Single();
                Partes(autorizacao);
                Assert.Equal(new[] { b[6] + "_v4.00-procCTe.xml" }, Smtp.Anexos(autorizacao));

                Assert.True(programa.Rodar(60, "/cancelamento", b[4], b[6], "Frete lancado em duplicidade"));
                string[] m = smtp.Mensagens;
                // The cancellation adds a second message; m[1] is the newer one by write time.
                Assert.Equal(2, m.Length);
                Partes(m[1]);
                Assert.Contains("Subject: CT-e cancelado", m[1]);
                Assert.Contains(b[4], m[1]);
                // The event's file name is kept to check that /email attaches the same file later.
                string evento = Assert.Single(Smtp.Anexos(m[1]));
                Assert.EndsWith("_v4.00-procEvento.xml", evento);

                // /email with only the key finds the CT-e and its cancellation.
                File.WriteAllText(Path.Combine(programa.TxtRemessa, "email.txt"), b[4]);
                Assert.True(programa.Rodar(60, "/email", "email.txt"));
                m = smtp.Mensagens;
                Assert.Equal(3, m.Length);
                Partes(m[2]);
                Assert.Contains("CANCELADA", m[2]);
                // The /email message carries the procCTe and then the same procEvento.
                Assert.Equal(new[] { b[6] + "_v4.00-procCTe.xml", evento }, Smtp.Anexos(m[2]));
            }
        }

        [Fact]
        public void CancelamentoDeCTeForaDasPastasTerminaSemEmail()
        {
            using (var programa = new Programa(sefaz))
            {
                string[] b = programa.Autorizar();
                programa.Config.EnviarEmails = true;
                programa.GravarConfig();
                // The CT-e is not in the dated folders: BuscaCTe's message is dismissed and nobody gets mail.
                File.Delete(Path.Combine(programa.Dia(programa.XmlRemessa), b[4] + "-cte.xml"));
                programa.DispensarAvisos = true;
                Assert.Equal("135", EventosTests.Rodar(programa, "ID110111" + b[4] + "001", "/cancelamento", b[4], b[6], "Frete lancado em duplicidade")[5]);
                // The event still registers with 135, while the program's exit code must be 255.
                Assert.Equal(255, programa.Saida);
            }
        }

        [Fact]
        public void CartaDeCorrecaoEMandadaEImpressa()
        {
            using (var smtp = new Smtp())
            using (var programa = new Programa(sefaz))
            {
                smtp.Configurar(programa.Config);
                programa.Config.AssuntoCCe = "CT-e corrigido";
                string[] b = programa.Autorizar();
                // EnviarEmails is set only after authorization, so only the correction letter is
                // mailed.
                programa.Config.EnviarEmails = true;
                programa.GravarConfig();
                File.WriteAllLines(Path.Combine(programa.TxtRemessa, "cce.txt"), new[] { "DADOSCCE|" + b[4] + "|1", "CORRECAO|ide|natOp|TRANSPORTE DE CARGA|" });
                Assert.True(programa.Rodar(60, "/cartacorrecao", "cce.txt"));

                string m = smtp.Mensagens.Single();
                Partes(m);
                Assert.Contains("Subject: CT-e corrigido", m);
                string evento = Assert.Single(Smtp.Anexos(m));
                Assert.EndsWith("_v4.00-procEvento.xml", evento);

                // /cce with only the key finds the correction letter; the preview stays open.
                File.WriteAllText(Path.Combine(programa.TxtRemessa, "cce-lista.txt"), b[4]);
                // Rodar returns false because the preview window is still open at the 25 limit.
                Assert.False(programa.Rodar(25, "/cce", "cce-lista.txt"));
                TDacte d = Dacte(programa).Single();
                Assert.Equal(b[4], d.chaveAcesso);
                // The procEvento name starts with the 15-digit protocol, so its first 15
                // characters must equal cceNProt.
                Assert.Equal(evento.Substring(0, 15), d.cceNProt);
                Assert.Equal("TRANSPORTE DE CARGA", d.cceInfCorrecao.Single().cceValorAlterado);
            }
        }
    }
}
