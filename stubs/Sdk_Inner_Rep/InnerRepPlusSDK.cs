// Stand-in for the time-clock SDK library (Sdk_Inner_Rep), written for this project: it is not the maker's
// library. It holds only the members the program calls. The Definir calls keep their values on the object;
// each Enviar/Solicitar call sends them to the device (or to its stand-in, stubs/RepSimulado) over TCP port
// 3000 in a text protocol of this stand-in's own, reads the reply and keeps it for the Ler calls.
// Request: command line, CPF line, then data lines. Reply: result code line, then data lines.
// Fields on a line are separated by tabs. RB1 files hold the same request under a header line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Sdk_Inner_Rep
{
    public class InnerRepPlusSDK
    {
        public const int PORTA_REP = 3000;
        public const int RB1_EMPREGADOR = 1;
        public const int RB1_EMPREGADOS = 2;
        public const int RB1_CONFIGURACOES = 21;

        private string _cpf = "";
        private string _ip = "";
        private bool _repIniciaConexao;
        private int _portaComputador;
        private int _tempoEspera = 20;
        private bool _pis12Digitos;
        private string _local = "";
        private readonly List<string> _empregador = new List<string>();
        private readonly List<string> _empregados = new List<string>();
        private readonly List<string> _exclusoes = new List<string>();
        private readonly List<string> _templates = new List<string>();
        private readonly List<string> _configuracoes = new List<string>();
        private byte[] _arquivoTLM;
        private List<string[]> _respostas = new List<string[]>();
        private string[] _atual = new string[0];

        public int DefinirParametrosComunicacao(string cpfResponsavel, string ip, string autenticacao)
        {
            _cpf = cpfResponsavel;
            _ip = ip;
            return string.IsNullOrEmpty(cpfResponsavel) ? 6 : 0;
        }

        /// <summary>From now on the device opens the connection: the SDK waits for it on this port.</summary>
        public int DefinirRepIniciaConexao(int portaComputador, int tempoEspera)
        {
            _repIniciaConexao = true;
            _portaComputador = portaComputador;
            _tempoEspera = tempoEspera;
            return 0;
        }

        public void FormatarPis12Digitos(bool doze) { _pis12Digitos = doze; }

        #region Empregador e empregados
        public int DefinirLocal(string local)
        {
            _local = local;
            return 0;
        }

        public int DefinirEmpregador(string razaoSocial, string cnpj, string cei, int tipoIdentificador)
        {
            _empregador.Clear();
            _empregador.Add("RazaoSocial\t" + razaoSocial);
            _empregador.Add("CNPJ\t" + cnpj);
            _empregador.Add("CEI\t" + cei);
            _empregador.Add("TipoIdentificador\t" + tipoIdentificador);
            return 0;
        }

        private List<string> DadosEmpregador()
        {
            List<string> dados = new List<string>(_empregador);
            dados.Add("Local\t" + _local);
            return dados;
        }

        public int EnviarEmpregador() { return Enviar("EMPREGADOR", DadosEmpregador()); }

        public int SolicitarDadosEmpregador() { return Enviar("SOLICITAR_EMPREGADOR", null); }

        public string LerRazaoSocial() { return Valor("RazaoSocial"); }
        public string LerCNPJ() { return Valor("CNPJ"); }
        public string LerCPF() { return Valor("CPF"); }
        public string LerCEI() { return Valor("CEI"); }
        public string LerLocal() { return Valor("Local"); }

        public void InicializarListaEmpregados()
        {
            _empregados.Clear();
            _exclusoes.Clear();
        }

        public int IncluirEmpregadosLista(string nome, string pis, string cartaoBarras, string cartaoProx, string teclado,
            string nomeExibicao, string senha, bool verificarBiometria, bool excluirBiometria = false)
        {
            _empregados.Add(string.Join("\t", pis, nome, nomeExibicao, senha, verificarBiometria ? "Sim" : "Não",
                cartaoBarras, cartaoProx, teclado, excluirBiometria ? "1" : "0"));
            return 0;
        }

        public int IncluirPisEmpregadoListaExclusao(string pis)
        {
            _exclusoes.Add(pis);
            return 0;
        }

        public int EnviarListaCompletaEmpregados() { return Enviar("EMPREGADOS_COMPLETA", _empregados); }
        public int EnviarListaIndividualEmpregados() { return Enviar("EMPREGADOS_INDIVIDUAL", _empregados); }
        public int EnviarListaExclusaoEmpregados() { return Enviar("EMPREGADOS_EXCLUSAO", _exclusoes); }
        public int SolicitarListaEmpregados() { return Enviar("SOLICITAR_EMPREGADOS", null); }

        public int LerQuantidade() { return _respostas.Count; }
        public int LerQtdeEmpregados() { return _respostas.Count; }

        /// <summary>Selects reply entry i for the Ler calls; 0 when it exists, 1 otherwise.</summary>
        public int LerResultado(int indice)
        {
            if (indice < 0 || indice >= _respostas.Count)
                return 1;
            _atual = _respostas[indice];
            return 0;
        }

        public int LerPosicaoEmpregado(int indice) { return LerResultado(indice); }

        public int LerStatus() { return int.Parse(Campo(1)); }

        public string LerPis()
        {
            string pis = Campo(0).PadLeft(12, '0');
            return _pis12Digitos ? pis : pis.Substring(1);
        }

        public string LerNome() { return Campo(1); }
        public string LerNomeExibicao() { return Campo(2); }
        public string LerSenha() { return Campo(3); }
        public string LerVerificarBiometria() { return Campo(4); }
        public string LerCartaoBarras() { return Campo(5); }
        public string LerCartaoProx() { return Campo(6); }
        public string LerTeclado() { return Campo(7); }
        #endregion

        #region Biometria
        public int IncluirEmpregadoListaBio(string pis, string digital) { return IncluirTemplate("Nitgen", pis, digital, ""); }
        public int IncluirEmpregadoListaBioDuasDigitais(string pis, string digital1, string digital2) { return IncluirTemplate("Nitgen", pis, digital1, digital2); }
        public int IncluirEmpregadoListaBioLC(string pis, string digital) { return IncluirTemplate("LC", pis, digital, ""); }
        public int IncluirEmpregadoListaBioLCDuasDigitais(string pis, string digital1, string digital2) { return IncluirTemplate("LC", pis, digital1, digital2); }
        public int IncluirEmpregadoListaBioLM(string pis, string digital) { return IncluirTemplate("LM", pis, digital, ""); }
        public int IncluirEmpregadoListaBioLMDuasDigitais(string pis, string digital1, string digital2) { return IncluirTemplate("LM", pis, digital1, digital2); }

        private int IncluirTemplate(string familia, string pis, string digital1, string digital2)
        {
            _templates.Add(string.Join("\t", pis, familia, digital1, digital2));
            return 0;
        }
        #endregion

        #region Configurações
        private int Configurar(params object[] chavesValores)
        {
            for (int i = 0; i < chavesValores.Length; i += 2)
            {
                object valor = chavesValores[i + 1];
                _configuracoes.Add(chavesValores[i] + "\t" + (valor is bool ? ((bool)valor ? "Sim" : "Não") : valor));
            }
            return 0;
        }

        public int DefinirSenhas(string senhaComunicacao, string senhaBiometria, string senhaPendrive)
        {
            return Configurar("SenhaComunicacao", senhaComunicacao, "SenhaBiometria", senhaBiometria, "SenhaPendrive", senhaPendrive);
        }

        public int DefinirFormatoCartao(string formatoBarras, int digitosFixos, string formatoProx)
        {
            return Configurar("FormatoCartaoBarras", formatoBarras, "NumDigitosFixos", digitosFixos, "FormatoCartaoProx", formatoProx);
        }

        public int DefinirHorarioVerao(int diaInicio, int mesInicio, int anoInicio, int horaInicio, int minutoInicio,
            int diaFim, int mesFim, int anoFim, int horaFim, int minutoFim)
        {
            return Configurar("InicioHorarioVerao", new DateTime(anoInicio, mesInicio, diaInicio, horaInicio, minutoInicio, 0).ToString("dd/MM/yyyy HH:mm"),
                "FimHorarioVerao", new DateTime(anoFim, mesFim, diaFim, horaFim, minutoFim, 0).ToString("dd/MM/yyyy HH:mm"));
        }

        public int DefinirAjusteBiometricoNitgen(int capturaAdaptativa, int filtroDigitalLatente, int nivelSegIdentificacao,
            int timeOutCaptura, int nivelSegVerificacao, int nivelLFD)
        {
            return Configurar("CapturaAdaptativa", capturaAdaptativa, "FiltroDigitalLatente", filtroDigitalLatente,
                "NivelSegIdentificacao", nivelSegIdentificacao, "TimeOutCaptura", timeOutCaptura,
                "NivelSegVerificacao", nivelSegVerificacao, "NivelLFD", nivelLFD);
        }

        public int DefinirAjusteBiometricoLC(int nivelSegIdentificacao, int timeOutCaptura, bool dedoDuplicado)
        {
            return Configurar("NivelSegIdentificacaoLC", nivelSegIdentificacao, "TimeOutCapturaLC", timeOutCaptura, "DedoDuplicado", dedoDuplicado);
        }

        public int DefinirAjusteBiometricoLM(int nivelSegIdentificacao, int nivelSegVerificacao, int timeOutCaptura,
            bool dedoDuplicado, int advancedMatching, int nivelFFD, int nivelLFD)
        {
            return Configurar("NivelSegIdentificacaoLM", nivelSegIdentificacao, "NivelSegVerificacaoLM", nivelSegVerificacao,
                "TimeOutCapturaLM", timeOutCaptura, "DedoDuplicadoLM", dedoDuplicado, "AdvancedMatchine", advancedMatching,
                "NivelFFD", nivelFFD, "NivelLFDLM", nivelLFD);
        }

        public int DefinirConfiguracoesAvancadasComDNS(bool repIniciaConexao, string ipServidor, int portaServidor,
            string mascara, string gateway, int intervaloConexao, int tempoEspera, bool hostHabilitado, string hostDNS,
            string dns, string nomeRep)
        {
            return Configurar("RepIniciaConexao", repIniciaConexao, "IpServidor", ipServidor, "PortaServidorRep", portaServidor,
                "MascaraRede", mascara, "GatewayRep", gateway, "IntervaloConexao", intervaloConexao,
                "TempoConexaoEspera", tempoEspera, "HostHabilitado", hostHabilitado, "HostDNS", hostDNS, "DNS", dns, "NomeRep", nomeRep);
        }

        public int EnviarConfiguracoesGerais() { return Enviar("CONFIGURACOES", _configuracoes); }
        public int SolicitarConfiguracoesRep() { return Enviar("SOLICITAR_CONFIGURACOES", null); }

        public string LerInicioHorarioVerao() { return Valor("InicioHorarioVerao"); }
        public string LerFimHorarioVerao() { return Valor("FimHorarioVerao"); }
        public string LerFormatoCartaoBarras() { return Valor("FormatoCartaoBarras"); }
        public string LerNumDigitosFixos() { return Valor("NumDigitosFixos"); }
        public string LerFormatoCartaoProx() { return Valor("FormatoCartaoProx"); }
        public string LerSenhaComunicacao() { return Valor("SenhaComunicacao"); }
        public string LerSenhaBiometria() { return Valor("SenhaBiometria"); }
        public string LerSenhaPendrive() { return Valor("SenhaPendrive"); }
        public string LerGatewayRep() { return Valor("GatewayRep"); }
        public string LerMascaraRede() { return Valor("MascaraRede"); }
        public string LerPorta() { return Valor("Porta"); }
        public string LerPortaServidorRep() { return Valor("PortaServidorRep"); }
        public string LerRepIniciaConexao() { return Valor("RepIniciaConexao"); }
        public string LerTempoConexaoEspera() { return Valor("TempoConexaoEspera"); }
        public string LerIpServidor() { return Valor("IpServidor"); }
        public string LerIntervaloConexao() { return Valor("IntervaloConexao"); }
        public string LerHostHabilitado() { return Valor("HostHabilitado"); }
        public string LerDNS() { return Valor("DNS"); }
        public string LerHostDNS() { return Valor("HostDNS"); }
        public string LerCapturaAdaptativa() { return Valor("CapturaAdaptativa"); }
        public string LerFiltroDigitalLatente() { return Valor("FiltroDigitalLatente"); }
        public string LerNivelSegIdentificacao() { return Valor("NivelSegIdentificacao"); }
        public string LerTimeOutCaptura() { return Valor("TimeOutCaptura"); }
        public string LerNivelSegVerificacao() { return Valor("NivelSegVerificacao"); }
        public string LerNivelLFD() { return Valor("NivelLFD"); }
        public string LerNivelSegIdentificacaoLC() { return Valor("NivelSegIdentificacaoLC"); }
        public string LerTimeOutCapturaLC() { return Valor("TimeOutCapturaLC"); }
        public string LerDedoDuplicado() { return Valor("DedoDuplicado"); }
        public string LerNivelSegIdentificacaoLM() { return Valor("NivelSegIdentificacaoLM"); }
        public string LerNivelSegVerificacaoLM() { return Valor("NivelSegVerificacaoLM"); }
        public string LerTimeOutCapturaLM() { return Valor("TimeOutCapturaLM"); }
        public string LerDedoDuplicadoLM() { return Valor("DedoDuplicadoLM"); }
        public string LerAdvancedMatchine() { return Valor("AdvancedMatchine"); }
        public string LerNivelFFD() { return Valor("NivelFFD"); }
        #endregion

        #region Relógio, chave, informações, arquivo TLM e registros
        public int EnviarRelogio(int dia, int mes, int ano, int hora, int minuto, int segundo)
        {
            return Enviar("RELOGIO", new[] { "Relogio\t" + new DateTime(ano, mes, dia, hora, minuto, segundo).ToString("dd/MM/yyyy HH:mm:ss") });
        }

        public int SolicitarRelogio() { return Enviar("SOLICITAR_RELOGIO", null); }
        public string LerRelogio() { return Valor("Relogio"); }

        public int SolicitarChavePublica() { return Enviar("SOLICITAR_CHAVE_PUBLICA", null); }
        public string LerChavePublica() { return Valor("ChavePublica"); }

        public int SolicitarInformacoesRep() { return Enviar("SOLICITAR_INFORMACOES", null); }
        public string LerVersaoFirmware() { return Valor("VersaoFirmware"); }
        public string LerModeloBiometrico() { return Valor("ModeloBiometrico"); }
        public string LerStatusRep() { return Valor("StatusRep"); }
        public string LerNumSerieRep() { return Valor("NumSerieRep"); }

        /// <summary>Loads the file to send; 0, or 1 when it can't be read.</summary>
        public int DefinirArquivoTLM(string arquivo)
        {
            try
            {
                _arquivoTLM = File.ReadAllBytes(arquivo);
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        public int EnviarArquivoTLM() { return Enviar("ARQUIVO_TLM", new[] { Convert.ToBase64String(_arquivoTLM) }); }

        /// <summary>Asks for the record numbered nsr; LerResultado(0) then selects it, or gives 1 past the last one.</summary>
        public int SolicitarRegistro(int nsr) { return Enviar("SOLICITAR_REGISTRO", new[] { nsr.ToString() }); }
        public string LerRegistro() { return Campo(0); }
        #endregion

        #region Arquivos RB1
        /// <summary>
        /// Writes what was defined for the kind (employer 1, employees 2, settings 21, templates 10, 12, 17, 19)
        /// into pasta\serie_tipo.RB1; 0, or 1 when the file can't be written.
        /// </summary>
        public int GerarArquivoRB1(string numeroSerie, string pasta, int tipo)
        {
            if (string.IsNullOrEmpty(pasta) || !Directory.Exists(pasta))
                return 1;
            List<string> linhas = new List<string> { "RB1\t" + tipo + "\t" + numeroSerie };
            switch (tipo)
            {
                case RB1_EMPREGADOR:
                    linhas.Add("EMPREGADOR");
                    linhas.AddRange(DadosEmpregador());
                    break;
                case RB1_EMPREGADOS:
                    linhas.Add("EMPREGADOS_INDIVIDUAL");
                    linhas.AddRange(_empregados);
                    break;
                case RB1_CONFIGURACOES:
                    linhas.Add("CONFIGURACOES");
                    linhas.AddRange(_configuracoes);
                    break;
                default:
                    linhas.Add("TEMPLATES");
                    linhas.AddRange(_templates);
                    break;
            }
            try
            {
                File.WriteAllLines(Path.Combine(pasta, numeroSerie + "_" + tipo + ".RB1"), linhas.ToArray(), Encoding.UTF8);
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>Sends the content of an RB1 file of the given kind to the device; 1 for a missing file or a file of another kind.</summary>
        public int ImportarArquivoRB1(string arquivo, int tipo)
        {
            _respostas = new List<string[]>();
            string[] linhas;
            try
            {
                linhas = File.ReadAllLines(arquivo, Encoding.UTF8);
            }
            catch (Exception)
            {
                return 1;
            }
            if (linhas.Length < 2 || linhas[0].Split('\t')[0] != "RB1" || linhas[0].Split('\t')[1] != tipo.ToString())
                return 1;
            List<string> dados = new List<string>(linhas);
            dados.RemoveRange(0, 2);
            return Enviar(linhas[1], dados);
        }
        #endregion

        #region Comunicação
        private string Campo(int indice)
        {
            return indice < _atual.Length ? _atual[indice] : "";
        }

        private string Valor(string chave)
        {
            foreach (string[] resposta in _respostas)
                if (resposta.Length > 1 && resposta[0] == chave)
                    return resposta[1];
            return "";
        }

        /// <summary>Sends one request and keeps the reply: 0 Sucesso, 1 Erro (refused), 2 Timeout.</summary>
        private int Enviar(string comando, IEnumerable<string> dados)
        {
            _respostas = new List<string[]>();
            _atual = new string[0];
            StringBuilder pedido = new StringBuilder(comando + "\n" + _cpf + "\n");
            if (dados != null)
                foreach (string linha in dados)
                    pedido.Append(linha).Append('\n');
            try
            {
                using (TcpClient conexao = Conectar())
                {
                    if (conexao == null)
                        return 2;
                    conexao.ReceiveTimeout = conexao.SendTimeout = _tempoEspera * 1000;
                    NetworkStream fluxo = conexao.GetStream();
                    byte[] bytes = Encoding.UTF8.GetBytes(pedido.ToString());
                    fluxo.Write(bytes, 0, bytes.Length);
                    conexao.Client.Shutdown(SocketShutdown.Send);
                    string[] resposta = new StreamReader(fluxo, Encoding.UTF8).ReadToEnd().Split('\n');
                    if (resposta[0] == "")
                        return 2;
                    for (int i = 1; i < resposta.Length; i++)
                        if (resposta[i] != "")
                            _respostas.Add(resposta[i].Split('\t'));
                    return int.Parse(resposta[0]);
                }
            }
            catch (Exception)
            {
                return 2;
            }
        }

        private TcpClient Conectar()
        {
            if (_repIniciaConexao)
            {
                TcpListener servidor = new TcpListener(IPAddress.Any, _portaComputador);
                servidor.Start();
                try
                {
                    return servidor.Server.Poll(_tempoEspera * 1000000, SelectMode.SelectRead) ? servidor.AcceptTcpClient() : null;
                }
                finally
                {
                    servidor.Stop();
                }
            }
            TcpClient cliente = new TcpClient();
            if (!cliente.ConnectAsync(_ip, PORTA_REP).Wait(_tempoEspera * 1000))
            {
                cliente.Close();
                return null;
            }
            return cliente;
        }
        #endregion
    }
}
