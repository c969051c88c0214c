using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace ExemploSdkInnerRep.Tests
{
    public class RB1Tests : Tela
    {
        /// <summary>
        /// Folder the form writes generated RB1 files into; it is recreated empty for each test.
        /// </summary>
        private string pasta;

        [SetUp]
        public void CriarPasta()
        {
            pasta = Path.Combine(Path.GetTempPath(), "rb1-" + ip);
            // Removes any folder left over by an earlier run with the same address, so the
            // File.Exists check in Gerar can only pass for a file this test wrote.
            if (Directory.Exists(pasta))
                Directory.Delete(pasta, true);
            Directory.CreateDirectory(pasta);
            Escrever("txtCaminhoRB1", pasta);
        }

        /// <summary>
        /// Clicks a generate button and requires its label to read "Sucesso" and the file to exist,
        /// then returns its path. The name is the fixed prefix, an underscore, the type number and
        /// ".RB1", so tipo 21 expects "12345678901234567_21.RB1" in pasta.
        /// </summary>
        private string Gerar(string botao, string rotulo, int tipo)
        {
            Clicar(botao);
            Assert.AreEqual("Sucesso", Ler(rotulo));
            string arquivo = Path.Combine(pasta, "12345678901234567_" + tipo + ".RB1");
            Assert.IsTrue(File.Exists(arquivo));
            return arquivo;
        }

        /// <summary>
        /// Each row pairs a generate button with its result label and the type number its file name
        /// carries.
        /// </summary>
        [TestCase("btnGerarRB1Empregador", "lblResultadoGerarRB1Empregador", 1)]
        [TestCase("btnGerarRB1Empregados", "lblResultadoGerarRB1Empregados", 2)]
        [TestCase("btnGerarRB1ConfigREP", "lblResultadoGerarRB1ConfigREP", 21)]
        [TestCase("btnGerarRB1Templates", "lblResultadoGerarRB1Templates", 17)]
        public void GeraOArquivoOuErroSemPasta(string botao, string rotulo, int tipo)
        {
            Achar<ComboBox>("cboBiometriaRB1").SelectedIndex = 1;
            Gerar(botao, rotulo, tipo);
            // With the path box emptied, the same button must now report "Erro".
            Escrever("txtCaminhoRB1", "");
            Clicar(botao);
            Assert.AreEqual("Erro", Ler(rotulo));
        }

        [Test]
        public void ImportaEmpregadorEEmpregados()
        {
            // Each Gerar result goes straight into the matching import box, so the imports read
            // the files just generated.
            Escrever("txtCaminhoRB1Empregador", Gerar("btnGerarRB1Empregador", "lblResultadoGerarRB1Empregador", 1));
            Escrever("txtCaminhoRB1Empregados", Gerar("btnGerarRB1Empregados", "lblResultadoGerarRB1Empregados", 2));
            Clicar("btnImportarRB1Empregador");
            Assert.AreEqual("Sucesso", Ler("lblResultadoImportarRB1Empregador"));
            Clicar("btnImportarEmpregadosRB1");
            Assert.AreEqual("Sucesso", Ler("lblResultadoImportarRB1Empregados"));
            // Twenty employee rows are expected, the first holding 12345678901 and the last (index
            // 19) 12345678920.
            Assert.AreEqual(20, Grade("dgvEmpregadosRB1").Rows.Count);
            Assert.AreEqual("12345678901", Celula("dgvEmpregadosRB1", 0, 0));
            Assert.AreEqual("Incluído com sucesso", Celula("dgvEmpregadosRB1", 0, 1));
            Assert.AreEqual("12345678920", Celula("dgvEmpregadosRB1", 19, 0));
            // These queries run only after both imports, and their labels are compared with fixed
            // expected text.
            Clicar("btnSolicitarEmpregador");
            Assert.AreEqual("BRIMENO3SDK", Ler("lblRazaoSocial"));
            Clicar("btnSoliciatarEmpregados");
            Assert.AreEqual("Quantidade: 20", Ler("lblQuantidade"));
        }

        [Test]
        public void ImportaConfiguracoes()
        {
            // Index 2 of the biometry selector is set here, where GeraOArquivoOuErroSemPasta uses
            // index 1.
            Achar<ComboBox>("cboBiometriaRB1").SelectedIndex = 2;
            Escrever("txtCaminhoRB1ConfigRep", Gerar("btnGerarRB1ConfigREP", "lblResultadoGerarRB1ConfigREP", 21));
            Clicar("btnImportarConfioguracoesRepRB1");
            Assert.AreEqual("Sucesso", Ler("lblResultadoImportarRB1ConfigRep"));
            Clicar("btnSolicitarConfiguracoesRep");
            Assert.AreEqual("05/12/2015 17:03", Ler("lblInicioHorarioVerao"));
            Assert.AreEqual("5", Ler("lblDigitosFixos"));
            Assert.AreEqual("7", Ler("lblBioTimeOutLM1"));
            Assert.AreEqual("60000", Ler("lblPortaServidorRep"));
        }

        /// <summary>
        /// familia sets the same index in both the generate and the import selectors. With family
        /// 1, the single-digit checkbox changes the expected type number from 17 to 12.
        /// </summary>
        [TestCase(0, false, 10)]
        [TestCase(1, true, 12)]
        [TestCase(1, false, 17)]
        [TestCase(2, false, 19)]
        public void ImportaTemplatesDaFamilia(int familia, bool umaDigital, int tipo)
        {
            Clicar("btnEmpregador");
            Clicar("btnEmpregados");
            Achar<ComboBox>("cboBiometriaRB1").SelectedIndex = familia;
            Achar<ComboBox>("cboBiometriaRB1Importar").SelectedIndex = familia;
            Marcar("chkSomenteUmaDigitalRB1", umaDigital);
            Escrever("txtCaminhoRB1Templates", Gerar("btnGerarRB1Templates", "lblResultadoGerarRB1Templates", tipo));
            Clicar("btnImportarRB1Templates");
            Assert.AreEqual("Sucesso", Ler("lblResultadoImportarRB1Templates"));
            // Two template rows are expected; only the second row (index 1) is checked, for
            // 12345678902 and its success text.
            Assert.AreEqual(2, Grade("dgvTemplatesRB1").Rows.Count);
            Assert.AreEqual("12345678902", Celula("dgvTemplatesRB1", 1, 0));
            Assert.AreEqual("Incluído com sucesso", Celula("dgvTemplatesRB1", 1, 1));
        }

        [Test]
        public void ArquivoDeOutroTipoDaErro()
        {
            // An employer file (type 1) is placed in the employees box, so importing it must
            // report "Erro". The employer query that follows is also expected to report "Erro".
            Escrever("txtCaminhoRB1Empregados", Gerar("btnGerarRB1Empregador", "lblResultadoGerarRB1Empregador", 1));
            Clicar("btnImportarEmpregadosRB1");
            Assert.AreEqual("Erro", Ler("lblResultadoImportarRB1Empregados"));
            Clicar("btnSolicitarEmpregador");
            Assert.AreEqual("Erro", Ler("lblResultadoSolicitarEmpregador"));
        }

        [Test]
        public void SeletoresPreenchemAsCaixas()
        {
            string arquivo = Gerar("btnGerarRB1Empregador", "lblResultadoGerarRB1Empregador", 1);
            foreach (string[] par in new[] { new[] { "btnSelecionarRB1Empregador", "txtCaminhoRB1Empregador" },
                new[] { "btnSelecionarCaminhoRB1Empregados", "txtCaminhoRB1Empregados" },
                new[] { "btnSelecionarCaminhoRB1ConfigRep", "txtCaminhoRB1ConfigRep" },
                new[] { "btnSelecionarCaminhoRB1Templates", "txtCaminhoRB1Templates" } })
            {
                // Responder is armed before each click, since its timer can only find a dialog
                // once one is open. It types the path and presses Open, and the box must then hold
                // that exact path.
                Responder(d => Escolher(d, arquivo));
                Clicar(par[0]);
                Assert.AreEqual(arquivo, Ler(par[1]));
            }
            // Emptying the box first means the final check can only pass if the folder dialog
            // filled it.
            Escrever("txtCaminhoRB1", "");
            // The folder dialog is a private field of the form, read by reflection so its
            // SelectedPath can be preset to pasta before the dialog is answered with OK.
            FolderBrowserDialog dialogo = (FolderBrowserDialog)form.GetType().GetField("fbdDiretorioRB1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            dialogo.SelectedPath = pasta;
            Responder(d => Pressionar(d, "OK"));
            Clicar("btnSelecionarDiretorio");
            Assert.AreEqual(pasta, Ler("txtCaminhoRB1"));
        }
    }
}
