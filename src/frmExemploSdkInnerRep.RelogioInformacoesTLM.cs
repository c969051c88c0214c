/*
 * Runs requests against one or two devices through InnerRepPlusSDK and shows each outcome in form
 * labels. Each button handler builds communication parameters with ID 1 and ID 2 on the UI thread.
 * It then runs the same worker routine for device 1, and for device 2 only when txbIp2 is not
 * empty, either on new threads or one after the other on the UI thread. Each worker creates its
 * own SDK object, sets the communication parameters, optionally switches to the mode where the
 * device opens the connection, and sends one request. Every label change goes through
 * AtualizarLabels called with Invoke, which works whether the worker runs on a background thread
 * or on the form's own thread.
 */
using System;
using System.Windows.Forms;

using Sdk_Inner_Rep;

namespace WindowsFormsApplication1
{
    public partial class frmExemploSdkInnerRep : Form
    {
        /// <summary>
        /// Reads the device clock for one device. Results go to lblResultadoSolicitaRelogio, and
        /// the clock text goes to the label chosen by pComunicacao._ID.
        /// </summary>
        private void SolicitarRelogio(ParametrosComunicacao pComunicacao)
        {
            /*Inicio Bloco para atualizar o Label uma vez que esse processo roda em uma Thread paralela*/
            AtualizaLabels delegateAtualiza = new AtualizaLabels(AtualizarLabels);
            // Invoke blocks until the UI thread has set the label, so "aguarde..." is shown before
            // the request starts.
            this.Invoke(delegateAtualiza, lblResultadoSolicitaRelogio, "aguarde...");
            /*Fim*/
            
            /*Inicio Criação do Objeto da DLL*/
            Int32 resultado = 0;
            // Each call builds its own SDK object, so when devices 1 and 2 run on parallel threads
            // they never share an SDK instance.
            InnerRepPlusSDK _SDK_Inner_Rep = new InnerRepPlusSDK();
            /*Fim*/

            //Inicio Definir os Parâmetros de Comunicação
            resultado = _SDK_Inner_Rep.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**"); //*Autenticação não é necessária, pode ser qualquer valor.
            // Only the missing-CPF code stops the routine before the request. Any other return
            // value from DefinirParametrosComunicacao lets it go on.
            if (resultado == INNER_REP_ERROR_INFORME_CPF)
            {
                AtualizaLabels delegateAtualiza2 = new AtualizaLabels(AtualizarLabels);
                this.Invoke(delegateAtualiza2, lblResultadoSolicitaRelogio, "Informe o CPF!");
            }
            else
            {
                //Inicio Definir Rep como Host (Host muda o modo de comunicação)
                if (pComunicacao._RepIniciaComunicacao)
                    resultado = _SDK_Inner_Rep.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
                //Fim Definir Rep como Host (Host muda o modo de comunicação)

                resultado = _SDK_Inner_Rep.SolicitarRelogio();

                // Only INNER_REP_INTERFACE_SUCESSO counts as success. Every other return code,
                // including timeouts, is shown as "erro".
                if (resultado == INNER_REP_INTERFACE_SUCESSO)
                {
                    AtualizaLabels delegateAtualiza2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza2, lblResultadoSolicitaRelogio, "Sucesso");
                }
                else
                {
                    AtualizaLabels delegateAtualiza2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza2, lblResultadoSolicitaRelogio, "erro");
                }

                // An ID of 1 writes to lblRelogioRep1 and any other ID writes to lblRelogioRep2.
                // LerRelogio is read even after a failed request, so the label shows whatever it
                // returns in that case.
                if (pComunicacao._ID == 1)
                {
                    AtualizaLabels delegateAtualiza3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza3, lblRelogioRep1, _SDK_Inner_Rep.LerRelogio());
                }
                else
                {
                    AtualizaLabels delegateAtualiza3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza3, lblRelogioRep2, _SDK_Inner_Rep.LerRelogio());
                }
            }
        }

        /// <summary>
        /// Starts the Empregador routine for device 1, and for device 2 when a second IP is typed.
        /// The same dispatch pattern is repeated by the other button handlers below.
        /// </summary>
        private void btnEmpregador_Click(object sender, EventArgs e)
        {
            // Both parameter objects are built here on the UI thread before any worker starts. The
            // thread lambdas capture these objects rather than reading the form themselves.
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            // When checked, each device gets its own thread and the click handler returns at once.
            // When unchecked, the calls run in order and the form stays blocked until both finish.
            if (chkMultiThread.Checked == true)
            {
                System.Threading.ThreadStart threadDelegate = new System.Threading.ThreadStart(() => Empregador(comunicacao));
                System.Threading.Thread newThread = new System.Threading.Thread(threadDelegate);
                newThread.Start();

                // The second device is included only when txbIp2 is not exactly empty. A value of
                // only spaces still counts as present.
                if (txbIp2.Text != "")
                {
                    System.Threading.ThreadStart threadDelegate2 = new System.Threading.ThreadStart(() => Empregador(comunicacao2));
                    System.Threading.Thread newThread2 = new System.Threading.Thread(threadDelegate2);
                    newThread2.Start();
                }
            }
            else
            {
                // In sequential mode, device 2 starts only after device 1's routine has fully
                // returned.
                Empregador(comunicacao);
                if (txbIp2.Text != "")
                {
                    Empregador(comunicacao2);
                }
            }
        }

        /// <summary>
        /// Same dispatch as btnEmpregador_Click, but runs Empregados for each device.
        /// </summary>
        private void btnEmpregados_Click(object sender, EventArgs e)
        {
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked == true)
            {
                System.Threading.ThreadStart threadDelegate = new System.Threading.ThreadStart(() => Empregados(comunicacao));
                System.Threading.Thread newThread = new System.Threading.Thread(threadDelegate);
                newThread.Start();

                if (txbIp2.Text != "")
                {
                    System.Threading.ThreadStart threadDelegate2 = new System.Threading.ThreadStart(() => Empregados(comunicacao2));
                    System.Threading.Thread newThread2 = new System.Threading.Thread(threadDelegate2);
                    newThread2.Start();
                }
            }
            else
            {
                Empregados(comunicacao);
                if (txbIp2.Text != "")
                {
                    Empregados(comunicacao2);
                }
            }
        }

        /// <summary>
        /// Column index 3 is the fourth column, the last of the text cells that btnHamster_Click
        /// fills. It is hidden in both template grids while chkUmaDigital is checked and shown
        /// otherwise.
        /// </summary>
        private void chkUmaDigital_CheckedChanged(object sender, EventArgs e)
        {
            dgvTemplates.Columns[3].Visible = !chkUmaDigital.Checked;
            dgvTemplates2.Columns[3].Visible = !chkUmaDigital.Checked;
        }

        /// <summary>
        /// Enables txtNomePC only while host mode is checked.
        /// </summary>
        private void chkHabilitarHost_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHabilitarHost.Checked == true)
            {
                txtNomePC.Enabled = true;
            }
            else
            {
                txtNomePC.Enabled = false;
            }
            // The text is cleared on every toggle, both on and off, so a previously typed name
            // never carries over.
            txtNomePC.Text = "";
        }

        /// <summary>
        /// Same behaviour as chkHabilitarHost_CheckedChanged, applied to the second device's
        /// checkbox and text box.
        /// </summary>
        private void chkHabilitarHost2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHabilitarHost2.Checked == true)
            {
                txtNomePC2.Enabled = true;
            }
            else
            {
                txtNomePC2.Enabled = false;
            }
            txtNomePC2.Text = "";
        }

        /// <summary>
        /// Same dispatch pattern, running EnviarAjusteBio for each device.
        /// </summary>
        private void btnEnviarAjusteBio_Click(object sender, EventArgs e)
        {
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked == true)
            {
                System.Threading.ThreadStart threadDelegate = new System.Threading.ThreadStart(() => EnviarAjusteBio(comunicacao));
                System.Threading.Thread newThread = new System.Threading.Thread(threadDelegate);
                newThread.Start();

                if (txbIp2.Text != "")
                {
                    System.Threading.ThreadStart threadDelegate2 = new System.Threading.ThreadStart(() => EnviarAjusteBio(comunicacao2));
                    System.Threading.Thread newThread2 = new System.Threading.Thread(threadDelegate2);
                    newThread2.Start();
                }
            }
            else
            {
                EnviarAjusteBio(comunicacao);
                if (txbIp2.Text != "")
                {
                    EnviarAjusteBio(comunicacao2);
                }
            }
        }

        private void gbxAjusteBioNitgen_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any change in the biometry selection reloads the template list through
        /// CarregarTemplatesBio.
        /// </summary>
        private void cboBiometria_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarTemplatesBio();
        }
        
        /// <summary>
        /// Follows the same steps as SolicitarRelogio, but reads four values after the request:
        /// firmware version, biometric model, status and serial number.
        /// </summary>
        private void SolicitarInformacoesRep(ParametrosComunicacao pComunicacao)
        {
            /*Inicio Bloco para atualizar o Label uma vez que esse processo roda em uma Thread paralela*/
            AtualizaLabels delegateAtualiza = new AtualizaLabels(AtualizarLabels);
            this.Invoke(delegateAtualiza, lblResultadoSolicitarInfoRep, "aguarde...");
            /*Fim*/

            /*Inicio Criação do Objeto da DLL*/
            Int32 resultado = 0;
            InnerRepPlusSDK _SDK_Inner_Rep = new InnerRepPlusSDK();
            /*Fim*/

            //Inicio Definir os Parâmetros de Comunicação
            resultado = _SDK_Inner_Rep.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**"); //*Autenticação não é necessária, pode ser qualquer valor.
            // As in SolicitarRelogio, only the missing-CPF code ends the routine before the
            // request is sent.
            if (resultado == INNER_REP_ERROR_INFORME_CPF)
            {
                AtualizaLabels delegateAtualiza2 = new AtualizaLabels(AtualizarLabels);
                this.Invoke(delegateAtualiza2, lblResultadoSolicitarInfoRep, "Informe o CPF!");
            }
            else
            {
                //Inicio Definir Rep como Host (Host muda o modo de comunicação)
                if (pComunicacao._RepIniciaComunicacao)
                    resultado = _SDK_Inner_Rep.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
                //Fim Definir Rep como Host (Host muda o modo de comunicação)

                resultado = _SDK_Inner_Rep.SolicitarInformacoesRep();

                // Any code other than INNER_REP_INTERFACE_SUCESSO shows "erro". The four values
                // below are still read and displayed afterwards.
                if (resultado == INNER_REP_INTERFACE_SUCESSO)
                {
                    AtualizaLabels delegateAtualiza2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza2, lblResultadoSolicitarInfoRep, "Sucesso");
                }
                else
                {
                    AtualizaLabels delegateAtualiza2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza2, lblResultadoSolicitarInfoRep, "erro");
                }

                // ID 1 fills the labels without a suffix. Any other ID fills the labels ending in
                // "1", such as lblVersaoFW1 and lblStatusRep1.
                if (pComunicacao._ID == 1)
                {
                    AtualizaLabels delegateAtualiza3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza3, lblVersaoFW, _SDK_Inner_Rep.LerVersaoFirmware());

                    AtualizaLabels delegateAtualiza4 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza4, lblModeloBiometrico, _SDK_Inner_Rep.LerModeloBiometrico());

                    AtualizaLabels delegateAtualiza5 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza5, lblStatusRep, _SDK_Inner_Rep.LerStatusRep());

                    AtualizaLabels delegateAtualiza6 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza6, lblNumSerie, _SDK_Inner_Rep.LerNumSerieRep());
                }
                else
                {
                    AtualizaLabels delegateAtualiza3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza3, lblVersaoFW1, _SDK_Inner_Rep.LerVersaoFirmware());

                    AtualizaLabels delegateAtualiza4 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza4, lblModeloBiometrico1, _SDK_Inner_Rep.LerModeloBiometrico());

                    AtualizaLabels delegateAtualiza5 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza5, lblStatusRep1, _SDK_Inner_Rep.LerStatusRep());

                    AtualizaLabels delegateAtualiza6 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza6, lblNumSerie1, _SDK_Inner_Rep.LerNumSerieRep());
                }
            }
        }
        
        /// <summary>
        /// Same dispatch pattern, running SolicitarInformacoesRep for each device.
        /// </summary>
        private void btnSolicitarInfoRep_Click(object sender, EventArgs e)
        {
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked == true)
            {
                System.Threading.ThreadStart threadDelegate = new System.Threading.ThreadStart(() => SolicitarInformacoesRep(comunicacao));
                System.Threading.Thread newThread = new System.Threading.Thread(threadDelegate);
                newThread.Start();

                if (txbIp2.Text != "")
                {
                    System.Threading.ThreadStart threadDelegate2 = new System.Threading.ThreadStart(() => SolicitarInformacoesRep(comunicacao2));
                    System.Threading.Thread newThread2 = new System.Threading.Thread(threadDelegate2);
                    newThread2.Start();
                }
            }
            else
            {
                SolicitarInformacoesRep(comunicacao);
                if (txbIp2.Text != "")
                {
                    SolicitarInformacoesRep(comunicacao2);
                }
            }
        }        

        private void cboBiometriaRB1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
               
        private void cboBiometriaRB1Importar_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
               
        /// <summary>
        /// Only sets _pararColeta to true. This handler never resets it to false.
        /// </summary>
        private void btnPararColeta_Click(object sender, EventArgs e)
        {
            _pararColeta = true;
        }
               
        /// <summary>
        /// Same dispatch pattern, running EnviarArquivoTLM for each device.
        /// </summary>
        private void btnEnviarArquivoTLM_Click(object sender, EventArgs e)
        {
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked == true)
            {
                System.Threading.ThreadStart threadDelegate = new System.Threading.ThreadStart(() => EnviarArquivoTLM(comunicacao));
                System.Threading.Thread newThread = new System.Threading.Thread(threadDelegate);
                newThread.Start();

                if (txbIp2.Text != "")
                {
                    System.Threading.ThreadStart threadDelegate2 = new System.Threading.ThreadStart(() => EnviarArquivoTLM(comunicacao2));
                    System.Threading.Thread newThread2 = new System.Threading.Thread(threadDelegate2);
                    newThread2.Start();
                }
            }
            else
            {
                EnviarArquivoTLM(comunicacao);
                if (txbIp2.Text != "")
                {
                    EnviarArquivoTLM(comunicacao2);
                }
            }
        }        

        /// <summary>
        /// Asks the user for a file, hands it to the SDK, sends it to one device and reports the
        /// state code returned by EnviarArquivoTLM in lblResultadoArquivoTLM.
        /// </summary>
        private void EnviarArquivoTLM(ParametrosComunicacao pComunicacao)
        {
            Int32 resultado = 0;
            Int32 estadoREP = 0;

            /*Inicio Bloco para atualizar o Label uma vez que esse processo roda em uma Thread paralela*/
            AtualizaLabels delegateAtualiza = new AtualizaLabels(AtualizarLabels);
            // This label is also what remains if the final switch matches no known state.
            this.Invoke(delegateAtualiza, lblResultadoArquivoTLM, "Aguarde..");
            /*Fim*/

            /*Inicio Criação do Objeto da DLL*/
            InnerRepPlusSDK _SDK_Inner_Rep = new InnerRepPlusSDK();
            /*Fim*/

            //Inicio Definir os Parâmetros de Comunicação
            resultado = _SDK_Inner_Rep.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**"); //*Autenticação não é necessária, pode ser qualquer valor.

            if (resultado == INNER_REP_ERROR_INFORME_CPF)
            {
                AtualizaLabels delegateAtualiza2 = new AtualizaLabels(AtualizarLabels);
                this.Invoke(delegateAtualiza2, lblResultadoArquivoTLM, "Informe o CPF!");
            }
            else
            {
                //Inicio Definir Rep como Host (Host muda o modo de comunicação)
                if (pComunicacao._RepIniciaComunicacao)
                    resultado = _SDK_Inner_Rep.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
                //Fim Definir Rep como Host (Host muda o modo de comunicação)

                // The dialog is shown and read on the form's thread, one device at a time, so in
                // parallel mode each device's worker thread gets its own choice of file.
                string arquivo = "";
                // The lock lets only one worker at a time use the shared ofdArquivoTLM. Another
                // thread therefore cannot reset FileName between ShowDialog and the read. When the
                // routine already runs on the UI thread, Invoke executes the block directly.
                lock (ofdArquivoTLM)
                    this.Invoke(new MethodInvoker(delegate
                    {
                        // Clearing FileName first means a cancelled dialog yields "" instead of
                        // the file chosen for the previous device.
                        ofdArquivoTLM.FileName = "";
                        ofdArquivoTLM.ShowDialog();
                        arquivo = ofdArquivoTLM.FileName;
                    }));
                // The path is set on the SDK object before sending. A cancelled dialog passes the
                // empty string here.
                resultado = _SDK_Inner_Rep.DefinirArquivoTLM(arquivo);

                // A result of 0 is treated as a file accepted by DefinirArquivoTLM. Any other
                // value skips sending and shows "Falha ao carregar o arquivo".
                if (resultado == 0)
                {
                    estadoREP = _SDK_Inner_Rep.EnviarArquivoTLM();

                    // Five state codes are mapped to text. For example,
                    // INNER_REP_INTERFACE_TIMEOUT shows "Timeout", while a code outside these five
                    // leaves the label at "Aguarde..".
                    switch (estadoREP)
                    {
                        case INNER_REP_INTERFACE_REPOUSO:
                            AtualizaLabels delegateAtualiza2 = new AtualizaLabels(AtualizarLabels);
                            this.Invoke(delegateAtualiza2, lblResultadoArquivoTLM, "Repouso");
                            break;
                        case INNER_REP_INTERFACE_AGUARDANDO:
                            AtualizaLabels delegateAtualiza3 = new AtualizaLabels(AtualizarLabels);
                            this.Invoke(delegateAtualiza3, lblResultadoArquivoTLM, "Aguardando");
                            break;
                        case INNER_REP_INTERFACE_SUCESSO:
                            AtualizaLabels delegateAtualiza4 = new AtualizaLabels(AtualizarLabels);
                            this.Invoke(delegateAtualiza4, lblResultadoArquivoTLM, "Sucesso");
                            break;
                        case INNER_REP_INTERFACE_TIMEOUT:
                            AtualizaLabels delegateAtualiza5 = new AtualizaLabels(AtualizarLabels);
                            this.Invoke(delegateAtualiza5, lblResultadoArquivoTLM, "Timeout");
                            break;
                        case INNER_REP_INTERFACE_ERRO:
                            AtualizaLabels delegateAtualiza6 = new AtualizaLabels(AtualizarLabels);
                            this.Invoke(delegateAtualiza6, lblResultadoArquivoTLM, "Erro");
                            break;
                    }
                }
                else
                {
                    AtualizaLabels delegateAtualiza4 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(delegateAtualiza4, lblResultadoArquivoTLM, "Falha ao carregar o arquivo");
                }
            }
        }

        /// <summary>
        /// Opens frmCadastroHamster with the selected biometry index. It then copies the first
        /// three strings it returns into a new row in each template grid.
        /// </summary>
        private void btnHamster_Click(object sender, EventArgs e)
        {
            frmCadastroHamster frm = new frmCadastroHamster();
            string[] result = frm.ShowDialog(cboBiometria.SelectedIndex);

            // A null result or one with fewer than three entries throws while the cells are being
            // filled, before Rows.Add. In that case neither grid gets a row and the message box is
            // shown.
            try
            {
                DataGridViewRow dgvRow = new DataGridViewRow();
                // Cell 0 is an unchecked checkbox, and the loop adds three text cells. The row
                // ends up with four cells at indexes 0 to 3, matching the columns that are written
                // next.
                dgvRow.Cells.Add(new DataGridViewCheckBoxCell { Value = false });

                for (int i = 1; i <= 3; i++)
                    dgvRow.Cells.Add(new DataGridViewTextBoxCell { Value = "" });

                dgvRow.Cells[1].Value = result[0];
                dgvRow.Cells[2].Value = result[1];
                dgvRow.Cells[3].Value = result[2];

                dgvTemplates.Rows.Add(dgvRow);

                // A fresh row is built for the second grid because a DataGridViewRow that already
                // belongs to one DataGridView cannot be added to another.
                dgvRow = new DataGridViewRow();
                dgvRow.Cells.Add(new DataGridViewCheckBoxCell { Value = false });

                for (int i = 1; i <= 3; i++)
                    dgvRow.Cells.Add(new DataGridViewTextBoxCell { Value = "" });

                dgvRow.Cells[1].Value = result[0];
                dgvRow.Cells[2].Value = result[1];
                dgvRow.Cells[3].Value = result[2];

                dgvTemplates2.Rows.Add(dgvRow);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Falha ao importar Template!");
                // The full exception text goes to the console, while the user sees only the
                // generic message.
                Console.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose. The base Form
            // disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
