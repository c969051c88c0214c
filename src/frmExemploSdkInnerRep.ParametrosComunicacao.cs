/*
 * Gathers the communication and network settings typed into the form into a plain object, and
 * declares the delegate signatures used for form update and clear actions. Each
 * ParametrosComunicacao constructor reads one of two parallel sets of controls: the plain-named
 * ones when REP is 1, the "2"-suffixed ones otherwise. The three constructors differ only in which
 * selection data they also store: a flat array, a two-dimensional grid array with counts, or none.
 * The object holds values read at construction time, so later edits on the form do not change it.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class frmExemploSdkInnerRep : Form
    {

        #region Variaveis Globais

        /// <summary>
        /// Snapshot of one REP's connection settings, filled entirely by a constructor from the
        /// form's controls; the field initializers below only matter for fields a given constructor
        /// leaves untouched.
        /// </summary>
        class ParametrosComunicacao
        {
            public Boolean _RepIniciaComunicacao = false;
            public String _IP = "";
            public String _CpfResponsavel = "";
            public String _IPcomputador = "";
            /// <summary>
            /// Overwritten by every constructor from the port spinner, so 60000 is never what a
            /// constructed object holds.
            /// </summary>
            public int _PortaComputador = 60000;
            public int _TempoEspera = 20;
            public String _Nomecomputador = "";
            public String _Mascara = "";
            public String _Gateway = "";
            public int _Intervaloconexao = 5;
            public int _ID = 0;
            public Boolean _HabilitaDNS = false;
            public String _HostDNS = "";
            public String _DNS = "";
            public String _NomeRep = "";
            /// <summary>
            /// Set only by the constructor taking a string[]; stays null after the other two
            /// constructors.
            /// </summary>
            public string[] _Selecionados = null;
            /// <summary>
            /// Set only by the constructor taking a string[,]; that constructor is also the only
            /// one setting _QtdSelecionados and _QtdGrid, so both counts stay 0 otherwise.
            /// </summary>
            public string[,] _SelecionadosGrid = null;
            public int _QtdSelecionados = 0;
            public int _QtdGrid = 0;

            /// <summary>
            /// Builds settings plus a flat list of selected items for REP 1 or the second panel.
            /// </summary>
            public ParametrosComunicacao(int REP, frmExemploSdkInnerRep frm, string[] arSelecionados)
            {
                _ID = REP;
                // The CPF comes from the single shared txtCpf box whichever REP is chosen, unlike
                // every other setting, which has a per-panel control.
                _CpfResponsavel = frm.txtCpf.Text;

                // Only the exact value 1 selects the first panel; any other REP value, such as 0,
                // 2 or 7, reads the "2"-suffixed controls.
                if (REP == 1)
                {
                    _RepIniciaComunicacao = frm.chkRepIniciaCom.Checked;
                    _IP = frm.txbIp.Text;
                    _IPcomputador = frm.txtIPComputador.Text;
                    // The explicit int cast turns the spinner's Value into an integer, so each
                    // numeric setting is whole.
                    _PortaComputador = (int)frm.spnPortaPC.Value;
                    _TempoEspera = (int)frm.spnTempoEspera.Value;
                    _Nomecomputador = frm.txtNomePC.Text;
                    _Mascara = frm.txtMascaraRede.Text;
                    _Gateway = frm.txtGateway.Text;
                    _Intervaloconexao = (int)frm.spnIntervalo.Value;
                    _HabilitaDNS = frm.chkHabilitarHost.Checked;
                    // _HostDNS reads the same txtNomePC box as _Nomecomputador, so both fields end
                    // up with identical text.
                    _HostDNS = frm.txtNomePC.Text;
                    _DNS = frm.txtDNS.Text;
                    _NomeRep = frm.txtNomeRep.Text;
                    // Stores the caller's array reference, not a copy, so later changes to that
                    // array's elements show up in this object.
                    _Selecionados = arSelecionados;
                }
                else
                {
                    _RepIniciaComunicacao = frm.chkRepIniciaCom2.Checked;
                    _IP = frm.txbIp2.Text;
                    _IPcomputador = frm.txtIPComputador2.Text;
                    _PortaComputador = (int)frm.spnPortaPC2.Value;
                    _TempoEspera = (int)frm.spnTempoEspera2.Value;
                    _Nomecomputador = frm.txtNomePC2.Text;
                    _Mascara = frm.txtMascaraRede2.Text;
                    _Gateway = frm.txtGateway2.Text;
                    _Intervaloconexao = (int)frm.spnIntervalo2.Value;
                    _HabilitaDNS = frm.chkHabilitarHost2.Checked;
                    _HostDNS = frm.txtNomePC2.Text;
                    _DNS = frm.txtDNS2.Text;
                    _NomeRep = frm.txtNomeRep2.Text;
                    _Selecionados = arSelecionados;
                }
            }
            /// <summary>
            /// Variant for grid-based selection: stores a two-dimensional selection array and the
            /// caller's count of selected rows alongside the panel's grid row total.
            /// </summary>
            public ParametrosComunicacao(int REP, frmExemploSdkInnerRep frm, string[,] arSelecionados, int qtdSelecionados)
            {
                _ID = REP;
                _CpfResponsavel = frm.txtCpf.Text;

                if (REP == 1)
                {
                    _RepIniciaComunicacao = frm.chkRepIniciaCom.Checked;
                    _IP = frm.txbIp.Text;
                    _IPcomputador = frm.txtIPComputador.Text;
                    _PortaComputador = (int)frm.spnPortaPC.Value;
                    _TempoEspera = (int)frm.spnTempoEspera.Value;
                    _Nomecomputador = frm.txtNomePC.Text;
                    _Mascara = frm.txtMascaraRede.Text;
                    _Gateway = frm.txtGateway.Text;
                    _Intervaloconexao = (int)frm.spnIntervalo.Value;
                    _HabilitaDNS = frm.chkHabilitarHost.Checked;
                    _HostDNS = frm.txtNomePC.Text;
                    _DNS = frm.txtDNS.Text;
                    _NomeRep = frm.txtNomeRep.Text;
                    _SelecionadosGrid = arSelecionados;
                    // Row total of the first panel's template grid at construction time; with
                    // DataGridView's new-row placeholder enabled, RowCount includes that empty
                    // row.
                    _QtdGrid = frm.dgvTemplates.RowCount;
                }
                else
                {
                    _RepIniciaComunicacao = frm.chkRepIniciaCom2.Checked;
                    _IP = frm.txbIp2.Text;
                    _IPcomputador = frm.txtIPComputador2.Text;
                    _PortaComputador = (int)frm.spnPortaPC2.Value;
                    _TempoEspera = (int)frm.spnTempoEspera2.Value;
                    _Nomecomputador = frm.txtNomePC2.Text;
                    _Mascara = frm.txtMascaraRede2.Text;
                    _Gateway = frm.txtGateway2.Text;
                    _Intervaloconexao = (int)frm.spnIntervalo2.Value;
                    _HabilitaDNS = frm.chkHabilitarHost2.Checked;
                    _HostDNS = frm.txtNomePC2.Text;
                    _DNS = frm.txtDNS2.Text;
                    _NomeRep = frm.txtNomeRep2.Text;
                    _SelecionadosGrid = arSelecionados;
                    // Same as the first branch but counts rows in the second panel's grid.
                    _QtdGrid = frm.dgvTemplates2.RowCount;
                }
                // Placed after the if/else so the caller's count applies to both REP branches.
                _QtdSelecionados = qtdSelecionados;
            }
            /// <summary>
            /// Settings-only variant: leaves both selection arrays null and both counts at 0.
            /// </summary>
            public ParametrosComunicacao(int REP, frmExemploSdkInnerRep frm)
            {
                _ID = REP;
                _CpfResponsavel = frm.txtCpf.Text;

                if (REP == 1)
                {
                    _RepIniciaComunicacao = frm.chkRepIniciaCom.Checked;
                    _IP = frm.txbIp.Text;
                    _IPcomputador = frm.txtIPComputador.Text;
                    _PortaComputador = (int)frm.spnPortaPC.Value;
                    _TempoEspera = (int)frm.spnTempoEspera.Value;
                    _Nomecomputador = frm.txtNomePC.Text;
                    _Mascara = frm.txtMascaraRede.Text;
                    _Gateway = frm.txtGateway.Text;
                    _Intervaloconexao = (int)frm.spnIntervalo.Value;
                    _HabilitaDNS = frm.chkHabilitarHost.Checked;
                    _HostDNS = frm.txtNomePC.Text;
                    _DNS = frm.txtDNS.Text;
                    _NomeRep = frm.txtNomeRep.Text;
                }
                else
                {
                    _RepIniciaComunicacao = frm.chkRepIniciaCom2.Checked;
                    _IP = frm.txbIp2.Text;
                    _IPcomputador = frm.txtIPComputador2.Text;
                    _PortaComputador = (int)frm.spnPortaPC2.Value;
                    _TempoEspera = (int)frm.spnTempoEspera2.Value;
                    _Nomecomputador = frm.txtNomePC2.Text;
                    _Mascara = frm.txtMascaraRede2.Text;
                    _Gateway = frm.txtGateway2.Text;
                    _Intervaloconexao = (int)frm.spnIntervalo2.Value;
                    _HabilitaDNS = frm.chkHabilitarHost2.Checked;
                    _HostDNS = frm.txtNomePC2.Text;
                    _DNS = frm.txtDNS2.Text;
                    _NomeRep = frm.txtNomeRep2.Text;
                }
            }
        }
        #endregion

        #region Delegates

        /// <summary>
        /// Delegates whose parameter lists match the form's update and clear actions; most take an
        /// int rep to pick which panel's controls are affected.
        /// </summary>
        private delegate void AtualizaListBoxColeta(int rep, String v);
        private delegate void AtualizaLabels(Label lbl, String v);
        private delegate void AtualizaLabelsStatusPapel(int rep, int impressora, String v);
        private delegate void AtualizaGridEmpregadosRecebidos(int rep, string[] row);
        private delegate void AtualizaGridEmpregadosAlteracoesRecebidos(int rep, string[] row);
        private delegate void AtualizaGridEmpregadosExcluidosRecebidos(int rep, string[] row);
        /// <summary>
        /// Takes the ListBox itself instead of a rep number, so the caller chooses the target list
        /// directly.
        /// </summary>
        private delegate void AtualizaListBoxUsuariosBio(ListBox list, String v);
        /// <summary>
        /// Acao is a string selecting what is done with the row on the given grid.
        /// </summary>
        private delegate void AtualizaGridTemplates(DataGridView dgv, DataGridViewRow row, string Acao);
        private delegate void LimpaGridEmpregadosRecebidos(int REP);
        private delegate void LimpaGridEmpregadosRecebidosRB1();
        private delegate void LimpaGridTemplatesRB1();
        private delegate void LimpaListBoxColeta(int rep);
        private delegate void LimpaGridEmpregadosExcluidosRecebidos(int REP);
        private delegate void LimpaGridEmpregadosAlteracoesRecebidos(int REP);
        private delegate void LimpaListBoxUsuariosBio(ListBox list);
        /// <summary>
        /// The only delegate here with a return value: an int looked up from the biometric user
        /// list of the given rep.
        /// </summary>
        private delegate int BuscaListBoxUsuariosBioSel(int rep);
        private delegate void AtualizarTela();
        private delegate void AtualizaUltimaEmpresaColeta(int rep, String v);
        private delegate void AtualizaNumSerieColeta(int rep, String v);
        private delegate void AtualizaNumRegistrosColeta(int rep, String v);
        private delegate void AtualizaMenorDataColeta(int rep, String v);
        private delegate void AtualizaMaiorDataColeta(int rep, String v);
        private delegate void AtualizaTextBox(TextBox txt, String v);
        /// <summary>
        /// RB1 variants drop the rep parameter, so each one names a single fixed target.
        /// </summary>
        private delegate void AtualizaGridEmpregadosRecebidosRB1(string[] row);
        private delegate void AtualizaGridTemplatesRB1(string[] row);
        #endregion
    }
}
