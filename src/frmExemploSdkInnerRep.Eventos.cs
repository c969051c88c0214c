/*
 * Handles the form's events: it enables and resets the connection fields of two setup groups,
 * fills and clears the result grids, checks CPF numbers, and turns each action button into calls
 * for REP 1 and, when txbIp2 has text, REP 2. Every action button builds two ParametrosComunicacao
 * objects, numbered 1 and 2 and holding this form. Depending on chkMultiThread, it either starts
 * one new thread per REP or calls the action directly on the UI thread. The grid helpers choose
 * between the first and second REP's grid by number, and any value other than 1 selects the
 * second. The RB1 section copies a chosen folder or .RB1 file paths into text boxes, and its
 * buttons hand off to the RB1 generate and import methods through the same two-REP pattern.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace WindowsFormsApplication1
{
    public partial class frmExemploSdkInnerRep : Form
    {
        #region ### Funções Referente a formulario ###

        /// <summary>
        /// Checking the box makes the nine fields below editable. Unchecking disables them and then
        /// resets them to defaults: blank text, port 60000, interval 5, wait time 20 and the host
        /// option off. txtNomePC is cleared too, though this handler never changes whether it is
        /// enabled.
        /// </summary>
        private void chkRepIniciaCom_CheckedChanged(object sender, EventArgs e)
        {
            txtIPComputador.Enabled = chkRepIniciaCom.Checked;
            spnPortaPC.Enabled = chkRepIniciaCom.Checked;
            txtMascaraRede.Enabled = chkRepIniciaCom.Checked;
            txtGateway.Enabled = chkRepIniciaCom.Checked;
            spnIntervalo.Enabled = chkRepIniciaCom.Checked;
            spnTempoEspera.Enabled = chkRepIniciaCom.Checked;
            chkHabilitarHost.Enabled = chkRepIniciaCom.Checked;
            txtDNS.Enabled = chkRepIniciaCom.Checked;
            txtNomeRep.Enabled = chkRepIniciaCom.Checked;

            if (!chkRepIniciaCom.Checked)
            {
                txtIPComputador.Text = "";
                txtNomePC.Text = "";
                txtIPComputador.Text = "";
                spnPortaPC.Value =60000;
                txtMascaraRede.Text = "";
                txtGateway.Text = "";
                spnIntervalo.Value = 5;
                spnTempoEspera.Value = 20;
                // If the box was checked, setting Checked to false raises chkHabilitarHost's own
                // CheckedChanged event.
                chkHabilitarHost.Checked = false;
                txtDNS.Text = "";
                txtNomeRep.Text = "";
            }
        }

        /// <summary>
        /// Same behaviour for the second REP's controls. The only default that differs is the port,
        /// 61000 instead of 60000, so the two groups never reset to the same port number.
        /// </summary>
        private void chkRepIniciaCom2_CheckedChanged(object sender, EventArgs e)
        {
            txtIPComputador2.Enabled = chkRepIniciaCom2.Checked;
            txtIPComputador2.Enabled = chkRepIniciaCom2.Checked;
            spnPortaPC2.Enabled = chkRepIniciaCom2.Checked;
            txtMascaraRede2.Enabled = chkRepIniciaCom2.Checked;
            txtGateway2.Enabled = chkRepIniciaCom2.Checked;
            spnIntervalo2.Enabled = chkRepIniciaCom2.Checked;
            spnTempoEspera2.Enabled = chkRepIniciaCom2.Checked;
            chkHabilitarHost2.Enabled = chkRepIniciaCom2.Checked;
            txtDNS2.Enabled = chkRepIniciaCom2.Checked;
            txtNomeRep2.Enabled = chkRepIniciaCom2.Checked;

            if (!chkRepIniciaCom2.Checked)
            {
                txtIPComputador2.Text = "";
                txtNomePC2.Text = "";
                txtIPComputador2.Text = "";
                spnPortaPC2.Value =61000;
                txtMascaraRede2.Text = "";
                txtGateway2.Text = "";
                spnIntervalo2.Value = 5;
                spnTempoEspera2.Value = 20;
                chkHabilitarHost2.Checked = false;
                txtDNS2.Text = "";
                txtNomeRep2.Text = "";
            }
        }

        //====Funções das Grid's====
        private void LimparListBoxUsuariosBio(ListBox list)
        {
            // Works on whatever ListBox is passed in, so one helper serves any list the caller
            // owns.
            list.Items.Clear();
        }

        /// <summary>
        /// Acao is matched exactly and case-sensitively. "Receber" appends the given row, "Excluir"
        /// removes the grid's current row and ignores the row argument, and any other text does
        /// nothing. A null Acao throws NullReferenceException at the first Equals.
        /// </summary>
        private void AtualizarGridTemplates(DataGridView dgv, DataGridViewRow row, string Acao)
        {
            if (Acao.Equals("Receber"))
            {
                // A DataGridViewRow can belong to only one grid, so the caller must pass a row
                // that was not added anywhere else, or WinForms throws InvalidOperationException.
                dgv.Rows.Add(row);
            }

            if (Acao.Equals("Excluir"))
            {
                // Removes whichever row holds the current cell. CurrentRow is null when the grid
                // has no current cell, and then this line throws.
                dgv.Rows.RemoveAt(dgv.CurrentRow.Index);
            }
        }

        /// <summary>
        /// REP 1 goes to the first grid. Any other number, not just 2, puts the row in
        /// dgvEmpregadosNoRep2.
        /// </summary>
        private void AtualizarGridEmpregadosRecebidos(int REP, string[] row)
        {
            if(REP == 1)
            {
                dgvEmpregadosNoRep.Rows.Add(row);
            }
            else
            {
                dgvEmpregadosNoRep2.Rows.Add(row);
            }
        }

        /// <summary>
        /// Uses the same split as the add helper, so a non-1 REP empties only the second grid.
        /// Calling it before adding a new batch keeps old and new rows from mixing.
        /// </summary>
        private void LimparGridEmpregadosRecebidos(int REP)
        {
            if (REP == 1)
            {
                dgvEmpregadosNoRep.Rows.Clear();
            }
            else
            {
                dgvEmpregadosNoRep2.Rows.Clear();
            }
        }

        /// <summary>
        /// Takes no REP parameter. There is one RB1 employee grid, whichever REP the caller is
        /// working for.
        /// </summary>
        private void AtualizarGridEmpregadosRecebidosRB1(string[] row)
        {
            dgvEmpregadosRB1.Rows.Add(row);
        }

        private void LimparGridEmpregadosRecebidosRB1()
        {
            dgvEmpregadosRB1.Rows.Clear();
        }

        /// <summary>
        /// Like the employee helper above, this fills the one RB1 templates grid without any REP
        /// split.
        /// </summary>
        private void AtualizarGridTemplatesRB1(string[] row)
        {
            dgvTemplatesRB1.Rows.Add(row);
        }

        private void LimparGridTemplatesRB1()
        {
            dgvTemplatesRB1.Rows.Clear();
        }

        /// <summary>
        /// Same REP rule: 1 selects dgvAlteracoes, and every other value selects dgvAlteracoesRep2.
        /// </summary>
        private void AtualizarGridEmpregadosAlteracoesRecebidos(int REP, string[] row)
        {
            if (REP == 1)
            {
                // Each string becomes its own cell, in array order.
                dgvAlteracoes.Rows.Add(row);
            }
            else
            {
                dgvAlteracoesRep2.Rows.Add(row);
            }
        }

        /// <summary>
        /// Clears only the grid that the REP number selects; the other REP's changes are kept.
        /// </summary>
        private void LimparGridEmpregadosAlteracoesRecebidos(int REP)
        {
            if (REP == 1)
            {
                dgvAlteracoes.Rows.Clear();
            }
            else
            {
                dgvAlteracoesRep2.Rows.Clear();
            }
        }

        /// <summary>
        /// Same REP rule for the exclusions grids: 1 selects the first grid, and anything else
        /// selects dgvExclusoesRep2.
        /// </summary>
        private void AtualizarGridEmpregadosExcluidosRecebidos(int REP, string[] row)
        {
            if (REP == 1)
            {
                dgvExclusoes.Rows.Add(row);
            }
            else
            {
                dgvExclusoesRep2.Rows.Add(row);
            }
        }

        private void LimparGridEmpregadosExcluidosRecebidos(int REP)
        {
            if (REP == 1)
            {
                dgvExclusoes.Rows.Clear();
            }
            else
            {
                dgvExclusoesRep2.Rows.Clear();
            }
        }
        
        /// <summary>
        /// Control.Refresh invalidates the form and repaints it and its child controls right away.
        /// This lets updates show while the UI thread is still busy in a long direct call.
        /// </summary>
        private void RefreshTela()
        {
            this.Refresh();
        }

        #endregion

        //==================================================================
        //---- Cada botão possui 2 chamadas, 1 é opcional para chamar em thread (para inner de 2 secs)
        //---- e a outra direta com o REP definido (REP 1 ou 2)
        //---- A escolha de usar uma ou outra dependerá de você.
        //==================================================================

        private void btnHoraioVerao_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            // Both parameter objects are built first, each tagged with its REP number and this
            // form. The second one is created even when txbIp2 is empty; it is then simply not
            // used.
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            // When chkMultiThread is checked, each REP gets its own new thread, so both run at
            // once and the handler returns right after starting them. The threads are neither
            // joined nor set as background, so they keep the process alive until they finish.
            if (chkMultiThread.Checked)
            {
                // The anonymous delegate captures the local comunicacao, so each thread works on
                // its own parameter object rather than a shared one.
                Thread t1 = new Thread(new ThreadStart(delegate() { HorarioVerao(comunicacao); }));
                t1.Start();

                // REP 2 is used only when txbIp2 contains any text at all; a single space counts
                // as filled.
                if (txbIp2.Text != "")
                {
                    Thread t2 = new Thread(new ThreadStart(delegate() { HorarioVerao(comunicacao2); }));
                    t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                // The direct path runs on the UI thread. REP 1 finishes before REP 2 starts, and
                // the form handles no input until both calls return.
                HorarioVerao(comunicacao);
                if (txbIp2.Text != "")
                {
                    HorarioVerao(comunicacao2);
                }
            }
            #endregion
        }

        /// <summary>
        /// Same two-REP pattern, with an hour count passed to each call as a second argument.
        /// </summary>
        private void btnRelogioComIncremento_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);
            // The hour count is read here, on the form's thread, and converted from decimal
            // through text. This only parses while the control shows whole numbers; a value with
            // a fractional part would make int.Parse throw.
            int horas = int.Parse(nudQtdHoras.Value.ToString());

            // Both delegates capture the same horas value, so REP 1 and REP 2 get the same
            // increment. For example, if nudQtdHoras shows 2, each call receives 2.
            if (chkMultiThread.Checked)
            {
                Thread t1 = new Thread(new ThreadStart(delegate() { RelogioComIncremento(comunicacao, horas); }));
                t1.Start();

                if (txbIp2.Text != "")
                {
                    Thread t2 = new Thread(new ThreadStart(delegate() { RelogioComIncremento(comunicacao2, horas); }));
                    t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                RelogioComIncremento(comunicacao, horas);
                if (txbIp2.Text != "")
                {
                    RelogioComIncremento(comunicacao2, horas);
                }
            }
            #endregion
        }

        /// <summary>
        /// Same pattern. With threads, the two SolicitarDadosEmpregados calls can run at the same
        /// time, each with its own REP number.
        /// </summary>
        private void btnSoliciatarEmpregados_Click(object sender, EventArgs e)
        {

            #region ### Plugin para Thread (USE OPCIONAL) ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);
            if (chkMultiThread.Checked)
            {
                    Thread t1 =  new Thread(new ThreadStart(delegate() { SolicitarDadosEmpregados(comunicacao); }));
                    t1.Start();
                    if (txbIp2.Text != "")
                    {
                        Thread t2 = new Thread(new ThreadStart(delegate() { SolicitarDadosEmpregados(comunicacao2); }));
                        t2.Start();
                    }
            }
            else //Chamada padrão REP_1
            {
                SolicitarDadosEmpregados(comunicacao);
                if (txbIp2.Text != "")
                {
                    SolicitarDadosEmpregados(comunicacao2);
                }
            }
            #endregion

        }

         /// <summary>
         /// Checks a CPF with the standard two mod-11 check digits. It strips dots and dashes,
         /// requires exactly 11 characters, rejects numbers made of one repeated digit and one
         /// listed sequence, and then compares digits 10 and 11 against the computed values. It is
         /// static and reads no form state, so any thread can call it.
         /// </summary>
         public static bool ValidaCPF(string vrCPF)
        {
            // Only '.' and '-' are removed. Spaces, slashes or letters remain and either fail the
            // length test or make int.Parse below throw FormatException. A null argument throws
            // NullReferenceException here.
            string valor = vrCPF.Replace(".", "");
            valor = valor.Replace("-", "");
 
        // Length is checked after stripping. "111.444.777-35" has 14 characters and becomes 11, so
        // it passes, while a 10-digit string is refused.
        if (valor.Length != 11)
            return false;
 
            // The loop stops at the first digit that differs from the first one. Strings such as
            // 00000000000 and 99999999999 satisfy both check digits, so only this test refuses
            // them.
            bool igual = true;
            for (int i = 1; i < 11 && igual; i++)
                if (valor[i] != valor[0])
                    igual = false;
 
            // 12345678909 also satisfies both check digits: the first weighted sum is 210, and 210
            // % 11 = 1 gives 0; the second is 255, and 255 % 11 = 2 gives 9. Only this explicit
            // comparison rejects it.
            if (igual || valor =="12345678909")
                return false;
 
            // Each character is turned into its digit value. A non-digit here throws
            // FormatException instead of returning false.
            int[] numeros = new int[11];
            for (int i = 0; i < 11; i++)
              numeros[i] = int.Parse(
    valor[i].ToString());
 
            // First check digit: the nine leading digits are weighted from 10 down to 2. For
            // 111444777 the sum is 27 + 72 + 63 = 162.
            int soma = 0;
            for (int i = 0; i < 9; i++)
             soma += (10 - i) * numeros[i];
 
            // Continuing the example: 162 % 11 = 8, so the expected tenth digit is 11 - 8 = 3.
            int resultado = soma % 11;
 
            // Remainders 0 and 1 would give 11 or 10, which are not digits, so both require a 0.
            // Remainders 2 to 10 require 9 down to 1.
            if (resultado == 1 || resultado == 0)
            {
                if(numeros[9] != 0)
                    return false;
            }
            else if (numeros[9] != 11 - resultado)
                return false;
 
            // Second check digit: the first ten digits, including the one just checked, are
            // weighted from 11 down to 2. For 1114447773 the sum is 204, and 204 % 11 = 6, so the
            // last digit must be 5; 111.444.777-35 therefore passes.
            soma = 0;
            for (int i = 0; i < 10; i++)
                soma += (11 - i) * numeros[i];
 
            resultado = soma % 11;
 
            // Same rule as for the first digit: a remainder of 0 or 1 requires a final 0.
            if (resultado == 1 || resultado == 0)
            {
                if(numeros[10] !=0)
                    return false;
            }
            else
                if (numeros[10] != 11 - resultado)
                return false;
        
            // Reached only when both check digits match.
            return true;
        }

        #region ### SolicitarDadosEmpregador ####
        /// <summary>
        /// Same two-REP pattern for SolicitarDadosEmpregador. In direct mode, REP 2 is asked only
        /// after REP 1's call has returned.
        /// </summary>
        private void btnSolicitarEmpregador_Click(object sender, EventArgs e)
        {

            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                    Thread t1 =  new Thread(new ThreadStart(delegate() { SolicitarDadosEmpregador(comunicacao); }));
                    t1.Start();
                    if (txbIp2.Text != "")
                    {
                        Thread t2 = new Thread(new ThreadStart(delegate() { SolicitarDadosEmpregador(comunicacao2); }));
                        t2.Start();
                    }
             }
              else //Chamada padrão REP_1
              {
                  SolicitarDadosEmpregador(comunicacao);
                  if (txbIp2.Text != "")
                  {
                      SolicitarDadosEmpregador(comunicacao2);
                  }
              }
            #endregion
        }
        #endregion

        #region ### SolicitarConfiguraçõesRep ####
        /// <summary>
        /// Same pattern for SolicitarConfiguracoesRep, with one call per REP number.
        /// </summary>
        private void btnSolicitarConfiguracoesRep_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                    Thread t1 =  new Thread(new ThreadStart(delegate() { SolicitarConfiguracoesRep(comunicacao); }));
                    t1.Start();
                    if (txbIp2.Text != "")
                    {
                        Thread t2 = new Thread(new ThreadStart(delegate() { SolicitarConfiguracoesRep(comunicacao2); }));
                        t2.Start();
                    }
            }
            else //Chamada padrão REP_1
            {
                SolicitarConfiguracoesRep(comunicacao);
                if (txbIp2.Text != "")
                {
                    SolicitarConfiguracoesRep(comunicacao2);
                }
            }
            #endregion
            
        }
        #endregion

        private void tabEmpregador2_Click(object sender, EventArgs e)
        {

        }

        private void gbxSenhas_Enter(object sender, EventArgs e)
        {

        }

        private void gbxCartao_Enter(object sender, EventArgs e)
        {

        }

        #region ### Cartão ###
        /// <summary>
        /// Same pattern for EnviarFormatoCartao. Whenever txbIp2 has text, the second REP is
        /// included.
        /// </summary>
        private void btnEnviarFormatoCartao_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                Thread t1 = new Thread(new ThreadStart(delegate() { EnviarFormatoCartao(comunicacao); }));
                t1.Start();
                if (txbIp2.Text != "")
                {
                    Thread t2 = new Thread(new ThreadStart(delegate() { EnviarFormatoCartao(comunicacao2); }));
                    t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                EnviarFormatoCartao(comunicacao);
                if (txbIp2.Text != "")
                {
                    EnviarFormatoCartao(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### Senhas ###
        /// <summary>
        /// Same pattern for EnviarSenhas. Nothing in this handler limits it to one REP once txbIp2
        /// is filled.
        /// </summary>
        private void btnEnviarSenhas_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                Thread t1 = new Thread(new ThreadStart(delegate() { EnviarSenhas(comunicacao); }));
                t1.Start();
                if (txbIp2.Text != "")
                {
                    Thread t2 = new Thread(new ThreadStart(delegate() { EnviarSenhas(comunicacao2); }));
                    t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                EnviarSenhas(comunicacao);
                if (txbIp2.Text != "")
                {
                    EnviarSenhas(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### ExcluirEmpregados ###
        /// <summary>
        /// Same pattern for ExcluirEmpregados. This handler asks for no confirmation and sends to
        /// REP 2 as well whenever txbIp2 has text.
        /// </summary>
        private void btnExcluirEmpregados_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                  Thread t1 =  new Thread(new ThreadStart(delegate() { ExcluirEmpregados(comunicacao); }));
                  t1.Start();
                  if (txbIp2.Text != "")
                  {
                      Thread t2 = new Thread(new ThreadStart(delegate() { ExcluirEmpregados(comunicacao2); }));
                      t2.Start();
                  }
            }
            else //Chamada padrão REP_1
            {
                ExcluirEmpregados(comunicacao);
                if (txbIp2.Text != "")
                {
                    ExcluirEmpregados(comunicacao2);
                }
            }
            #endregion
        }
        #endregion
        
        #region ### AlterarEmpregados ###
        /// <summary>
        /// Same pattern for AlterarEmpregados, with each REP's call given its own parameter object.
        /// </summary>
        private void btnAlteracoesEmpregados_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                    Thread t1 =  new Thread(new ThreadStart(delegate() { AlterarEmpregados(comunicacao); }));
                    t1.Start();
                    if (txbIp2.Text != "")
                    {
                        Thread t2 = new Thread(new ThreadStart(delegate() { AlterarEmpregados(comunicacao2); }));
                        t2.Start();
                    }
            }
            else //Chamada padrão REP_1
            {
                AlterarEmpregados(comunicacao);
                if (txbIp2.Text != "")
                {
                    AlterarEmpregados(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### Importar e Exportar Arquivos RB1 ###

        /// <summary>
        /// The dialog result is not checked, so after Cancel the text box gets whatever
        /// SelectedPath already held.
        /// </summary>
        private void btnSelecionarDiretorio_Click(object sender, EventArgs e)
        {
            fbdDiretorioRB1.ShowDialog();
            txtCaminhoRB1.Text = fbdDiretorioRB1.SelectedPath;
        }

        #region ### Empregador ###
        /// <summary>
        /// Same two-REP pattern for GerarRB1Empregador. With threads, both REPs' calls run at the
        /// same time.
        /// </summary>
        private void btnGerarRB1Empregador_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                    Thread t1 =  new Thread(new ThreadStart(delegate() { GerarRB1Empregador(comunicacao); }));
                    t1.Start();
                    if (txbIp2.Text != "")
                    {
                        Thread t2 = new Thread(new ThreadStart(delegate() { GerarRB1Empregador(comunicacao2); }));
                        t2.Start();
                    }
            }
            else //Chamada padrão REP_1
            {
                GerarRB1Empregador(comunicacao);
                if (txbIp2.Text != "")
                {
                    GerarRB1Empregador(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### Empregados ###
        /// <summary>
        /// Same pattern for GerarRB1Empregados.
        /// </summary>
        private void btnGerarRB1Empregados_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                    Thread t1 =  new Thread(new ThreadStart(delegate() { GerarRB1Empregados(comunicacao); }));
                    t1.Start();
                    if (txbIp2.Text != "")
                    {
                        Thread t2 = new Thread(new ThreadStart(delegate() { GerarRB1Empregados(comunicacao2); }));
                        t2.Start();
                    }
            }
            else //Chamada padrão REP_1
            {
                GerarRB1Empregados(comunicacao);
                if (txbIp2.Text != "")
                {
                    GerarRB1Empregados(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### Configurações REP ###
        /// <summary>
        /// Same pattern for GerarRB1ConfiguracoesRep.
        /// </summary>
        private void btnGerarRB1ConfigREP_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                    Thread t1 =  new Thread(new ThreadStart(delegate() { GerarRB1ConfiguracoesRep(comunicacao); }));
                    t1.Start();
                    if (txbIp2.Text != "")
                    {
                        Thread t2 = new Thread(new ThreadStart(delegate() { GerarRB1ConfiguracoesRep(comunicacao2); }));
                        t2.Start();
                    }
            }
            else //Chamada padrão REP_1
            {
                GerarRB1ConfiguracoesRep(comunicacao);
                if (txbIp2.Text != "")
                {
                    GerarRB1ConfiguracoesRep(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### Templates ###
        /// <summary>
        /// Same pattern for GerarRB1Templates.
        /// </summary>
        private void btnGerarRB1Templates_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                Thread t1 = new Thread(new ThreadStart(delegate() { GerarRB1Templates(comunicacao); }));
                t1.Start();
                if (txbIp2.Text != "")
                {
                    Thread t2 = new Thread(new ThreadStart(delegate() { GerarRB1Templates(comunicacao2); }));
                    t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                GerarRB1Templates(comunicacao);
                if (txbIp2.Text != "")
                {
                    GerarRB1Templates(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### Importar Empregador ###
        /// <summary>
        /// Same pattern for ImportarDadosEmpregadorRB1, run once for REP 1 and once more for REP 2
        /// when txbIp2 is filled.
        /// </summary>
        private void btnImportarRB1Empregador_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                Thread t1 = new Thread(new ThreadStart(delegate() { ImportarDadosEmpregadorRB1(comunicacao); }));
                t1.Start();
                if (txbIp2.Text != "")
                {
                    Thread t2 = new Thread(new ThreadStart(delegate() { ImportarDadosEmpregadorRB1(comunicacao2); }));
                    t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                ImportarDadosEmpregadorRB1(comunicacao);
                if (txbIp2.Text != "")
                {
                    ImportarDadosEmpregadorRB1(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### Importar Empregados ###
        /// <summary>
        /// Same pattern for ImportarDadosEmpregadosRB1.
        /// </summary>
        private void btnImportarEmpregadosRB1_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                        Thread t1 =  new Thread(new ThreadStart(delegate() { ImportarDadosEmpregadosRB1(comunicacao); }));
                        t1.Start();
                if (txbIp2.Text != "")
                    {
                        Thread t2 = new Thread(new ThreadStart(delegate() { ImportarDadosEmpregadosRB1(comunicacao2); }));
                        t2.Start();
                    }
            }
            else //Chamada padrão REP_1
            {
                ImportarDadosEmpregadosRB1(comunicacao);
                if (txbIp2.Text != "")
                {
                    ImportarDadosEmpregadosRB1(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### Importar Configurações REP ###
        /// <summary>
        /// Same pattern for ImportarDadosConfiguracoesRepRB1.
        /// </summary>
        private void btnImportarConfioguracoesRepRB1_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                // A delegate written without a parameter list converts to ThreadStart just as
                // delegate() does above, so the behaviour is the same.
                Thread t1 = new Thread(new ThreadStart(delegate { ImportarDadosConfiguracoesRepRB1(comunicacao); }));
                t1.Start();
                if (txbIp2.Text != "")
                {
                Thread t2 = new Thread(new ThreadStart(delegate { ImportarDadosConfiguracoesRepRB1(comunicacao2); }));
                t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                ImportarDadosConfiguracoesRepRB1(comunicacao);
                if (txbIp2.Text != "")
                {
                    ImportarDadosConfiguracoesRepRB1(comunicacao2);
                }
            }
            #endregion
        }
        #endregion

        #region ### Importar Templates ###
        /// <summary>
        /// Same pattern for ImportarDadosTemplatesRB1, again with the parameterless delegate form.
        /// </summary>
        private void btnImportarRB1Templates_Click(object sender, EventArgs e)
        {
            #region ### Plugin para Thread ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                Thread t1 = new Thread(new ThreadStart(delegate { ImportarDadosTemplatesRB1(comunicacao); }));
                t1.Start();
                if (txbIp2.Text != "")
                {
                Thread t2 = new Thread(new ThreadStart(delegate { ImportarDadosTemplatesRB1(comunicacao2); }));
                t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                ImportarDadosTemplatesRB1(comunicacao);
                if (txbIp2.Text != "")
                {
                    ImportarDadosTemplatesRB1(comunicacao2);
                }
            }
            #endregion
        }
        #endregion


        #region ### Selecionar Caminhos Arquivos ###

        /// <summary>
        /// All four file pickers share ofdRB1. The filter is set again on each click, and FileName
        /// is read without checking the dialog result. After Cancel, the box therefore gets the
        /// last file chosen through any of the four buttons.
        /// </summary>
        private void btnSelecionarRB1Empregador_Click(object sender, EventArgs e)
        {
            ofdRB1.Filter = "Arquivos .RB1|*.RB1";
            ofdRB1.ShowDialog();
            txtCaminhoRB1Empregador.Text = ofdRB1.FileName;
        }

        /// <summary>
        /// Same shared dialog; the path goes to the employees field.
        /// </summary>
        private void btnSelecionarCaminhoRB1Empregados_Click(object sender, EventArgs e)
        {
            ofdRB1.Filter = "Arquivos .RB1|*.RB1";
            ofdRB1.ShowDialog();
            txtCaminhoRB1Empregados.Text = ofdRB1.FileName;
        }

        /// <summary>
        /// Same shared dialog; the path goes to the REP configuration field.
        /// </summary>
        private void btnSelecionarCaminhoRB1ConfigRep_Click(object sender, EventArgs e)
        {
            ofdRB1.Filter = "Arquivos .RB1|*.RB1";
            ofdRB1.ShowDialog();
            txtCaminhoRB1ConfigRep.Text = ofdRB1.FileName;
        }

        /// <summary>
        /// Same shared dialog; the path goes to the templates field.
        /// </summary>
        private void btnSelecionarCaminhoRB1Templates_Click(object sender, EventArgs e)
        {
            ofdRB1.Filter = "Arquivos .RB1|*.RB1";
            ofdRB1.ShowDialog();
            txtCaminhoRB1Templates.Text = ofdRB1.FileName;
        }
        #endregion

        #endregion
        #region ### Solicitar Chave Publica ###
        /// <summary>
        /// Same two-REP pattern for SolicitarChavePublica.
        /// </summary>
        private void btnSolicitarChavePublica_Click(object sender, EventArgs e)
        {

            #region ### Plugin para Thread (USE OPCIONAL) ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                    Thread t1 =  new Thread(new ThreadStart(delegate() { SolicitarChavePublica(comunicacao); }));
                    t1.Start();
                    if (txbIp2.Text != "")
                    {
                        Thread t2 = new Thread(new ThreadStart(delegate() { SolicitarChavePublica(comunicacao2); }));
                        t2.Start();
                    }
            }
            else //Chamada padrão REP_1
            {
                SolicitarChavePublica(comunicacao);
                if (txbIp2.Text != "")
                {
                    SolicitarChavePublica(comunicacao2);
                }
            }
            #endregion

        }
        #endregion
        #region ### Solicitar Relógio ###
        /// <summary>
        /// Same two-REP pattern for SolicitarRelogio. With threads, the two calls can finish in
        /// either order.
        /// </summary>
        private void btnSolicitaRelogio_Click(object sender, EventArgs e)
        {

            #region ### Plugin para Thread (USE OPCIONAL) ###
            ParametrosComunicacao comunicacao = new ParametrosComunicacao(1, this);
            ParametrosComunicacao comunicacao2 = new ParametrosComunicacao(2, this);

            if (chkMultiThread.Checked)
            {
                Thread t1 = new Thread(new ThreadStart(delegate() { SolicitarRelogio(comunicacao); }));
                t1.Start();
                if (txbIp2.Text != "")
                {
                    Thread t2 = new Thread(new ThreadStart(delegate() { SolicitarRelogio(comunicacao2); }));
                    t2.Start();
                }
            }
            else //Chamada padrão REP_1
            {
                SolicitarRelogio(comunicacao);
                if (txbIp2.Text != "")
                {
                    SolicitarRelogio(comunicacao2);
                }
            }
            #endregion

        }
        #endregion
    }
}
