/*
 * Runs five exchanges with a device through Sdk_Inner_Rep.InnerRepPlusSDK and shows the results on
 * this form. Every method follows the same sequence: it sets a result label to "Aguarde..",
 * creates a new SDK object, applies the communication settings from ParametrosComunicacao, stops
 * with "Informe o CPF!" if the SDK rejects the CPF, and optionally sets the mode in which the
 * device opens the connection. It then runs one request, reads the replies through the SDK's Ler
 * methods and sends them to labels and grids through Invoke, using the AtualizaLabels delegate and
 * the grid delegates. pComunicacao._ID picks which set of labels is written and is passed to the
 * grid delegates, so they can tell which grid to fill. The methods share no state except the form
 * controls.
 */
using System.Windows.Forms;
using NITGEN.SDK.NBioBSP;
namespace WindowsFormsApplication1
{
    public partial class frmExemploSdkInnerRep : Form
    {
        /// <summary>
        /// Result and data labels written by the methods below. The names suffixed 2 or Rep2 are
        /// the ones written when pComunicacao._ID is not 1, and the unsuffixed names are written
        /// when it is 1.
        /// </summary>
        private Label lblResultadoSolicitarEmpregador;
        private Label lblCEI;
        private Label lblCPF;
        private Label lblCNPJ;
        private Label lblRazaoSocial;
        private Label lblCPF2;
        private Label lblCEI2;
        private Label lblCNPJ2;
        private Label lblRazaoSocial2;
        /// <summary>
        /// Shows the employee count read back by SolicitarDadosEmpregados. lblQuantidade and
        /// lblQuantidade2 take the count text for the two _ID cases.
        /// </summary>
        private Label lblResultadoDadosEmpregados;
        private Label lblQuantidade;
        private Label lblQuantidade2;
        /// <summary>
        /// Per-operation status labels. Each one starts as "Aguarde.." and ends with a status word,
        /// or stays at "Aguarde.." if the status code matches no known case.
        /// </summary>
        private Label lblResultadoExclusaoEmpregados;
        private Label lblResultadoAlteracoesEmpregados;
        private Label lblQtdAlteracoes;
        private Label lblQtdExclusoes;
        private Label lblQtdAlteracoesRep2;
        private Label lblQtdExclusoesRep2;
        private Label lblLocal;
        private Label lblLocal2;
        /// <summary>
        /// The only label that Empregados writes, whatever the _ID.
        /// </summary>
        private Label lblResultadoEmpregados;

        /// <summary>
        /// Sends a fixed list of twenty employees in one full-list send and reports only the
        /// overall status. Unlike ExcluirEmpregados and AlterarEmpregados, it reads no per-employee
        /// results and fills no grid.
        /// </summary>
        private void Empregados(ParametrosComunicacao pComunicacao)
        {
            int iRetorno = 0;
            int iStatus = 0;
            AtualizaLabels objDel = new AtualizaLabels(AtualizarLabels);
            // Invoke runs AtualizarLabels on the thread that owns the form's handle and waits for
            // it to finish, so the label shows "Aguarde.." before the slow SDK calls start.
            Invoke(objDel, new object[] { lblResultadoEmpregados, "Aguarde.." });
            // A new SDK object is made on each call, so the employee list built below exists only
            // for this send.
            Sdk_Inner_Rep.InnerRepPlusSDK sdk = new Sdk_Inner_Rep.InnerRepPlusSDK();

            // Only the CPF_INVALIDO return ends the method early. Any other return value lets the
            // exchange go ahead.
            iRetorno = sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**");

            if (iRetorno == (int)SDK_RetornosIdentificadores.CPF_INVALIDO)
            {
                AtualizaLabels objDel1 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel1, new object[] { lblResultadoEmpregados, "Informe o CPF!" });
                return;
            }

            // The port and wait time are passed to the SDK only when the device is set to open the
            // connection. Otherwise the SDK keeps its own connection mode.
            if (pComunicacao._RepIniciaComunicacao == true)
            {
                iRetorno = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            }

            // The list is initialised before any entry is added. Every method here that builds a
            // list keeps this order.
            sdk.InicializarListaEmpregados();

            // Each entry passes a name, an eleven-digit value, three values equal to the entry
            // number, a display name, "1234" and a flag. Only entries 01 and 19 pass true for the
            // flag, and entry 20 passes one extra true argument. The return values go into
            // iRetorno and are not checked, so the send goes ahead however each add turned out.
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 01", "12345678901", "01", "01", "01", "Empregado 01", "1234", true);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 02", "12345678902", "02", "02", "02", "Empregado 02", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 03", "12345678903", "03", "03", "03", "Empregado 03", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 04", "12345678904", "04", "04", "04", "Empregado 04", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 05", "12345678905", "05", "05", "05", "Empregado 05", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 06", "12345678906", "06", "06", "06", "Empregado 06", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 07", "12345678907", "07", "07", "07", "Empregado 07", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 08", "12345678908", "08", "08", "08", "Empregado 08", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 09", "12345678909", "09", "09", "09", "Empregado 09", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 10", "12345678910", "10", "10", "10", "Empregado 10", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 11", "12345678911", "11", "11", "11", "Empregado 11", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 12", "12345678912", "12", "12", "12", "Empregado 12", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 13", "12345678913", "13", "13", "13", "Empregado 13", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 14", "12345678914", "14", "14", "14", "Empregado 14", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 15", "12345678915", "15", "15", "15", "Empregado 15", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 16", "12345678916", "16", "16", "16", "Empregado 16", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 17", "12345678917", "17", "17", "17", "Empregado 17", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 18", "12345678918", "18", "18", "18", "Empregado 18", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 19", "12345678919", "19", "19", "19", "Empregado 19", "1234", true);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 20", "12345678920", "20", "20", "20", "Empregado 20", "1234", false, true);

            // All twenty entries go to the device in one call. Only the status from this call
            // decides the final label text.
            iStatus = sdk.EnviarListaCompletaEmpregados();

            // Five known statuses map to words. Any other code falls through to default and leaves
            // the label at "Aguarde..".
            switch (iStatus)
            {
                case (int)SDK_RetornosIdentificadores.RESULTADO_SUCESSO:
                    AtualizaLabels objDel2 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel2, new object[] { lblResultadoEmpregados, "Sucesso" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_ERRO:
                    AtualizaLabels objDel3 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel3, new object[] { lblResultadoEmpregados, "Erro" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_TIMEOUT:
                    AtualizaLabels objDel4 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel4, new object[] { lblResultadoEmpregados, "Timeout" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_AGUARDANDO:
                    AtualizaLabels objDel5 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel5, new object[] { lblResultadoEmpregados, "Aguardando" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_REPOUSO:
                    AtualizaLabels objDel6 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel6, new object[] { lblResultadoEmpregados, "Repouso" });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Asks the device to remove two employees by identifier, then lists each reply in the grid
        /// for pComunicacao._ID. It writes the reply count to lblQtdExclusoes or
        /// lblQtdExclusoesRep2 and the overall status to lblResultadoExclusaoEmpregados.
        /// </summary>
        private void ExcluirEmpregados(ParametrosComunicacao pComunicacao)
        {
            int iRetorno = 0;
            int iStatus = 0;
            AtualizaLabels objDel = new AtualizaLabels(AtualizarLabels);
            Invoke(objDel, new object[] { lblResultadoExclusaoEmpregados, "Aguarde.." });
            // A new SDK object per call, so the exclusion list and the replies read below belong
            // to this request only.
            Sdk_Inner_Rep.InnerRepPlusSDK sdk = new Sdk_Inner_Rep.InnerRepPlusSDK();

            iRetorno = sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**");

            if (iRetorno == (int)SDK_RetornosIdentificadores.CPF_INVALIDO)
            {
                AtualizaLabels objDel1 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel1, new object[] { lblResultadoExclusaoEmpregados, "Informe o CPF!" });
                return;
            }

            if (pComunicacao._RepIniciaComunicacao == true)
            {
                iRetorno = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            }

            // The list is initialised first, and the exclusion entries are added after it.
            sdk.InicializarListaEmpregados();

            // These two identifiers are the same ones AlterarEmpregados sends, 12345678100 and
            // 12345678101. Running AlterarEmpregados first and then this method targets the same
            // two employees.
            iRetorno = sdk.IncluirPisEmpregadoListaExclusao("12345678100");
            iRetorno = sdk.IncluirPisEmpregadoListaExclusao("12345678101");

            // The grid for this _ID is cleared before the send, so rows from an earlier run are
            // gone before the loop adds new ones.
            LimpaGridEmpregadosExcluidosRecebidos objDelLimparGrid = new LimpaGridEmpregadosExcluidosRecebidos(LimparGridEmpregadosExcluidosRecebidos);
            Invoke(objDelLimparGrid, new object[] { pComunicacao._ID });

            // The status is kept in iStatus but acted on only after all the rows are shown.
            iStatus = sdk.EnviarListaExclusaoEmpregados();

            // The count is read after the send, whatever iStatus is. With a count of 0 the loop
            // below adds no rows, and the label shows "Quantidade: 0".
            int iQuantidade = sdk.LerQuantidade();

            int iRetornoEmpregado = 0;

            // An _ID of exactly 1 writes the first label. Any other value, such as 0 or 2, writes
            // the Rep2 label.
            if (pComunicacao._ID == 1)
            {
                AtualizaLabels objDel1 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel1, new object[] { lblQtdExclusoes, "Quantidade: " + iQuantidade.ToString() });
            }
            else
            {
                AtualizaLabels objDel1 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel1, new object[] { lblQtdExclusoesRep2, "Quantidade: " + iQuantidade.ToString() });
            }

            // Set once before the loop, so every LerPis call in it uses this option.
            sdk.FormatarPis12Digitos(true);

            for (int x = 0; x < iQuantidade; x++)
            {
                // LerResultado(x) is called for each index from 0 to iQuantidade - 1. LerStatus
                // and LerPis, which take no index, are called after it for the same x.
                iRetornoEmpregado = sdk.LerResultado(x);

                // An entry whose result is not NO_ERROR, compared as an int, is skipped. It gets
                // no grid row, so the grid can hold fewer rows than the count label shows.
                if(iRetornoEmpregado != (int)NBioAPI.Error.NO_ERROR)
                {
                    continue;
                }

                string sStatus = "";
                                
                // The switch has no default, so a status outside these cases leaves sStatus as "",
                // and CONECTADO_USUARIO_CADASTRADO also leaves it empty. Cases from two different
                // enums sit in one switch, which C# accepts only while their int values are all
                // different.
                switch (sdk.LerStatus())
                {
                    case (int)SDK_RetornoEmpregadoExcluido.USUARIO_EXCLUIDO:
                        sStatus = "Usuário excluído";
                        break;
                    case (int)SDK_RetornoEmpregadoExcluido.USUARIO_INEXISTENTE:
                        sStatus = "Usuário não existe";
                        break;
                    case (int)SDK_RetornoEmpregadoExcluido.SEM_EXCLUSAO:
                        sStatus = "Não realizou a operação";
                        break;
                    case (int)SDK_RetornosIdentificadores.CPF_NAO_ENCONTRADO:
                        sStatus = "Cpf não cadastrado";
                        break;
                    case (int)SDK_RetornosIdentificadores.CONECTADO_USUARIO_CADASTRADO:
                        break;
                }

                // Each row has two columns: the identifier read from the SDK and the status text.
                string[] sDados = { sdk.LerPis(), sStatus };

                AtualizaGridEmpregadosExcluidosRecebidos objDelAtualizaGrid = new AtualizaGridEmpregadosExcluidosRecebidos(AtualizarGridEmpregadosExcluidosRecebidos);
                // Each row is added through a synchronous Invoke, so rows appear in index order,
                // and the grid delegate uses _ID to pick the grid.
                Invoke(objDelAtualizaGrid, new object[] { pComunicacao._ID, sDados });
            }

            // The overall status is shown last, after every row has been added. An unknown code
            // leaves "Aguarde.." in place.
            switch (iStatus)
            {
                case (int)SDK_RetornosIdentificadores.RESULTADO_SUCESSO:
                    AtualizaLabels objDel2 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel2, new object[] { lblResultadoExclusaoEmpregados, "Sucesso" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_ERRO:
                    AtualizaLabels objDel3 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel3, new object[] { lblResultadoExclusaoEmpregados, "Erro" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_TIMEOUT:
                    AtualizaLabels objDel4 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel4, new object[] { lblResultadoExclusaoEmpregados, "Timeout" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_AGUARDANDO:
                    AtualizaLabels objDel5 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel5, new object[] { lblResultadoExclusaoEmpregados, "Aguardando" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_REPOUSO:
                    AtualizaLabels objDel6 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel6, new object[] { lblResultadoExclusaoEmpregados, "Repouso" });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends two employee entries through the individual send, then lists a reply for each
        /// entry in the grid for pComunicacao._ID. It writes the reply count to lblQtdAlteracoes or
        /// lblQtdAlteracoesRep2 and the overall status to lblResultadoAlteracoesEmpregados.
        /// </summary>
        private void AlterarEmpregados(ParametrosComunicacao pComunicacao)
        {
            int iRetorno = 0;
            int iStatus = 0;
            AtualizaLabels objDel = new AtualizaLabels(AtualizarLabels);
            Invoke(objDel, new object[] { lblResultadoAlteracoesEmpregados, "Aguarde.." });
            Sdk_Inner_Rep.InnerRepPlusSDK sdk = new Sdk_Inner_Rep.InnerRepPlusSDK();

            iRetorno = sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**");

            if (iRetorno == (int)SDK_RetornosIdentificadores.CPF_INVALIDO)
            {
                AtualizaLabels objDel1 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel1, new object[] { lblResultadoAlteracoesEmpregados, "Informe o CPF!" });
                return;
            }

            if (pComunicacao._RepIniciaComunicacao == true)
            {
                iRetorno = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            }

            sdk.InicializarListaEmpregados();

            // Both entries pass false for the flag, and their identifiers are the ones
            // ExcluirEmpregados later asks to remove.
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 100", "12345678100", "100", "100", "100", "Empregado 100", "1234", false);
            iRetorno = sdk.IncluirEmpregadosLista("Empregado SDK 101", "12345678101", "101", "101", "101", "Empregado 101", "1234", false);

            // The grid is cleared before the send, as in ExcluirEmpregados, so only this run's
            // replies remain.
            LimpaGridEmpregadosAlteracoesRecebidos objDelLimparGrid = new LimpaGridEmpregadosAlteracoesRecebidos(LimparGridEmpregadosAlteracoesRecebidos);
            Invoke(objDelLimparGrid, new object[] { pComunicacao._ID });

            // Uses the individual send rather than the full-list send in Empregados, and per-entry
            // replies are then read from the SDK.
            iStatus = sdk.EnviarListaIndividualEmpregados();

            // The count is read whatever iStatus is. A count of 0 skips the loop but still writes
            // "Quantidade: 0".
            int iQuantidade = sdk.LerQuantidade();

            int iRetornoEmpregado = 0;

            // _ID 1 writes lblQtdAlteracoes. Every other value writes lblQtdAlteracoesRep2.
            if (pComunicacao._ID == 1)
            {
                AtualizaLabels objDel1 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel1, new object[] { lblQtdAlteracoes, "Quantidade: " + iQuantidade.ToString() });
            }
            else
            {
                AtualizaLabels objDel1 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel1, new object[] { lblQtdAlteracoesRep2, "Quantidade: " + iQuantidade.ToString() });
            }

            // Turned on before the loop so that every LerPis call in it uses the same option.
            sdk.FormatarPis12Digitos(true);

            for (int x = 0; x < iQuantidade; x++)
            {
                // Selects entry x. The LerStatus and LerPis calls that follow in this pass take no
                // index.
                iRetornoEmpregado = sdk.LerResultado(x);
                
                //Verifique no manual da solução "INTERAÇÃO COM O REP - Manual - Guia para desenvolver a integração" qual a estrutura dos dados de resposta e seus respectivos comentários.

                if (iRetornoEmpregado != (int)NBioAPI.Error.NO_ERROR)
                {
                    continue;
                }

                string sStatus = "";
                // Unlike the exclusion loop, this switch has a default, so every entry that
                // reaches it gets non-empty text. Any unlisted code shows "Erro na inclusão".
                switch (sdk.LerStatus())
                {
                    case (int)SDK_RetornoEmpregadoIncluido.USUARIO_INCLUIDO:
                        sStatus = "Incluído com sucesso";
                        break;
                    case (int)SDK_RetornoEmpregadoIncluido.USUARIO_ALTERADO:
                        sStatus = "Alterado com sucesso";
                        break;
                    case (int)SDK_RetornoEmpregadoIncluido.BASE_CHEIA:
                        sStatus = "Base Cheia";
                        break;
                    case (int)SDK_RetornoEmpregadoIncluido.USUARIO_SEM_ALTERACOES:
                        sStatus = "Usuário sem alterações";
                        break;
                    case (int)SDK_RetornoEmpregadoIncluido.SEM_ALTERACAO:
                        sStatus = "Não realizou a operação";
                        break;
                    case (int)SDK_RetornoEmpregadoIncluido.REP_SEM_EMPREGADOR:
                        sStatus = "REP sem empregador cadastrado";
                        break;
                    // A code from SDK_RetornosIdentificadores sits beside the
                    // SDK_RetornoEmpregadoIncluido codes. The switch compiles only while all these
                    // int values are different.
                    case (int)SDK_RetornosIdentificadores.CPF_NAO_ENCONTRADO:
                        sStatus = "Cpf não cadastrado";
                        break;
                    default:
                        sStatus = "Erro na inclusão";
                        break;
                }

                // Two columns, identifier and status text, in the same shape as the exclusion grid
                // rows.
                string[] sDados = { sdk.LerPis(), sStatus };

                AtualizaGridEmpregadosAlteracoesRecebidos objDelAtualizaGrid = new AtualizaGridEmpregadosAlteracoesRecebidos(AtualizarGridEmpregadosAlteracoesRecebidos);
                Invoke(objDelAtualizaGrid, new object[] { pComunicacao._ID, sDados });
            }

            // The final status is shown after the rows. A code outside these five cases leaves the
            // label at "Aguarde..".
            switch (iStatus)
            {
                case (int)SDK_RetornosIdentificadores.RESULTADO_SUCESSO:
                    AtualizaLabels objDel2 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel2, new object[] { lblResultadoAlteracoesEmpregados, "Sucesso" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_ERRO:
                    AtualizaLabels objDel3 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel3, new object[] { lblResultadoAlteracoesEmpregados, "Erro" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_TIMEOUT:
                    AtualizaLabels objDel4 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel4, new object[] { lblResultadoAlteracoesEmpregados, "Timeout" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_AGUARDANDO:
                    AtualizaLabels objDel5 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel5, new object[] { lblResultadoAlteracoesEmpregados, "Aguardando" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_REPOUSO:
                    AtualizaLabels objDel6 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel6, new object[] { lblResultadoAlteracoesEmpregados, "Repouso" });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Asks the device for its employee list and writes the count to lblQuantidade or
        /// lblQuantidade2. It adds one grid row of eight values per entry that reads without error,
        /// then shows the overall status in lblResultadoDadosEmpregados.
        /// </summary>
        private void SolicitarDadosEmpregados(ParametrosComunicacao pComunicacao)
        {
            int iRetorno = 0;
            int iRetornoResultado = 0;
            int iStatus = 0;
            AtualizaLabels objDel = new AtualizaLabels(AtualizarLabels);
            Invoke(objDel, new object[] { lblResultadoDadosEmpregados, "Aguarde.." });
            Sdk_Inner_Rep.InnerRepPlusSDK sdk = new Sdk_Inner_Rep.InnerRepPlusSDK();

            iRetorno = sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**");

            if (iRetorno == (int)SDK_RetornosIdentificadores.CPF_INVALIDO)
            {
                AtualizaLabels objDel1 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel1, new object[] { lblResultadoDadosEmpregados, "Informe o CPF!" });
                return;
            }

            if (pComunicacao._RepIniciaComunicacao == true)
            {
                iRetorno = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            }

            // No list is built here. The request alone fills the SDK with the device's entries,
            // which are read below.
            iStatus = sdk.SolicitarListaEmpregados();

            // The count comes from LerQtdeEmpregados, not LerQuantidade. It is read and shown
            // whatever iStatus is.
            int iQuantidade = sdk.LerQtdeEmpregados();

            if (pComunicacao._ID == 1)
            {
                AtualizaLabels objDel2 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel2, new object[] { lblQuantidade, "Quantidade: " + iQuantidade.ToString() });   
            }
            else
            {
                AtualizaLabels objDel2 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel2, new object[] { lblQuantidade2, "Quantidade: " + iQuantidade.ToString() });
            }
            
            // Here the grid is cleared after the request but still before any row is added, so it
            // ends up holding only this reply.
            LimpaGridEmpregadosRecebidos objDelLimparGrid = new LimpaGridEmpregadosRecebidos(LimparGridEmpregadosRecebidos);
            Invoke(objDelLimparGrid, new object[] { pComunicacao._ID });

            // Set before the loop so that LerPis returns its value under this option for every
            // row.
            sdk.FormatarPis12Digitos(true);

            for (int x = 0; x < iQuantidade; x++)
            {
                // LerPosicaoEmpregado(x) selects entry x. The eight Ler calls below take no index
                // and so follow it.
                iRetornoResultado = sdk.LerPosicaoEmpregado(x);

                //Verifique no manual da solução "INTERAÇÃO COM O REP - Manual - Guia para desenvolver a integração" qual a estrutura dos dados de resposta e seus respectivos comentários.

                if (iRetornoResultado != (int)NBioAPI.Error.NO_ERROR)
                {
                    // Entries whose position read fails are skipped. The grid can then have fewer
                    // rows than the count label shows.
                    continue;
                }

                // Eight values in the order of these Ler calls. The grid delegate gets them by
                // position, so changing this order changes which column each value lands in.
                string[] sDados = { sdk.LerNome(), sdk.LerNomeExibicao(), sdk.LerPis(), sdk.LerSenha(), sdk.LerVerificarBiometria(), sdk.LerCartaoBarras(), sdk.LerCartaoProx(), sdk.LerTeclado()};

                AtualizaGridEmpregadosRecebidos objDelAtualizaGrid = new AtualizaGridEmpregadosRecebidos(AtualizarGridEmpregadosRecebidos);
                // The grid delegate uses _ID to pick the grid for this request.
                Invoke(objDelAtualizaGrid, new object[] { pComunicacao._ID, sDados });
            }

            // The status label is set last, after all rows. A code outside the five cases leaves
            // "Aguarde..".
            switch (iStatus)
            {
                case (int)SDK_RetornosIdentificadores.RESULTADO_SUCESSO:
                    AtualizaLabels objDel3 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel3, new object[] { lblResultadoDadosEmpregados, "Sucesso" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_ERRO:
                    AtualizaLabels objDel4 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel4, new object[] { lblResultadoDadosEmpregados, "Erro" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_TIMEOUT:
                    AtualizaLabels objDel5 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel5, new object[] { lblResultadoDadosEmpregados, "Timeout" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_AGUARDANDO:
                    AtualizaLabels objDel6 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel6, new object[] { lblResultadoDadosEmpregados, "Aguardando" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_REPOUSO:
                    AtualizaLabels objDel7 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel7, new object[] { lblResultadoDadosEmpregados, "Repouso" });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Asks the device for its employer record and shows five of its fields. It writes to the
        /// unsuffixed labels when _ID is 1 and to the labels suffixed 2 otherwise, then shows the
        /// overall status in lblResultadoSolicitarEmpregador.
        /// </summary>
        private void SolicitarDadosEmpregador(ParametrosComunicacao pComunicacao)
        {
            int iRetorno = 0;
            int iStatus = 0;
            AtualizaLabels objDel = new AtualizaLabels(AtualizarLabels);
            Invoke(objDel, new object[] { lblResultadoSolicitarEmpregador, "Aguarde.." });
            Sdk_Inner_Rep.InnerRepPlusSDK sdk = new Sdk_Inner_Rep.InnerRepPlusSDK();

            iRetorno = sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**");

            if (iRetorno == (int)SDK_RetornosIdentificadores.CPF_INVALIDO)
            {
                AtualizaLabels objDel1 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel1, new object[] { lblResultadoSolicitarEmpregador, "Informe o CPF!" });
                return;
            }

            if (pComunicacao._RepIniciaComunicacao == true)
            {
                iRetorno = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            }

            // No loop is needed here. The single request leaves one record in the SDK for the five
            // Ler calls below.
            iStatus = sdk.SolicitarDadosEmpregador();

            // The five fields are read and written whatever iStatus is. After a failed request,
            // the labels get whatever the SDK returns rather than keeping their old text.
            if (pComunicacao._ID == 1)
            {
                AtualizaLabels objDel2 = new AtualizaLabels(AtualizarLabels);
                // Each Ler call runs on this thread before Invoke, and only the label update
                // itself runs on the form's thread.
                Invoke(objDel2, new object[] { lblRazaoSocial, sdk.LerRazaoSocial() });    

                AtualizaLabels objDel3 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel3, new object[] { lblCNPJ, sdk.LerCNPJ() });

                AtualizaLabels objDel4 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel4, new object[] { lblCPF, sdk.LerCPF() });

                AtualizaLabels objDel5 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel5, new object[] { lblCEI, sdk.LerCEI() });

                AtualizaLabels objDel6 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel6, new object[] { lblLocal, sdk.LerLocal() });

            }
            else
            {
                // Same five fields in the same order, written to the labels suffixed 2 for any _ID
                // other than 1.
                AtualizaLabels objDel2 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel2, new object[] { lblRazaoSocial2, sdk.LerRazaoSocial() });

                AtualizaLabels objDel3 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel3, new object[] { lblCNPJ2, sdk.LerCNPJ() });

                AtualizaLabels objDel4 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel4, new object[] { lblCPF2, sdk.LerCPF() });

                AtualizaLabels objDel5 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel5, new object[] { lblCEI2, sdk.LerCEI() });

                AtualizaLabels objDel6 = new AtualizaLabels(AtualizarLabels);
                Invoke(objDel6, new object[] { lblLocal2, sdk.LerLocal() });
            }

            // The status word is written after the five field labels. An unknown code leaves the
            // label at "Aguarde..".
            switch (iStatus)
            {
                case (int)SDK_RetornosIdentificadores.RESULTADO_SUCESSO:
                    AtualizaLabels objDel7 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel7, new object[] { lblResultadoSolicitarEmpregador, "Sucesso" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_ERRO:
                    AtualizaLabels objDel8 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel8, new object[] { lblResultadoSolicitarEmpregador, "Erro" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_TIMEOUT:
                    AtualizaLabels objDel9 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel9, new object[] { lblResultadoSolicitarEmpregador, "Timeout" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_AGUARDANDO:
                    AtualizaLabels objDel10 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel10, new object[] { lblResultadoSolicitarEmpregador, "Aguardando" });
                    break;
                case (int)SDK_RetornosIdentificadores.RESULTADO_REPOUSO:
                    AtualizaLabels objDel11 = new AtualizaLabels(AtualizarLabels);
                    Invoke(objDel11, new object[] { lblResultadoSolicitarEmpregador, "Repouso" });
                    break;
                default:
                    break;
            }
        }
    }
}
