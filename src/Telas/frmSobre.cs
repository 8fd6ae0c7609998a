/*
 * Shows a fixed-size About dialog with the program title and the running product version; its
 * single button closes it on both Enter and Esc.
 */
using DevComponents.DotNetBar;
using System.Drawing;
using System.Windows.Forms;

namespace Gerenciador_de_Faces.Telas
{
    public class frmSobre : Office2007Form
    {
        private LabelX lblNome;
        private LabelX lblVersao;
        private ButtonX btnFechar;

        public frmSobre()
        {
            InitializeComponent();
            lblVersao.Text = "Versão " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            this.lblNome = new LabelX { Location = new Point(12, 16), Size = new Size(296, 30), Text = "Gerenciador de Faces", TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold) };
            this.lblVersao = new LabelX { Location = new Point(12, 52), Size = new Size(296, 20), TextAlign = ContentAlignment.MiddleCenter };
            this.btnFechar = new ButtonX { Location = new Point(119, 88), Size = new Size(82, 26), Text = "Fechar", Name = "btnFechar", DialogResult = DialogResult.OK };
            // 
            // frmSobre
            // 
            this.AcceptButton = this.btnFechar;
            this.CancelButton = this.btnFechar;
            this.ClientSize = new Size(320, 126);
            this.Controls.AddRange(new Control[] { lblNome, lblVersao, btnFechar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSobre";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sobre";
        }
    }
}
