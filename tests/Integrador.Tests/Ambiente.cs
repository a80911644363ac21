using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Integrador_CTe;
using PriviNo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Integrador.Tests
{
    /// <summary>
    /// Paths and values the tests share.
    /// </summary>
    public static class Ambiente
    {
        public const string CNPJ = "11222333000181";
        public static string Dados => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public static string Raiz => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Fonte()), "..", ".."));

        static string Fonte([System.Runtime.CompilerServices.CallerFilePath] string arquivo = "") => arquivo;

        public static string Schemas => Path.GetFullPath(Path.Combine(Raiz, "..", "shared", "schemas"));

        public static int PortaLivre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        /// <summary>Validates a file against one of the official schemas; returns the errors.</summary>
        public static string Validar(string arquivo, string schema)
        {
            var erros = "";
            var doc = new XmlDocument();
            doc.Load(arquivo);
            doc.Schemas.Add("http://www.portalfiscal.inf.br/cte", Path.Combine(Schemas, schema));
            doc.Validate((s, e) => erros += e.Message + "\n");
            return erros;
        }
    }

    /// <summary>
    /// The SEFAZ and licence stand-in (stubs/Sefaz), started once for the tests on a free port.
    /// </summary>
    public class Sefaz : IDisposable
    {
        public int Porta { get; } = Ambiente.PortaLivre();
        public string Url => "http://127.0.0.1:" + Porta + "/";
        readonly Process processo;

        public Sefaz()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sefaz.exe");
            processo = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Porta) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Porta)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("stubs/Sefaz did not start");
        }

        public void Dispose()
        {
            if (!processo.HasExited) processo.Kill();
        }
    }

    [CollectionDefinition("Sefaz")]
    public class ColecaoSefaz : ICollectionFixture<Sefaz> { }

    /// <summary>
    /// A copy of the built program in a temporary folder, with its own Config.xml and folders,
    /// run as the ERP runs it.
    /// </summary>
    public class Programa : IDisposable
    {
        public string Pasta { get; } = Path.Combine(Path.GetTempPath(), "integrador-" + Guid.NewGuid().ToString("N"));
        public TConfig Config { get; } = new TConfig();
        public string TxtRemessa => Path.Combine(Pasta, "txtrem");
        public string TxtRetorno => Path.Combine(Pasta, "txtret");
        public string XmlRemessa => Path.Combine(Pasta, "xmlrem");
        public string XmlRetorno => Path.Combine(Pasta, "xmlret");
        public string Proxy;
        /// <summary>XDG_CONFIG_HOME of the runs: Mono keeps the user's certificate store under it.</summary>
        public string RepositorioCertificados;
        /// <summary>The exit code of the last run that ended by itself (255 after Environment.Exit(-1), 1 after a crash).</summary>
        public int Saida;

        public Programa(Sefaz sefaz)
        {
            string origem = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Pasta);
            foreach (string arquivo in Directory.GetFiles(origem, "*", SearchOption.AllDirectories))
            {
                string destino = Path.Combine(Pasta, arquivo.Substring(origem.Length).TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(destino));
                File.Copy(arquivo, destino);
            }
            foreach (string p in new[] { TxtRemessa, TxtRetorno, XmlRemessa, XmlRetorno })
                Directory.CreateDirectory(p);
            Config.UF = TCodUfIBGE.São_Paulo_35;
            Config.Ambiente = TAmb.Homologação;
            Config.TipoEmissao = TEmis.Normal;
            Config.UsarPFX = true;
            Config.ArqCertificadoDigital = Path.Combine(Pasta, "Data", "certificado.pfx");
            Config.SenhaCertificadoDigital = "1234";
            Config.Validacao = "";
            Config.PastaTXTRemessa = TxtRemessa;
            Config.PastaTXTRetorno = TxtRetorno;
            Config.PastaXMLRemessa = XmlRemessa;
            Config.PastaXMLRetorno = XmlRetorno;
            Config.PastaSchemas = Ambiente.Schemas;
            Config.Logomarca = "";
            Config.LogomarcaDACTE = "";
            Config.ExibirMensagens = false;
            Config.EmitirDACTE = false;
            Config.EnviarEmails = false;
            if (sefaz != null)
            {
                Config.URLCTeRecepcaoSinc = sefaz.Url + "CTeRecepcaoSincV4";
                Config.URLCTeRecepcaoEvento = sefaz.Url + "CTeRecepcaoEventoV4";
                Config.URLCTeConsulta = sefaz.Url + "CTeConsultaV4";
                Proxy = sefaz.Url;
            }
        }

        /// <summary>Writes Config.xml as TConfig.GeraXML does (password and validation encrypted).</summary>
        public void GravarConfig()
        {
            string senha = Config.SenhaCertificadoDigital, validacao = Config.Validacao;
            Config.SenhaCertificadoDigital = Cripto.Encriptar(senha);
            Config.Validacao = Cripto.Encriptar(validacao);
            using (var w = new XmlTextWriter(Path.Combine(Pasta, "Config.xml"), new System.Text.UTF8Encoding()))
                new XmlSerializer(typeof(TConfig)).Serialize(w, Config);
            Config.SenhaCertificadoDigital = senha;
            Config.Validacao = validacao;
        }

        /// <summary>When set, Rodar presses Return on the display every few seconds, as a user
        /// dismissing each message box (Debian's xdotool).</summary>
        public bool DispensarAvisos;

        /// <summary>
        /// Runs Integrador.exe with the arguments; true when it ended by itself within the time,
        /// false when it had to be ended (a message box or preview window blocked it).
        /// </summary>
        public bool Rodar(int segundos, params string[] args)
        {
            // Without the stand-in the program starts on its own defaults.
            if (Proxy != null && !File.Exists(Path.Combine(Pasta, "Config.xml")))
                GravarConfig();
            var info = new ProcessStartInfo("mono", "Integrador.exe " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                WorkingDirectory = Pasta,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["TZ"] = "America/Sao_Paulo";
            if (Proxy != null)
                info.EnvironmentVariables["http_proxy"] = Proxy;
            if (RepositorioCertificados != null)
                info.EnvironmentVariables["XDG_CONFIG_HOME"] = RepositorioCertificados;
            using (var p = Process.Start(info))
            {
                int passo = DispensarAvisos ? 3000 : segundos * 1000;
                for (int espera = 0; espera < segundos * 1000; espera += passo)
                {
                    if (p.WaitForExit(passo))
                    {
                        Saida = p.ExitCode;
                        return true;
                    }
                    if (DispensarAvisos)
                        Process.Start("xdotool", "key Return").WaitForExit();
                }
                p.Kill();
                p.WaitForExit();
                return false;
            }
        }

        /// <summary>
        /// Copies a test batch into PastaTXTRemessa with its own CT-e number (IDE field 7) and,
        /// when given, another field replaced; returns the batch's file name.
        /// </summary>
        public string Lote(string nome, int nCT, string tag = null, int campo = 0, string valor = null)
        {
            string[] linhas = File.ReadAllLines(Path.Combine(Ambiente.Dados, nome));
            for (int i = 0; i < linhas.Length; i++)
            {
                string[] campos = linhas[i].Split('|');
                if (campos[0] == "IDE")
                    campos[7] = nCT.ToString();
                if (campos[0] == tag)
                    campos[campo] = valor;
                linhas[i] = string.Join("|", campos);
            }
            File.WriteAllLines(Path.Combine(TxtRemessa, nome), linhas);
            return nome;
        }

        /// <summary>Sends a batch with /recepcao; returns the B line's fields, or null without one.</summary>
        public string[] Enviar(string lote)
        {
            Assert.True(Rodar(120, "/recepcao", lote), "/recepcao did not end");
            string retorno = Path.Combine(TxtRetorno, lote);
            if (!File.Exists(retorno))
                return null;
            foreach (string linha in File.ReadAllLines(retorno))
                if (linha.StartsWith("B|"))
                    return linha.Split('|');
            return null;
        }

        /// <summary>Authorizes a road CT-e with a new number; returns its B line's fields.</summary>
        public string[] Autorizar()
        {
            string[] b = Enviar(Lote("lote-rodo.txt", RecepcaoTests.NovoNumero()));
            Assert.Equal("100", b[8]);
            return b;
        }

        /// <summary>The day folder the program writes dated XML files to (the batches' dhEmi day).</summary>
        public string Dia(string raiz) => Path.Combine(raiz, "2026", "12", "13");

        public void Dispose()
        {
            try { Directory.Delete(Pasta, true); } catch (IOException) { }
        }
    }
}
