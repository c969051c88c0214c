using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    partial class frmExemploSdkInnerRep
    {
        private System.ComponentModel.IContainer components = null;

        private TabControl tabPrincipal;
        private TabPage tabEmpregador2;
        private GroupBox gbxSenhas;
        private GroupBox gbxCartao;
        private GroupBox gbxAjusteBioNitgen;
        private TextBox txtCpf, txbIp, txbIp2;
        private CheckBox chkMultiThread;
        private CheckBox chkRepIniciaCom, chkHabilitarHost, chkRepIniciaCom2, chkHabilitarHost2;
        private TextBox txtIPComputador, txtMascaraRede, txtGateway, txtNomePC, txtDNS, txtNomeRep;
        private TextBox txtIPComputador2, txtMascaraRede2, txtGateway2, txtNomePC2, txtDNS2, txtNomeRep2;
        private NumericUpDown spnPortaPC, spnIntervalo, spnTempoEspera, spnPortaPC2, spnIntervalo2, spnTempoEspera2;
        private Button btnEmpregador, btnSolicitarEmpregador;
        private Label lblResultadoEmpregador;
        private Button btnEmpregados, btnAlteracoesEmpregados, btnExcluirEmpregados, btnSoliciatarEmpregados;
        private DataGridView dgvAlteracoes, dgvAlteracoesRep2, dgvExclusoes, dgvExclusoesRep2, dgvEmpregadosNoRep, dgvEmpregadosNoRep2;
        private Button btnEnviarSenhas, btnEnviarFormatoCartao, btnHoraioVerao, btnEnviarAjusteBio, btnConfiguracoesGerais;
        private Label lblResultadoSenhas, lblResultadoFormatoCartao, lblResultadoHorarioVerao, lblResultadoAjusteBio, lblResultadoConfiguracoes;
        private Button btnSolicitarConfiguracoesRep;
        private Label lblResultadoSolicitarConfigRep;
        private Label lblInicioHorarioVerao, lblFimHorarioVerao, lblFormatoCartaoBarras, lblDigitosFixos, lblFormatoCartaoProx,
            lblSenhaComunicacao, lblSenhaBio, lblSenhaPendrive, lblGatewayRep, lblMascaraRep, lblPortaRep, lblPortaServidorRep,
            lblRepIniciaConexao, lblTempoEsperaRep, lblIpServidorRep, lblIntervaloConexaoRep, lblHostHabilitado, lblDNSSolicitar,
            lblHost, lblBioCaptura1, lblBioFiltro1, lblBioIdentificacao1, lblBioTimeOut1, lblBioVerificacao1, lblBioLFD1,
            lblBioIdentificacaoLC1, lblBioTimeOutLC1, lblBioDedoDuplicadoLC1, lblBioIdentificacaoLM1, lblBioVerificacaoLM1,
            lblBioTimeOutLM1, lblBioDedoDuplicadoLM1, lblBioAdMatchine1, lblBioFFD1;
        private Label lblInicioHorarioVerao2, lblFimHorarioVerao2, lblFormatoCartaoBarras2, lblDigitosFixos2, lblFormatoCartaoProx2,
            lblSenhaComunicacao2, lblSenhaBio2, lblSenhaPendrive2, lblGatewayRep2, lblMascaraRep2, lblPortaRep2, lblPortaServidorRep2,
            lblRepIniciaConexao2, lblTempoEsperaRep2, lblIpServidorRep2, lblIntervaloConexaoRep2, lblHostHabilitado2, lblDNSSolicitar2,
            lblHost2, lblBioCaptura2, lblBioFiltro2, lblBioIdentificacao2, lblBioTimeOut2, lblBioVerificacao2, lblBioLFD2,
            lblBioIdentificacaoLC2, lblBioTimeOutLC2, lblBioDedoDuplicadoLC2, lblBioIdentificacaoLM2, lblBioVerificacaoLM2,
            lblBioTimeOutLM2, lblBioDedoDuplicadoLM2, lblBioAdMatchine2, lblBioFFD2;
        private Button btnSolicitaRelogio, btnRelogioComIncremento, btnSolicitarChavePublica, btnSolicitarInfoRep, btnEnviarArquivoTLM;
        private Label lblResultadoSolicitaRelogio, lblRelogioRep1, lblRelogioRep2, lblResultadoRelogioComIncremento;
        private NumericUpDown nudQtdHoras;
        private Label lblResultadoSolicitarChavePublica;
        private TextBox txtChavePublicaRep1, txtChavePublicaRep2;
        private Label lblResultadoSolicitarInfoRep, lblVersaoFW, lblModeloBiometrico, lblStatusRep, lblNumSerie,
            lblVersaoFW1, lblModeloBiometrico1, lblStatusRep1, lblNumSerie1;
        private Label lblResultadoArquivoTLM;
        private OpenFileDialog ofdArquivoTLM, ofdRB1;
        private FolderBrowserDialog fbdDiretorioRB1;
        private TextBox txtCaminhoRB1, txtCaminhoRB1Empregador, txtCaminhoRB1Empregados, txtCaminhoRB1ConfigRep, txtCaminhoRB1Templates;
        private Button btnSelecionarDiretorio, btnSelecionarRB1Empregador, btnSelecionarCaminhoRB1Empregados,
            btnSelecionarCaminhoRB1ConfigRep, btnSelecionarCaminhoRB1Templates;
        private ComboBox cboBiometriaRB1, cboBiometriaRB1Importar, cboBiometria;
        private CheckBox chkSomenteUmaDigitalRB1, chkUmaDigital;
        private Button btnGerarRB1Empregador, btnGerarRB1Empregados, btnGerarRB1ConfigREP, btnGerarRB1Templates;
        private Label lblResultadoGerarRB1Empregador, lblResultadoGerarRB1Empregados, lblResultadoGerarRB1ConfigREP, lblResultadoGerarRB1Templates;
        private Button btnImportarRB1Empregador, btnImportarEmpregadosRB1, btnImportarConfioguracoesRepRB1, btnImportarRB1Templates;
        private Label lblResultadoImportarRB1Empregador, lblResultadoImportarRB1Empregados, lblResultadoImportarRB1ConfigRep, lblResultadoImportarRB1Templates;
        private DataGridView dgvEmpregadosRB1, dgvTemplatesRB1, dgvTemplates, dgvTemplates2;
        private Button btnHamster, btnColeta, btnPararColeta;
        private Label lblResultadoColeta;
        private ListBox lstColeta, lstColeta2;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.Text = "Exemplo SDK Inner Rep";
            this.ClientSize = new Size(1180, 760);

            // Connection: CPF, the two devices' IPs and their device-starts-connection settings.
            FlowLayoutPanel com = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 150, Padding = new Padding(4) };
            txtCpf = Caixa(com, "CPF responsável", 110);
            txbIp = Caixa(com, "IP REP 1", 110);
            txbIp2 = Caixa(com, "IP REP 2", 110);
            chkMultiThread = Opcao(com, "Multi thread", null);
            Quebra(com);
            chkRepIniciaCom = Opcao(com, "REP 1 inicia conexão", chkRepIniciaCom_CheckedChanged);
            txtIPComputador = Caixa(com, "IP PC", 100);
            spnPortaPC = Numero(com, "Porta PC", 1, 65535, 60000);
            txtMascaraRede = Caixa(com, "Máscara", 100);
            txtGateway = Caixa(com, "Gateway", 100);
            spnIntervalo = Numero(com, "Intervalo", 0, 999, 5);
            spnTempoEspera = Numero(com, "Espera", 0, 999, 20);
            Quebra(com);
            chkHabilitarHost = Opcao(com, "REP 1 host (DNS)", chkHabilitarHost_CheckedChanged);
            txtNomePC = Caixa(com, "Nome PC", 100);
            txtDNS = Caixa(com, "DNS", 100);
            txtNomeRep = Caixa(com, "Nome REP", 100);
            Quebra(com);
            chkRepIniciaCom2 = Opcao(com, "REP 2 inicia conexão", chkRepIniciaCom2_CheckedChanged);
            txtIPComputador2 = Caixa(com, "IP PC", 100);
            spnPortaPC2 = Numero(com, "Porta PC", 1, 65535, 61000);
            txtMascaraRede2 = Caixa(com, "Máscara", 100);
            txtGateway2 = Caixa(com, "Gateway", 100);
            spnIntervalo2 = Numero(com, "Intervalo", 0, 999, 5);
            spnTempoEspera2 = Numero(com, "Espera", 0, 999, 20);
            Quebra(com);
            chkHabilitarHost2 = Opcao(com, "REP 2 host (DNS)", chkHabilitarHost2_CheckedChanged);
            txtNomePC2 = Caixa(com, "Nome PC", 100);
            txtDNS2 = Caixa(com, "DNS", 100);
            txtNomeRep2 = Caixa(com, "Nome REP", 100);

            tabPrincipal = new TabControl { Dock = DockStyle.Fill };
            this.Controls.Add(tabPrincipal);
            this.Controls.Add(com);

            FlowLayoutPanel p = Pagina("Empregador");
            btnEmpregador = Botao(p, "Enviar empregador", btnEmpregador_Click);
            lblResultadoEmpregador = Resultado(p);
            btnSolicitarEmpregador = Botao(p, "Solicitar empregador", btnSolicitarEmpregador_Click);
            lblResultadoSolicitarEmpregador = Resultado(p);
            Quebra(p);
            FlowLayoutPanel g = Grupo(p, "REP 1", 340, 170);
            lblRazaoSocial = Campo(g, "Razão social");
            lblCNPJ = Campo(g, "CNPJ");
            lblCPF = Campo(g, "CPF");
            lblCEI = Campo(g, "CEI");
            lblLocal = Campo(g, "Local");
            g = Grupo(p, "REP 2", 340, 170);
            lblRazaoSocial2 = Campo(g, "Razão social");
            lblCNPJ2 = Campo(g, "CNPJ");
            lblCPF2 = Campo(g, "CPF");
            lblCEI2 = Campo(g, "CEI");
            lblLocal2 = Campo(g, "Local");

            p = Pagina("Empregados");
            tabEmpregador2 = (TabPage)p.Parent;
            tabEmpregador2.Click += tabEmpregador2_Click;
            btnEmpregados = Botao(p, "Enviar 20 empregados", btnEmpregados_Click);
            lblResultadoEmpregados = Resultado(p);
            Quebra(p);
            btnAlteracoesEmpregados = Botao(p, "Alterar empregados", btnAlteracoesEmpregados_Click);
            lblResultadoAlteracoesEmpregados = Resultado(p);
            lblQtdAlteracoes = Resultado(p);
            lblQtdAlteracoesRep2 = Resultado(p);
            Quebra(p);
            dgvAlteracoes = Grade(p, 540, 180, "PIS", "Status");
            dgvAlteracoesRep2 = Grade(p, 540, 180, "PIS", "Status");
            Quebra(p);
            btnExcluirEmpregados = Botao(p, "Excluir empregados", btnExcluirEmpregados_Click);
            lblResultadoExclusaoEmpregados = Resultado(p);
            lblQtdExclusoes = Resultado(p);
            lblQtdExclusoesRep2 = Resultado(p);
            Quebra(p);
            dgvExclusoes = Grade(p, 540, 180, "PIS", "Status");
            dgvExclusoesRep2 = Grade(p, 540, 180, "PIS", "Status");

            p = Pagina("Empregados no REP");
            btnSoliciatarEmpregados = Botao(p, "Solicitar empregados", btnSoliciatarEmpregados_Click);
            lblResultadoDadosEmpregados = Resultado(p);
            lblQuantidade = Resultado(p);
            lblQuantidade2 = Resultado(p);
            Quebra(p);
            string[] colunasEmpregado = { "Nome", "Nome exibição", "PIS", "Senha", "Verificar biometria", "Cartão barras", "Cartão prox.", "Teclado" };
            dgvEmpregadosNoRep = Grade(p, 1140, 230, colunasEmpregado);
            dgvEmpregadosNoRep2 = Grade(p, 1140, 230, colunasEmpregado);

            p = Pagina("Configurações");
            g = Grupo(p, "Senhas", 360, 60);
            gbxSenhas = (GroupBox)g.Parent;
            gbxSenhas.Enter += gbxSenhas_Enter;
            btnEnviarSenhas = Botao(g, "Enviar senhas", btnEnviarSenhas_Click);
            lblResultadoSenhas = Resultado(g);
            g = Grupo(p, "Formato de cartão", 360, 60);
            gbxCartao = (GroupBox)g.Parent;
            gbxCartao.Enter += gbxCartao_Enter;
            btnEnviarFormatoCartao = Botao(g, "Enviar formato", btnEnviarFormatoCartao_Click);
            lblResultadoFormatoCartao = Resultado(g);
            g = Grupo(p, "Ajuste biométrico (modelo da aba Biometria)", 360, 60);
            gbxAjusteBioNitgen = (GroupBox)g.Parent;
            gbxAjusteBioNitgen.Enter += gbxAjusteBioNitgen_Enter;
            btnEnviarAjusteBio = Botao(g, "Enviar ajuste", btnEnviarAjusteBio_Click);
            lblResultadoAjusteBio = Resultado(g);
            Quebra(p);
            btnHoraioVerao = Botao(p, "Horário de verão", btnHoraioVerao_Click);
            lblResultadoHorarioVerao = Resultado(p);
            btnConfiguracoesGerais = Botao(p, "Configurações gerais", btnConfiguracoesGerais_Click);
            lblResultadoConfiguracoes = Resultado(p);

            p = Pagina("Configurações do REP");
            btnSolicitarConfiguracoesRep = Botao(p, "Solicitar configurações", btnSolicitarConfiguracoesRep_Click);
            lblResultadoSolicitarConfigRep = Resultado(p);
            Quebra(p);
            g = Grupo(p, "REP 1", 560, 545);
            lblInicioHorarioVerao = Campo(g, "Início horário verão"); lblFimHorarioVerao = Campo(g, "Fim horário verão");
            lblFormatoCartaoBarras = Campo(g, "Formato barras"); lblDigitosFixos = Campo(g, "Dígitos fixos");
            lblFormatoCartaoProx = Campo(g, "Formato prox."); lblSenhaComunicacao = Campo(g, "Senha comunicação");
            lblSenhaBio = Campo(g, "Senha biometria"); lblSenhaPendrive = Campo(g, "Senha pendrive");
            lblGatewayRep = Campo(g, "Gateway"); lblMascaraRep = Campo(g, "Máscara");
            lblPortaRep = Campo(g, "Porta"); lblPortaServidorRep = Campo(g, "Porta servidor");
            lblRepIniciaConexao = Campo(g, "REP inicia conexão"); lblTempoEsperaRep = Campo(g, "Tempo espera");
            lblIpServidorRep = Campo(g, "IP servidor"); lblIntervaloConexaoRep = Campo(g, "Intervalo conexão");
            lblHostHabilitado = Campo(g, "Host habilitado"); lblDNSSolicitar = Campo(g, "DNS");
            lblHost = Campo(g, "Host"); lblBioCaptura1 = Campo(g, "Captura adaptativa");
            lblBioFiltro1 = Campo(g, "Filtro latente"); lblBioIdentificacao1 = Campo(g, "Seg. identificação");
            lblBioTimeOut1 = Campo(g, "Timeout captura"); lblBioVerificacao1 = Campo(g, "Seg. verificação");
            lblBioLFD1 = Campo(g, "LFD"); lblBioIdentificacaoLC1 = Campo(g, "LC identificação");
            lblBioTimeOutLC1 = Campo(g, "LC timeout"); lblBioDedoDuplicadoLC1 = Campo(g, "LC dedo duplicado");
            lblBioIdentificacaoLM1 = Campo(g, "LM identificação"); lblBioVerificacaoLM1 = Campo(g, "LM verificação");
            lblBioTimeOutLM1 = Campo(g, "LM timeout"); lblBioDedoDuplicadoLM1 = Campo(g, "LM dedo duplicado");
            lblBioAdMatchine1 = Campo(g, "Advanced matching"); lblBioFFD1 = Campo(g, "FFD");
            g = Grupo(p, "REP 2", 560, 545);
            lblInicioHorarioVerao2 = Campo(g, "Início horário verão"); lblFimHorarioVerao2 = Campo(g, "Fim horário verão");
            lblFormatoCartaoBarras2 = Campo(g, "Formato barras"); lblDigitosFixos2 = Campo(g, "Dígitos fixos");
            lblFormatoCartaoProx2 = Campo(g, "Formato prox."); lblSenhaComunicacao2 = Campo(g, "Senha comunicação");
            lblSenhaBio2 = Campo(g, "Senha biometria"); lblSenhaPendrive2 = Campo(g, "Senha pendrive");
            lblGatewayRep2 = Campo(g, "Gateway"); lblMascaraRep2 = Campo(g, "Máscara");
            lblPortaRep2 = Campo(g, "Porta"); lblPortaServidorRep2 = Campo(g, "Porta servidor");
            lblRepIniciaConexao2 = Campo(g, "REP inicia conexão"); lblTempoEsperaRep2 = Campo(g, "Tempo espera");
            lblIpServidorRep2 = Campo(g, "IP servidor"); lblIntervaloConexaoRep2 = Campo(g, "Intervalo conexão");
            lblHostHabilitado2 = Campo(g, "Host habilitado"); lblDNSSolicitar2 = Campo(g, "DNS");
            lblHost2 = Campo(g, "Host"); lblBioCaptura2 = Campo(g, "Captura adaptativa");
            lblBioFiltro2 = Campo(g, "Filtro latente"); lblBioIdentificacao2 = Campo(g, "Seg. identificação");
            lblBioTimeOut2 = Campo(g, "Timeout captura"); lblBioVerificacao2 = Campo(g, "Seg. verificação");
            lblBioLFD2 = Campo(g, "LFD"); lblBioIdentificacaoLC2 = Campo(g, "LC identificação");
            lblBioTimeOutLC2 = Campo(g, "LC timeout"); lblBioDedoDuplicadoLC2 = Campo(g, "LC dedo duplicado");
            lblBioIdentificacaoLM2 = Campo(g, "LM identificação"); lblBioVerificacaoLM2 = Campo(g, "LM verificação");
            lblBioTimeOutLM2 = Campo(g, "LM timeout"); lblBioDedoDuplicadoLM2 = Campo(g, "LM dedo duplicado");
            lblBioAdMatchine2 = Campo(g, "Advanced matching"); lblBioFFD2 = Campo(g, "FFD");

            p = Pagina("Relógio e REP");
            btnSolicitaRelogio = Botao(p, "Solicitar relógio", btnSolicitaRelogio_Click);
            lblResultadoSolicitaRelogio = Resultado(p);
            lblRelogioRep1 = Campo(p, "REP 1");
            lblRelogioRep2 = Campo(p, "REP 2");
            Quebra(p);
            nudQtdHoras = Numero(p, "Horas", 0, 23, 0);
            btnRelogioComIncremento = Botao(p, "Relógio com incremento", btnRelogioComIncremento_Click);
            lblResultadoRelogioComIncremento = Resultado(p);
            Quebra(p);
            btnSolicitarChavePublica = Botao(p, "Solicitar chave pública", btnSolicitarChavePublica_Click);
            lblResultadoSolicitarChavePublica = Resultado(p);
            txtChavePublicaRep1 = Caixa(p, "REP 1", 300);
            txtChavePublicaRep2 = Caixa(p, "REP 2", 300);
            Quebra(p);
            btnSolicitarInfoRep = Botao(p, "Solicitar informações", btnSolicitarInfoRep_Click);
            lblResultadoSolicitarInfoRep = Resultado(p);
            Quebra(p);
            g = Grupo(p, "REP 1", 340, 140);
            lblVersaoFW = Campo(g, "Firmware"); lblModeloBiometrico = Campo(g, "Modelo biométrico");
            lblStatusRep = Campo(g, "Status"); lblNumSerie = Campo(g, "Número de série");
            g = Grupo(p, "REP 2", 340, 140);
            lblVersaoFW1 = Campo(g, "Firmware"); lblModeloBiometrico1 = Campo(g, "Modelo biométrico");
            lblStatusRep1 = Campo(g, "Status"); lblNumSerie1 = Campo(g, "Número de série");
            Quebra(p);
            btnEnviarArquivoTLM = Botao(p, "Enviar arquivo TLM", btnEnviarArquivoTLM_Click);
            lblResultadoArquivoTLM = Resultado(p);

            p = Pagina("Arquivos RB1");
            txtCaminhoRB1 = Caixa(p, "Pasta", 400);
            btnSelecionarDiretorio = Botao(p, "...", btnSelecionarDiretorio_Click);
            cboBiometriaRB1 = Biometrias(p, "Biometria", cboBiometriaRB1_SelectedIndexChanged);
            chkSomenteUmaDigitalRB1 = Opcao(p, "Somente uma digital", null);
            Quebra(p);
            btnGerarRB1Empregador = Botao(p, "Gerar empregador", btnGerarRB1Empregador_Click);
            lblResultadoGerarRB1Empregador = Resultado(p);
            btnGerarRB1Empregados = Botao(p, "Gerar empregados", btnGerarRB1Empregados_Click);
            lblResultadoGerarRB1Empregados = Resultado(p);
            btnGerarRB1ConfigREP = Botao(p, "Gerar configurações", btnGerarRB1ConfigREP_Click);
            lblResultadoGerarRB1ConfigREP = Resultado(p);
            btnGerarRB1Templates = Botao(p, "Gerar templates", btnGerarRB1Templates_Click);
            lblResultadoGerarRB1Templates = Resultado(p);
            Quebra(p);
            txtCaminhoRB1Empregador = Caixa(p, "Arquivo empregador", 400);
            btnSelecionarRB1Empregador = Botao(p, "...", btnSelecionarRB1Empregador_Click);
            btnImportarRB1Empregador = Botao(p, "Importar empregador", btnImportarRB1Empregador_Click);
            lblResultadoImportarRB1Empregador = Resultado(p);
            Quebra(p);
            txtCaminhoRB1Empregados = Caixa(p, "Arquivo empregados", 400);
            btnSelecionarCaminhoRB1Empregados = Botao(p, "...", btnSelecionarCaminhoRB1Empregados_Click);
            btnImportarEmpregadosRB1 = Botao(p, "Importar empregados", btnImportarEmpregadosRB1_Click);
            lblResultadoImportarRB1Empregados = Resultado(p);
            Quebra(p);
            txtCaminhoRB1ConfigRep = Caixa(p, "Arquivo configurações", 400);
            btnSelecionarCaminhoRB1ConfigRep = Botao(p, "...", btnSelecionarCaminhoRB1ConfigRep_Click);
            btnImportarConfioguracoesRepRB1 = Botao(p, "Importar configurações", btnImportarConfioguracoesRepRB1_Click);
            lblResultadoImportarRB1ConfigRep = Resultado(p);
            Quebra(p);
            txtCaminhoRB1Templates = Caixa(p, "Arquivo templates", 400);
            btnSelecionarCaminhoRB1Templates = Botao(p, "...", btnSelecionarCaminhoRB1Templates_Click);
            cboBiometriaRB1Importar = Biometrias(p, "Biometria", cboBiometriaRB1Importar_SelectedIndexChanged);
            btnImportarRB1Templates = Botao(p, "Importar templates", btnImportarRB1Templates_Click);
            lblResultadoImportarRB1Templates = Resultado(p);
            Quebra(p);
            dgvEmpregadosRB1 = Grade(p, 540, 200, "PIS", "Status");
            dgvTemplatesRB1 = Grade(p, 540, 200, "PIS", "Status");

            p = Pagina("Biometria");
            cboBiometria = Biometrias(p, "Modelo", cboBiometria_SelectedIndexChanged);
            chkUmaDigital = Opcao(p, "Uma digital", chkUmaDigital_CheckedChanged);
            btnHamster = Botao(p, "Cadastrar digital", btnHamster_Click);
            Quebra(p);
            dgvTemplates = Grade(p, 1140, 220, "", "PIS", "Digital 1", "Digital 2");
            dgvTemplates2 = Grade(p, 1140, 220, "", "PIS", "Digital 1", "Digital 2");
            foreach (DataGridView dgv in new[] { dgvTemplates, dgvTemplates2 })
            {
                dgv.Columns.RemoveAt(0);
                dgv.Columns.Insert(0, new DataGridViewCheckBoxColumn { Width = 30 });
            }

            p = Pagina("Coleta");
            btnColeta = Botao(p, "Coletar registros", btnColeta_Click);
            btnPararColeta = Botao(p, "Parar coleta", btnPararColeta_Click);
            lblResultadoColeta = Resultado(p);
            Quebra(p);
            lstColeta = new ListBox { Width = 560, Height = 480 };
            lstColeta2 = new ListBox { Width = 560, Height = 480 };
            p.Controls.Add(lstColeta);
            p.Controls.Add(lstColeta2);

            ofdArquivoTLM = new OpenFileDialog();
            ofdRB1 = new OpenFileDialog();
            fbdDiretorioRB1 = new FolderBrowserDialog();

            // Every control is named after its field, so code and tests can find it by name.
            foreach (FieldInfo campo in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                Control controle = campo.GetValue(this) as Control;
                if (controle != null)
                    controle.Name = campo.Name;
            }

            // The connection fields start as their unchecked boxes imply: disabled, with their defaults;
            // the template grids start with the samples of the family that Modelo shows.
            chkRepIniciaCom_CheckedChanged(this, EventArgs.Empty);
            chkRepIniciaCom2_CheckedChanged(this, EventArgs.Empty);
            chkHabilitarHost_CheckedChanged(this, EventArgs.Empty);
            chkHabilitarHost2_CheckedChanged(this, EventArgs.Empty);
            cboBiometria_SelectedIndexChanged(this, EventArgs.Empty);
            this.ResumeLayout(false);
        }

        private FlowLayoutPanel Pagina(string texto)
        {
            TabPage pagina = new TabPage(texto);
            FlowLayoutPanel painel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            pagina.Controls.Add(painel);
            tabPrincipal.TabPages.Add(pagina);
            return painel;
        }

        private FlowLayoutPanel Grupo(Control pai, string texto, int largura, int altura)
        {
            GroupBox grupo = new GroupBox { Text = texto, Width = largura, Height = altura };
            FlowLayoutPanel painel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            grupo.Controls.Add(painel);
            pai.Controls.Add(grupo);
            return painel;
        }

        private static void Quebra(FlowLayoutPanel painel)
        {
            painel.SetFlowBreak(painel.Controls[painel.Controls.Count - 1], true);
        }

        private static Label Legenda(Control pai, string texto)
        {
            Label legenda = new Label { Text = texto, AutoSize = true, Margin = new Padding(3, 7, 0, 0) };
            pai.Controls.Add(legenda);
            return legenda;
        }

        /// <summary>A caption and the label that shows its value.</summary>
        private static Label Campo(Control pai, string texto)
        {
            pai.Controls.Add(new Label { Text = texto, AutoSize = false, Width = 120, Margin = new Padding(3, 7, 0, 0) });
            Label valor = new Label { AutoSize = false, Width = 130, Height = 20, BorderStyle = BorderStyle.Fixed3D, Margin = new Padding(3, 4, 3, 0) };
            pai.Controls.Add(valor);
            return valor;
        }

        private static Label Resultado(Control pai)
        {
            return Legenda(pai, "");
        }

        private static Button Botao(Control pai, string texto, EventHandler clique)
        {
            Button botao = new Button { Text = texto, AutoSize = true };
            botao.Click += clique;
            pai.Controls.Add(botao);
            return botao;
        }

        private static TextBox Caixa(Control pai, string legenda, int largura)
        {
            Legenda(pai, legenda);
            TextBox caixa = new TextBox { Width = largura };
            pai.Controls.Add(caixa);
            return caixa;
        }

        private static CheckBox Opcao(Control pai, string texto, EventHandler mudou)
        {
            CheckBox opcao = new CheckBox { Text = texto, AutoSize = true };
            if (mudou != null)
                opcao.CheckedChanged += mudou;
            pai.Controls.Add(opcao);
            return opcao;
        }

        private static NumericUpDown Numero(Control pai, string legenda, int minimo, int maximo, int valor)
        {
            Legenda(pai, legenda);
            NumericUpDown numero = new NumericUpDown { Minimum = minimo, Maximum = maximo, Value = valor, Width = 65 };
            pai.Controls.Add(numero);
            return numero;
        }

        /// <summary>The three reader families, in the order the code reads the index: 0 Nitgen, 1 LC, 2 LM.</summary>
        private static ComboBox Biometrias(Control pai, string legenda, EventHandler mudou)
        {
            Legenda(pai, legenda);
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
            combo.Items.AddRange(new object[] { "Nitgen", "LC", "LM" });
            combo.SelectedIndex = 0;
            combo.SelectedIndexChanged += mudou;
            pai.Controls.Add(combo);
            return combo;
        }

        private static DataGridView Grade(Control pai, int largura, int altura, params string[] colunas)
        {
            DataGridView grade = new DataGridView { Width = largura, Height = altura, AllowUserToAddRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (string coluna in colunas)
                grade.Columns.Add(coluna, coluna);
            pai.Controls.Add(grade);
            return grade;
        }
    }
}
