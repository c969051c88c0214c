/*
 * Covers employer and employee traffic with the simulated Rep: sending and reading back the
 * employer, sending twenty employees, and applying alterations and deletions whose per-row status
 * appears in grids. It also covers the error paths for a missing CPF, no Rep at the address and no
 * employer. Further cases add a second Rep in single- and multi-thread mode, and a Rep that opens
 * the connection itself to the form's listening port.
 */
using NUnit.Framework;
using RepSimulado;

namespace ExemploSdkInnerRep.Tests
{
    public class EmpregadosTests : Tela
    {
        [Test]
        public void EnviaESolicitaOEmpregador()
        {
            Clicar("btnEmpregador");
            Assert.AreEqual("Sucesso", Ler("lblResultadoEmpregador"));
            Clicar("btnSolicitarEmpregador");
            Assert.AreEqual("Sucesso", Ler("lblResultadoSolicitarEmpregador"));
            Assert.AreEqual("BRIMENO3SDK", Ler("lblRazaoSocial"));
            Assert.AreEqual("11222333000181", Ler("lblCNPJ"));
            Assert.AreEqual("11144477735", Ler("lblCPF"));
            Assert.AreEqual("12345678901", Ler("lblCEI"));
            Assert.AreEqual("REC SDK", Ler("lblLocal"));
        }

        [Test]
        public void EnviaESolicitaOsVinteEmpregados()
        {
            Clicar("btnEmpregador");
            Clicar("btnEmpregados");
            Assert.AreEqual("Sucesso", Ler("lblResultadoEmpregados"));
            Clicar("btnSoliciatarEmpregados");
            Assert.AreEqual("Sucesso", Ler("lblResultadoDadosEmpregados"));
            Assert.AreEqual("Quantidade: 20", Ler("lblQuantidade"));
            Assert.AreEqual(20, Grade("dgvEmpregadosNoRep").Rows.Count);
            Assert.AreEqual("Empregado SDK 01", Celula("dgvEmpregadosNoRep", 0, 0));
            Assert.AreEqual("012345678901", Celula("dgvEmpregadosNoRep", 0, 2));
            Assert.AreEqual("20", Celula("dgvEmpregadosNoRep", 19, 7));
        }

        [Test]
        public void AlteraIncluindoEDepoisSemAlteracoes()
        {
            Clicar("btnEmpregador");
            Clicar("btnAlteracoesEmpregados");
            Assert.AreEqual("Sucesso", Ler("lblResultadoAlteracoesEmpregados"));
            Assert.AreEqual("Quantidade: 2", Ler("lblQtdAlteracoes"));
            Assert.AreEqual("012345678100", Celula("dgvAlteracoes", 0, 0));
            Assert.AreEqual("Incluído com sucesso", Celula("dgvAlteracoes", 1, 1));
            // Repeating the same alteration still lists two rows, now reported as unchanged.
            Clicar("btnAlteracoesEmpregados");
            Assert.AreEqual(2, Grade("dgvAlteracoes").Rows.Count);
            Assert.AreEqual("Usuário sem alterações", Celula("dgvAlteracoes", 0, 1));
        }

        [Test]
        public void AlteraAlemDaCapacidadeComBaseCheia()
        {
            Clicar("btnEmpregador");
            Clicar("btnEmpregados");
            Clicar("btnAlteracoesEmpregados");
            // With twenty employees already sent, the first alteration row is still included and
            // the second one hits a full base.
            Assert.AreEqual("Incluído com sucesso", Celula("dgvAlteracoes", 0, 1));
            Assert.AreEqual("Base Cheia", Celula("dgvAlteracoes", 1, 1));
        }

        [Test]
        public void AlteraSemEmpregadorCadastrado()
        {
            // No employer is sent beforehand, so the alteration is refused.
            Clicar("btnAlteracoesEmpregados");
            Assert.AreEqual("REP sem empregador cadastrado", Celula("dgvAlteracoes", 0, 1));
        }

        [Test]
        public void ExcluiEDepoisNaoExiste()
        {
            Clicar("btnEmpregador");
            Clicar("btnAlteracoesEmpregados");
            Clicar("btnExcluirEmpregados");
            Assert.AreEqual("Sucesso", Ler("lblResultadoExclusaoEmpregados"));
            Assert.AreEqual("Quantidade: 2", Ler("lblQtdExclusoes"));
            Assert.AreEqual("Usuário excluído", Celula("dgvExclusoes", 1, 1));
            Clicar("btnExcluirEmpregados");
            Assert.AreEqual("Usuário não existe", Celula("dgvExclusoes", 0, 1));
        }

        [Test]
        public void SemCpfNadaEEnviado()
        {
            Escrever("txtCpf", "");
            // With the CPF empty the employer is never sent, so the later request finds none and
            // shows Erro.
            Clicar("btnEmpregador");
            Assert.AreEqual("Informe o CPF!", Ler("lblResultadoEmpregador"));
            Escrever("txtCpf", "11144477735");
            Clicar("btnSolicitarEmpregador");
            Assert.AreEqual("Erro", Ler("lblResultadoSolicitarEmpregador"));
        }

        [Test]
        public void SemRepNoIpDaTimeout()
        {
            // NovoIp gives an address where no Rep was started, so the send ends in Timeout.
            Escrever("txbIp", NovoIp());
            Clicar("btnEmpregados");
            Assert.AreEqual("Timeout", Ler("lblResultadoEmpregados"));
        }

        [TestCase(false)]
        [TestCase(true)]
        public void DoisRepsComESemThreads(bool multiThread)
        {
            string ip2 = NovoIp();
            Rep rep2 = new Rep(ip2, "2", "LM", 100, null);
            try
            {
                Escrever("txbIp2", ip2);
                Marcar("chkMultiThread", multiThread);
                Clicar("btnEmpregador");
                // Polls rep2 directly until its employer reply starts with 0, because in
                // multi-thread mode the click can return before rep2 has received the employer.
                Esperar(() => rep2.Processar("SOLICITAR_EMPREGADOR\n\n").StartsWith("0"));
                Clicar("btnAlteracoesEmpregados");
                // Each Rep has its own grid, and dgvAlteracoesRep2 belongs to the second; both
                // must reach two alteration rows.
                Esperar(() => Grade("dgvAlteracoes").Rows.Count == 2 && Grade("dgvAlteracoesRep2").Rows.Count == 2);
                Clicar("btnSoliciatarEmpregados");
                Esperar(() => Grade("dgvEmpregadosNoRep").Rows.Count == 2 && Grade("dgvEmpregadosNoRep2").Rows.Count == 2);
                Assert.AreEqual("Quantidade: 2", Ler("lblQuantidade2"));
                Clicar("btnSolicitarEmpregador");
                Esperar(() => Ler("lblRazaoSocial2") == "BRIMENO3SDK" && Ler("lblRazaoSocial") == "BRIMENO3SDK");
            }
            finally
            {
                rep2.Parar();
            }
        }

        [Test]
        public void RepIniciaAConexao()
        {
            // The fixture Rep is replaced by one given the form's listening endpoint. Here the Rep
            // opens the connection, so txbIp is left empty.
            rep.Parar();
            rep = new Rep(NovoIp(), "3", "LC", 100, "127.0.0.1:62001");
            Escrever("txbIp", "");
            Marcar("chkRepIniciaCom", true);
            // 62001 must match the port in the endpoint string passed to the new Rep.
            Achar<System.Windows.Forms.NumericUpDown>("spnPortaPC").Value = 62001;
            Clicar("btnEmpregador");
            Assert.AreEqual("Sucesso", Ler("lblResultadoEmpregador"));
            Clicar("btnSolicitarEmpregador");
            Assert.AreEqual("REC SDK", Ler("lblLocal"));
        }
    }
}
