/*
 * Both methods query an InnerRep device through the SDK and show the answer on this form, sending
 * every control update through Invoke so the work can run off the UI thread. Each call builds its
 * own InnerRepPlusSDK object, so no SDK state is shared between calls or between the two methods.
 * The order is fixed: set the communication parameters, optionally switch to a device-initiated
 * connection, send the request, read the values, and only then turn the request status into text.
 * The _ID field chooses which of two matching sets of controls gets the values.
 */
using System.Windows.Forms;
using Sdk_Inner_Rep;

namespace WindowsFormsApplication1
{
    public partial class frmExemploSdkInnerRep : Form
    {
        /// <summary>
        /// Método que atualiza as informações apresentadas nos labels referentes aos parâmetros do REP.
        /// </summary>
        /// <param name="pComunicacao">Struct ParametrosComunicacao</param>
        private void SolicitarConfiguracoesRep(ParametrosComunicacao pComunicacao)
        {
            // CodRetorno holds the result of the setup calls, and VerificaStatusRep holds the
            // request status that the switch at the end turns into label text.
            int CodRetorno = 0;
            int VerificaStatusRep = 0;
            // The status label shows "Aguarde.." first. It keeps that text if the request returns
            // a status the switch below does not handle. Invoke runs AtualizarLabels on the form's
            // UI thread and waits for it to finish.
            this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarConfigRep, "Aguarde..");
            // A new SDK object is made on each call, so the parameters set below apply only to
            // this request and do not carry over to other requests.
            InnerRepPlusSDK ReadREP = new InnerRepPlusSDK();

            // The CPF and IP come from the caller's ParametrosComunicacao, and the third argument
            // is a fixed string. This call must come before the request, because the request uses
            // whatever parameters this object holds.
            CodRetorno = ReadREP.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**");

            // Only a missing-CPF result stops the method here, before any request is sent. The
            // status label then shows the prompt instead of "Aguarde..", and none of the value
            // labels change.
            if (CodRetorno == INNER_REP_ERROR_INFORME_CPF)
            {
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarConfigRep, "Informe o CPF!");
                return;
            }

            // The device-initiated connection is set up only when the caller asked for it.
            // Otherwise the object keeps the default connection mode set by
            // DefinirParametrosComunicacao.
            if (pComunicacao._RepIniciaComunicacao == true)
            {
                CodRetorno = ReadREP.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            }

            // The request is sent here and its status is kept for later. The read calls below run
            // whatever that status is, so the value labels are overwritten even when the status is
            // Timeout or Erro.
            VerificaStatusRep = ReadREP.SolicitarConfiguracoesRep();

            // An _ID of 1 fills the controls whose names end in "1" or have no suffix. Any other
            // value, for example 2 or 0, fills the set ending in "2".
            if (pComunicacao._ID == 1)
            {
                // Exibindo dados Rep.
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblInicioHorarioVerao, ReadREP.LerInicioHorarioVerao());
                // Each read takes its value from the data this SDK object got from the request
                // above. That is why every read must come after SolicitarConfiguracoesRep.
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblFimHorarioVerao, ReadREP.LerFimHorarioVerao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblFormatoCartaoBarras, ReadREP.LerFormatoCartaoBarras());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblDigitosFixos, ReadREP.LerNumDigitosFixos());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblFormatoCartaoProx, ReadREP.LerFormatoCartaoProx());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblSenhaComunicacao, ReadREP.LerSenhaComunicacao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblSenhaBio, ReadREP.LerSenhaBiometria());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblSenhaPendrive, ReadREP.LerSenhaPendrive());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblGatewayRep, ReadREP.LerGatewayRep());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblMascaraRep, ReadREP.LerMascaraRede());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblPortaRep, ReadREP.LerPorta());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblPortaServidorRep, ReadREP.LerPortaServidorRep());
                // These values show the device's own connection settings as the device reported
                // them. They are separate from the connection options in pComunicacao that were
                // used to reach it.
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblRepIniciaConexao, ReadREP.LerRepIniciaConexao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblTempoEsperaRep, ReadREP.LerTempoConexaoEspera());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblIpServidorRep, ReadREP.LerIpServidor());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblIntervaloConexaoRep, ReadREP.LerIntervaloConexao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblHostHabilitado, ReadREP.LerHostHabilitado());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblDNSSolicitar, ReadREP.LerDNS());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblHost, ReadREP.LerHostDNS());
                // The biometric settings start here. They are read in the same order as in the
                // second branch, so a label added to one branch should also be added to the
                // matching label in the other.
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioCaptura1, ReadREP.LerCapturaAdaptativa());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioFiltro1, ReadREP.LerFiltroDigitalLatente());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioIdentificacao1, ReadREP.LerNivelSegIdentificacao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioTimeOut1, ReadREP.LerTimeOutCaptura());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioVerificacao1, ReadREP.LerNivelSegVerificacao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioLFD1, ReadREP.LerNivelLFD());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioIdentificacaoLC1, ReadREP.LerNivelSegIdentificacaoLC());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioTimeOutLC1, ReadREP.LerTimeOutCapturaLC());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioDedoDuplicadoLC1, ReadREP.LerDedoDuplicado());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioIdentificacaoLM1, ReadREP.LerNivelSegIdentificacaoLM());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioVerificacaoLM1, ReadREP.LerNivelSegVerificacaoLM());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioTimeOutLM1, ReadREP.LerTimeOutCapturaLM());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioDedoDuplicadoLM1, ReadREP.LerDedoDuplicadoLM());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioAdMatchine1, ReadREP.LerAdvancedMatchine());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioFFD1, ReadREP.LerNivelFFD());
            }
            else
            {
                // This mirrors the _ID == 1 branch call for call, only with the second set of
                // labels. Any change to one list has to be made in the other as well.
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblInicioHorarioVerao2, ReadREP.LerInicioHorarioVerao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblFimHorarioVerao2, ReadREP.LerFimHorarioVerao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblFormatoCartaoBarras2, ReadREP.LerFormatoCartaoBarras());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblDigitosFixos2, ReadREP.LerNumDigitosFixos());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblFormatoCartaoProx2, ReadREP.LerFormatoCartaoProx());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblSenhaComunicacao2, ReadREP.LerSenhaComunicacao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblSenhaBio2, ReadREP.LerSenhaBiometria());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblSenhaPendrive2, ReadREP.LerSenhaPendrive());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblGatewayRep2, ReadREP.LerGatewayRep());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblMascaraRep2, ReadREP.LerMascaraRede());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblPortaRep2, ReadREP.LerPorta());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblPortaServidorRep2, ReadREP.LerPortaServidorRep());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblRepIniciaConexao2, ReadREP.LerRepIniciaConexao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblTempoEsperaRep2, ReadREP.LerTempoConexaoEspera());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblIpServidorRep2, ReadREP.LerIpServidor());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblIntervaloConexaoRep2, ReadREP.LerIntervaloConexao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblHostHabilitado2, ReadREP.LerHostHabilitado());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblDNSSolicitar2, ReadREP.LerDNS());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblHost2, ReadREP.LerHostDNS());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioCaptura2, ReadREP.LerCapturaAdaptativa());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioFiltro2, ReadREP.LerFiltroDigitalLatente());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioIdentificacao2, ReadREP.LerNivelSegIdentificacao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioTimeOut2, ReadREP.LerTimeOutCaptura());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioVerificacao2, ReadREP.LerNivelSegVerificacao());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioLFD2, ReadREP.LerNivelLFD());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioIdentificacaoLC2, ReadREP.LerNivelSegIdentificacaoLC());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioTimeOutLC2, ReadREP.LerTimeOutCapturaLC());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioDedoDuplicadoLC2, ReadREP.LerDedoDuplicado());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioIdentificacaoLM2, ReadREP.LerNivelSegIdentificacaoLM());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioVerificacaoLM2, ReadREP.LerNivelSegVerificacaoLM());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioTimeOutLM2, ReadREP.LerTimeOutCapturaLM());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioDedoDuplicadoLM2, ReadREP.LerDedoDuplicadoLM());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioAdMatchine2, ReadREP.LerAdvancedMatchine());
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblBioFFD2, ReadREP.LerNivelFFD());
            }

            // The status text is written only after all the values are shown, so "Sucesso" appears
            // after the labels are already filled.
            switch (VerificaStatusRep)
            {
                case INNER_REP_INTERFACE_REPOUSO:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarConfigRep, "Repouso");
                        break;
                    }
                case INNER_REP_INTERFACE_AGUARDANDO:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarConfigRep, "Aguardando");
                        break;
                    }
                case INNER_REP_INTERFACE_SUCESSO:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarConfigRep, "Sucesso");
                        break;
                    }
                case INNER_REP_INTERFACE_TIMEOUT:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarConfigRep, "Timeout");
                        break;
                    }
                case INNER_REP_INTERFACE_ERRO:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarConfigRep, "Erro");
                        break;
                    }
                // An unknown status code leaves the status label at "Aguarde..". This ends the
                // method in the same way a break would, because no code follows the switch.
                default:
                    {
                        return;
                    }
            }
        }


        /// <summary>
        /// Método que atualiza as informações apresentadas nos labels referentes a chave publica do rep.
        /// </summary>
        /// <param name="pComunicacao">Struct ParametrosComunicacao</param>
        private void SolicitarChavePublica(ParametrosComunicacao pComunicacao)
        {
            // These play the same roles as in SolicitarConfiguracoesRep: the setup result and the
            // request status.
            int CodRetorno = 0;
            int VerificaStatusRep = 0;

            // "Aguarde.." stays on the public-key status label if the request returns a status the
            // switch does not handle.
            this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarChavePublica, "Aguarde..");
            // A separate SDK object is made here, so the public-key request does not reuse any
            // connection setup from the configuration request.
            InnerRepPlusSDK ReadREP = new InnerRepPlusSDK();

            // The setup follows the same order as SolicitarConfiguracoesRep: the same parameters
            // and the same fixed third argument, set before the request is sent.
            CodRetorno = ReadREP.DefinirParametrosComunicacao(pComunicacao._CpfResponsavel, pComunicacao._IP, "**AUTENTICACAO**");

            // As in the configuration request, a missing CPF ends the method before anything is
            // sent. The key text boxes keep their current contents.
            if (CodRetorno == INNER_REP_ERROR_INFORME_CPF)
            {
                this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarChavePublica, "Informe o CPF!");
                return;
            }

            // The device-initiated connection is set up only when the caller's parameters ask for
            // it.
            if (pComunicacao._RepIniciaComunicacao == true)
            {
                CodRetorno = ReadREP.DefinirRepIniciaConexao(pComunicacao._PortaComputador, pComunicacao._TempoEspera);
            }

            // The key request is sent here. The key is read after it whatever status comes back,
            // so the text box is overwritten even on Timeout or Erro.
            VerificaStatusRep = ReadREP.SolicitarChavePublica();

            // An _ID of 1 writes to txtChavePublicaRep1, and any other value writes to
            // txtChavePublicaRep2.
            if (pComunicacao._ID == 1)
            {
                // The key goes through AtualizaTextBox instead of AtualizaLabels, because the
                // target here is a text box and not a label.
                this.Invoke(new AtualizaTextBox(AtualizarTextBox), txtChavePublicaRep1, ReadREP.LerChavePublica());
            }
            else
            {
                this.Invoke(new AtualizaTextBox(AtualizarTextBox), txtChavePublicaRep2, ReadREP.LerChavePublica());
            }

            // The key request status is turned into text on its own label. It is written only
            // after the key text box has been updated.
            switch (VerificaStatusRep)
            {
                case INNER_REP_INTERFACE_REPOUSO:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarChavePublica, "Repouso");
                        break;
                    }
                case INNER_REP_INTERFACE_AGUARDANDO:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarChavePublica, "Aguardando");
                        break;
                    }
                case INNER_REP_INTERFACE_SUCESSO:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarChavePublica, "Sucesso");
                        break;
                    }
                case INNER_REP_INTERFACE_TIMEOUT:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarChavePublica, "Timeout");
                        break;
                    }
                case INNER_REP_INTERFACE_ERRO:
                    {
                        this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoSolicitarChavePublica, "Erro");
                        break;
                    }
                // An unknown status leaves "Aguarde.." on the public-key status label.
                default:
                    {
                        return;
                    }
            }
        }
    }
}
