/*
 * Exercises record collection from the simulated Rep. One test checks the listed records after a
 * full run; the other checks that btnPararColeta ends a run in progress in multi-thread mode.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ExemploSdkInnerRep.Tests
{
    public class ColetaTests : Tela
    {
        [Test]
        public void ColetaOsRegistrosDoEmpregadorEDosEmpregados()
        {
            Clicar("btnEmpregador");
            Clicar("btnEmpregados");
            Clicar("btnColeta");
            Assert.AreEqual("Sucesso", Ler("lblResultadoColeta"));
            string[] registros = Achar<ListBox>("lstColeta").Items.Cast<string>().ToArray();
            // 21 records are one employer record from btnEmpregador plus twenty employee records
            // from btnEmpregados, numbered 000000001 to 000000021.
            Assert.AreEqual(21, registros.Length);
            StringAssert.StartsWith("000000001 2 ", registros[0]);
            StringAssert.EndsWith(" BRIMENO3SDK", registros[0]);
            StringAssert.StartsWith("000000021 5 ", registros[20]);
            StringAssert.Contains(" I 012345678920 Empregado SDK 20", registros[20]);
        }

        [Test]
        public void PararColetaEncerraAColetaEmAndamento()
        {
            rep.Processar("EMPREGADOR\n1\nRazaoSocial\tX\n");
            string pedido = "RELOGIO\n1\nRelogio\t01/01/2020 10:00:00\n";
            // The employer plus 3000 clock requests are sent straight to rep. That backlog is
            // large enough that fewer than 3001 listed items shows the run was cut short.
            for (int i = 0; i < 3000; i++)
                rep.Processar(pedido);
            Marcar("chkMultiThread", true);
            ListBox lista = Achar<ListBox>("lstColeta");
            Clicar("btnColeta");
            // Waiting for more than ten items makes sure collection is under way before the stop
            // is clicked.
            Esperar(() => lista.Items.Count > 10);
            Clicar("btnPararColeta", "lblResultadoColeta");
            Assert.AreEqual("Sucesso", Ler("lblResultadoColeta"));
            Assert.That(lista.Items.Count, Is.LessThan(3001));
        }
    }
}
