/*
 * Builds sample RB1 files in a folder and sends RB1 files of employer, settings, employees and
 * templates to the device, showing the outcome on form labels and grids. The Gerar methods fill a
 * new InnerRepPlusSDK with fixed sample data and write one file. The Importar methods get an SDK
 * from AbrirSdk, send the file named in a text box, and for employees and templates walk the
 * per-PIS replies before showing the overall status. Label and grid updates go through
 * this.Invoke, which runs them on the thread that owns the form.
 */
using System.Windows.Forms;

using Sdk_Inner_Rep;

namespace WindowsFormsApplication1
{
    public partial class frmExemploSdkInnerRep : Form
    {
        /// <summary>Writes the sample employer of Empregador into the folder in txtCaminhoRB1.</summary>
        private void GerarRB1Empregador(ParametrosComunicacao pComunicacao)
        {
            this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoGerarRB1Empregador, "Aguarde..");
            InnerRepPlusSDK sdk = new InnerRepPlusSDK();
            // The SDK object is new in each call, so the place and employer to be written must be
            // set on it here, before GerarArquivoRB1.
            sdk.DefinirLocal("REC SDK");
            sdk.DefinirEmpregador("BRIMENO3SDK", "11222333000181", "12345678901", 1);
            int ret = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, InnerRepPlusSDK.RB1_EMPREGADOR);
            // Only a return of 0 counts as success; any other value shows the same "Erro" text.
            this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoGerarRB1Empregador, ret == 0 ? "Sucesso" : "Erro");
        }

        /// <summary>Writes the twenty sample employees of Empregados (names, PIS, cards, password; no biometric flags) into the folder in txtCaminhoRB1.</summary>
        private void GerarRB1Empregados(ParametrosComunicacao pComunicacao)
        {
            this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoGerarRB1Empregados, "Aguarde..");
            InnerRepPlusSDK sdk = new InnerRepPlusSDK();
            // The list is started on the new object before the twenty entries are added.
            sdk.InicializarListaEmpregados();
            for (int i = 1; i <= 20; i++)
            {
                // The "00" format pads to two digits. For i = 7, n is "07", giving the PIS
                // "12345678907", the name "Empregado SDK 07", and "07" for each of the three card
                // and keypad arguments.
                string n = i.ToString("00");
                sdk.IncluirEmpregadosLista("Empregado SDK " + n, "123456789" + n, n, n, n, "Empregado " + n, "1234", false);
            }
            int ret = sdk.GerarArquivoRB1("12345678901234567", txtCaminhoRB1.Text, InnerRepPlusSDK.RB1_EMPREGADOS);
            this.Invoke(new AtualizaLabels(AtualizarLabels), lblResultadoGerarRB1Empregados, ret == 0 ? "Sucesso" : "Erro");
        }

        /// <summary>
        /// A null from AbrirSdk ends the method before any file is read. Otherwise the status code
        /// of ImportarArquivoRB1 goes straight to MostrarResultado for the employer label.
        /// </summary>
        private void ImportarDadosEmpregadorRB1(ParametrosComunicacao pComunicacao)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoImportarRB1Empregador);
            if (sdk == null)
                return;
            MostrarResultado(lblResultadoImportarRB1Empregador,
                sdk.ImportarArquivoRB1(txtCaminhoRB1Empregador.Text, InnerRepPlusSDK.RB1_EMPREGADOR));
        }

        private void ImportarDadosConfiguracoesRepRB1(ParametrosComunicacao pComunicacao)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoImportarRB1ConfigRep);
            if (sdk == null)
                return;
            MostrarResultado(lblResultadoImportarRB1ConfigRep,
                sdk.ImportarArquivoRB1(txtCaminhoRB1ConfigRep.Text, InnerRepPlusSDK.RB1_CONFIGURACOES));
        }

        /// <summary>Sends the employees file and lists the device's answer per PIS in dgvEmpregadosRB1.</summary>
        private void ImportarDadosEmpregadosRB1(ParametrosComunicacao pComunicacao)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoImportarRB1Empregados);
            if (sdk == null)
                return;
            // The grid is cleared before the import so that rows from an earlier run are not mixed
            // with this one.
            this.Invoke(new LimpaGridEmpregadosRecebidosRB1(LimparGridEmpregadosRecebidosRB1));
            int iStatus = sdk.ImportarArquivoRB1(txtCaminhoRB1Empregados.Text, InnerRepPlusSDK.RB1_EMPREGADOS);
            // LerResultado(x) selects reply entry x and must come before LerPis and LerStatus. The
            // loop stops at the first nonzero code, so each entry adds exactly one row.
            for (int x = 0; sdk.LerResultado(x) == 0; x++)
            {
                this.Invoke(new AtualizaGridEmpregadosRecebidosRB1(AtualizarGridEmpregadosRecebidosRB1),
                    new object[] { new string[] { sdk.LerPis(), TextoStatusInclusao(sdk.LerStatus()) } });
            }
            // The overall status is shown after the rows, so any rows the reply holds are listed
            // even when the status is not success.
            MostrarResultado(lblResultadoImportarRB1Empregados, iStatus);
        }

        /// <summary>
        /// Sends the templates file of the family chosen in cboBiometriaRB1Importar, with the kind code
        /// GerarRB1Templates writes it under, and lists the answer per PIS in dgvTemplatesRB1.
        /// </summary>
        private void ImportarDadosTemplatesRB1(ParametrosComunicacao pComunicacao)
        {
            InnerRepPlusSDK sdk = AbrirSdk(pComunicacao, lblResultadoImportarRB1Templates);
            if (sdk == null)
                return;
            int tipo;
            // Index 0 gives 10. Index 1 gives 12 with one finger or 17 otherwise. Any other index
            // gives 19, including -1 when nothing is selected.
            if (cboBiometriaRB1Importar.SelectedIndex == 0)
                tipo = 10;
            else if (cboBiometriaRB1Importar.SelectedIndex == 1)
                tipo = chkSomenteUmaDigitalRB1.Checked ? 12 : 17;
            else
                tipo = 19;
            this.Invoke(new LimpaGridTemplatesRB1(LimparGridTemplatesRB1));
            int iStatus = sdk.ImportarArquivoRB1(txtCaminhoRB1Templates.Text, tipo);
            for (int x = 0; sdk.LerResultado(x) == 0; x++)
            {
                this.Invoke(new AtualizaGridTemplatesRB1(AtualizarGridTemplatesRB1),
                    new object[] { new string[] { sdk.LerPis(), TextoStatusInclusao(sdk.LerStatus()) } });
            }
            MostrarResultado(lblResultadoImportarRB1Templates, iStatus);
        }

        /// <summary>
        /// Used for both grids. Any code that matches none of the listed
        /// SDK_RetornoEmpregadoIncluido values gives "Erro na inclusão".
        /// </summary>
        private static string TextoStatusInclusao(int status)
        {
            switch (status)
            {
                case (int)SDK_RetornoEmpregadoIncluido.USUARIO_INCLUIDO:
                    return "Incluído com sucesso";
                case (int)SDK_RetornoEmpregadoIncluido.USUARIO_ALTERADO:
                    return "Alterado com sucesso";
                case (int)SDK_RetornoEmpregadoIncluido.BASE_CHEIA:
                    return "Base Cheia";
                case (int)SDK_RetornoEmpregadoIncluido.USUARIO_SEM_ALTERACOES:
                    return "Usuário sem alterações";
                case (int)SDK_RetornoEmpregadoIncluido.SEM_ALTERACAO:
                    return "Não realizou a operação";
                case (int)SDK_RetornoEmpregadoIncluido.REP_SEM_EMPREGADOR:
                    return "REP sem empregador cadastrado";
                default:
                    return "Erro na inclusão";
            }
        }
    }
}
