/*
 * Sends commands to one or two time-clock devices through InnerRepPlusSDK. Each command uses a new
 * SDK object from AbrirSdk and reports its code through MostrarResultado. The handlers build
 * ParametrosComunicacao for device 1 and device 2. They run device 1, and also device 2 when the
 * second IP box has text, either one after the other on the UI thread or on new threads when Multi
 * thread is checked. Because of this, every label and list change goes through Invoke. Collection
 * reads numbered records until a request fails, the records run out, or the shared _pararColeta
 * flag is set.
 */
using System;
using System.Windows.Forms;

using Sdk_Inner_Rep;

namespace WindowsFormsApplication1
{
    public partial class frmExemploSdkInnerRep : Form
    {
        /// <summary>
        /// AbrirSdk compares the return of DefinirParametrosComunicacao with this code, 6, to
        /// detect a missing CPF.
        /// </summary>
        private const int INNER_REP_ERROR_INFORME_CPF = (int)SDK_RetornosIdentificadores.CPF_INVALIDO;
        /// <summary>
        /// Codes 0 to 4 match the positions of the texts in MostrarResultado, which uses the code
        /// itself as the index.
        /// </summary>
        private const int INNER_REP_INTERFACE_SUCESSO = (int)SDK_RetornosIdentificadores.RESULTADO_SUCESSO;
        private const int INNER_REP_INTERFACE_ERRO = (int)SDK_RetornosIdentificadores.RESULTADO_ERRO;
        private const int INNER_REP_INTERFACE_TIMEOUT = (int)SDK_RetornosIdentificadores.RESULTADO_TIMEOUT;
        private const int INNER_REP_INTERFACE_REPOUSO = (int)SDK_RetornosIdentificadores.RESULTADO_REPOUSO;
        private const int INNER_REP_INTERFACE_AGUARDANDO = (int)SDK_RetornosIdentificadores.RESULTADO_AGUARDANDO;

        /// <summary>Set by Parar coleta; the collection reads it before each record.</summary>
        private volatile bool _pararColeta;

        public frmExemploSdkInnerRep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Target of the AtualizaLabels delegate, which runs on the UI thread through Invoke.
        /// </summary>
        private void AtualizarLabels(Label lbl, String v)
        {
            lbl.Text = v;
        }

        private void AtualizarTextBox(TextBox txt, String v)
        {
            txt.Text = v;
        }

        /// <summary>
        /// The opening of every send: "Aguarde..", an own SDK object, the CPF check on code 6 and the
        /// device-starts-connection mode when set. Null when the CPF is missing.
        /// </summary>
        private InnerRepPlusSDK AbrirSdk(ParametrosComunicacao pComunicacao, Label lblResultado)
        {
            // Invoke waits until the UI thread has set the label. When called from the UI thread,
            // it runs at once.
            this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultado, "Aguarde..");
            InnerRepPlusSDK sdk = new InnerRepPlusSDK();
            if (sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**") == INNER_REP_ERROR_INFORME_CPF)
            {
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultado, "Informe o CPF!");
                return null;
            }
            if (pComunicacao._RepIniciaComunicacao)
            {
                // The computer port and wait time are given to the SDK only when this device is
                // set to open the connection itself.
                sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            }
            return sdk;
        }

        /// <summary>Codes 0 to 4 are shown as Sucesso, Erro, Timeout, Repouso and Aguardando; any other leaves "Aguarde..".</summary>
        private void MostrarResultado(Label lblResultado, int status)
        {
            // Example: status 2 shows Timeout, while status 6 or -1 falls outside the array and
            // the label keeps "Aguarde..".
            string[] textos = { "Sucesso", "Erro", "Timeout", "Repouso", "Aguardando" };
            if (status >= 0 && status < textos.Length)
            {
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultado, textos[status]);
            }
        }

        /// <summary>Sets the device clock to the computer's time plus the given hours.</summary>
        private void RelogioComIncremento(ParametrosComunicacao pComunicacao, int horas)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoRelogioComIncremento);
            if (sdk == null)
                return;
            // AddHours carries over into the date. For example, 3 hours added at 22:30 gives 01:30
            // on the next day, so the day, month and year sent all come from the adjusted value.
            DateTime relogio = DateTime.Now.AddHours(horas);
            MostrarResultado(lblResultadoRelogioComIncremento,
                sdk.EnviarRelogio(relogio.Day, relogio.Month, relogio.Year, relogio.Hour, relogio.Minute, relogio.Second));
        }

        private void HorarioVerao(ParametrosComunicacao pComunicacao)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoHorarioVerao);
            if (sdk == null)
                return;
            sdk.DefinirHorarioVerao(27, 8, 2014, 17, 3, 27, 8, 2014, 18, 5);
            // DefinirHorarioVerao only stages the period; EnviarConfiguracoesGerais transmits it
            // and returns the code shown.
            MostrarResultado(lblResultadoHorarioVerao, sdk.EnviarConfiguracoesGerais());
        }

        private void EnviarFormatoCartao(ParametrosComunicacao pComunicacao)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoFormatoCartao);
            if (sdk == null)
                return;
            sdk.DefinirFormatoCartao("01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16", 0, "01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16");
            // As with the other configuration sends, the format is staged first and transmitted by
            // EnviarConfiguracoesGerais.
            MostrarResultado(lblResultadoFormatoCartao, sdk.EnviarConfiguracoesGerais());
        }

        private void EnviarSenhas(ParametrosComunicacao pComunicacao)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoSenhas);
            if (sdk == null)
                return;
            sdk.DefinirSenhas("111111", "111111", "111111");
            MostrarResultado(lblResultadoSenhas, sdk.EnviarConfiguracoesGerais());
        }

        /// <summary>Sends the adjustment of the family chosen in cboBiometria: 0 Nitgen, 1 LC, any other LM.</summary>
        private void EnviarAjusteBio(ParametrosComunicacao pComunicacao)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoAjusteBio);
            if (sdk == null)
                return;
            if (cboBiometria.SelectedIndex == 0)
                sdk.DefinirAjusteBiometricoNitgen(1, 1, 8, 5, 5, 0);
            else if (cboBiometria.SelectedIndex == 1)
                sdk.DefinirAjusteBiometricoLC(3, 5, true);
            else
                sdk.DefinirAjusteBiometricoLM(9, 9, 7, true, 3, 0, 2);
            MostrarResultado(lblResultadoAjusteBio, sdk.EnviarConfiguracoesGerais());
        }

        private void btnConfiguracoesGerais_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            // When unchecked, both devices run in turn on the UI thread, and the handler returns
            // only after both finish.
            if (chkMultiThread.Checked)
            {
                // The threads are not joined; the handler returns right away and each run reports
                // through Invoke.
                System.Threading.Thread t1 = new System.Threading.Thread(delegate() { ConfiguracoesGerais(comunicacao); });
                t1.Start();
                // Device 2 is skipped only when the second IP box is exactly empty.
                if (txbIp2.Text != "")
                {
                    System.Threading.Thread t2 = new System.Threading.Thread(delegate() { ConfiguracoesGerais(comunicacao2); });
                    t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                ConfiguracoesGerais(comunicacao);
                if (txbIp2.Text != "")
                {
                    ConfiguracoesGerais(comunicacao2);
                }
            }
            #endregion
        }

        #region ### Coleta ###
        /// <summary>
        /// Uses the same dispatch as btnConfiguracoesGerais_Click, with Coleta as the command.
        /// </summary>
        private void btnColeta_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                System.Threading.Thread t1 = new System.Threading.Thread(delegate() { Coleta(comunicacao); });
                t1.Start();
                if (txbIp2.Text != "")
                {
                    System.Threading.Thread t2 = new System.Threading.Thread(delegate() { Coleta(comunicacao2); });
                    t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                Coleta(comunicacao);
                if (txbIp2.Text != "")
                {
                    Coleta(comunicacao2);
                }
            }
            #endregion
        }

        /// <summary>
        /// Asks the device for its records one at a time by number from 1, listing each one, until the
        /// last record or until Parar coleta sets _pararColeta.
        /// </summary>
        private void Coleta(ParametrosComunicacao pComunicacao)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoColeta);
            if (sdk == null)
                return;
            // Cleared at each start so that an earlier stop does not end this run at once. Device
            // 1 and device 2 share this flag.
            _pararColeta = false;
            // Clears only this device's list: _ID 1 selects lstColeta, and any other value selects
            // lstColeta2.
            this.Invoke(new LimpaListBoxColeta(LimparListBoxColeta), pComunicacao._ID);

            int iStatus = INNER_REP_INTERFACE_SUCESSO;
            // Example with three records: requests 1 to 3 succeed and are listed, then request 4
            // fails the LerResultado check and ends the loop.
            for (int nsr = 1; !_pararColeta; nsr++)
            {
                iStatus = sdk.SolicitarRegistro(nsr);
                // LerResultado(0) fails past the last record.
                if (iStatus != INNER_REP_INTERFACE_SUCESSO || sdk.LerResultado(0) != 0)
                    break;
                // LerRegistro reads the record fetched by the SolicitarRegistro call just above,
                // so these two calls must stay paired in this order.
                this.Invoke(new AtualizaListBoxColeta(AtualizarListBoxColeta), pComunicacao._ID, sdk.LerRegistro());
            }
            // Both an end past the last record and a stop by Parar coleta leave iStatus at 0,
            // which shows Sucesso. Only a failed request shows another code.
            MostrarResultado(lblResultadoColeta, iStatus);
        }

        /// <summary>
        /// Target of AtualizaListBoxColeta: rep 1 adds to lstColeta, and any other value adds to
        /// lstColeta2.
        /// </summary>
        private void AtualizarListBoxColeta(int rep, String v)
        {
            (rep == 1 ? lstColeta : lstColeta2).Items.Add(v);
        }

        private void LimparListBoxColeta(int rep)
        {
            (rep == 1 ? lstColeta : lstColeta2).Items.Clear();
        }
        #endregion
    }
}
