/*
 * Checks each configuration button by sending a setting and then reading it back, either through
 * btnSolicitarConfiguracoesRep or through the matching request button, and comparing the form's
 * labels. Buttons that open a confirmation or file dialog get their answers from Responder
 * handlers set before the click. The two-Rep case starts a second Rep on a fresh address and stops
 * it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using RepSimulado;

namespace ExemploSdkInnerRep.Tests
{
    public class ConfiguracoesTests : Tela
    {
        [Test]
        public void EnviaSenhas()
        {
            Clicar("btnEnviarSenhas");
            Assert.AreEqual("Sucesso", Ler("lblResultadoSenhas"));
            Clicar("btnSolicitarConfiguracoesRep");
            Assert.AreEqual("111111", Ler("lblSenhaPendrive"));
        }

        [Test]
        public void EnviaFormatoCartao()
        {
            Clicar("btnEnviarFormatoCartao");
            Assert.AreEqual("Sucesso", Ler("lblResultadoFormatoCartao"));
            Clicar("btnSolicitarConfiguracoesRep");
            Assert.AreEqual("01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16", Ler("lblFormatoCartaoProx"));
            Assert.AreEqual("0", Ler("lblDigitosFixos"));
        }

        [Test]
        public void EnviaHorarioVerao()
        {
            Clicar("btnHoraioVerao");
            Assert.AreEqual("Sucesso", Ler("lblResultadoHorarioVerao"));
            Clicar("btnSolicitarConfiguracoesRep");
            Assert.AreEqual("27/08/2014 17:03", Ler("lblInicioHorarioVerao"));
            Assert.AreEqual("27/08/2014 18:05", Ler("lblFimHorarioVerao"));
        }

        [TestCase(0, "lblBioIdentificacao1", "8")]
        [TestCase(1, "lblBioIdentificacaoLC1", "3")]
        [TestCase(2, "lblBioIdentificacaoLM1", "9")]
        public void EnviaAjusteBioDaFamiliaEscolhida(int familia, string rotulo, string valor)
        {
            // The family index decides which label gets the value: 0 fills lblBioIdentificacao1
            // with 8, 1 fills lblBioIdentificacaoLC1 with 3, and 2 fills lblBioIdentificacaoLM1
            // with 9. The other family's label must stay empty.
            Achar<ComboBox>("cboBiometria").SelectedIndex = familia;
            Clicar("btnEnviarAjusteBio");
            Assert.AreEqual("Sucesso", Ler("lblResultadoAjusteBio"));
            Clicar("btnSolicitarConfiguracoesRep");
            Assert.AreEqual(valor, Ler(rotulo));
            Assert.AreEqual("", Ler(familia == 0 ? "lblBioIdentificacaoLC1" : "lblBioIdentificacao1"));
        }

        [TestCase("Yes", "Sucesso", "111111")]
        [TestCase("No", "", "")]
        public void ConfiguracoesGeraisSoEnviaComConfirmacao(string resposta, string resultado, string senha)
        {
            // Answering No must send nothing, so the result label and the communication password
            // stay empty. The port label still reads 3000 in both cases, so that value comes from
            // the Rep's reply, not from this send.
            Responder(d => Pressionar(d, resposta));
            Clicar("btnConfiguracoesGerais");
            Assert.AreEqual(resultado, Ler("lblResultadoConfiguracoes"));
            Clicar("btnSolicitarConfiguracoesRep");
            Assert.AreEqual(senha, Ler("lblSenhaComunicacao"));
            Assert.AreEqual("3000", Ler("lblPortaRep"));
        }

        [Test]
        public void RelogioComIncrementoDeDuasHoras()
        {
            Achar<NumericUpDown>("nudQtdHoras").Value = 2;
            Clicar("btnRelogioComIncremento");
            Assert.AreEqual("Sucesso", Ler("lblResultadoRelogioComIncremento"));
            Clicar("btnSolicitaRelogio");
            Assert.AreEqual("Sucesso", Ler("lblResultadoSolicitaRelogio"));
            DateTime relogio = DateTime.ParseExact(Ler("lblRelogioRep1"), "dd/MM/yyyy HH:mm:ss", null);
            // The Rep clock should read the current time plus the two hours set in nudQtdHoras.
            // Thirty seconds of slack covers the time between sending and reading.
            Assert.That(relogio, Is.EqualTo(DateTime.Now.AddHours(2)).Within(TimeSpan.FromSeconds(30)));
        }

        [Test]
        public void ChavePublicaEASempreMesma()
        {
            Clicar("btnSolicitarChavePublica");
            Assert.AreEqual("Sucesso", Ler("lblResultadoSolicitarChavePublica"));
            string chave = Ler("txtChavePublicaRep1");
            Assert.That(chave.Length, Is.GreaterThan(100));
            // Clearing the box first proves that the second request refilled it with the same key,
            // rather than the old text simply staying in place.
            Escrever("txtChavePublicaRep1", "");
            Clicar("btnSolicitarChavePublica");
            Assert.AreEqual(chave, Ler("txtChavePublicaRep1"));
        }

        [Test]
        public void InformacoesDoRep()
        {
            Clicar("btnSolicitarInfoRep");
            Assert.AreEqual("Sucesso", Ler("lblResultadoSolicitarInfoRep"));
            Assert.AreEqual("00014003750000042", Ler("lblNumSerie"));
            Assert.AreEqual("LC", Ler("lblModeloBiometrico"));
        }

        [Test]
        public void EnviaArquivoTLMOuFalhaAoCancelar()
        {
            string arquivo = Path.GetTempFileName();
            // The byte 250 checks that values above 127 arrive unchanged.
            File.WriteAllBytes(arquivo, new byte[] { 1, 2, 3, 250 });
            Responder(d => Escolher(d, arquivo));
            Clicar("btnEnviarArquivoTLM");
            Assert.AreEqual("Sucesso", Ler("lblResultadoArquivoTLM"));
            CollectionAssert.AreEqual(new byte[] { 1, 2, 3, 250 }, rep.ArquivoTLM);
            // A cancelled file dialog must produce the load-failure text instead of a send.
            Responder(d => Pressionar(d, "Cancel"));
            Clicar("btnEnviarArquivoTLM");
            Assert.AreEqual("Falha ao carregar o arquivo", Ler("lblResultadoArquivoTLM"));
        }

        [Test]
        public void EnviaArquivoTLMComThreadsAosDoisReps()
        {
            string ip2 = NovoIp();
            Rep rep2 = new Rep(ip2, "2", "LM", 100, null);
            try
            {
                string arquivo = Path.GetTempFileName();
                File.WriteAllBytes(arquivo, new byte[] { 7, 8 });
                Escrever("txbIp2", ip2);
                Marcar("chkMultiThread", true);
                Action<Form> abrir = d => Escolher(d, arquivo);
                // In multi-thread mode a file dialog opens for each Rep, so the first handler
                // registers the same file choice for the second dialog.
                Responder(d => { abrir(d); Responder(abrir); });
                Clicar("btnEnviarArquivoTLM");
                // The threads may finish after the click returns, so the test polls until both
                // Reps hold a file.
                Esperar(() => rep.ArquivoTLM != null && rep2.ArquivoTLM != null);
                CollectionAssert.AreEqual(new byte[] { 7, 8 }, rep.ArquivoTLM);
                CollectionAssert.AreEqual(new byte[] { 7, 8 }, rep2.ArquivoTLM);
            }
            finally
            {
                rep2.Parar();
            }
        }
    }
}
