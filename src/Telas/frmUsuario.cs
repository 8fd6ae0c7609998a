/*
 * A WinForms dialog that creates or edits one user record. The parameterless constructor prepares
 * a new user and proposes the next free ID from DaoUsuario. The Usuario constructor loads that
 * user's fields, sets processo to Atualizar and locks the ID. Saving runs validarDados, which
 * checks the ID, the 8-digit card, the photo, and whether the ID or card is already taken, then
 * sends a new Usuario to Adicionar or Atualizar depending on processo. The photo is held in
 * fotoEmByte as raw bytes and stored as Base64.
 */
using DevComponents.DotNetBar.Controls;
using Gerenciador_de_Faces.DAO;
using Gerenciador_de_Faces.Entity;
using Gerenciador_de_Faces.Negocio;
using Gerenciador_de_Faces.Negocio.Constantes;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Resources;

namespace Gerenciador_de_Faces.Telas
{
    public class frmUsuario : Office2007Form
    {
        /// <summary>
        /// Picks the add or update branch in btoSalvar_Click and validarDados. Only the editing
        /// constructor assigns it; otherwise it keeps the enum's default value.
        /// </summary>
        private ProcessoCadastro processo;
        /// <summary>
        /// Raw bytes of the loaded or chosen photo. Null means no photo, and validarDados refuses
        /// to save in that case.
        /// </summary>
        private byte[] fotoEmByte;
        /// <summary>
        /// The user being edited, or null when adding. Its id lets the edited user keep their own
        /// card in the uniqueness check.
        /// </summary>
        private Usuario userAlteracao;

        private System.ComponentModel.IContainer components;
        private GroupPanel groupPanel1;
        private ButtonX btoSalvar;
        private ButtonX btoSair;
        private GroupPanel groupPanel2;
        private LabelX lbTitulo;
        private GroupPanel groupPanel3;
        private Label Linha2;
        private TextBoxX txtCartao;
        private ItemPanel itemPanel3;
        private PictureBox picFoto;
        private ButtonX btoRemover;
        private ButtonX btNovoLogo;
        private Label Empresa;
        private Label label20;
        private Label id;
        private TextBoxX txtSenha;
        private Label label2;
        private ComboBoxEx cboPermissao;
        private Label label1;
        private TextBoxX txtNome;
        private TextBoxX txtIdUsuario;
        private OpenFileDialog oFFoto;

        public frmUsuario()
        {
            try
            {
                CarregarTela();

                // Any exception from building the form or from this query is caught, leaving the
                // form with whatever was filled so far.
                txtIdUsuario.Text = new DaoUsuario().ProxIdDisponivel().ToString();

                txtIdUsuario.Focus();
            }
            catch (Exception ex)
            {
            }
        }

		/// <summary>
		/// Must run before any control is touched, because InitializeComponent creates the
		/// controls. The item order fixes index 0 as User, 1 as Admin and 2 as Super User, and that
		/// index is stored directly as Usuario.admin.
		/// </summary>
		private void CarregarTela()
		{
			InitializeComponent();
			cboPermissao.Items.Add( "User" );
			cboPermissao.Items.Add( "Admin" );
			cboPermissao.Items.Add( "Super User" );
			cboPermissao.SelectedIndex = 0;
		}

		public frmUsuario(Usuario user)
        {
            this.CarregarTela();

            userAlteracao = user;

            this.processo = ProcessoCadastro.Atualizar;

            txtIdUsuario.Text = userAlteracao.id.ToString();

			// admin is used as a combo index, so it must be 0 to 2 or setting SelectedIndex
			// throws.
			cboPermissao.SelectedIndex = userAlteracao.admin;

            txtNome.Text = userAlteracao.nome;

            // Padding makes a stored "1234" show as "00001234", so the fixed 3+5 split in
            // validation lines up.
            txtCartao.Text = userAlteracao.cartao.PadLeft( 8, '0' );

            txtSenha.Text = userAlteracao.senha;

            // An empty foto leaves fotoEmByte null, so an edit without a photo cannot be saved
            // until one is chosen.
            if (userAlteracao.foto.Trim().Length > 0)
            {
				fotoEmByte = Convert.FromBase64String( userAlteracao.foto );
                picFoto.Image = Utils.byteArrayToImage(fotoEmByte);
            }

			// The ID is the key passed to Atualizar, so it cannot be changed while editing.
			txtIdUsuario.ReadOnly = true;
		}

        private void btoSalvar_Click(object sender, EventArgs e)
        {
            if(!validarDados())
                return;

            Usuario user = new Usuario();

            user.id = int.Parse(txtIdUsuario.Text);

			user.admin = cboPermissao.SelectedIndex;

            user.nome = txtNome.Text;

            user.cartao = txtCartao.Text;

            user.senha = txtSenha.Text;

			// validarDados has already ensured fotoEmByte is not null. Base64 turns every 3 bytes
			// into 4 characters, so the 200000-character limit is about 150000 bytes, which
			// matches the 150Kb in the message.
			user.foto = Convert.ToBase64String( fotoEmByte, 0, fotoEmByte.Length );

            if( user.foto != null && user.foto.Length > 200000 )
            {
				MessageBox.Show( "A foto selecionada é muito grande para o equipamento.\n" + 
					             " O tamanho do arquivo de imagem deve ser inferior a 150Kb", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
            }

            // Both branches show the same success and failure messages and close only on success.
            if (processo == ProcessoCadastro.Adicionar)
            {                
                bool sucesso = new DaoUsuario().Adicionar(user);
              
                if (sucesso)
                {
                    MessageBox.Show("Usuário cadastrado!");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Falha ao cadastrar usuário!");
                }
            }
			else
			{
				bool sucesso = new DaoUsuario().Atualizar( user );
                                                                    
				if( sucesso )
				{
					MessageBox.Show( "Usuário cadastrado!" );
					this.Close();
				}
				else
				{
					MessageBox.Show( "Falha ao cadastrar usuário!" );
				}
			}
        }

        /// <summary>
        /// Stops at the first failing check, shows a message and focuses the field concerned. Later
        /// checks parse text that earlier checks confirmed is not empty.
        /// </summary>
        private bool validarDados()
        {
            if (txtIdUsuario.Text.Trim().Length <= 0)
            {
                MessageBox.Show("Informe o ID do usuário.");
                txtIdUsuario.Focus();
                return false;
            }

            // This runs only when adding, because the ID box is read-only when editing.
            // Text that is not a number, or too long for one, counts as too large.
            if ((!int.TryParse(txtIdUsuario.Text, out int idUsuario) || idUsuario > 65535) && processo == ProcessoCadastro.Adicionar)
			{
				MessageBox.Show( "O ID do usuário não pode ser maior que 65535." );
				txtIdUsuario.Focus();
				return false;
			}

			if (txtNome.Text.Trim().Length <= 0)
			{
				MessageBox.Show( "Informe o nome do usuário." );
				txtNome.Focus();
				return false;
			}

			if( txtCartao.Text.Trim().Length <= 0 )
			{
				MessageBox.Show( "Informe o número do cartão." );
				txtCartao.Focus();
				return false;
			}
            else if(txtCartao.Text.Length > 8)
            {
                MessageBox.Show("Número do cartão não pode ser maior que 8 digitos.");
                txtCartao.Focus();
                return false;
            }
            else if (!int.TryParse(txtCartao.Text.Substring(0, 3), out int facility) || facility > 255)
			{
				MessageBox.Show( "O Facility Code não pode ser maior que 255." );
				txtCartao.Focus();
				return false;
			}
            else if (!int.TryParse(txtCartao.Text.Substring(3), out int numeroCartao) || numeroCartao > 65535)
            {
                MessageBox.Show("O Numero do cartão Wiegand não pode ser maior que 65535.");
                txtCartao.Focus();
                return false;
            }

			if (fotoEmByte == null)
			{
				MessageBox.Show("Informe a foto.");
				return false;
			}

            // ID clashes matter only when adding. On a clash the box is refilled with the next
            // free ID so the user can simply save again.
            if (processo == ProcessoCadastro.Adicionar)
            {                
                //verificar se o Id já está sendo usado
                Usuario user = new DaoUsuario().ConsultarUsuario(int.Parse(txtIdUsuario.Text));

                if (user != null && user.id == int.Parse(txtIdUsuario.Text))
                {
                    MessageBox.Show("O ID do usuário já está sendo usado.");
                    txtIdUsuario.Text = new DaoUsuario().ProxIdDisponivel().ToString();
                    txtIdUsuario.Focus();
                    return false;
                }
            }

            //verificar se o cartão já está sendo usado
            Usuario usuarioCartao = new DaoUsuario().ConsultarUsuarioCartao(txtCartao.Text);
            // While updating, finding the same user's own card is accepted. Returning true here is
            // safe because this is the last check.
            if(usuarioCartao!=null && usuarioCartao.cartao == txtCartao.Text)
            {
                if(processo == ProcessoCadastro.Atualizar && usuarioCartao.id == userAlteracao.id)
                {
                    return true;
                }
                MessageBox.Show("O cartão do usuário já está sendo usado.");
                txtCartao.Focus();
                return false;
            }

            return true;
        }
		/// <summary>
		/// Accepts only digits and control keys such as Backspace. The same filter is used for the
		/// password and ID boxes.
		/// </summary>
		private void txtCartao_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( !char.IsDigit( e.KeyChar ) && !char.IsControl( e.KeyChar ) )
				e.Handled = true;
		}

		private void txtSenha_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( !char.IsDigit( e.KeyChar ) && !char.IsControl( e.KeyChar ) )
				e.Handled = true;
		}

		private void btoSair_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private void txtIdUsuario_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( !char.IsDigit( e.KeyChar ) && !char.IsControl( e.KeyChar ) )
				e.Handled = true;
		}

		/// <summary>
		/// Accepts .jpg files only. The bytes replace any previous photo and are shown right away.
		/// </summary>
		private void btNovoLogo_Click( object sender, EventArgs e )
		{
			oFFoto.Title = "Selecione a foto do usuário.";
			oFFoto.Filter = "Foto|*.jpg";
			DialogResult resultado = oFFoto.ShowDialog();
			if( resultado == DialogResult.OK )
			{
				fotoEmByte = File.ReadAllBytes( oFFoto.FileName );
				picFoto.Image = Utils.byteArrayToImage( fotoEmByte );
			}
		}

		/// <summary>
		/// Leaves fotoEmByte null, so saving is refused until another photo is chosen.
		/// </summary>
		private void btoRemover_Click( object sender, EventArgs e )
		{
			picFoto.Image = null;
			fotoEmByte = null;
		}

		/// <summary>
		/// Clamps values above 65535 down to 65535. Text that is not a number, or overflows int,
		/// fails the parse and is left unchanged.
		/// </summary>
		private void txtIdUsuario_Leave( object sender, EventArgs e )
		{
			try
			{
				if( int.Parse( txtIdUsuario.Text ) > 65535 )
				{
					txtIdUsuario.Text = "65535";
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Pads to 8 digits, then repeats the limits from validarDados as warnings without
		/// blocking. For example, "1234" becomes "00001234", which gives facility code 000 and
		/// number 01234. Parse failures are ignored.
		/// </summary>
		private void txtCartao_Leave( object sender, EventArgs e )
		{
			try
			{
				txtCartao.Text = txtCartao.Text.PadLeft( 8, '0' );
				if (txtCartao.Text.Length > 8)
				{
					MessageBox.Show("Número do cartão não pode ser maior que 8 digitos.");
                    txtCartao.Focus();
                    return;
                }
                if ( int.Parse( txtCartao.Text.Substring( 0, 3 ) ) > 255 )
				{
					MessageBox.Show( "O Facility Code não pode ser maior que 255." );
					txtCartao.Focus();
					return;
				}

				if (int.Parse(txtCartao.Text.Substring(3)) > 65535)
				{
					MessageBox.Show("O Numero do cartão Wiegand não pode ser maior que 65535.");
					txtCartao.Focus();
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Each typed character is checked with Utils.ValidaCaracteresInvalidos, and rejected ones
		/// are swallowed.
		/// </summary>
		private void txtNome_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( !Utils.ValidaCaracteresInvalidos( e.KeyChar.ToString(), false ) )
				e.Handled = true;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text and layout come from the form's resources. The event handlers above are connected
        /// here, so renaming a handler means updating its subscription.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsuario));
            this.groupPanel1 = new GroupPanel();
            this.btoSalvar = new ButtonX();
            this.btoSair = new ButtonX();
            this.groupPanel2 = new GroupPanel();
            this.lbTitulo = new LabelX();
            this.groupPanel3 = new GroupPanel();
            this.txtIdUsuario = new TextBoxX();
            this.txtNome = new TextBoxX();
            this.cboPermissao = new ComboBoxEx();
            this.txtSenha = new TextBoxX();
            this.label2 = new Label();
            this.label1 = new Label();
            this.id = new Label();
            this.Linha2 = new Label();
            this.txtCartao = new TextBoxX();
            this.itemPanel3 = new ItemPanel();
            this.picFoto = new PictureBox();
            this.btoRemover = new ButtonX();
            this.btNovoLogo = new ButtonX();
            this.Empresa = new Label();
            this.label20 = new Label();
            this.oFFoto = new OpenFileDialog();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.itemPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.BackColor = Color.DimGray;
            this.groupPanel1.CanvasColor = Color.Transparent;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btoSalvar);
            this.groupPanel1.Controls.Add(this.btoSair);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = Color.FromArgb(246, 246, 246);
            this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "Liberar Giro da Catraca";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "Liberar Giro da Catraca";
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "Liberar Giro da Catraca";
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            // 
            // btoSalvar
            // 
            this.btoSalvar.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.btoSalvar, "btoSalvar");
            this.btoSalvar.ColorTable = eButtonColor.BlueWithBackground;
            this.btoSalvar.ForeColor = SystemColors.ControlText;
            this.btoSalvar.Name = "btoSalvar";
            this.btoSalvar.Tag = "7";
            this.btoSalvar.Click += new EventHandler(this.btoSalvar_Click);
            // 
            // btoSair
            // 
            this.btoSair.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.btoSair, "btoSair");
            this.btoSair.ColorTable = eButtonColor.BlueWithBackground;
            this.btoSair.ForeColor = SystemColors.ControlText;
            this.btoSair.Name = "btoSair";
            this.btoSair.Tag = "7";
            this.btoSair.Click += new EventHandler(this.btoSair_Click);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.lbTitulo);
            resources.ApplyResources(this.groupPanel2, "groupPanel2");
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Style.BackColor = Color.FromArgb(246, 246, 246);
            this.groupPanel2.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.Class = "Liberar Giro da Catraca";
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.Class = "Liberar Giro da Catraca";
            this.groupPanel2.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel2.StyleMouseOver.Class = "Liberar Giro da Catraca";
            this.groupPanel2.StyleMouseOver.CornerType = eCornerType.Square;
            // 
            // lbTitulo
            // 
            this.lbTitulo.BackColor = Color.Transparent;
            this.lbTitulo.BackgroundStyle.Class = "Liberar Giro da Catraca";
            this.lbTitulo.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.lbTitulo, "lbTitulo");
            this.lbTitulo.ForeColor = Color.Black;
            this.lbTitulo.Name = "lbTitulo";
            this.lbTitulo.Tag = "210";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.txtIdUsuario);
            this.groupPanel3.Controls.Add(this.txtNome);
            this.groupPanel3.Controls.Add(this.cboPermissao);
            this.groupPanel3.Controls.Add(this.txtSenha);
            this.groupPanel3.Controls.Add(this.label2);
            this.groupPanel3.Controls.Add(this.label1);
            this.groupPanel3.Controls.Add(this.id);
            this.groupPanel3.Controls.Add(this.Linha2);
            this.groupPanel3.Controls.Add(this.txtCartao);
            this.groupPanel3.Controls.Add(this.itemPanel3);
            this.groupPanel3.Controls.Add(this.btoRemover);
            this.groupPanel3.Controls.Add(this.btNovoLogo);
            this.groupPanel3.Controls.Add(this.Empresa);
            this.groupPanel3.Controls.Add(this.label20);
            resources.ApplyResources(this.groupPanel3, "groupPanel3");
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.Class = "Liberar Giro da Catraca";
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.Class = "Liberar Giro da Catraca";
            this.groupPanel3.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel3.StyleMouseOver.Class = "Liberar Giro da Catraca";
            this.groupPanel3.StyleMouseOver.CornerType = eCornerType.Square;
            // 
            // txtIdUsuario
            // 
            this.txtIdUsuario.Border.Class = "TextBoxBorder";
            this.txtIdUsuario.Border.CornerType = eCornerType.Square;
            this.txtIdUsuario.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.txtIdUsuario, "txtIdUsuario");
            this.txtIdUsuario.Name = "txtIdUsuario";
            this.txtIdUsuario.Tag = "1";
            this.txtIdUsuario.KeyPress += new KeyPressEventHandler(this.txtIdUsuario_KeyPress);
            this.txtIdUsuario.Leave += new EventHandler(this.txtIdUsuario_Leave);
            // 
            // txtNome
            // 
            this.txtNome.Border.Class = "TextBoxBorder";
            this.txtNome.Border.CornerType = eCornerType.Square;
            resources.ApplyResources(this.txtNome, "txtNome");
            this.txtNome.Name = "txtNome";
            this.txtNome.Tag = "3";
            this.txtNome.KeyPress += new KeyPressEventHandler(this.txtNome_KeyPress);
            // 
            // cboPermissao
            // 
            this.cboPermissao.DisplayMember = "Text";
            this.cboPermissao.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cboPermissao, "cboPermissao");
            this.cboPermissao.FormattingEnabled = true;
            this.cboPermissao.Name = "cboPermissao";
            this.cboPermissao.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cboPermissao.Tag = "2";
            // 
            // txtSenha
            // 
            this.txtSenha.Border.Class = "TextBoxBorder";
            this.txtSenha.Border.CornerType = eCornerType.Square;
            this.txtSenha.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.txtSenha, "txtSenha");
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Tag = "5";
            this.txtSenha.KeyPress += new KeyPressEventHandler(this.txtSenha_KeyPress);
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Tag = "211";
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Name = "label1";
            this.label1.Tag = "159";
            // 
            // id
            // 
            this.id.BackColor = Color.Transparent;
            resources.ApplyResources(this.id, "id");
            this.id.ForeColor = SystemColors.ControlText;
            this.id.Name = "id";
            this.id.Tag = "159";
            // 
            // Linha2
            // 
            this.Linha2.BackColor = Color.Transparent;
            this.Linha2.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.Linha2, "Linha2");
            this.Linha2.Name = "Linha2";
            this.Linha2.Tag = "211";
            // 
            // txtCartao
            // 
            this.txtCartao.Border.Class = "TextBoxBorder";
            this.txtCartao.Border.CornerType = eCornerType.Square;
            this.txtCartao.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.txtCartao, "txtCartao");
            this.txtCartao.Name = "txtCartao";
            this.txtCartao.Tag = "4";
            this.txtCartao.KeyPress += new KeyPressEventHandler(this.txtCartao_KeyPress);
            this.txtCartao.Leave += new EventHandler(this.txtCartao_Leave);
            // 
            // itemPanel3
            // 
            this.itemPanel3.BackgroundStyle.BackColor = Color.White;
            this.itemPanel3.BackgroundStyle.BorderBottom = eStyleBorderType.Solid;
            this.itemPanel3.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel3.BackgroundStyle.BorderColor = Color.FromArgb(127, 157, 185);
            this.itemPanel3.BackgroundStyle.BorderLeft = eStyleBorderType.Solid;
            this.itemPanel3.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel3.BackgroundStyle.BorderRight = eStyleBorderType.Solid;
            this.itemPanel3.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel3.BackgroundStyle.BorderTop = eStyleBorderType.Solid;
            this.itemPanel3.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel3.BackgroundStyle.Class = "Liberar Giro da Catraca";
            this.itemPanel3.BackgroundStyle.CornerType = eCornerType.Square;
            this.itemPanel3.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel3.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel3.BackgroundStyle.PaddingRight = 1;
            this.itemPanel3.BackgroundStyle.PaddingTop = 1;
            this.itemPanel3.ContainerControlProcessDialogKey = true;
            this.itemPanel3.Controls.Add(this.picFoto);
            this.itemPanel3.LayoutOrientation = eOrientation.Vertical;
            this.itemPanel3.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.itemPanel3, "itemPanel3");
            this.itemPanel3.Name = "itemPanel3";
            // 
            // picFoto
            // 
            this.picFoto.AccessibleRole = AccessibleRole.TitleBar;
            resources.ApplyResources(this.picFoto, "picFoto");
            this.picFoto.BackColor = Color.Transparent;
            this.picFoto.Name = "picFoto";
            this.picFoto.TabStop = false;
            // 
            // btoRemover
            // 
            this.btoRemover.AccessibleRole = AccessibleRole.PushButton;
            this.btoRemover.ColorTable = eButtonColor.BlueWithBackground;
            this.btoRemover.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.btoRemover, "btoRemover");
            this.btoRemover.Name = "btoRemover";
            this.btoRemover.Tag = "34";
            this.btoRemover.Click += new EventHandler(this.btoRemover_Click);
            // 
            // btNovoLogo
            // 
            this.btNovoLogo.AccessibleRole = AccessibleRole.PushButton;
            this.btNovoLogo.ColorTable = eButtonColor.BlueWithBackground;
            this.btNovoLogo.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.btNovoLogo, "btNovoLogo");
            this.btNovoLogo.Name = "btNovoLogo";
            this.btNovoLogo.Tag = "6";
            this.btNovoLogo.Click += new EventHandler(this.btNovoLogo_Click);
            // 
            // Empresa
            // 
            this.Empresa.BackColor = Color.Transparent;
            resources.ApplyResources(this.Empresa, "Empresa");
            this.Empresa.ForeColor = SystemColors.ControlText;
            this.Empresa.Name = "Empresa";
            this.Empresa.Tag = "159";
            // 
            // label20
            // 
            this.label20.BackColor = Color.Transparent;
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = SystemColors.ControlText;
            this.label20.Name = "label20";
            this.label20.Tag = "129";
            // 
            // oFFoto
            // 
            this.oFFoto.FileName = "openFileDialog1";
            // 
            // frmUsuario
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(194, 217, 247);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupPanel2);
            this.DoubleBuffered = true;
            this.ForeColor = Color.Transparent;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmUsuario";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.itemPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
