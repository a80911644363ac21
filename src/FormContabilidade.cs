/*
 * Copies CTe fiscal XML files for a date range into a destination folder for accounting,
 * optionally keeping only the documents of one CNPJ. The constructor reads the start date, end
 * date, destination folder, folder-joining flag and CNPJ from the command line into fields. When
 * the form is first shown, FormContabilidade_Shown walks the range one day at a time, reading the
 * yyyy\MM\dd day folders under Program.PastaXmlRemessa and Program.PastaXmlRetorno. It copies
 * authorization protocols, cancellation events, correction letters and inutilization returns,
 * using BuscaProcessamento to search forward for a CTe's authorization and
 * BuscaProcessamentoAnterior to search backward for the authorization behind an event. The range
 * is used up by advancing DataInicialCont, and the process exits after the last day.
 */
namespace Integrador_CTe
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using System.Xml;
    using System.Threading;

    /// <summary>
    /// Classe de formulário principal do módulo "*.exe" responsável por gerar os arquivos de documentos fiscais aptos para envio a contabilidade.
    /// </summary>
    public class FormContabilidade : System.Windows.Forms.Form
    {
        /// <summary>
        /// Campo que representa a data inicial para gravação dos documentos fiscais.
        /// </summary>
        private DateTime DataInicialCont;

        /// <summary>
        /// Campo que representa a data final para gravação dos documentos fiscais.
        /// </summary>
        private DateTime DataFinalCont;

        /// <summary>
        /// Campo que representa o caminho de destino para gravação dos documentos fiscasi.
        /// </summary>
        private string PastaDestCont;

        /// <summary>
        /// Campo booleano que representa a necessidade da gravação dos documentos fiscais de CTe autorizados.
        /// </summary>
        private bool ProcessarCTe = true;

        /// <summary>
        /// Campo booleano que representa a necessidade da gravação dos documentos fiscais de cancelamento autorizado.
        /// </summary>
        private bool ProcessarCancelamento = true;

        /// <summary>
        /// Campo booleano que representa a necessidade da gravação dos documentos fiscais referentes a carta de correção.
        /// </summary>
        private bool ProcessarCCe = true;

        /// <summary>
        /// Campo booleano que representa a necessidade da gravação dos documentos fiscais referentes a inutilização de numeração autorizadas.
        /// </summary>
        private bool ProcessarInutilizacao = true;

        /// <summary>
        /// Campo booleano que representa a necessidade de junção dos arquivos em uma pasta só.
        /// </summary>
        private bool JuntarArquivos = true;

        /// <summary>
        /// Campo booleano que representa a necessidade da limpeza da pasta de arquivos.
        /// </summary>
        private bool LimparPasta = true;

        /// <summary>
        /// Campo que representa o CNPJ que está sendo tratado.
        /// </summary>
        private string CNPJCont;

        /// <summary>
        /// Construtor da classe FormContabilidade.
        /// </summary>
        public FormContabilidade()
        {
            // The designer setup runs first; the arguments are read afterwards but before the
            // Shown event, so the fields are filled by the time processing starts.
            this.InitializeComponent();
            // Element 0 is the program path and element 1 is not read here, so the values this
            // form uses start at index 2.
            string[] lstArgs = Environment.GetCommandLineArgs();
            for (int i = 0; i < lstArgs.Length; i++)
            {
                // Each index gets its own case, so fewer than seven arguments leave the later
                // fields at their defaults: DateTime.MinValue for the dates, null for the folder
                // and CNPJ, and true for JuntarArquivos.
                switch (i)
                {
                    case 2:
                        // DateTime.Parse throws on text it cannot read, and the exception leaves
                        // the constructor, so a bad date stops the form from being created.
                        this.DataInicialCont = DateTime.Parse(lstArgs[2].ToString());
                        break;
                    case 3:
                        this.DataFinalCont = DateTime.Parse(lstArgs[3].ToString());
                        break;
                    case 4:
                        // No check is made here; a missing or empty folder argument surfaces later
                        // as a failure in Directory.Exists/CreateDirectory in the Shown handler.
                        this.PastaDestCont = lstArgs[4].ToString();
                        break;
                    case 5:
                        // Only "s" or "S" turns on a single flat destination folder; any other
                        // text gives the yyyy\MM\dd subfolder layout.
                        this.JuntarArquivos = (lstArgs[5].ToString().ToLower() == "s");
                        break;
                    case 6:
                        // The filter value is kept as given; blank text is turned into null at the
                        // start of processing, which means copy every CNPJ.
                        this.CNPJCont = lstArgs[6].ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Método privado para busca do arquivo de processamento fiscal da autorização de uso da CTe.
        /// </summary>
        /// <param name="DataEmi">Data para busca do arquivo de processamento</param>
        /// <param name="chCTe">Chave da CTe</param>
        private string BuscaProcessamento(DateTime DataEmi, string chCTe)
        {
            string strPasta;
            string[] lstArquivos;

            // One XmlDocument and one cteProc are reused for every file in the search; each Load
            // replaces the previous content.
            XmlDocument objXML = new XmlDocument();

            ClassProcCte.cteProc objProcCT = new ClassProcCte.cteProc();

            // Covers 30 day folders: the start day plus the next 29, because the limit day itself
            // fails the strict less-than test.
            DateTime datLimite = DataEmi.AddDays(30);
            while (DataEmi < datLimite)
            {
                // Builds the remessa day folder as root\yyyy\MM\dd, the same layout the Shown
                // handler reads from.
                strPasta = Program.PastaXmlRemessa + "\\";
                strPasta += string.Format("{0:0000}", DataEmi.Year) + "\\";
                strPasta += string.Format("{0:00}", DataEmi.Month) + "\\";
                strPasta += string.Format("{0:00}", DataEmi.Day);
                try
                {
                    // A day folder that does not exist makes GetFiles throw, and the catch below
                    // just moves on to the next day.
                    lstArquivos = Directory.GetFiles(strPasta, "*-procCTe.xml");
                    if (lstArquivos.Length != 0)
                    {
                        for (int i = 0; i < lstArquivos.Length; i++)
                        {
                            // An unreadable file or a protocol without protCTe data throws here,
                            // which skips the remaining files of this day, not just this one.
                            objXML.Load(lstArquivos[i]);
                            objProcCT = objProcCT.GerarObjeto(objXML) as ClassProcCte.cteProc;
                            // A match needs both the same 44-character key and cStat "100";
                            // protocols for the same key with any other status are passed over.
                            if (objProcCT.protCTe.infProt.chCTe == chCTe && objProcCT.protCTe.infProt.cStat == "100")
                            {
                                return lstArquivos[i];
                            }
                        }
                    }
                    // The day advances in both branches, so every pass of the loop moves one day
                    // forward whether or not the folder could be read.
                    DataEmi = DataEmi.AddDays(1);
                }
                catch
                {
                    DataEmi = DataEmi.AddDays(1);
                }
            }
            // Returned when no authorization was found in the 30 days; the CTe loop records the
            // key and copies nothing.
            return null;
        }

        /// <summary>
        /// Método privado para localizar uma autorização de uso anterior, buscando para trás a partir de uma data.
        /// </summary>
        /// <param name="DataInicio">Data para busca do arquivo de processamento anterior</param>
        /// <param name="chCTe">Chave da CTe</param>
        private string BuscaProcessamentoAnterior(DateTime DataInicio, string chCTe)
        {
            string strPasta;
            string[] lstArquivos;

            // Same matching rule as BuscaProcessamento, but the search moves backward, since an
            // event is filed on or after the day its CTe was authorized.
            XmlDocument objXML = new XmlDocument();

            ClassProcCte.cteProc objProcCT = new ClassProcCte.cteProc();

            // Covers 90 day folders: the start day and the 89 before it; the limit day fails the
            // strict greater-than test.
            DateTime datLimite = DataInicio.AddDays(-90);
            while (DataInicio > datLimite)
            {
                strPasta = Program.PastaXmlRemessa + "\\";
                strPasta += string.Format("{0:0000}", DataInicio.Year) + "\\";
                strPasta += string.Format("{0:00}", DataInicio.Month) + "\\";
                strPasta += string.Format("{0:00}", DataInicio.Day);
                try
                {
                    // Missing folders and unreadable files are handled as in the forward search:
                    // the exception ends work on that day and the search goes one day back.
                    lstArquivos = Directory.GetFiles(strPasta, "*-procCTe.xml");
                    if (lstArquivos.Length != 0)
                    {
                        for (int i = 0; i < lstArquivos.Length; i++)
                        {
                            objXML.Load(lstArquivos[i]);
                            objProcCT = objProcCT.GerarObjeto(objXML) as ClassProcCte.cteProc;
                            if (objProcCT.protCTe.infProt.chCTe == chCTe && objProcCT.protCTe.infProt.cStat == "100")
                            {
                                return lstArquivos[i];
                            }
                        }
                    }
                    // Moving back one day in both branches keeps the loop finite even when every
                    // folder throws.
                    DataInicio = DataInicio.AddDays(-1);
                }
                catch
                {
                    DataInicio = DataInicio.AddDays(-1);
                }
            }
            // Callers pass this result straight to XmlDocument.Load, so null here makes that Load
            // throw; each caller's catch decides what happens next.
            return null;
        }

        /// <summary>
        /// Método para processar os arquivos para serem gravados nas pastas
        /// </summary>
        private void FormContabilidade_Shown(object sender, EventArgs e)
        {
            // CAso a pasta não exista, cria a mesma
            if (!Directory.Exists(this.PastaDestCont))
            {
                // Created first so the later Delete in the cleanup step finds a folder;
                // Directory.Delete throws when the path is missing.
                Directory.CreateDirectory(this.PastaDestCont);
            }
            
            //Caminhos para leitura
            string PastaLeitura = "", PastaRetorno = "", PastaGravacao = "";

            //Caminho para gravação
            string strArqProc = "";

            //Caminho para lista de arquivos
            string[] lstArquivos;

            //Indica se a pesquisa foi encerrada
            bool blnPesquisaEncerrada;

            // Armazena o cnpj do CTe
            string cnpjDest = "";

            // Lista para armanezar as chaves que não foram encontradas
            List<string> lstSemProc = new List<string>();

            // Carrega o CTe
            XmlDocument objCTe = new XmlDocument();

            // Carrega o Protocolo do CTe
            XmlDocument objProcCTe = new XmlDocument();

            // Carrega o protocolo de cancelamento do CTe
            XmlDocument objProcCanc = new XmlDocument();

            // Carrega o protocolo de inutilização do CTe
            XmlDocument objProcInut = new XmlDocument();

            // Objeto para leitura do CTe
            ClassCte.TCTe objTCte = new ClassCte.TCTe();

            // Objeto para leitura do protocolo
            ClassProcCte.cteProc objProcCt = new ClassProcCte.cteProc();

            // Objeto para leitura do protocolo de cancelamento
            ClassProcEventoCTe.TProcEvento objProcCanCt = new ClassProcEventoCTe.TProcEvento();

            // Objeto para leitura do protocolo de inutilização
            ClassRetConsStatServ.TRetInutCTe objProcInutCt = new ClassRetConsStatServ.TRetInutCTe();

            // Limpa os diretório de destino Caso exista o parametro de limpeza da pasta contábil
            if (this.LimparPasta)
            {
                // LimparPasta is true and nothing in this class changes it, so every run deletes
                // the destination recursively, including files from earlier runs.
                Directory.Delete(this.PastaDestCont, true);
                // Waits one second between the recursive delete and recreating the same path.
                Thread.Sleep(1000);
                Directory.CreateDirectory(this.PastaDestCont);
            }

            // Normalizes a blank filter to null, so every later check only tests for null to
            // decide between all documents and one CNPJ.
            if(this.CNPJCont == null || this.CNPJCont.Trim() == "")
            {
                this.CNPJCont = null;
            }

            // The bounds are inclusive, and the loop advances the field itself, so after the
            // handler runs DataInicialCont is one day past DataFinalCont. A start date later than
            // the end date processes nothing.
            while (this.DataInicialCont <= this.DataFinalCont)
            {
                // Informa a data sendo processada
                this.lblProcessando.Text = "Processando dia " + string.Format("{0:00}", this.DataInicialCont.Day) + "/" +
                    string.Format("{0:00}", this.DataInicialCont.Month) + "/" + string.Format("{0:0000}", this.DataInicialCont.Year);
                // The whole loop runs on the UI thread inside the Shown event, so Refresh is what
                // repaints the label for each day.
                this.Refresh();
                
                // Pasta do dia de pesquisa
                PastaLeitura = Program.PastaXmlRemessa + "\\" + string.Format("{0:0000}", this.DataInicialCont.Year);
                // CTe, cancellation and correction-letter files are read from the remessa tree;
                // only inutilizations come from the retorno tree built below.
                PastaLeitura += "\\" + string.Format("{0:00}", this.DataInicialCont.Month) ;
                PastaLeitura += "\\" + string.Format("{0:00}", this.DataInicialCont.Day);

                // Same yyyy\MM\dd layout under the retorno root, used only by the inutilization
                // section.
                PastaRetorno = Program.PastaXmlRetorno + "\\" + string.Format("{0:0000}", this.DataInicialCont.Year) ;
                PastaRetorno += "\\" + string.Format("{0:00}", this.DataInicialCont.Month) ;
                PastaRetorno += "\\" + string.Format("{0:00}", this.DataInicialCont.Day);

                // CTe
                if (this.ProcessarCTe)
                {
                    try
                    {
                        // A missing day folder throws here and the catch at the end of the section
                        // skips CTe for this day.
                        lstArquivos = Directory.GetFiles(PastaLeitura, "*-cte.xml");
                        if (lstArquivos.Length != 0)
                        {
                            // The destination folder is chosen only when there are files; with
                            // none, the loop below does not run, so the stale PastaGravacao is not
                            // used.
                            if (this.JuntarArquivos)
                            {
                                // Processa arquivos de CTe

                                PastaGravacao = this.PastaDestCont;
                            }
                            else
                            {
                                // Processa arquivos de CTe
                                PastaGravacao = this.PastaDestCont + "\\" + string.Format("{0:0000}", this.DataInicialCont.Year);
                                // Each level is created in turn, giving destination\yyyy\MM\dd for
                                // the day being processed.
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }

                                PastaGravacao = PastaGravacao + "\\" + string.Format("{0:00}", this.DataInicialCont.Month);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }

                                PastaGravacao = PastaGravacao + "\\" + string.Format("{0:00}", this.DataInicialCont.Day);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }
                            }
                        }
                        for (int i = 0; i < lstArquivos.Length; i++)
                        {
                            objCTe.Load(lstArquivos[i]);
                            // The parsed CTe is used only for its emission date; the key comes
                            // from the file name.
                            objTCte = objTCte.GerarObjeto(objCTe) as ClassCte.TCTe;
                            // Pesquisa pelo CTe de processamento
                            string chCTe = Path.GetFileName(lstArquivos[i]).Substring(0, 44);

                            // The first 10 characters of dhEmi are the date part, so the forward
                            // search starts at midnight of the emission day and covers 30 days. A
                            // file name shorter than 44 characters or a malformed dhEmi throws and
                            // ends this section for the day.
                            string arqProc = BuscaProcessamento(DateTime.Parse(objTCte.infCte.ide.dhEmi.Substring(0, 10)), chCTe);
                            if (arqProc == null)
                            {
                                // Keys with no authorization found are collected here and nothing
                                // is copied for them.
                                lstSemProc.Add(chCTe);
                            }
                            else
                            {
                                // Carrega o protocolo
                                objProcCTe.Load(arqProc);
                                objProcCt = objProcCt.GerarObjeto(objProcCTe) as ClassProcCte.cteProc;
                                // The destination file keeps only the last 33 characters of the
                                // source path, so files from different day folders with the same
                                // name land on the same target when folders are joined.
                                strArqProc = PastaGravacao + "\\" + arqProc.Substring(arqProc.Length - 33);
                                // Caso seja para todos ou caso tenha sido passado um cnpj e este está válido
                                if(this.CNPJCont == null || this.CNPJCont == objProcCt.CTe.infCte.dest.Item)
                                {
                                    try
                                    {
                                        // Copy does not overwrite, so an existing target file, for
                                        // example from a run without cleanup, throws and shows the
                                        // message instead.
                                        File.Copy(arqProc, strArqProc);
                                    }
                                    catch
                                    {
                                        // The message box is modal, so processing waits on each
                                        // failed copy until the user closes it, then continues
                                        // with the next file.
                                        MessageBox.Show("Falha na cópia do arquivo de processamento da nota fiscal de " + arqProc + " para " + PastaGravacao + ".", "Erro na cópia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                
                            }
                        }
                    }
                    catch
                    {
                        // Any exception not caught inside, from listing, parsing or lookup,
                        // abandons the rest of the CTe files of this day, and the loop goes on to
                        // the next section.
                        lstArquivos = null;
                    }
                }

                // Eventos de cancelamento
                if (this.ProcessarCancelamento)
                {
                    try
                    {
                        // The cancellation files are listed from the same remessa day folder as
                        // the CTe files.
                        lstArquivos = Directory.GetFiles(PastaLeitura, "*procEvento.xml");
                        if (lstArquivos.Length != 0)
                        {
                            if (this.JuntarArquivos)
                            {
                                // Processa arquivos de eventos de cancelamento
                                PastaGravacao = this.PastaDestCont;
                            }
                            else
                            {
                                // Processa arquivos de eventos de cancelamento
                                PastaGravacao = this.PastaDestCont + "\\" + string.Format("{0:0000}", this.DataInicialCont.Year);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }

                                PastaGravacao = PastaGravacao + "\\" + string.Format("{0:00}", this.DataInicialCont.Month);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }

                                PastaGravacao = PastaGravacao + "\\" + string.Format("{0:00}", this.DataInicialCont.Day);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }
                            }

                            // objProcCanc and objProcCanCt are shared with the correction-letter
                            // section, which reads its files with the same event structure.
                            for (int i = 0; i < lstArquivos.Length; i++)
                            {
                                objProcCanc.Load(lstArquivos[i]);
                                objProcCanCt = objProcCanCt.GerarObjeto(objProcCanc) as ClassProcEventoCTe.TProcEvento;

                                // Pasta do dia de pesquisa
                                DateTime Dia = this.DataInicialCont;

                                // Localiza o cnpj destinatário em CTe do Dia atual até localizar
                                blnPesquisaEncerrada = false;

                                // The destination CNPJ is looked up only when a filter is set;
                                // without a filter every cancellation file is copied.
                                if (this.CNPJCont != null)
                                {
                                    while (!blnPesquisaEncerrada)
                                    {
                                        try
                                        { 
                                            // Each attempt scans 90 day folders back from Dia;
                                            // when nothing matches, the null result makes the Load
                                            // below throw and the catch moves Dia one day back.
                                            strArqProc = this.BuscaProcessamentoAnterior(Dia, objProcCanCt.eventoCTe.infEvento.chCTe);

                                            objProcCTe.Load(strArqProc);
                                            objProcCt = objProcCt.GerarObjeto(objProcCTe) as ClassProcCte.cteProc;

                                            blnPesquisaEncerrada = true;
                                            // Reading dest.Item of a protocol that lacks it throws
                                            // and is handled like a failed lookup.
                                            cnpjDest = objProcCt.CTe.infCte.dest.Item;
                                        }
                                        catch
                                        {
                                            // Each retry shifts the 90-day window back by one day,
                                            // so a key that is never found is searched many times
                                            // until the five-year limit.
                                            Dia = Dia.AddDays(-1);
                                            // Se chegou a tempo limite de pesquisa ( 5 anos ), atribui um valor para o cnpj e encerra pesquisa
                                            if (Dia < DateTime.Now.AddDays(-1825))
                                            {
                                                // This placeholder is compared with the CNPJ filter
                                                // below like any other value.
                                                cnpjDest = "99999999999999";
                                                blnPesquisaEncerrada = true;
                                            }
                                        }
                                    }
                                }
                                

                                // Pasta processamento
                                strArqProc = PastaGravacao + "\\" + lstArquivos[i].Substring(lstArquivos[i].Length - 36);
                                
                                // Caso seja para todos ou caso tenha sido passado um cnpj e este está válido
                                if (this.CNPJCont == null || this.CNPJCont == cnpjDest)
                                {
                                    try
                                    {
                                        // As in the CTe section, an existing target makes Copy
                                        // throw and shows the message.
                                        File.Copy(lstArquivos[i], strArqProc);
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + lstArquivos[i] + " para " + PastaGravacao + ".", "Erro na cópia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // An exception here drops the remaining cancellation files of this day.
                        lstArquivos = null;
                    }
                }

                // Gravação dos CCe
                if (this.ProcessarCCe)
                {
                    try
                    {
                        // GetFiles patterns are matched without regard to case on Windows, so the
                        // lowercase pattern also lists mixed-case names.
                        lstArquivos = Directory.GetFiles(PastaLeitura, "*proccce.xml");
                        if (lstArquivos.Length != 0)
                        {
                            if (this.JuntarArquivos)
                            {
                                // Processa arquivos de CCe
                                PastaGravacao = this.PastaDestCont;
                            }
                            else
                            {
                                // Processa arquivos de CCe
                                PastaGravacao = this.PastaDestCont + "\\" + string.Format("{0:0000}", this.DataInicialCont.Year);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }

                                PastaGravacao = PastaGravacao + "\\" + string.Format("{0:00}", this.DataInicialCont.Month);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }

                                PastaGravacao = PastaGravacao + "\\" + string.Format("{0:00}", this.DataInicialCont.Day);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }
                            }

                            for (int i = 0; i < lstArquivos.Length; i++)
                            {
                                // Correction-letter files are parsed with the same event types as
                                // cancellations, using only the CTe key from infEvento.
                                objProcCanc.Load(lstArquivos[i]);
                                objProcCanCt = objProcCanCt.GerarObjeto(objProcCanc) as ClassProcEventoCTe.TProcEvento;
                                // The backward search starts at the day being processed; unlike
                                // the cancellation section there is no retry, and the lookup runs
                                // even when no CNPJ filter is set.
                                strArqProc = this.BuscaProcessamentoAnterior(this.DataInicialCont, objProcCanCt.eventoCTe.infEvento.chCTe);
                                // When no authorization was found within 90 days, this Load throws
                                // and the outer catch skips the remaining correction letters of
                                // the day.
                                objProcCTe.Load(strArqProc);
                                objProcCt = objProcCt.GerarObjeto(objProcCTe) as ClassProcCte.cteProc;
                                // The destination name keeps the last 32 characters of the source
                                // path.
                                strArqProc = PastaGravacao + "\\" + lstArquivos[i].Substring(lstArquivos[i].Length - 32);
                                // This section checks blankness again, though the filter was
                                // already turned into null when blank; the two branches differ
                                // only in the CNPJ comparison.
                                if(this.CNPJCont != null && this.CNPJCont.Trim() != "")
                                {
                                    if (this.CNPJCont == objProcCt.CTe.infCte.dest.Item)
                                    {
                                        try
                                        {
                                            File.Copy(lstArquivos[i], strArqProc);
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + lstArquivos[i] + " para " + PastaGravacao + ".", "Erro na cópia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }
                                    
                                } else
                                {
                                    try
                                    {
                                        // Reached only without a CNPJ filter: the file is copied
                                        // once its authorization has been found.
                                        File.Copy(lstArquivos[i], strArqProc);
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + lstArquivos[i] + " para " + PastaGravacao + ".", "Erro na cópia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        lstArquivos = null;
                    }
                }

                // Inutilizações
                if (this.ProcessarInutilizacao)
                {
                    try
                    {
                        // Inutilization returns are the only files read from the retorno tree.
                        lstArquivos = Directory.GetFiles(PastaRetorno, "*inu.xml");
                        if (lstArquivos.Length != 0)
                        {
                            if (this.JuntarArquivos)
                            {
                                // Processa arquivos de Inutilização
                                PastaGravacao = this.PastaDestCont;
                            }
                            else
                            {
                                // Processa arquivos de Inutilização
                                PastaGravacao = this.PastaDestCont + "\\" + string.Format("{0:0000}", this.DataInicialCont.Year);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }

                                PastaGravacao = PastaGravacao + "\\" + string.Format("{0:00}", this.DataInicialCont.Month);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }

                                PastaGravacao = PastaGravacao + "\\" + string.Format("{0:00}", this.DataInicialCont.Day);
                                if (!Directory.Exists(PastaGravacao))
                                {
                                    Directory.CreateDirectory(PastaGravacao);
                                }
                            }

                            for (int i = 0; i < lstArquivos.Length; i++)
                            {
                                objProcInut.Load(lstArquivos[i]);
                                objProcInutCt = objProcInutCt.GerarObjeto(objProcInut) as ClassRetConsStatServ.TRetInutCTe;
                                // Only returns with cStat "102" are copied; other statuses are
                                // skipped without a message.
                                if (objProcInutCt.infInut.cStat == "102")
                                {
                                    // The destination name keeps the last 51 characters of the
                                    // source path.
                                    strArqProc = PastaGravacao + "\\" + lstArquivos[i].Substring(lstArquivos[i].Length - 51);
                                    if (this.CNPJCont != null && this.CNPJCont.Trim() != "")
                                    {
                                        // An inutilization names only its issuer's CNPJ.
                                        if (this.CNPJCont == objProcInutCt.infInut.CNPJ)
                                        {
                                            try
                                            {
                                                File.Copy(lstArquivos[i], strArqProc);
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + lstArquivos[i] + " para " + PastaGravacao + ".", "Erro na cópia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Without a filter every accepted inutilization return
                                            // is copied.
                                            File.Copy(lstArquivos[i], strArqProc);
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + lstArquivos[i] + " para " + PastaGravacao + ".", "Erro na cópia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }
                                }
                                
                            }
                        }
                    }
                    catch
                    {
                        lstArquivos = null;
                    }
                }

                // Data de pesquisa
                this.DataInicialCont = this.DataInicialCont.AddDays(1);
            }
            // Ends the whole process with exit code -1 as soon as the last day is done, so the
            // form never stays open for the user and Dispose is not reached through a normal
            // close.
            Environment.Exit(-1);
        }

        /// <summary>
        /// Método de limpeza dos objetos ou campos criados no designer de edição do componente.
        /// </summary>
        /// <param name="disposing">Propriedade booleana que representa a necessidade de destruir o componente.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer code assigns it, so the check avoids disposing
            // a container that was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes the controls that InitializeComponent added to Controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Método do designer de edição do componente durante o tempo de trabalho.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContabilidade));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProcessando = new System.Windows.Forms.Label();
            this.pbLogomarca = new System.Windows.Forms.PictureBox();
            this.pbImagem = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagem)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(184, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Aguarde...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(122, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Processando arquivos Contábeis";
            // 
            // lblProcessando
            // 
            this.lblProcessando.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProcessando.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessando.ForeColor = System.Drawing.Color.Red;
            this.lblProcessando.Location = new System.Drawing.Point(0, 82);
            this.lblProcessando.Name = "lblProcessando";
            this.lblProcessando.Size = new System.Drawing.Size(443, 13);
            this.lblProcessando.TabIndex = 18;
            this.lblProcessando.Text = "Processando dia 99/99/9999";
            this.lblProcessando.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbLogomarca
            // 
            this.pbLogomarca.Location = new System.Drawing.Point(363, 0);
            this.pbLogomarca.Name = "pbLogomarca";
            this.pbLogomarca.Size = new System.Drawing.Size(80, 80);
            this.pbLogomarca.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogomarca.TabIndex = 15;
            this.pbLogomarca.TabStop = false;
            // 
            // pbImagem
            // 
            this.pbImagem.Image = ((System.Drawing.Image)(resources.GetObject("pbImagem.Image")));
            this.pbImagem.Location = new System.Drawing.Point(0, 0);
            this.pbImagem.Name = "pbImagem";
            this.pbImagem.Size = new System.Drawing.Size(80, 80);
            this.pbImagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImagem.TabIndex = 14;
            this.pbImagem.TabStop = false;
            // 
            // FormContabilidade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 95);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblProcessando);
            this.Controls.Add(this.pbLogomarca);
            this.Controls.Add(this.pbImagem);
            this.Name = "FormContabilidade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contabilidade";
            this.Shown += new System.EventHandler(this.FormContabilidade_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Campo de objeto Label para marcar parte do formulário.
        /// </summary>
        private Label label3;

        /// <summary>
        /// Campo de objeto Label para marcar parte do formulário.
        /// </summary>
        private Label label2;

        /// <summary>
        /// Campo de objeto Label identificar o campo de texto na parte inferior do formulário.
        /// </summary>
        private Label lblProcessando;

        /// <summary>
        /// Campo de objeto PictureBox para identificar a logo da empresa.
        /// </summary>
        private PictureBox pbLogomarca;

        /// <summary>
        /// Campo de objeto PictureBox para inserir imagem de animação
        /// </summary>
        private PictureBox pbImagem;

        /// <summary>
        /// Campo do componente para trabalho.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
} 
