// Stand-in for the time-clock device (REP), written for this project: not the device's firmware. It keeps
// the device's state in memory (employer, employees by PIS, templates, settings, clock, public key, TLM
// file, record log) and answers the SDK stand-in (stubs/Sdk_Inner_Rep) in its text protocol on port 3000.
// Start: RepSimulado.exe IP [--serie N] [--modelo M] [--capacidade N] [--conectar IPCOMPUTADOR:PORTA]
// With --conectar it also opens the connection itself to the computer, as a device that starts it does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace RepSimulado
{
    public class Rep
    {
        // Per-employee answers of the device.
        const int INCLUIDO = 1, ALTERADO = 2, BASE_CHEIA = 3, SEM_ALTERACOES = 4, SEM_ALTERACAO = 5, SEM_EMPREGADOR = 6;
        const int EXCLUIDO = 1, INEXISTENTE = 2;

        private readonly object _trava = new object();
        private Dictionary<string, string> _empregador;
        private readonly SortedDictionary<string, string> _empregados = new SortedDictionary<string, string>();
        private readonly Dictionary<string, string> _templates = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _configuracoes = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _informacoes = new Dictionary<string, string>();
        private readonly List<string> _registros = new List<string>();
        private TimeSpan _ajusteRelogio = TimeSpan.Zero;
        private readonly int _capacidade;
        private readonly TcpListener _servidor;
        private volatile bool _parado;

        public byte[] ArquivoTLM { get; private set; }

        public Rep(string ip, string numeroSerie, string modelo, int capacidade, string conectar)
        {
            _capacidade = capacidade;
            _configuracoes["Porta"] = "3000";
            _informacoes["VersaoFirmware"] = "1.0.0";
            _informacoes["ModeloBiometrico"] = modelo;
            _informacoes["StatusRep"] = "Em operação";
            _informacoes["NumSerieRep"] = numeroSerie;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
                _informacoes["ChavePublica"] = Convert.ToBase64String(rsa.ExportParameters(false).Modulus);
            _servidor = new TcpListener(IPAddress.Parse(ip), 3000);
            _servidor.Start();
            new Thread(Atender) { IsBackground = true }.Start();
            if (conectar != null)
                new Thread(() => Conectar(conectar)) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            Dictionary<string, string> opcoes = new Dictionary<string, string>();
            for (int i = 1; i + 1 < args.Length; i += 2)
                opcoes[args[i]] = args[i + 1];
            string valor;
            new Rep(args.Length > 0 ? args[0] : "127.0.0.1",
                opcoes.TryGetValue("--serie", out valor) ? valor : "00014003750000001",
                opcoes.TryGetValue("--modelo", out valor) ? valor : "Nitgen",
                opcoes.TryGetValue("--capacidade", out valor) ? int.Parse(valor) : 15000,
                opcoes.TryGetValue("--conectar", out valor) ? valor : null);
            Console.WriteLine("REP simulado em " + (args.Length > 0 ? args[0] : "127.0.0.1") + ":3000. Ctrl+C encerra.");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Parar()
        {
            _parado = true;
            _servidor.Stop();
        }

        private void Atender()
        {
            while (!_parado)
            {
                try
                {
                    TcpClient cliente = _servidor.AcceptTcpClient();
                    new Thread(() => Conversar(cliente)) { IsBackground = true }.Start();
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>Opens the connection to the computer over and over; the SDK accepts it while it waits.</summary>
        private void Conectar(string enderecoComputador)
        {
            string[] partes = enderecoComputador.Split(':');
            while (!_parado)
            {
                try
                {
                    Conversar(new TcpClient(partes[0], int.Parse(partes[1])));
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        private void Conversar(TcpClient cliente)
        {
            using (cliente)
            {
                NetworkStream fluxo = cliente.GetStream();
                string pedido = new StreamReader(fluxo, Encoding.UTF8).ReadToEnd();
                if (pedido == "")
                    return;
                byte[] resposta = Encoding.UTF8.GetBytes(Processar(pedido));
                fluxo.Write(resposta, 0, resposta.Length);
            }
        }

        public string Processar(string pedido)
        {
            string[] linhas = pedido.Replace("\r", "").Split('\n');
            string cpf = linhas.Length > 1 ? linhas[1] : "";
            List<string> dados = new List<string>();
            for (int i = 2; i < linhas.Length; i++)
                if (linhas[i] != "")
                    dados.Add(linhas[i]);
            List<string> resposta = new List<string>();
            int codigo = 0;
            lock (_trava)
            {
                switch (linhas[0])
                {
                    case "EMPREGADOR":
                        _empregador = new Dictionary<string, string>();
                        LerChaves(dados, _empregador);
                        _empregador["CPF"] = cpf;
                        Registrar(2, _empregador["RazaoSocial"]);
                        break;
                    case "SOLICITAR_EMPREGADOR":
                        if (_empregador == null)
                            codigo = 1;
                        else
                            EscreverChaves(_empregador, resposta);
                        break;
                    case "EMPREGADOS_COMPLETA":
                        _empregados.Clear();
                        foreach (string linha in dados)
                            resposta.Add(linha.Split('\t')[0] + "\t" + IncluirEmpregado(linha));
                        break;
                    case "EMPREGADOS_INDIVIDUAL":
                        foreach (string linha in dados)
                            resposta.Add(linha.Split('\t')[0] + "\t" + IncluirEmpregado(linha));
                        break;
                    case "EMPREGADOS_EXCLUSAO":
                        foreach (string pis in dados)
                        {
                            bool existia = _empregados.Remove(Pis(pis));
                            if (existia)
                                Registrar(5, "E " + Pis(pis));
                            resposta.Add(pis + "\t" + (existia ? EXCLUIDO : INEXISTENTE));
                        }
                        break;
                    case "SOLICITAR_EMPREGADOS":
                        resposta.AddRange(_empregados.Values);
                        break;
                    case "TEMPLATES":
                        foreach (string linha in dados)
                        {
                            string pis = Pis(linha.Split('\t')[0]);
                            bool existe = _empregados.ContainsKey(pis);
                            if (existe)
                                _templates[pis] = linha;
                            resposta.Add(linha.Split('\t')[0] + "\t" + (existe ? INCLUIDO : SEM_ALTERACAO));
                        }
                        break;
                    case "CONFIGURACOES":
                        LerChaves(dados, _configuracoes);
                        break;
                    case "SOLICITAR_CONFIGURACOES":
                        EscreverChaves(_configuracoes, resposta);
                        break;
                    case "RELOGIO":
                        DateTime novo = DateTime.ParseExact(dados[0].Split('\t')[1], "dd/MM/yyyy HH:mm:ss", null);
                        _ajusteRelogio = novo - DateTime.Now;
                        Registrar(4, novo.ToString("dd/MM/yyyy HH:mm:ss"));
                        break;
                    case "SOLICITAR_RELOGIO":
                        resposta.Add("Relogio\t" + (DateTime.Now + _ajusteRelogio).ToString("dd/MM/yyyy HH:mm:ss"));
                        break;
                    case "SOLICITAR_CHAVE_PUBLICA":
                    case "SOLICITAR_INFORMACOES":
                        EscreverChaves(_informacoes, resposta);
                        break;
                    case "ARQUIVO_TLM":
                        ArquivoTLM = Convert.FromBase64String(dados[0]);
                        break;
                    case "SOLICITAR_REGISTRO":
                        int nsr = int.Parse(dados[0]);
                        if (nsr >= 1 && nsr <= _registros.Count)
                            resposta.Add(_registros[nsr - 1]);
                        break;
                    default:
                        codigo = 1;
                        break;
                }
            }
            return codigo + "\n" + string.Join("\n", resposta.ToArray()) + "\n";
        }

        private static string Pis(string pis)
        {
            return pis.PadLeft(12, '0');
        }

        /// <summary>Line: PIS, name, display name, password, verify, barcode, proximity, keypad, delete templates.</summary>
        private int IncluirEmpregado(string linha)
        {
            if (_empregador == null)
                return SEM_EMPREGADOR;
            string[] campos = linha.Split('\t');
            string pis = Pis(campos[0]);
            campos[0] = pis;
            string empregado = string.Join("\t", campos, 0, 8);
            if (campos.Length > 8 && campos[8] == "1")
                _templates.Remove(pis);
            string anterior;
            if (_empregados.TryGetValue(pis, out anterior))
            {
                if (anterior == empregado)
                    return SEM_ALTERACOES;
                _empregados[pis] = empregado;
                Registrar(5, "A " + pis + " " + campos[1]);
                return ALTERADO;
            }
            if (_empregados.Count >= _capacidade)
                return BASE_CHEIA;
            _empregados[pis] = empregado;
            Registrar(5, "I " + pis + " " + campos[1]);
            return INCLUIDO;
        }

        /// <summary>Appends a record: number, kind, date and time, data.</summary>
        private void Registrar(int tipo, string dados)
        {
            _registros.Add(string.Format("{0:000000000} {1} {2:dd/MM/yyyy HH:mm} {3}", _registros.Count + 1, tipo, DateTime.Now + _ajusteRelogio, dados));
        }

        private static void LerChaves(List<string> dados, Dictionary<string, string> destino)
        {
            foreach (string linha in dados)
            {
                int tab = linha.IndexOf('\t');
                destino[linha.Substring(0, tab)] = linha.Substring(tab + 1);
            }
        }

        private static void EscreverChaves(Dictionary<string, string> origem, List<string> resposta)
        {
            foreach (KeyValuePair<string, string> par in origem)
                resposta.Add(par.Key + "\t" + par.Value);
        }
    }
}
