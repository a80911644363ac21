/*
 * Entry point that loads the configuration, copies its two XML folders into static fields, and
 * then opens the single form named by the first switch. A missing or unknown switch shows the list
 * of switches and ends without opening any form.
 */
using System;
using System.Windows.Forms;

namespace Integrador_CTe
{
    /// <summary>
    /// Start of the program: the ERP calls it with one switch (args[0]) and the switch's own
    /// arguments, which each form reads from index 2 of Environment.GetCommandLineArgs.
    /// </summary>
    static class Program
    {
        public static TConfig Config;
        public static string PastaXmlRemessa;
        public static string PastaXmlRetorno;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its dialogs and COM-based controls.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Config = new TConfig();
            // GerarObjeto's result replaces the fresh instance. Because of "as", anything other
            // than a TConfig leaves Config null, and the next line then throws.
            Config = Config.GerarObjeto() as TConfig;
            // Base folders; GeraPastaXmlRemessa/-Retorno put the dated sub-folders in Config.
            PastaXmlRemessa = Config.PastaXMLRemessa;
            PastaXmlRetorno = Config.PastaXMLRetorno;

            Form form = null;
            // The switch is lower-cased, so /Recepcao and /RECEPCAO both match. With no arguments,
            // the empty string matches no case and form stays null.
            switch (args.Length > 0 ? args[0].ToLower() : "")
            {
                case "/recepcao": form = new FormCTeRecepcao(); break;
                case "/cancelamento": form = new FormCTeCancelamento(); break;
                case "/consulta": form = new FormCTeConsulta(); break;
                case "/cartacorrecao": form = new FormCTeEvCCe(); break;
                case "/vincpgto": form = new FormCTeEvVincPgto(); break;
                case "/cancvincpgto": form = new FormCTeEvCancVincPgto(); break;
                case "/apropriacredpres": form = new FormCTeEvApropriaCredPres(); break;
                case "/dacte":
                case "/cce": form = new FormDacte(); break;
                case "/email": form = new FormEmail(); break;
                case "/recuperaretorno": form = new FormRecuperaRetorno(); break;
                case "/contabilidade": form = new FormContabilidade(); break;
            }
            if (form == null)
            {
                MessageBox.Show("Informe uma das opções: /recepcao, /cancelamento, /consulta, /cartacorrecao, /vincpgto, " +
                                "/cancvincpgto, /apropriacredpres, /dacte, /cce, /email, /recuperaretorno, /contabilidade.",
                                "Integrador CT-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This call blocks until the form closes; the process ends when Main returns.
            Application.Run(form);
        }
    }
}
