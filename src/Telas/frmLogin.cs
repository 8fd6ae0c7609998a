/*
 * Checks the typed operator name, trimmed, and the password, untrimmed, through
 * DaoOperador.Autenticar, and sets DialogResult.OK only on a match. Cancelar and the Escape key
 * close it with DialogResult.Cancel.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Gerenciador_de_Faces.DAO;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gerenciador_de_Faces.Telas
{
    /// <summary>
    /// Asked at start when operators exist; closes with DialogResult.OK only for a registered pair.
    /// </summary>
    public class frmLogin : Office2007Form
    {
        private LabelX lblOperador;
        private TextBoxX txtOperador;
        private LabelX lblSenha;
        private TextBoxX txtSenha;
        private ButtonX btnEntrar;
        private ButtonX btnCancelar;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            if (txtOperador.Text.Trim().Length <= 0)
            {
                MessageBox.Show("Informe o operador.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOperador.Focus();
                return;
            }

            // The password is not trimmed, so spaces count as characters; only an empty box is
            // refused.
            if (txtSenha.Text.Length <= 0)
            {
                MessageBox.Show("Informe a senha.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSenha.Focus();
                return;
            }

            // The name is trimmed as frmOperadorConsulta trims it on saving, so surrounding spaces
            // do not block a match. A database error also yields false here and is shown as
            // invalid credentials.
            if (!new DaoOperador().Autenticar(txtOperador.Text.Trim(), txtSenha.Text))
            {
                MessageBox.Show("Operador ou senha inválidos.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Only the password is cleared; the name is kept for another try.
                txtSenha.Clear();
                txtSenha.Focus();
                return;
            }

            // Setting DialogResult on the modal form closes it and hands OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// AcceptButton makes Enter click Entrar, and btnCancelar closes the form through its
        /// DialogResult with no handler of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOperador = new LabelX { Location = new Point(12, 15), Size = new Size(75, 20), Text = "Operador:", TabIndex = 0 };
            this.txtOperador = new TextBoxX { Location = new Point(90, 14), Size = new Size(195, 20), MaxLength = 50, TabIndex = 1, Name = "txtOperador" };
            this.lblSenha = new LabelX { Location = new Point(12, 47), Size = new Size(75, 20), Text = "Senha:", TabIndex = 2 };
            this.txtSenha = new TextBoxX { Location = new Point(90, 46), Size = new Size(195, 20), PasswordChar = '*', MaxLength = 50, TabIndex = 3, Name = "txtSenha" };
            this.btnEntrar = new ButtonX { Location = new Point(114, 86), Size = new Size(82, 26), Text = "Entrar", TabIndex = 4, Name = "btnEntrar" };
            this.btnCancelar = new ButtonX { Location = new Point(203, 86), Size = new Size(82, 26), Text = "Cancelar", TabIndex = 5, Name = "btnCancelar", DialogResult = DialogResult.Cancel };
            this.btnEntrar.Click += new EventHandler(this.btnEntrar_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnEntrar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(300, 126);
            this.Controls.AddRange(new Control[] { lblOperador, txtOperador, lblSenha, txtSenha, btnEntrar, btnCancelar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gerenciador de Faces - Login";
        }
    }
}
