/*
 * Shows the operators from DaoOperador in a grid, and each row keeps its Operador in Tag so a
 * selection restores name and password into the boxes. Saving adds a new operator when atual is
 * null and otherwise updates the selected one by atual.id. Deleting needs a selected row and a
 * confirmation. Each successful save and each delete attempt reloads the grid and clears the form
 * through btnNovo_Click.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Gerenciador_de_Faces.DAO;
using Gerenciador_de_Faces.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gerenciador_de_Faces.Telas
{
    /// <summary>
    /// Lists the operators and adds, changes and removes them; once one exists, the program asks for the login.
    /// </summary>
    public class frmOperadorConsulta : Office2007Form
    {
        private Operador atual; // the operator of the selected row; null while a new one is typed

        private DataGridViewX gridOperador;
        private LabelX lblNome;
        private TextBoxX txtNome;
        private LabelX lblSenha;
        private TextBoxX txtSenha;
        private ButtonX btnNovo;
        private ButtonX btnSalvar;
        private ButtonX btnExcluir;
        private ButtonX btnSair;

        public frmOperadorConsulta()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the ID and Nome columns exist before rows are
            // added.
            Carregar();
        }

        private void Carregar()
        {
            gridOperador.Rows.Clear();
            // A failed query returns null, which here shows an empty grid.
            foreach (Operador o in new DaoOperador().ConsultarOperadores() ?? new List<Operador>())
            {
                // Rows.Add returns the new row's index. Tag keeps the whole Operador, including
                // the password the grid does not show.
                gridOperador.Rows[gridOperador.Rows.Add(o.id, o.nome)].Tag = o;
            }
            // Leaves the form in new-entry state with no row selected.
            btnNovo_Click(this, EventArgs.Empty);
        }

        private void gridOperador_SelectionChanged(object sender, EventArgs e)
        {
            // The cast holds because every row added in Carregar carries an Operador in Tag.
            atual = gridOperador.SelectedRows.Count > 0 ? (Operador)gridOperador.SelectedRows[0].Tag : null;
            // With no selection the boxes keep their text, unlike btnNovo_Click, which clears
            // them.
            if (atual != null)
            {
                txtNome.Text = atual.nome;
                txtSenha.Text = atual.senha;
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // ClearSelection raises no SelectionChanged when nothing was selected, so atual is
            // reset explicitly.
            gridOperador.ClearSelection();
            atual = null;
            txtNome.Clear();
            txtSenha.Clear();
            txtNome.Focus();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (txtNome.Text.Trim().Length <= 0)
            {
                MessageBox.Show("Informe o nome do operador.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNome.Focus();
                return;
            }

            // The password is not trimmed; only an empty one is refused.
            if (txtSenha.Text.Length <= 0)
            {
                MessageBox.Show("Informe a senha do operador.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSenha.Focus();
                return;
            }

            // A new operator gets id 0, which Adicionar ignores because the table assigns the ID.
            Operador operador = new Operador { id = atual == null ? 0 : atual.id, nome = txtNome.Text.Trim(), senha = txtSenha.Text };
            DaoOperador dao = new DaoOperador();
            // Example: selecting "ana" and typing "bruno" renames the row with ana's ID rather
            // than adding a second operator.
            if (!(atual == null ? dao.Adicionar(operador) : dao.Atualizar(operador)))
            {
                // The name is unique in the table, so a repeated name is the usual cause.
                MessageBox.Show("Falha ao salvar o operador. Verifique se o nome já está em uso.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The grid is reloaded only on success, so a failed save keeps the typed values.
            Carregar();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (atual == null)
            {
                MessageBox.Show("Selecione um operador.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("Deseja excluir o operador " + atual.nome + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Deletes by ID, so another operator with a similar name is untouched.
            if (!new DaoOperador().apagar(atual.id))
            {
                MessageBox.Show("Falha ao excluir o operador.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            this.gridOperador = new DataGridViewX { Location = new Point(12, 12), Size = new Size(396, 190), TabIndex = 0, Name = "gridOperador" };
            this.lblNome = new LabelX { Location = new Point(12, 214), Size = new Size(60, 20), Text = "Nome:", TabIndex = 1 };
            this.txtNome = new TextBoxX { Location = new Point(75, 213), Size = new Size(333, 20), MaxLength = 50, TabIndex = 2, Name = "txtNome" };
            this.lblSenha = new LabelX { Location = new Point(12, 242), Size = new Size(60, 20), Text = "Senha:", TabIndex = 3 };
            this.txtSenha = new TextBoxX { Location = new Point(75, 241), Size = new Size(150, 20), PasswordChar = '*', MaxLength = 50, TabIndex = 4, Name = "txtSenha" };
            this.btnNovo = new ButtonX { Location = new Point(12, 280), Size = new Size(82, 26), Text = "Novo", TabIndex = 5, Name = "btnNovo" };
            this.btnSalvar = new ButtonX { Location = new Point(100, 280), Size = new Size(82, 26), Text = "Salvar", TabIndex = 6, Name = "btnSalvar" };
            this.btnExcluir = new ButtonX { Location = new Point(188, 280), Size = new Size(82, 26), Text = "Excluir", TabIndex = 7, Name = "btnExcluir" };
            this.btnSair = new ButtonX { Location = new Point(326, 280), Size = new Size(82, 26), Text = "Sair", TabIndex = 8, Name = "btnSair" };
            // 
            // gridOperador
            // 
            this.gridOperador.AllowUserToAddRows = false;
            this.gridOperador.AllowUserToDeleteRows = false;
            this.gridOperador.MultiSelect = false;
            this.gridOperador.ReadOnly = true;
            this.gridOperador.RowHeadersVisible = false;
            this.gridOperador.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridOperador.Columns.Add("ID", "ID");
            this.gridOperador.Columns.Add("Nome", "Nome");
            this.gridOperador.Columns[0].Width = 60;
            this.gridOperador.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.gridOperador.SelectionChanged += new EventHandler(this.gridOperador_SelectionChanged);
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // frmOperadorConsulta
            // 
            this.ClientSize = new Size(420, 318);
            this.Controls.AddRange(new Control[] { gridOperador, lblNome, txtNome, lblSenha, txtSenha, btnNovo, btnSalvar, btnExcluir, btnSair });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmOperadorConsulta";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Operadores";
        }
    }
}
