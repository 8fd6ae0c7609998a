namespace Gerenciador_de_Faces.Telas
{
    partial class frmPrincipal
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.txtPorta = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnIniciar = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.pnStatus = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.prbComunica = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.grpUserBase = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gridBase = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.chkOpcao = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cartao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.badmin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Senha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblFaceEquipamento = new DevComponents.DotNetBar.LabelX();
            this.contextLocalGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selecionarTodosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselecionarTodosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selecionarNEnviadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selecionarSemFotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblBase = new DevComponents.DotNetBar.LabelX();
            this.btEnviarUser = new DevComponents.DotNetBar.ButtonX();
            this.grpEquipamento = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btExcluirTodos = new DevComponents.DotNetBar.ButtonX();
            this.gridEquipamento = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nomeUsu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temFoto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdmin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cartaoUsu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.senhaUsu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextEquipamento = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selecionarTodosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deselecionarTodosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.selecionarNEnviadosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btAtualizarDigitais = new DevComponents.DotNetBar.ButtonX();
            this.cboEquipamentos = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btReceberUser = new DevComponents.DotNetBar.ButtonX();
            this.lblEquipamento = new DevComponents.DotNetBar.LabelX();
            this.btExcluirSel = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnParar = new DevComponents.DotNetBar.ButtonX();
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.btnOperador = new DevComponents.DotNetBar.ButtonItem();
            this.btnUsuario = new DevComponents.DotNetBar.ButtonItem();
            this.btnEquipamento = new DevComponents.DotNetBar.ButtonItem();
            this.btnSobre = new DevComponents.DotNetBar.ButtonItem();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.styleManager3 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.lblQtdUsuarios = new DevComponents.DotNetBar.LabelX();
            this.lblQtdFacces = new DevComponents.DotNetBar.LabelX();
            this.pnStatus.SuspendLayout();
            this.grpUserBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBase)).BeginInit();
            this.contextLocalGrid.SuspendLayout();
            this.grpEquipamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEquipamento)).BeginInit();
            this.contextEquipamento.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPorta
            // 
            this.txtPorta.Border.Class = "TextBoxBorder";
            this.txtPorta.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPorta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPorta.Location = new System.Drawing.Point(55, 15);
            this.txtPorta.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPorta.MaxLength = 12;
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Size = new System.Drawing.Size(119, 23);
            this.txtPorta.TabIndex = 35;
            this.txtPorta.Tag = "1";
            this.txtPorta.Text = "7792";
            this.txtPorta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPorta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPorta_KeyPress);
            // 
            // btnIniciar
            // 
            this.btnIniciar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIniciar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIniciar.Location = new System.Drawing.Point(204, 14);
            this.btnIniciar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(104, 25);
            this.btnIniciar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnIniciar.TabIndex = 34;
            this.btnIniciar.Tag = "5";
            this.btnIniciar.Text = "Iniciar";
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(5, 14);
            this.labelX1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(44, 22);
            this.labelX1.TabIndex = 31;
            this.labelX1.Text = "Porta:";
            // 
            // pnStatus
            // 
            this.pnStatus.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnStatus.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnStatus.Controls.Add(this.lblStatus);
            this.pnStatus.Controls.Add(this.prbComunica);
            this.pnStatus.Location = new System.Drawing.Point(110, 189);
            this.pnStatus.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnStatus.Name = "pnStatus";
            this.pnStatus.Size = new System.Drawing.Size(876, 60);
            this.pnStatus.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnStatus.Style.BackColorGradientAngle = 90;
            this.pnStatus.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnStatus.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.pnStatus.Style.BorderBottomWidth = 1;
            this.pnStatus.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnStatus.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.pnStatus.Style.BorderLeftWidth = 1;
            this.pnStatus.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.pnStatus.Style.BorderRightWidth = 1;
            this.pnStatus.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.pnStatus.Style.BorderTopWidth = 1;
            this.pnStatus.Style.Class = "";
            this.pnStatus.Style.CornerDiameter = 4;
            this.pnStatus.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnStatus.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.pnStatus.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnStatus.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnStatus.StyleMouseDown.Class = "";
            this.pnStatus.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnStatus.StyleMouseOver.Class = "";
            this.pnStatus.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnStatus.TabIndex = 41;
            this.pnStatus.Visible = false;
            // 
            // prbComunica
            // 
            this.prbComunica.BackgroundStyle.Class = "";
            this.prbComunica.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.prbComunica.Location = new System.Drawing.Point(9, 31);
            this.prbComunica.Name = "prbComunica";
            this.prbComunica.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            this.prbComunica.Size = new System.Drawing.Size(850, 23);
            this.prbComunica.TabIndex = 0;
            this.prbComunica.Text = "progressBarX1";
            // 
            // grpUserBase
            // 
            this.grpUserBase.BackColor = System.Drawing.Color.Transparent;
            this.grpUserBase.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpUserBase.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpUserBase.Controls.Add(this.gridBase);
            this.grpUserBase.Controls.Add(this.lblBase);
            this.grpUserBase.Controls.Add(this.btEnviarUser);
            this.grpUserBase.Location = new System.Drawing.Point(5, 111);
            this.grpUserBase.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.grpUserBase.Name = "grpUserBase";
            this.grpUserBase.Size = new System.Drawing.Size(525, 395);
            this.grpUserBase.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpUserBase.Style.BackColorGradientAngle = 90;
            this.grpUserBase.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpUserBase.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserBase.Style.BorderBottomWidth = 1;
            this.grpUserBase.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpUserBase.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserBase.Style.BorderLeftWidth = 1;
            this.grpUserBase.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserBase.Style.BorderRightWidth = 1;
            this.grpUserBase.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserBase.Style.BorderTopWidth = 1;
            this.grpUserBase.Style.Class = "";
            this.grpUserBase.Style.CornerDiameter = 4;
            this.grpUserBase.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpUserBase.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpUserBase.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpUserBase.StyleMouseDown.Class = "";
            this.grpUserBase.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpUserBase.StyleMouseOver.Class = "";
            this.grpUserBase.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpUserBase.TabIndex = 66;
            this.grpUserBase.Tag = "2";
            this.grpUserBase.Text = "Usuário na base de dados";
            // 
            // gridBase
            // 
            this.gridBase.AllowUserToAddRows = false;
            this.gridBase.AllowUserToDeleteRows = false;
            this.gridBase.AllowUserToResizeColumns = false;
            this.gridBase.AllowUserToResizeRows = false;
            this.gridBase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridBase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.gridBase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkOpcao,
            this.ID,
            this.Nome,
            this.Cartao,
            this.Senha,
            this.badmin});
            this.gridBase.ContextMenuStrip = this.contextLocalGrid;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridBase.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridBase.GridColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.gridBase.Location = new System.Drawing.Point(5, 3);
            this.gridBase.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gridBase.Name = "gridBase";
            this.gridBase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridBase.RowHeadersVisible = false;
            this.gridBase.RowHeadersWidth = 51;
            this.gridBase.RowTemplate.Height = 50;
            this.gridBase.Size = new System.Drawing.Size(511, 292);
            this.gridBase.TabIndex = 44;
            // 
            // chkOpcao
            // 
            this.chkOpcao.HeaderText = "";
            this.chkOpcao.MinimumWidth = 6;
            this.chkOpcao.Name = "chkOpcao";
            this.chkOpcao.Width = 30;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // Nome
            // 
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            this.Nome.Width = 200;
            // 
            // Cartao
            // 
            this.Cartao.HeaderText = "Cartão";
            this.Cartao.Name = "Cartao";
            this.Cartao.ReadOnly = true;
            this.Cartao.Width = 80;
            // 
            // Senha
            // 
            this.Senha.HeaderText = "Senha";
            this.Senha.Name = "Senha";
            this.Senha.ReadOnly = true;
            this.Senha.Visible = false;
            // 
            // badmin
            // 
            this.badmin.HeaderText = "Permissão";
            this.badmin.Name = "badmin";
            this.badmin.ReadOnly = true;
            this.badmin.Width = 65;
            // 
            // contextLocalGrid
            // 
            this.contextLocalGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selecionarTodosToolStripMenuItem,
            this.selecionarNEnviadosToolStripMenuItem,
            this.selecionarSemFotoToolStripMenuItem,
            this.deselecionarTodosToolStripMenuItem});
            this.contextLocalGrid.Name = "contextLocalGrid";
            this.contextLocalGrid.Size = new System.Drawing.Size(164, 48);
            // 
            // selecionarNEnviadosToolStripMenuItem
            // 
            this.selecionarNEnviadosToolStripMenuItem.Name = "selecionarNEnviadosToolStripMenuItem";
            this.selecionarNEnviadosToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.selecionarNEnviadosToolStripMenuItem.Text = "Selecionar não enviados";
            this.selecionarNEnviadosToolStripMenuItem.Click += new System.EventHandler(this.selecionarNEnviadosToolStripMenuItem_Click);
            // 
            // selecionarSemFotoToolStripMenuItem
            // 
            this.selecionarSemFotoToolStripMenuItem.Name = "selecionarSemFotoToolStripMenuItem";
            this.selecionarSemFotoToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.selecionarSemFotoToolStripMenuItem.Text = "Selecionar fotos não enviadas";
            this.selecionarSemFotoToolStripMenuItem.Click += new System.EventHandler(this.selecionarSemFotoToolStripMenuItem_Click);
            // 
            // selecionarTodosToolStripMenuItem
            // 
            this.selecionarTodosToolStripMenuItem.Name = "selecionarTodosToolStripMenuItem";
            this.selecionarTodosToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.selecionarTodosToolStripMenuItem.Text = "Selecionar todos";
            this.selecionarTodosToolStripMenuItem.Click += new System.EventHandler(this.selecionarTodosToolStripMenuItem_Click);
            // 
            // deselecionarTodosToolStripMenuItem
            // 
            this.deselecionarTodosToolStripMenuItem.Name = "deselecionarTodosToolStripMenuItem";
            this.deselecionarTodosToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.deselecionarTodosToolStripMenuItem.Text = "Remover seleção";
            this.deselecionarTodosToolStripMenuItem.Click += new System.EventHandler(this.deselecionarTodosToolStripMenuItem_Click);
            // 
            // lblBase
            // 
            this.lblBase.BackColor = System.Drawing.Color.Transparent;
            this.lblBase.BackgroundStyle.Class = "";
            this.lblBase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBase.Location = new System.Drawing.Point(2, 300);
            this.lblBase.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(306, 22);
            this.lblBase.TabIndex = 30;
            this.lblBase.Text = "Pessoas com biometria facial na base:  5000 (5000).";
            // 
            // btEnviarUser
            // 
            this.btEnviarUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btEnviarUser.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btEnviarUser.Location = new System.Drawing.Point(320, 301);
            this.btEnviarUser.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btEnviarUser.Name = "btEnviarUser";
            this.btEnviarUser.Size = new System.Drawing.Size(173, 22);
            this.btEnviarUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btEnviarUser.TabIndex = 33;
            this.btEnviarUser.Tag = "5";
            this.btEnviarUser.Text = "Enviar >>";
            this.btEnviarUser.Click += new System.EventHandler(this.btEnviarUser_Click);
            // 
            // lblFaceEquipamento
            // 
            this.lblFaceEquipamento.BackColor = System.Drawing.Color.Transparent;
            this.lblFaceEquipamento.BackgroundStyle.Class = "";
            this.lblFaceEquipamento.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFaceEquipamento.Location = new System.Drawing.Point(260, 320);
            this.lblFaceEquipamento.Size = new System.Drawing.Size(180, 19);
            this.lblFaceEquipamento.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lblFaceEquipamento.Name = "lblFaceEquipamento";
            this.lblFaceEquipamento.TabIndex = 37;
            this.lblFaceEquipamento.Visible = false;
            this.lblFaceEquipamento.Text = "Pessoas com faces no leitor:";
            // 
            // grpEquipamento
            // 
            this.grpEquipamento.BackColor = System.Drawing.Color.Transparent;
            this.grpEquipamento.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpEquipamento.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpEquipamento.Controls.Add(this.btExcluirTodos);
            this.grpEquipamento.Controls.Add(this.gridEquipamento);
            this.grpEquipamento.Controls.Add(this.btAtualizarDigitais);
            this.grpEquipamento.Controls.Add(this.cboEquipamentos);
            this.grpEquipamento.Controls.Add(this.btReceberUser);
            this.grpEquipamento.Controls.Add(this.lblEquipamento);
            this.grpEquipamento.Controls.Add(this.lblFaceEquipamento);
            this.grpEquipamento.Controls.Add(this.lblQtdFacces);
            this.grpEquipamento.Controls.Add(this.lblQtdUsuarios);
            this.grpEquipamento.Controls.Add(this.btExcluirSel);
            this.grpEquipamento.Location = new System.Drawing.Point(534, 112);
            this.grpEquipamento.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.grpEquipamento.Name = "grpEquipamento";
            this.grpEquipamento.Size = new System.Drawing.Size(524, 395);
            this.grpEquipamento.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpEquipamento.Style.BackColorGradientAngle = 90;
            this.grpEquipamento.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpEquipamento.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEquipamento.Style.BorderBottomWidth = 1;
            this.grpEquipamento.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpEquipamento.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEquipamento.Style.BorderLeftWidth = 1;
            this.grpEquipamento.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEquipamento.Style.BorderRightWidth = 1;
            this.grpEquipamento.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEquipamento.Style.BorderTopWidth = 1;
            this.grpEquipamento.Style.Class = "";
            this.grpEquipamento.Style.CornerDiameter = 4;
            this.grpEquipamento.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpEquipamento.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpEquipamento.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpEquipamento.StyleMouseDown.Class = "";
            this.grpEquipamento.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpEquipamento.StyleMouseOver.Class = "";
            this.grpEquipamento.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpEquipamento.TabIndex = 65;
            this.grpEquipamento.Tag = "3";
            this.grpEquipamento.Text = "Usuário no equipamento";
            // 
            // btExcluirTodos
            // 
            this.btExcluirTodos.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btExcluirTodos.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btExcluirTodos.Location = new System.Drawing.Point(306, 347);
            this.btExcluirTodos.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btExcluirTodos.Name = "btExcluirTodos";
            this.btExcluirTodos.Size = new System.Drawing.Size(173, 22);
            this.btExcluirTodos.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btExcluirTodos.TabIndex = 48;
            this.btExcluirTodos.Tag = "6";
            this.btExcluirTodos.Text = "Excluir todos";
            this.btExcluirTodos.Click += new System.EventHandler(this.btExcluirTodos_Click);
            // 
            // gridEquipamento
            // 
            this.gridEquipamento.AllowUserToAddRows = false;
            this.gridEquipamento.AllowUserToDeleteRows = false;
            this.gridEquipamento.AllowUserToResizeColumns = false;
            this.gridEquipamento.AllowUserToResizeRows = false;
            this.gridEquipamento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEquipamento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sel,
            this.idUsuario,
            this.nomeUsu,
            this.temFoto,
            this.cartaoUsu,
            this.senhaUsu,
            this.colAdmin});
            this.gridEquipamento.ContextMenuStrip = this.contextEquipamento;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEquipamento.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridEquipamento.EnableHeadersVisualStyles = false;
            this.gridEquipamento.GridColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.gridEquipamento.Location = new System.Drawing.Point(5, 28);
            this.gridEquipamento.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gridEquipamento.Name = "gridEquipamento";
            this.gridEquipamento.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridEquipamento.RowHeadersVisible = false;
            this.gridEquipamento.RowHeadersWidth = 51;
            this.gridEquipamento.Size = new System.Drawing.Size(510, 268);
            this.gridEquipamento.TabIndex = 47;
            // 
            // Sel
            // 
            this.Sel.HeaderText = "";
            this.Sel.MinimumWidth = 6;
            this.Sel.Name = "Sel";
            this.Sel.Width = 20;
            // 
            // idUsuario
            // 
            this.idUsuario.HeaderText = "ID";
            this.idUsuario.Name = "idUsuario";
            this.idUsuario.ReadOnly = true;
            this.idUsuario.Width = 80;
            // 
            // nomeUsu
            // 
            this.nomeUsu.HeaderText = "Nome";
            this.nomeUsu.Name = "nomeUsu";
            this.nomeUsu.ReadOnly = true;
            this.nomeUsu.Width = 180;
            // 
            // temFoto
            // 
            this.temFoto.HeaderText = "Foto";
            this.temFoto.Name = "temFoto";
            this.temFoto.ReadOnly = true;
            this.temFoto.Width = 60;
            this.temFoto.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            // 
            // colAdmin
            // 
            this.colAdmin.HeaderText = "Permissão";
            this.colAdmin.Name = "colAdmin";
            this.colAdmin.ReadOnly = true;
            this.colAdmin.Width = 65;
            // 
            // cartaoUsu
            // 
            this.cartaoUsu.HeaderText = "Cartão";
            this.cartaoUsu.Name = "cartaoUsu";
            this.cartaoUsu.ReadOnly = true;
            this.cartaoUsu.Width = 80;
            // 
            // senhaUsu
            // 
            this.senhaUsu.HeaderText = "Senha";
            this.senhaUsu.Name = "senhaUsu";
            this.senhaUsu.ReadOnly = true;
            this.senhaUsu.Visible = false;
            // 
            // contextEquipamento
            // 
            this.contextEquipamento.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selecionarTodosToolStripMenuItem1,
            this.deselecionarTodosToolStripMenuItem1});
            this.contextEquipamento.Name = "contextEquipamento";
            this.contextEquipamento.Size = new System.Drawing.Size(164, 48);
            // 
            // selecionarTodosToolStripMenuItem1
            // 
            this.selecionarTodosToolStripMenuItem1.Name = "selecionarTodosToolStripMenuItem1";
            this.selecionarTodosToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.selecionarTodosToolStripMenuItem1.Text = "Selecionar todos";
            this.selecionarTodosToolStripMenuItem1.Click += new System.EventHandler(this.selecionarTodosToolStripMenuItem1_Click);
            // 
            // deselecionarTodosToolStripMenuItem1
            // 
            this.deselecionarTodosToolStripMenuItem1.Name = "deselecionarTodosToolStripMenuItem1";
            this.deselecionarTodosToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.deselecionarTodosToolStripMenuItem1.Text = "Remover seleção";
            this.deselecionarTodosToolStripMenuItem1.Click += new System.EventHandler(this.deselecionarTodosToolStripMenuItem1_Click);
            // 
            // btAtualizarDigitais
            // 
            this.btAtualizarDigitais.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btAtualizarDigitais.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btAtualizarDigitais.Location = new System.Drawing.Point(371, 2);
            this.btAtualizarDigitais.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btAtualizarDigitais.Name = "btAtualizarDigitais";
            this.btAtualizarDigitais.Size = new System.Drawing.Size(75, 22);
            this.btAtualizarDigitais.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btAtualizarDigitais.TabIndex = 46;
            this.btAtualizarDigitais.Tag = "4";
            this.btAtualizarDigitais.Text = "Atualizar";
            this.btAtualizarDigitais.Click += new System.EventHandler(this.btAtualizarDigitais_Click);
            // 
            // cboEquipamentos
            // 
            this.cboEquipamentos.DisplayMember = "Text";
            this.cboEquipamentos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEquipamentos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboEquipamentos.ItemHeight = 15;
            this.cboEquipamentos.Location = new System.Drawing.Point(5, 3);
            this.cboEquipamentos.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboEquipamentos.Name = "cboEquipamentos";
            this.cboEquipamentos.Size = new System.Drawing.Size(359, 23);
            this.cboEquipamentos.TabIndex = 45;
            this.cboEquipamentos.SelectedIndexChanged += new System.EventHandler(this.CboEquipamentos_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatus.BackgroundStyle.Class = "";
            this.lblStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatus.Location = new System.Drawing.Point(9, 13);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(850, 18);
            this.lblStatus.TabIndex = 38;
            this.lblStatus.Text = "Enviando biometrias faciais";
            this.lblStatus.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btReceberUser
            // 
            this.btReceberUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btReceberUser.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btReceberUser.Location = new System.Drawing.Point(6, 301);
            this.btReceberUser.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btReceberUser.Name = "btReceberUser";
            this.btReceberUser.Size = new System.Drawing.Size(173, 22);
            this.btReceberUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btReceberUser.TabIndex = 36;
            this.btReceberUser.Tag = "7";
            this.btReceberUser.Text = "<< Receber";
            this.btReceberUser.Click += new System.EventHandler(this.btReceberUser_Click);
            // 
            // lblEquipamento
            // 
            this.lblEquipamento.BackColor = System.Drawing.Color.Transparent;
            this.lblEquipamento.BackgroundStyle.Class = "";
            this.lblEquipamento.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEquipamento.Location = new System.Drawing.Point(260, 299);
            this.lblEquipamento.Size = new System.Drawing.Size(170, 21);
            this.lblEquipamento.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lblEquipamento.Name = "lblEquipamento";
            this.lblEquipamento.TabIndex = 37;
            this.lblEquipamento.Text = "Pessoas cadastadas no leitor:";
            this.lblEquipamento.Visible = false;
            this.lblEquipamento.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btExcluirSel
            // 
            this.btExcluirSel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btExcluirSel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btExcluirSel.Location = new System.Drawing.Point(6, 347);
            this.btExcluirSel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btExcluirSel.Name = "btExcluirSel";
            this.btExcluirSel.Size = new System.Drawing.Size(173, 22);
            this.btExcluirSel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btExcluirSel.TabIndex = 33;
            this.btExcluirSel.Tag = "6";
            this.btExcluirSel.Text = "Excluir selecionados";
            this.btExcluirSel.Click += new System.EventHandler(this.btExcluirSel_Click);
            // 
            // groupPanel3
            // 
            this.groupPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.btnParar);
            this.groupPanel3.Controls.Add(this.txtPorta);
            this.groupPanel3.Controls.Add(this.btnIniciar);
            this.groupPanel3.Controls.Add(this.labelX1);
            this.groupPanel3.Location = new System.Drawing.Point(5, 37);
            this.groupPanel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(1054, 63);
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.Class = "";
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.Class = "";
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.Class = "";
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 61;
            // 
            // lblQtdUsuarios
            // 
            this.lblQtdUsuarios.BackgroundStyle.Class = "";
            this.lblQtdUsuarios.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblQtdUsuarios.Location = new System.Drawing.Point(448, 301);
            this.lblQtdUsuarios.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lblQtdUsuarios.Name = "lblQtdUsuarios";
            this.lblQtdUsuarios.Size = new System.Drawing.Size(32, 18);
            this.lblQtdUsuarios.TabIndex = 49;
            this.lblQtdUsuarios.Text = "";
            this.lblQtdUsuarios.Visible = false;
            this.lblQtdUsuarios.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblQtdFacces
            // 
            this.lblQtdFacces.BackColor = System.Drawing.Color.Transparent;
            this.lblQtdFacces.BackgroundStyle.Class = "";
            this.lblQtdFacces.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblQtdFacces.Location = new System.Drawing.Point(448, 320);
            this.lblQtdFacces.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lblQtdFacces.Name = "lblQtdFacces";
            this.lblQtdFacces.Size = new System.Drawing.Size(32, 18);
            this.lblQtdFacces.TabIndex = 50;
            this.lblQtdFacces.Text = "";
            this.lblQtdFacces.Visible = false;
            this.lblQtdFacces.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnParar
            // 
            this.btnParar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnParar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnParar.Location = new System.Drawing.Point(320, 13);
            this.btnParar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnParar.Name = "btnParar";
            this.btnParar.Size = new System.Drawing.Size(104, 25);
            this.btnParar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnParar.TabIndex = 36;
            this.btnParar.Tag = "5";
            this.btnParar.Text = "Parar";
            this.btnParar.Click += new System.EventHandler(this.btnParar_Click);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMerge = false;
            this.ribbonControl1.AutoExpand = false;
            this.ribbonControl1.BackgroundStyle.Class = "";
            this.ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.EnableQatPlacement = false;
            this.ribbonControl1.FadeEffect = false;
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOperador,
            this.btnUsuario,
            this.btnEquipamento,
            this.btnSobre});
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.qatCustomizeItem1});
            this.ribbonControl1.Size = new System.Drawing.Size(1062, 30);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonControl1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonControl1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonControl1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonControl1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonControl1.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonControl1.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonControl1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonControl1.SystemText.QatDialogOkButton = "OK";
            this.ribbonControl1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonControl1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonControl1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 102;
            // 
            // btnOperador
            // 
            this.btnOperador.Name = "btnOperador";
            this.btnOperador.Text = "Operador";
            this.btnOperador.Click += new System.EventHandler(this.btnOperador_Click);
            // 
            // btnUsuario
            // 
            this.btnUsuario.Name = "btnUsuario";
            this.btnUsuario.Text = "Usuário";
            this.btnUsuario.Click += new System.EventHandler(this.btnUsuario_Click);
            // 
            // btnEquipamento
            // 
            this.btnEquipamento.Name = "btnEquipamento";
            this.btnEquipamento.Text = "Leitor Facial";
            this.btnEquipamento.Click += new System.EventHandler(this.btnEquipamento_Click);
            // 
            // btnSobre
            // 
            this.btnSobre.Name = "btnSobre";
            this.btnSobre.Text = "Sobre";
            this.btnSobre.Click += new System.EventHandler(this.btnSobre_Click);
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            // 
            // styleManager3
            // 
            this.styleManager3.ManagerStyle = DevComponents.DotNetBar.eStyle.Windows7Blue;
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.ClientSize = new System.Drawing.Size(1062, 511);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.pnStatus);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.grpUserBase);
            this.Controls.Add(this.grpEquipamento);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Gerenciador de Faces";
            this.pnStatus.ResumeLayout(false);
            this.grpUserBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBase)).EndInit();
            this.contextLocalGrid.ResumeLayout(false);
            this.grpEquipamento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEquipamento)).EndInit();
            this.contextEquipamento.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.GroupPanel pnStatus;
        private DevComponents.DotNetBar.Controls.GroupPanel grpUserBase;
        private DevComponents.DotNetBar.LabelX lblBase;
        private DevComponents.DotNetBar.ButtonX btEnviarUser;
        private DevComponents.DotNetBar.Controls.GroupPanel grpEquipamento;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.ButtonX btAtualizarDigitais;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboEquipamentos;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.ButtonX btReceberUser;
        private DevComponents.DotNetBar.LabelX lblEquipamento;
        private DevComponents.DotNetBar.ButtonX btExcluirSel;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridEquipamento;
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private DevComponents.DotNetBar.StyleManager styleManager3;
        private DevComponents.DotNetBar.ButtonItem btnOperador;
        private DevComponents.DotNetBar.ButtonItem btnUsuario;
        private DevComponents.DotNetBar.ButtonItem btnEquipamento;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnIniciar;
        private DevComponents.DotNetBar.ButtonX btExcluirTodos;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridBase;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPorta;
        private DevComponents.DotNetBar.ButtonX btnParar;
        private DevComponents.DotNetBar.Controls.ProgressBarX prbComunica;
        private System.Windows.Forms.ContextMenuStrip contextLocalGrid;
        private System.Windows.Forms.ToolStripMenuItem selecionarTodosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selecionarNEnviadosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selecionarSemFotoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselecionarTodosToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextEquipamento;
        private System.Windows.Forms.ToolStripMenuItem selecionarTodosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deselecionarTodosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selecionarNEnviadosToolStripMenuItem1;
        private DevComponents.DotNetBar.ButtonItem btnSobre;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkOpcao;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cartao;
        private System.Windows.Forms.DataGridViewTextBoxColumn badmin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Senha;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Sel;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomeUsu;
        private System.Windows.Forms.DataGridViewTextBoxColumn temFoto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAdmin;
        private System.Windows.Forms.DataGridViewTextBoxColumn cartaoUsu;
        private System.Windows.Forms.DataGridViewTextBoxColumn senhaUsu;
        private DevComponents.DotNetBar.LabelX lblQtdFacces;
        private DevComponents.DotNetBar.LabelX lblQtdUsuarios;
        private DevComponents.DotNetBar.LabelX lblFaceEquipamento;
    }
}
