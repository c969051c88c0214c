/*
 * A dialog that takes a PIS and two fingerprint captures through NBioAPI, storing each capture as
 * text with a header picked from the reader family. ShowDialog(int) stores the family, opens the
 * reader, shows the form modally, and closes the reader in a finally block, so the reader is
 * closed even when the dialog throws. Each capture button calls Capturar with its own slot and
 * label. On OK the caller gets the PIS text and both slots; a slot that never had a successful
 * capture stays null.
 */
using System;
using System.Windows.Forms;
using NITGEN.SDK.NBioBSP;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Captures two fingers of one employee on the fingerprint reader and gives back
    /// { PIS, finger 1 template, finger 2 template } in the format of the chosen reader family.
    /// </summary>
    public class frmCadastroHamster : Form
    {
        private readonly NBioAPI _leitor = new NBioAPI();
        /// <summary>
        /// Slot 0 holds finger 1 and slot 1 holds finger 2. Only a successful capture writes a
        /// slot, so a later failed capture keeps the earlier value.
        /// </summary>
        private readonly string[] _digitais = new string[2];
        /// <summary>
        /// Reader family, set by ShowDialog(int) before the form appears and read by Capturar to
        /// choose the header.
        /// </summary>
        private int _modelo;
        private TextBox txtPis;
        private Label lblDigital1, lblDigital2;
        private Button btnCapturarDigital1, btnCapturarDigital2, btnOK, btnCancelar;

        public frmCadastroHamster()
        {
            Text = "Cadastro de digitais";
            FlowLayoutPanel painel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            Controls.Add(painel);
            painel.Controls.Add(new Label { Text = "PIS", AutoSize = true });
            txtPis = new TextBox { Name = "txtPis", Width = 150 };
            painel.Controls.Add(txtPis);
            painel.SetFlowBreak(txtPis, true);
            btnCapturarDigital1 = new Button { Name = "btnCapturarDigital1", Text = "Capturar digital 1", AutoSize = true };
            btnCapturarDigital1.Click += delegate { Capturar(0, lblDigital1); };
            lblDigital1 = new Label { Name = "lblDigital1", AutoSize = true };
            btnCapturarDigital2 = new Button { Name = "btnCapturarDigital2", Text = "Capturar digital 2", AutoSize = true };
            btnCapturarDigital2.Click += delegate { Capturar(1, lblDigital2); };
            lblDigital2 = new Label { Name = "lblDigital2", AutoSize = true };
            btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
            btnCancelar = new Button { Name = "btnCancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel };
            painel.Controls.AddRange(new Control[] { btnCapturarDigital1, lblDigital1, btnCapturarDigital2, lblDigital2, btnOK, btnCancelar });
            painel.SetFlowBreak(lblDigital1, true);
            painel.SetFlowBreak(lblDigital2, true);
            AcceptButton = btnOK;
            CancelButton = btnCancelar;
            ClientSize = new System.Drawing.Size(320, 140);
        }

        /// <summary>Shows the dialog; the PIS and both templates on OK, null on Cancel.</summary>
        public string[] ShowDialog(int modelo)
        {
            // Must be stored before ShowDialog() so that captures made while the dialog is open
            // use this family's header.
            _modelo = modelo;
            _leitor.AbrirLeitor();
            try
            {
                // The result comes from the DialogResult of the OK and Cancel buttons. Closing the
                // window any other way gives Cancel, and therefore null.
                return ShowDialog() == DialogResult.OK ? new[] { txtPis.Text, _digitais[0], _digitais[1] } : null;
            }
            finally
            {
                _leitor.FecharLeitor();
            }
        }

        /// <summary>Each family's templates start with their own header, as the samples show: 0 Nitgen, 1 LC, any other LM.</summary>
        private void Capturar(int dedo, Label lblDigital)
        {
            byte[] digital;
            if (_leitor.Capturar(out digital) != NBioAPI.Error.NO_ERROR)
            {
                lblDigital.Text = "Falha na captura";
                return;
            }
            string cabecalho = _modelo == 0 ? "00000003" : _modelo == 1 ? "04" : "02";
            // For example, with family 1 the stored text is "04" followed by the reader's template
            // text.
            _digitais[dedo] = cabecalho + _leitor.TextoTemplate(digital);
            lblDigital.Text = "Capturada";
        }
    }
}
