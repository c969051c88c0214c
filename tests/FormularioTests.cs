/*
 * Checks form logic that needs no Rep traffic. The Rep-initiates-connection check boxes enable
 * their fields and, when cleared, reset those fields to their defaults. ValidaCPF tests CPF check
 * digits.
 */
using NUnit.Framework;
using WindowsFormsApplication1;

namespace ExemploSdkInnerRep.Tests
{
    public class FormularioTests : Tela
    {
        [Test]
        public void RepIniciaConexaoEHostHabilitamEZeramOsCampos()
        {
            Marcar("chkRepIniciaCom", true);
            Assert.IsTrue(Achar<System.Windows.Forms.TextBox>("txtIPComputador").Enabled);
            Assert.IsTrue(Achar<System.Windows.Forms.CheckBox>("chkHabilitarHost").Enabled);
            Escrever("txtIPComputador", "127.0.0.1");
            Achar<System.Windows.Forms.NumericUpDown>("spnPortaPC").Value = 65535;
            Achar<System.Windows.Forms.NumericUpDown>("spnTempoEspera").Value = 3;
            Marcar("chkHabilitarHost", true);
            Assert.IsTrue(Achar<System.Windows.Forms.TextBox>("txtNomePC").Enabled);
            Escrever("txtNomePC", "pc");

            // Clearing the box empties the text fields, restores the defaults 60000, 5 and 20 even
            // for values changed above, and unchecks chkHabilitarHost.
            Marcar("chkRepIniciaCom", false);
            Assert.AreEqual("", Ler("txtIPComputador"));
            Assert.AreEqual("", Ler("txtNomePC"));
            Assert.AreEqual(60000, Achar<System.Windows.Forms.NumericUpDown>("spnPortaPC").Value);
            Assert.AreEqual(5, Achar<System.Windows.Forms.NumericUpDown>("spnIntervalo").Value);
            Assert.AreEqual(20, Achar<System.Windows.Forms.NumericUpDown>("spnTempoEspera").Value);
            Assert.IsFalse(Achar<System.Windows.Forms.TextBox>("txtIPComputador").Enabled);
            Assert.IsFalse(Achar<System.Windows.Forms.CheckBox>("chkHabilitarHost").Checked);
        }

        [Test]
        public void RepIniciaConexaoDoRep2NaoApagaOsCamposDoRep1()
        {
            Marcar("chkRepIniciaCom", true);
            Escrever("txtDNS", "8.8.8.8");
            Escrever("txtNomeRep", "rep1");
            Marcar("chkRepIniciaCom2", true);
            Assert.IsTrue(Achar<System.Windows.Forms.TextBox>("txtDNS2").Enabled);
            Escrever("txtDNS2", "1.1.1.1");
            // Clearing the second Rep's box resets only txtDNS2; the first Rep's fields keep their
            // text and stay enabled.
            Marcar("chkRepIniciaCom2", false);
            Assert.AreEqual("8.8.8.8", Ler("txtDNS"));
            Assert.AreEqual("rep1", Ler("txtNomeRep"));
            Assert.AreEqual("", Ler("txtDNS2"));
            Assert.IsTrue(Achar<System.Windows.Forms.TextBox>("txtDNS").Enabled);
        }

        [Test]
        public void ValidaCPFConfereOsDigitos()
        {
            // Under the standard CPF rule, 111444777 gives check digits 3 (sum 162, 162 mod 11 =
            // 8, 11 - 8 = 3) and 5 (sum 204, 204 mod 11 = 6, 11 - 6 = 5). The other cases change a
            // check digit, repeat a single digit throughout, or drop to ten digits.
            Assert.IsTrue(frmExemploSdkInnerRep.ValidaCPF("111.444.777-35"));
            Assert.IsFalse(frmExemploSdkInnerRep.ValidaCPF("111.444.777-36"));
            Assert.IsFalse(frmExemploSdkInnerRep.ValidaCPF("111.111.111-11"));
            Assert.IsFalse(frmExemploSdkInnerRep.ValidaCPF("1114447773"));
        }
    }
}
