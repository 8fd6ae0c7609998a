/*
 * Loads every row of the equipamento table into a grid, copies the selected row into the serial
 * and name boxes, and saves or deletes through DaoEquipamento. Carregar reloads the grid after
 * each change and ends by calling btnNovo_Click, so the form returns to an empty new-entry state.
 * The field atual holds the selected serial. It decides whether the serial box may be edited and
 * whether Excluir has a target. Saving refuses an empty field and a name that another serial
 * already uses, compared without case.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Gerenciador_de_Faces.DAO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gerenciador_de_Faces.Telas
{
    /// <summary>
    /// Lists the registered readers and names them by serial; the main screen shows a reader by this name.
    /// </summary>
    public class frmEquipamentoConsulta : Office2007Form
    {
        private string atual; // the serial of the selected row; null while a new one is typed

        private DataGridViewX gridEquipamento;
        private LabelX lblSerial;
        private TextBoxX txtSerial;
        private LabelX lblNome;
        private TextBoxX txtNome;
        private ButtonX btnNovo;
        private ButtonX btnSalvar;
        private ButtonX btnExcluir;
        private ButtonX btnSair;

        public frmEquipamentoConsulta()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the grid's two columns must exist before rows
            // are added.
            Carregar();
        }

        private void Carregar()
        {
            gridEquipamento.Rows.Clear();
            // A failed query returns null, which here shows an empty grid instead of throwing.
            foreach (KeyValuePair<string, string> equipamento in new DaoEquipamento().ConsultarEquipamentos() ?? new Dictionary<string, string>())
            {
                gridEquipamento.Rows.Add(equipamento.Key, equipamento.Value);
            }
            // Rows.Add may have selected a row; resetting leaves atual null and the boxes empty.
            btnNovo_Click(this, EventArgs.Empty);
        }

        private void gridEquipamento_SelectionChanged(object sender, EventArgs e)
        {
            // Under Mono a row may be selected while Rows.Add is still filling it, hence Convert.ToString.
            DataGridViewRow row = gridEquipamento.SelectedRows.Count > 0 ? gridEquipamento.SelectedRows[0] : null;
            atual = row == null ? null : Convert.ToString(row.Cells[0].Value);
            // With no selection the boxes keep their text, so a serial being typed for a new entry
            // is not wiped.
            if (row != null)
            {
                txtSerial.Text = atual;
                txtNome.Text = Convert.ToString(row.Cells[1].Value);
            }
            // The serial keys the record: a selected reader can only be renamed.
            txtSerial.ReadOnly = atual != null;
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // ClearSelection raises no SelectionChanged when nothing was selected, so atual and
            // ReadOnly are reset explicitly below as well.
            gridEquipamento.ClearSelection();
            atual = null;
            txtSerial.ReadOnly = false;
            txtSerial.Clear();
            txtNome.Clear();
            txtSerial.Focus();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Both values are trimmed before checks and saving, so "  Portaria " is stored and
            // compared as "Portaria".
            string serial = txtSerial.Text.Trim();
            string nome = txtNome.Text.Trim();
            if (serial.Length <= 0)
            {
                MessageBox.Show("Informe o número de série do leitor.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSerial.Focus();
                return;
            }

            if (nome.Length <= 0)
            {
                MessageBox.Show("Informe o nome do leitor.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNome.Focus();
                return;
            }

            // The main screen keys each connected reader by this name, so two readers must not share it.
            foreach (DataGridViewRow row in gridEquipamento.Rows)
            {
                // The row with the same serial is the record being saved, so it is skipped.
                // Example: saving X1 as "Portaria" while X2 is named "portaria" is refused, but
                // saving X1 under its own current name passes.
                if (!serial.Equals(row.Cells[0].Value) && nome.Equals(Convert.ToString(row.Cells[1].Value), StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("Já existe um leitor com este nome.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtNome.Focus();
                    return;
                }
            }

            // Salvar uses INSERT OR REPLACE, so typing an existing serial in new-entry mode
            // renames that reader instead of failing.
            if (!new DaoEquipamento().Salvar(serial, nome))
            {
                MessageBox.Show("Falha ao salvar o leitor.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The grid is reloaded only on success, so a failed save keeps the typed values.
            Carregar();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (atual == null)
            {
                MessageBox.Show("Selecione um leitor.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("Deseja excluir o leitor " + atual + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            if (!new DaoEquipamento().apagar(atual))
            {
                MessageBox.Show("Falha ao excluir o leitor.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reloads even after a failed delete, which also clears the boxes.
            Carregar();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the controls in code. The grid is read-only with single full-row selection, so
        /// SelectedRows[0] is the only selected row.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridEquipamento = new DataGridViewX { Location = new Point(12, 12), Size = new Size(456, 190), TabIndex = 0, Name = "gridEquipamento" };
            this.lblSerial = new LabelX { Location = new Point(12, 214), Size = new Size(60, 20), Text = "Serial:", TabIndex = 1 };
            this.txtSerial = new TextBoxX { Location = new Point(75, 213), Size = new Size(200, 20), MaxLength = 50, TabIndex = 2, Name = "txtSerial" };
            this.lblNome = new LabelX { Location = new Point(12, 242), Size = new Size(60, 20), Text = "Nome:", TabIndex = 3 };
            this.txtNome = new TextBoxX { Location = new Point(75, 241), Size = new Size(393, 20), MaxLength = 50, TabIndex = 4, Name = "txtNome" };
            this.btnNovo = new ButtonX { Location = new Point(12, 280), Size = new Size(82, 26), Text = "Novo", TabIndex = 5, Name = "btnNovo" };
            this.btnSalvar = new ButtonX { Location = new Point(100, 280), Size = new Size(82, 26), Text = "Salvar", TabIndex = 6, Name = "btnSalvar" };
            this.btnExcluir = new ButtonX { Location = new Point(188, 280), Size = new Size(82, 26), Text = "Excluir", TabIndex = 7, Name = "btnExcluir" };
            this.btnSair = new ButtonX { Location = new Point(386, 280), Size = new Size(82, 26), Text = "Sair", TabIndex = 8, Name = "btnSair" };
            // 
            // gridEquipamento
            // 
            this.gridEquipamento.AllowUserToAddRows = false;
            this.gridEquipamento.AllowUserToDeleteRows = false;
            this.gridEquipamento.MultiSelect = false;
            this.gridEquipamento.ReadOnly = true;
            this.gridEquipamento.RowHeadersVisible = false;
            this.gridEquipamento.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridEquipamento.Columns.Add("Serial", "Serial");
            this.gridEquipamento.Columns.Add("Nome", "Nome");
            this.gridEquipamento.Columns[0].Width = 180;
            this.gridEquipamento.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.gridEquipamento.SelectionChanged += new EventHandler(this.gridEquipamento_SelectionChanged);
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // frmEquipamentoConsulta
            // 
            this.ClientSize = new Size(480, 318);
            this.Controls.AddRange(new Control[] { gridEquipamento, lblSerial, txtSerial, lblNome, txtNome, btnNovo, btnSalvar, btnExcluir, btnSair });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmEquipamentoConsulta";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Leitores faciais";
        }
    }
}
