/*
 * Drives the biometric area through the Tela base class. Picking a family in cboBiometria fills
 * both template grids, dgvTemplates and dgvTemplates2, with the same two seed rows. chkUmaDigital
 * hides the second template column. btnHamster opens a capture dialog, and the answer given there
 * either adds a row or leaves the grids as they were. Each dialog handler is registered with
 * Responder before the click that opens the dialog.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace ExemploSdkInnerRep.Tests
{
    public class BiometriaTests : Tela
    {
        [TestCase(0, "00000003")]
        [TestCase(1, "04")]
        [TestCase(2, "02")]
        public void ModeloListaOsTemplatesDaFamiliaNasDuasGrades(int familia, string cabecalho)
        {
            ComboBox modelo = Achar<ComboBox>("cboBiometria");
            modelo.SelectedIndex = familia;
            foreach (string grade in new[] { "dgvTemplates", "dgvTemplates2" })
            {
                Assert.AreEqual(2, Grade(grade).Rows.Count);
                Assert.AreEqual("False", Celula(grade, 0, 0));
                Assert.AreEqual("12345678902", Celula(grade, 1, 1));
                // The family index sets the header that both template columns of row 1 start with:
                // 0 gives 00000003, 1 gives 04 and 2 gives 02.
                StringAssert.StartsWith(cabecalho, Celula(grade, 1, 2));
                StringAssert.StartsWith(cabecalho, Celula(grade, 1, 3));
            }
            Marcar("chkUmaDigital", true);
            Assert.IsFalse(Grade("dgvTemplates").Columns[3].Visible);
            Assert.IsFalse(Grade("dgvTemplates2").Columns[3].Visible);
            Marcar("chkUmaDigital", false);
            // After unchecking, only the second grid's column is asserted visible again.
            Assert.IsTrue(Grade("dgvTemplates2").Columns[3].Visible);
        }

        [Test]
        public void CadastraDigitaisNoLeitor()
        {
            Achar<ComboBox>("cboBiometria").SelectedIndex = 1;
            Responder(d =>
            {
                d.Controls.Find("txtPis", true)[0].Text = "12345678999";
                Pressionar(d, "Capturar digital 1");
                Pressionar(d, "Capturar digital 2");
                Pressionar(d, "OK");
            });
            Clicar("btnHamster");
            foreach (string grade in new[] { "dgvTemplates", "dgvTemplates2" })
            {
                Assert.AreEqual(3, Grade(grade).Rows.Count);
                Assert.AreEqual("12345678999", Celula(grade, 2, 1));
                StringAssert.StartsWith("04", Celula(grade, 2, 2));
                Assert.That(Celula(grade, 2, 3).Length, Is.GreaterThan(100));
                // Row 2 is the new row after the two seed rows. Two separate captures must give
                // different templates, and each must be longer than 100 characters.
                Assert.AreNotEqual(Celula(grade, 2, 2), Celula(grade, 2, 3));
            }
        }

        [Test]
        public void CancelarNaoIncluiLinha()
        {
            string mensagem = null;
            Responder(d =>
            {
                // This inner handler is registered from within the capture dialog's handler, so it
                // answers the message box that appears after Cancelar, not the capture dialog
                // itself.
                Responder(m => { mensagem = m.GetType().Name; Pressionar(m, "OK"); });
                Pressionar(d, "Cancelar");
            });
            Clicar("btnHamster");
            Assert.AreEqual("MessageBoxForm", mensagem);
            Assert.AreEqual(2, Grade("dgvTemplates").Rows.Count);
            Assert.AreEqual(2, Grade("dgvTemplates2").Rows.Count);
        }
    }
}
