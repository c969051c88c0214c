using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using RepSimulado;
using WindowsFormsApplication1;

[assembly: Apartment(ApartmentState.STA)]

namespace ExemploSdkInnerRep.Tests
{
    /// <summary>
    /// Starts the main form as Program does, with a device stand-in of its own on a fresh loopback
    /// address, and drives it through its controls.
    /// </summary>
    public abstract class Tela
    {
        private static int _proximoIp = 10;
        protected frmExemploSdkInnerRep form;
        protected Rep rep;
        protected string ip;

        [SetUp]
        public void Abrir()
        {
            ip = NovoIp();
            rep = new Rep(ip, "00014003750000042", "LC", 21, null);
            form = new frmExemploSdkInnerRep();
            form.Show();
            Escrever("txtCpf", "11144477735");
            Escrever("txbIp", ip);
        }

        [TearDown]
        public void Fechar()
        {
            form.Dispose();
            rep.Parar();
        }

        protected static string NovoIp()
        {
            // Interlocked.Increment keeps addresses distinct even if fixtures run in parallel.
            return "127.0.1." + Interlocked.Increment(ref _proximoIp);
        }

        protected T Achar<T>(string nome) where T : Control
        {
            // Find searches all nested controls, and Single throws unless exactly one control has
            // that name, so a misspelt or duplicated name fails the test at once.
            return (T)form.Controls.Find(nome, true).Single();
        }

        protected string Ler(string nome)
        {
            return Achar<Control>(nome).Text;
        }

        protected void Escrever(string nome, string texto)
        {
            Achar<Control>(nome).Text = texto;
        }

        protected void Marcar(string nome, bool marcado)
        {
            Selecionar(Achar<CheckBox>(nome)).Checked = marcado;
        }

        protected DataGridView Grade(string nome)
        {
            return Achar<DataGridView>(nome);
        }

        protected string Celula(string grade, int linha, int coluna)
        {
            // Convert.ToString turns a null cell value into an empty string, so unfilled cells
            // compare as "".
            return Convert.ToString(Grade(grade).Rows[linha].Cells[coluna].Value);
        }

        /// <summary>Selects the control's tab, then clicks it; with threads on, waits for the label to leave "Aguarde..".</summary>
        protected void Clicar(string botao, string rotulo = null)
        {
            Selecionar(Achar<Button>(botao)).PerformClick();
            // Without a label nothing is awaited. With one, the wait ends once the label is
            // non-empty and no longer starts with "Aguarde".
            if (rotulo != null)
                Esperar(() => Ler(rotulo) != "" && !Ler(rotulo).StartsWith("Aguarde"));
        }

        private static T Selecionar<T>(T controle) where T : Control
        {
            // Walks from the control up to the form, selecting every enclosing tab page in its
            // TabControl, so a control inside nested tabs is shown from the inside out.
            for (Control c = controle; c != null; c = c.Parent)
            {
                TabPage pagina = c as TabPage;
                if (pagina != null)
                    ((TabControl)pagina.Parent).SelectedTab = pagina;
            }
            return controle;
        }

        protected static void Esperar(Func<bool> condicao)
        {
            // Polls every 5 ms for up to 30 seconds, pumping messages so the form can update its
            // labels meanwhile. The condition is checked once more after the loop, so one that
            // became true at the deadline still passes.
            DateTime limite = DateTime.Now.AddSeconds(30);
            while (!condicao() && DateTime.Now < limite)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.IsTrue(condicao(), "esperou 30 s");
        }

        /// <summary>Answers the next modal form that opens over the main form (a message box, a file dialog).</summary>
        protected void Responder(Action<Form> resposta)
        {
            // A Windows Forms timer ticks on the UI thread through the message loop, which keeps
            // running inside a modal dialog, so this timer can fire while the next click's dialog
            // is showing.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialogo = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                if (dialogo == null)
                    return;
                // Disposed before answering so it acts only once, on the first visible form other
                // than the main one; ticks before any such form appears just return.
                timer.Dispose();
                resposta(dialogo);
            };
            timer.Start();
        }

        protected static void Pressionar(Form dialogo, string texto)
        {
            // & marks a mnemonic in button text, so it is removed before comparing; First throws
            // if no button matches.
            Todos(dialogo).OfType<Button>()
                .First(b => b.Text.Replace("&", "") == texto).PerformClick();
        }

        /// <summary>Types the file's path into a file dialog and presses Open.</summary>
        protected static void Escolher(Form dialogo, string arquivo)
        {
            // The first editable (DropDown style) combo box is taken as the file name box.
            Todos(dialogo).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = arquivo;
            Pressionar(dialogo, "Open");
        }

        protected static Control[] Todos(Control pai)
        {
            // Depth-first: each child comes before its own descendants, and the result covers the
            // whole tree below pai but not pai itself.
            return pai.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Todos(c))).ToArray();
        }
    }
}
