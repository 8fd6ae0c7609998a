/*
 * Rebuilds its grid from the database after each change it starts: the constructor loads it, and
 * Novo, Alterar and Excluir call Carregar again once their modal frmUsuario dialog or their delete
 * is over, so the read-only grid holds no edits of its own. Alterar and Excluir take the person's
 * ID from cell 0 of the single selected row, and Excluir takes the name from cell 1, so those must
 * stay the first two columns.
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
    /// Lists and searches the people in the database; frmUsuario adds and changes them.
    /// </summary>
    public class frmUsuarioConsulta : Office2007Form
    {
        // Index is the stored admin value, as in frmUsuario's cboPermissao.
        private static readonly string[] permissoes = { "User", "Admin", "Super User" };

        private LabelX lblPesquisa;
        private TextBoxX txtPesquisa;
        private ButtonX btnPesquisar;
        private DataGridViewX gridUsuario;
        private ButtonX btnNovo;
        private ButtonX btnAlterar;
        private ButtonX btnExcluir;
        private ButtonX btnSair;

        public frmUsuarioConsulta()
        {
            InitializeComponent();
            Carregar();
        }

        /// <summary>
        /// Fills the grid with everyone, or with those whose name, card or ID matches the search text.
        /// </summary>
        private void Carregar()
        {
            string filtro = txtPesquisa.Text.Trim();
            DaoUsuario dao = new DaoUsuario();
            List<Usuario> usuarios = filtro.Length == 0 ? dao.ConsultarUsuarios() : dao.ConsultarUsuarioNome(filtro);
            gridUsuario.Rows.Clear();
            // A null list from the DAO leaves the grid empty.
            foreach (Usuario u in usuarios ?? new List<Usuario>())
            {
                // The card is left-padded with zeros to eight characters, so 1234 shows as
                // 00001234; an admin value of 1 shows as Admin, while 5 or -1 falls outside the
                // table and shows as the number itself.
                gridUsuario.Rows.Add(u.id, u.nome, u.cartao.PadLeft(8, '0'), u.admin >= 0 && u.admin < permissoes.Length ? permissoes[u.admin] : u.admin.ToString());
            }
        }

        /// <summary>
        /// Returns the selected row, of which MultiSelect off allows at most one; with none it
        /// warns the user and returns null, and the callers stop on that null.
        /// </summary>
        private DataGridViewRow Selecionado()
        {
            if (gridUsuario.SelectedRows.Count > 0)
                return gridUsuario.SelectedRows[0];
            MessageBox.Show("Selecione um usuário.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Carregar();
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            using (frmUsuario frm = new frmUsuario())
            {
                frm.ShowDialog(this);
            }
            Carregar();
        }

        private void btnAlterar_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = Selecionado();
            if (row == null)
                return;

            // The grid does not hold the photo; frmUsuario(Usuario) needs it.
            int id = Convert.ToInt32(row.Cells[0].Value);
            Usuario user = new DaoUsuario().ConsultarUsuario(id);
            // A record whose ID differs from the one asked for counts as not found.
            if (user == null || user.id != id)
            {
                MessageBox.Show("Usuário não encontrado.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                using (frmUsuario frm = new frmUsuario(user))
                {
                    frm.ShowDialog(this);
                }
            }
            // Reloaded in both cases, so a person removed elsewhere drops out of the list.
            Carregar();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = Selecionado();
            if (row == null)
                return;

            if (MessageBox.Show("Deseja excluir o usuário " + row.Cells[1].Value + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            if (!new DaoUsuario().apagar(Convert.ToInt32(row.Cells[0].Value)))
            {
                MessageBox.Show("Falha ao excluir o usuário.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Carregar();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Columns are added in the order in which Carregar passes its values: ID, name, card,
        /// permission.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPesquisa = new LabelX { Location = new Point(12, 15), Size = new Size(70, 20), Text = "Pesquisar:", TabIndex = 0 };
            this.txtPesquisa = new TextBoxX { Location = new Point(85, 14), Size = new Size(330, 20), TabIndex = 1, Name = "txtPesquisa" };
            this.btnPesquisar = new ButtonX { Location = new Point(422, 11), Size = new Size(82, 26), Text = "Pesquisar", TabIndex = 2, Name = "btnPesquisar" };
            this.gridUsuario = new DataGridViewX { Location = new Point(12, 46), Size = new Size(576, 300), TabIndex = 3, Name = "gridUsuario" };
            this.btnNovo = new ButtonX { Location = new Point(12, 358), Size = new Size(82, 26), Text = "Novo", TabIndex = 4, Name = "btnNovo" };
            this.btnAlterar = new ButtonX { Location = new Point(100, 358), Size = new Size(82, 26), Text = "Alterar", TabIndex = 5, Name = "btnAlterar" };
            this.btnExcluir = new ButtonX { Location = new Point(188, 358), Size = new Size(82, 26), Text = "Excluir", TabIndex = 6, Name = "btnExcluir" };
            this.btnSair = new ButtonX { Location = new Point(506, 358), Size = new Size(82, 26), Text = "Sair", TabIndex = 7, Name = "btnSair" };
            // 
            // gridUsuario
            // 
            this.gridUsuario.AllowUserToAddRows = false;
            this.gridUsuario.AllowUserToDeleteRows = false;
            this.gridUsuario.MultiSelect = false;
            this.gridUsuario.ReadOnly = true;
            this.gridUsuario.RowHeadersVisible = false;
            this.gridUsuario.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridUsuario.Columns.Add("ID", "ID");
            this.gridUsuario.Columns.Add("Nome", "Nome");
            this.gridUsuario.Columns.Add("Cartao", "Cartão");
            this.gridUsuario.Columns.Add("Permissao", "Permissão");
            this.gridUsuario.Columns[0].Width = 60;
            this.gridUsuario.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.gridUsuario.Columns[2].Width = 100;
            this.gridUsuario.Columns[3].Width = 100;
            this.btnPesquisar.Click += new EventHandler(this.btnPesquisar_Click);
            this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
            this.btnAlterar.Click += new EventHandler(this.btnAlterar_Click);
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // frmUsuarioConsulta
            // 
            this.AcceptButton = this.btnPesquisar;
            this.ClientSize = new Size(600, 396);
            this.Controls.AddRange(new Control[] { lblPesquisa, txtPesquisa, btnPesquisar, gridUsuario, btnNovo, btnAlterar, btnExcluir, btnSair });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmUsuarioConsulta";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Usuários";
        }
    }
}
