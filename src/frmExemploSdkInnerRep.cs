/*
 * Four form handlers each create a new SDK object and load it with communication, password, card,
 * biometric and network settings. These come partly from a ParametrosComunicacao argument and
 * partly from fixed values and form controls. One final call then either writes an RB1 file to the
 * path typed in txtCaminhoRB1 or sends general settings or employer data to the device. Each run
 * first puts a waiting text on its own result label and later replaces it with a word chosen from
 * that final call's return code. Every label update goes through Invoke with an AtualizaLabels
 * delegate, so AtualizarLabels runs on the thread that owns the form.
 */
using System.Windows.Forms;

using Sdk_Inner_Rep;

namespace WindowsFormsApplication1
{
    public partial class frmExemploSdkInnerRep : Form
    {        
        /// <summary>
        /// Writes the configuration RB1 file instead of sending to a device. The first argument of
        /// DefinirParametrosComunicacao is empty, and unlike the send handlers no CPF result is
        /// checked here.
        /// </summary>
        private void GerarRB1ConfiguracoesRep(ParametrosComunicacao pComunicacao)
        {
            int ret = 0;
            int ret1 = 0;

            AtualizaLabels atualizaLabels1 = new AtualizaLabels(AtualizarLabels);
            // Invoke waits until AtualizarLabels has run on the form's thread, so "Aguarde.." is
            // shown before the slower SDK calls start.
            this.Invoke(atualizaLabels1, new object[] { lblResultadoGerarRB1ConfigREP, "Aguarde.." });

            // A fresh SDK object is made for each run, and the Definir calls below load it before
            // GerarArquivoRB1 is called on the same instance.
            InnerRepPlusSDK sdk = new InnerRepPlusSDK();

            ret = sdk.DefinirParametrosComunicacao("", pComunicacao._IP, "**AUTENTICACAO**");
            ret = sdk.DefinirLocal("BRIMENO");
            ret = sdk.DefinirSenhas("111111", "111111", "111111");
            ret = sdk.DefinirFormatoCartao("01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16", 5, "01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16");            

            // The biometric adjustment follows the combo index. Index 0 and index 1 each pick
            // their own call; any other index falls to the last branch, including -1 when nothing
            // is selected.
            if (cboBiometriaRB1.SelectedIndex == 0)
            {
                ret = sdk.DefinirAjusteBiometricoNitgen(1, 1, 8, 5, 5, 0);
            }
            else if (cboBiometriaRB1.SelectedIndex == 1)
            {
                ret = sdk.DefinirAjusteBiometricoLC(3, 5, true);
            }
            else
            {
                ret = sdk.DefinirAjusteBiometricoLM(9, 9, 7, true, 3, 0, 2);
            }
            
            // Here the connection start is defined unconditionally, while ConfiguracoesGerais and
            // Empregador define it only when _RepIniciaComunicacao is true.
            ret = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            ret = sdk.DefinirHorarioVerao(5, 12, 2015, 17, 3, 27, 3, 2016, 18, 5);    

            //Configuração com DNS
            ret = sdk.DefinirConfiguracoesAvancadasComDNS(pComunicacao._RepIniciaComunicacao,
                pComunicacao._IPcomputador,
                pComunicacao._PortaComputador,
                pComunicacao._Mascara,
                pComunicacao._Gateway,
                pComunicacao._Intervaloconexao,
                pComunicacao._TempoEspera,
                pComunicacao._HabilitaDNS,
                pComunicacao._HostDNS,
                pComunicacao._DNS,
                pComunicacao._NomeRep);

           
            // Only ret1 chooses the label text; each ret from the set-up calls above is
            // overwritten without being read.
            ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 21);
            // A return of 0 shows "Sucesso" and 1 shows "Erro". This switch has no default, so any
            // other code leaves "Aguarde.." on the label.
            switch (ret1)
            {
                case 0:
                    AtualizaLabels atualizaLabels2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels2, new object[] { lblResultadoGerarRB1ConfigREP, "Sucesso" });
                    break;

                case 1:
                    AtualizaLabels atualizaLabels3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels3, new object[] { lblResultadoGerarRB1ConfigREP, "Erro" });
                    break;
            } 
        }

        /// <summary>
        /// Writes the templates RB1 file for the two employees held in empregado1 and empregado2.
        /// Which add call is used depends on cboBiometriaRB1 and chkSomenteUmaDigitalRB1, and the
        /// last argument of GerarArquivoRB1 changes with that choice.
        /// </summary>
        private void GerarRB1Templates(ParametrosComunicacao pComunicacao)
        {
            int ret = 0;
            int ret1 = 0;

            AtualizaLabels atualizaLabels1 = new AtualizaLabels(AtualizarLabels);
            this.Invoke(atualizaLabels1, new object[] { lblResultadoGerarRB1Templates, "Aguarde.." });

            InnerRepPlusSDK sdk = new InnerRepPlusSDK();


            // The combo index picks the family of add calls and the check box picks one or two
            // fingers per employee. The two-finger calls read index 1 of each finger array, so in
            // that mode every array used needs at least two entries.
            if (cboBiometriaRB1.SelectedIndex == 0)
            {
                if (chkSomenteUmaDigitalRB1.Checked)
                {
                    ret = sdk.IncluirEmpregadoListaBio(empregado1, dedoNitgen1[0]);
                    ret = sdk.IncluirEmpregadoListaBio(empregado2, dedoNitgen2[0]);
                }
                else
                {
                    ret = sdk.IncluirEmpregadoListaBioDuasDigitais(empregado1, dedoNitgen1[0], dedoNitgen1[1]);
                    ret = sdk.IncluirEmpregadoListaBioDuasDigitais(empregado2, dedoNitgen2[0], dedoNitgen2[1]);
                }

                ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 10);
                

            }
            else if (cboBiometriaRB1.SelectedIndex == 1)
            {
                if (chkSomenteUmaDigitalRB1.Checked)
                {
                    ret = sdk.IncluirEmpregadoListaBioLC(empregado1, dedoLC1[0]);
                    ret = sdk.IncluirEmpregadoListaBioLC(empregado2, dedoLC2[0]);
                    // In this branch the last GerarArquivoRB1 argument differs by finger count, 12
                    // for one and 17 for two. The other branches pass one value for both modes.
                    ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 12);
                }
                else
                {
                    ret = sdk.IncluirEmpregadoListaBioLCDuasDigitais(empregado1, dedoLC1[0], dedoLC1[1]);
                    ret = sdk.IncluirEmpregadoListaBioLCDuasDigitais(empregado2, dedoLC2[0], dedoLC2[1]);
                    ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 17);
                }
            }
            else
            {
                if (chkSomenteUmaDigitalRB1.Checked)
                {
                    ret = sdk.IncluirEmpregadoListaBioLM(empregado1, dedoLM1[0]);
                    ret = sdk.IncluirEmpregadoListaBioLM(empregado2, dedoLM2[0]);
                }
                else
                {
                    ret = sdk.IncluirEmpregadoListaBioLMDuasDigitais(empregado1, dedoLM1[0], dedoLM1[1]);
                    ret = sdk.IncluirEmpregadoListaBioLMDuasDigitais(empregado2, dedoLM2[0], dedoLM2[1]);
                }

                ret1 = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, 19);
            }

            // Unlike GerarRB1ConfiguracoesRep, the default case makes every nonzero return code
            // show "Erro", so the waiting text never stays.
            switch (ret1)
            {
                case 0:
                    AtualizaLabels atualizaLabels2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels2, new object[] { lblResultadoGerarRB1Templates, "Sucesso" });
                    break;
                case 1:
                    AtualizaLabels atualizaLabels3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels3, new object[] { lblResultadoGerarRB1Templates, "Erro" });
                    break;
                default:
                    AtualizaLabels atualizaLabels4 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels4, new object[] { lblResultadoGerarRB1Templates, "Erro" });
                    break;
            }
        }

        /// <summary>
        /// Sends the general settings (passwords, card format and daylight-saving dates) to the
        /// device, but only after the user confirms a warning dialog.
        /// </summary>
        private void ConfiguracoesGerais(ParametrosComunicacao pComunicacao)
        {
            // The dialog warns that the card format sent on the first run cannot be changed
            // afterwards. Any answer other than Yes ends the method before the label or the SDK is
            // touched.
            if (MessageBox.Show("*** ATENÇÃO *** \r\n\r\nO Inner Rep Plus em função de determinação da Portaria 595 do INMETRO, item 5.2.15, não deve possuir nenhuma funcionalidade \r\n" +
                "que possibilite a desativação dos dispositivos de identificação do trabalhador após serem configurados pela primeira vez. \r\n\r\n " +
                "Isso significa que o envio da configuração de formato de cartão realizado através do software (Integrador) ao ser executado pela primeira vez deve ser \r\n" +
                "realizado com atenção e a certeza que o tipo do código de barras e do cartão de proximidade a serem utilizados estão corretos \r\n" +
                "e compatíveis com a sua utilização, pois não poderão ser trocados após o primeiro envio. \r\n\r\n " +
                "Tem certeja que deseja continuar o envio?", "SDK Inner Rep Plus", MessageBoxButtons.YesNo) == DialogResult.Yes)

            {
                int ret = 0;
                int ret1 = 0;

                AtualizaLabels atualizaLabels1 = new AtualizaLabels(AtualizarLabels);
                this.Invoke(atualizaLabels1, new object[] { lblResultadoConfiguracoes, "Aguarde.." });

                InnerRepPlusSDK sdk = new InnerRepPlusSDK();

                // The responsible person's CPF goes in first. If the SDK answers
                // INNER_REP_ERROR_INFORME_CPF, the run stops with "Informe o CPF!" on the label
                // and nothing is sent.
                ret = sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel,
                    pComunicacao._IP, "**AUTENTICACAO**");
                if (ret == INNER_REP_ERROR_INFORME_CPF)
                {
                    AtualizaLabels atualizaLabels2 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels2, new object[] { lblResultadoConfiguracoes, "Informe o CPF!" });
                    return;
                }

                ret = sdk.DefinirSenhas("111111", "111111", "111111");
                // The second argument is 0 here, while GerarRB1ConfiguracoesRep passes 5 with the
                // same two format strings.
                ret = sdk.DefinirFormatoCartao("01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16", 0, "01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16");
                ret = sdk.DefinirHorarioVerao(27, 8, 2014, 17, 3, 27, 8, 2014, 18, 5);

                // The connection-start values are defined only when _RepIniciaComunicacao is true;
                // otherwise the call is skipped and nothing else replaces it.
                if (pComunicacao._RepIniciaComunicacao)
                {
                    ret = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador,
                        pComunicacao._TempoEspera);
                }

                // Only ret1 decides the outcome. The ret values from DefinirSenhas,
                // DefinirFormatoCartao and DefinirHorarioVerao are not read.
                ret1 = sdk.EnviarConfiguracoesGerais();
                // Each of the five interface constants maps to its own word. Any other return code
                // has no case and leaves "Aguarde.." showing.
                switch (ret1)
                {
                    case INNER_REP_INTERFACE_REPOUSO:
                        AtualizaLabels atualizaLabels3 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels3, new object[] { lblResultadoConfiguracoes, "Repouso" });
                        break;

                    case INNER_REP_INTERFACE_AGUARDANDO:
                        AtualizaLabels atualizaLabels4 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels4, new object[] { lblResultadoConfiguracoes, "Aguardando" });
                        break;

                     case INNER_REP_INTERFACE_SUCESSO:
                        AtualizaLabels atualizaLabels5 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels5, new object[] { lblResultadoConfiguracoes, "Sucesso" });
                        break;

                    case INNER_REP_INTERFACE_TIMEOUT:
                        AtualizaLabels atualizaLabels6 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels6, new object[] { lblResultadoConfiguracoes, "Timeout" });
                        break;

                    case INNER_REP_INTERFACE_ERRO:
                        AtualizaLabels atualizaLabels7 = new AtualizaLabels(AtualizarLabels);
                        this.Invoke(atualizaLabels7, new object[] { lblResultadoConfiguracoes, "Erro" });
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the employer record, built from fixed location and employer values, through the
        /// same steps as ConfiguracoesGerais. It has no confirmation dialog and reports on
        /// lblResultadoEmpregador.
        /// </summary>
        private void Empregador(ParametrosComunicacao pComunicacao)
        {
            int ret = 0;
            int ret1 = 0;

            AtualizaLabels atualizaLabels1 = new AtualizaLabels(AtualizarLabels);
            this.Invoke(atualizaLabels1, new object[] { lblResultadoEmpregador, "Aguarde.." });

            InnerRepPlusSDK sdk = new InnerRepPlusSDK();

            ret = sdk.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel,
                pComunicacao._IP, "**AUTENTICACAO**");

            // The CPF gate matches ConfiguracoesGerais. Returning here skips DefinirLocal,
            // DefinirEmpregador and the send.
            if (ret == INNER_REP_ERROR_INFORME_CPF)
            {
                AtualizaLabels atualizaLabels2 = new AtualizaLabels(AtualizarLabels);
                this.Invoke(atualizaLabels2, new object[] { lblResultadoEmpregador, "Informe o CPF!" });
                return;
            }

            ret = sdk.DefinirLocal("REC SDK");
            ret = sdk.DefinirEmpregador("BRIMENO3SDK", "11222333000181", "12345678901", 1);

            if (pComunicacao._RepIniciaComunicacao)
            {
                ret = sdk.DefinirRepIniciaConexao(pComunicacao._PortaComputador,
                    pComunicacao._TempoEspera);
            }

            // The send result is the only code mapped to the label. The results of DefinirLocal
            // and DefinirEmpregador are not inspected.
            ret1 = sdk.EnviarEmpregador();
            // The mapping uses the same five interface states as ConfiguracoesGerais. An unlisted
            // code leaves the waiting text in place.
            switch (ret1)
            {
                case INNER_REP_INTERFACE_REPOUSO:
                    AtualizaLabels atualizaLabels3 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels3, new object[] { lblResultadoEmpregador, "Repouso" });
                    break;
                case INNER_REP_INTERFACE_AGUARDANDO:
                    AtualizaLabels atualizaLabels4 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels4, new object[] { lblResultadoEmpregador, "Aguardando" });
                    break;

                case INNER_REP_INTERFACE_SUCESSO:
                    AtualizaLabels atualizaLabels5 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels5, new object[] { lblResultadoEmpregador, "Sucesso" });
                    break;

                case INNER_REP_INTERFACE_TIMEOUT:
                    AtualizaLabels atualizaLabels6 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels6, new object[] { lblResultadoEmpregador, "Timeout" });
                    break;

                case INNER_REP_INTERFACE_ERRO:
                    AtualizaLabels atualizaLabels7 = new AtualizaLabels(AtualizarLabels);
                    this.Invoke(atualizaLabels7, new object[] { lblResultadoEmpregador, "Erro" });
                    break;
            }            
        }
    }
}
