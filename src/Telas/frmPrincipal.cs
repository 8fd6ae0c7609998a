/*
 * Runs a WebSocket server on the port typed in txtPorta, lists each connected facial reader in
 * cboEquipamentos, and moves users between the local database grid (gridBase) and the selected
 * reader's grid (gridEquipamento). Reader notifications come in on server threads through one
 * shared ServerRetorno, and each handler hands them to the UI thread with Invoke, so the private
 * maps below are read and written on the UI thread. A user action records a process in
 * mapProcessoAtual, fills mapSeqComando or mapUserEnvio, and sends "disabledevice". The reader's
 * disable reply starts the queue in AtualizarHabilitarDispositivo, each reply then goes through
 * VerificarRetorno and executaComandos, and an empty queue ends in HabilitarLeitor sending
 * "enabledevice". The enable reply sets the reader back to Nenhum.
 */
using Gerenciador_de_Faces.Comando;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using WebSocketSharp.Server;
using WebSocketSharp;
using Gerenciador_de_Faces.WebSocket;
using Gerenciador_de_Faces.Negocio;
using Gerenciador_de_Faces.Negocio.Eventos;
using Gerenciador_de_Faces.Entity;
using Gerenciador_de_Faces.DAO;
using Gerenciador_de_Faces.Negocio.Constantes;
using Newtonsoft.Json.Linq;
using System.Threading;
using DevComponents.DotNetBar;
using System.Diagnostics;
using DevComponents.Editors;

namespace Gerenciador_de_Faces.Telas
{
    public partial class frmPrincipal : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Shared by the connection handlers and this form. Every entry in the maps below is keyed
        /// by the reader name that also keys conexoes and fills cboEquipamentos.
        /// </summary>
        private WebSocketServer wssv;
        /// <summary>
        /// One delegate per notification shape, with the same parameters as the UI-thread method it
        /// wraps, so each On... handler can pass the event's fields straight to Invoke.
        /// </summary>
        private delegate void AtualizaCadastroUsuario(RetornoUsuario retorno, string equipamento);
        private delegate void AtualizaConsultaLista(Boolean sucesso, string equipamento);
        private delegate void AtualizaEquipamentoAdd(string equipamento);
        private delegate void AtualizaException(string msgException);
        private delegate void AtualizaHabilitarEquipamento(Boolean habilitar, string equipamento);
        private delegate void AtualizaStatus(Boolean conectado, string equipamento);
        private delegate void AtualizaUsuario(Boolean retorno, Usuario user, string equipamento);

        /// <summary>
        /// Connections keyed by reader name. btnIniciar_Click and desabilitarComponentes replace it
        /// with a new empty dictionary instead of clearing it, so code holding the old instance
        /// keeps the old entries. enviarComando checks it for null before use.
        /// </summary>
        public static ConcurrentDictionary<string, Mensagem> conexoes;

        /// <summary>
        /// Entries are swapped by Remove followed by Add throughout the form. Remove on a missing
        /// key does nothing, and Add on an existing key throws, so this pair works whether or not
        /// the reader had an entry. AtualizarHabilitarDispositivo also reads this map by indexer,
        /// so a reader with no entry throws there too.
        /// </summary>
        IDictionary<string, ProcessoComunicacao> mapProcessoAtual = new Dictionary<string, ProcessoComunicacao>(); // Mapa contendo o status da operação atual do comunicador
        /// <summary>
        /// The head of each list is the command waiting for its reply. VerificarRetorno removes it,
        /// and executaComandos sends whatever is at the head next.
        /// </summary>
        Dictionary<string, List<Cmd>> mapSeqComando = new Dictionary<string, List<Cmd>>(); // Mapa para escutar os comandos de retorno dos leitores.
        /// <summary>
        /// Holds the ids still waiting to be sent, per reader, in grid order. executaComandos takes
        /// them from the front one at a time and turns each into a command list through
        /// montarComando, so the queue in mapSeqComando only ever holds one user's commands during
        /// a send.
        /// </summary>
        Dictionary<string, List<int>> mapUserEnvio = new Dictionary<string, List<int>>();  // Mapa para montar os comandos de incluir usuário na base de dados.
        /// <summary>
        /// Counts consecutive failed replies for the command at the head of each reader's queue.
        /// VerificarRetorno resets it to 0 on success and when it drops a command after too many
        /// failures.
        /// </summary>
        Dictionary<string, int> mapQtdEnvio = new Dictionary<string, int>();  // Mapa para controlar a quantidade de envios realizados por equipamento.
        /// <summary>
        /// Rebuilt on every send from the checked base rows. AtualizarCadastroUsuario finds photo
        /// replies here by id, its Count is the "Selecionados" figure in the status line, and the
        /// same Count is checked against 100 in AtualizarHabilitarDispositivo. Nothing else clears
        /// it, so it keeps the last send's users during later operations.
        /// </summary>
        List<Usuario> listEnvioUsuarios = new List<Usuario>(); // Utilizado para controlar quais usuários serão enviados para o equipamento, utilizado para somar as quantidades enviadas
        /// <summary>
        /// Empty means no reader was selected since start or since Parar. AtualizarEquipamento then
        /// selects index 0. Otherwise it reselects this name, and AtualizarStatus uses it to decide
        /// whether the panels may be disabled.
        /// </summary>
        String ultimoEquipamento = ""; // utilizado para reconectar leitor de foram correta, após a realização de alguma ação.

        /// <summary>
        /// Fills gridBase from the database before any server exists, then locks both user panels
        /// and Parar, so only the port box and Iniciar are usable until a reader connects.
        /// </summary>
        public frmPrincipal()
        {
            InitializeComponent();
            // Application.ProductVersion comes from the assembly's version attributes, so the
            // title shows whatever version the build carries after " - v".
            this.Text = this.Text + " - v" + Application.ProductVersion;
            // This runs before tratarComponentes, so the base grid is already filled while its
            // panel is still disabled.
            carregarGridBase();
            tratarComponentes();
        }


        /// <summary>
        /// Creates the dictionary lazily on first access, so callers that go through here never see
        /// null. Code that reads frmPrincipal.conexoes directly does not get this guarantee.
        /// </summary>
        public static ConcurrentDictionary<string, Mensagem> getConexoes()
        {
            if (frmPrincipal.conexoes == null)
            {
                frmPrincipal.conexoes = new ConcurrentDictionary<string, Mensagem>();
                Trace.WriteLine("Limpou tudo em novo conexoes getConexoes");
            }
            return frmPrincipal.conexoes;
        }

        /// <summary>
        /// Responsável por iniciar a porta para receber conexão com os equipamentos
        /// </summary>
        private void conectarPorta()
        {
            //conectar no dispositivo ao abrir.
            ServerRetorno svRet = new ServerRetorno();
            // All notifications are subscribed before the server starts, so the first reader to
            // connect already reports to this form. Every Mensagem created below shares this one
            // svRet.
            svRet.OnNotificarAddEquipamento += OnUpdateEquipamento;
            svRet.OnNotificarStatusEquipamento += OnUpdateStatus;
            svRet.OnNotificarHabilitarDispositivo += OnHabilitarDispositivo;
            svRet.OnNotificarConsultaLista += OnConsultaLista;
            svRet.OnNotificarRetornoUsuario += OnRetornoUsuario;
            svRet.OnNotificarCadastroUsuario += OnCadastroUsuario;
            svRet.OnNotificarException += OnException;

            //Inscreve
            wssv = new WebSocketServer(Convert.ToInt32(txtPorta.Text));
            // Each client that connects on path /pub/chat gets its own Mensagem built around the
            // shared svRet. All readers raise the same events, and the equipamento argument tells
            // them apart.
            wssv.AddWebSocketService<Mensagem>("/pub/chat",()=> new Mensagem(svRet));
            // The server is stopped and the thread sleeps 30 ms before WaitTime is changed and
            // Start is called. The order is Stop, WaitTime, Start.
            wssv.Stop();
            System.Threading.Thread.Sleep(30);
            Console.WriteLine("Tempo de aguarde: " + wssv.WebSocketServices.WaitTime.TotalMilliseconds);
            // WaitTime is how long the services wait for a ping or close response. Start uses 10
            // seconds, and btnParar_Click lowers it to 1 second just before stopping, so shutting
            // down does not wait 10 seconds for each client.
            wssv.WebSocketServices.WaitTime = new TimeSpan(0, 0, 10);
            //Inicializa e prepara para exibir um fluxo de dados
            wssv.Start();
        }

        #region Notificar Eventos

        /// <summary>
        /// Invoke is synchronous: the server thread waits until AtualizarUsuario has finished on
        /// the UI thread, and any exception thrown there is rethrown on the server thread.
        /// </summary>
        private void OnRetornoUsuario(object sender, Negocio.Eventos.NotificarRetornoUsuario e)
        {
            Invoke(new AtualizaUsuario(AtualizarUsuario), e.Retorno, e.User, e.Equipamento);
        }

        /// <summary>
        /// Raised for a new reader connection. AtualizarEquipamento rebuilds the combo from
        /// getConexoes and unlocks the action buttons.
        /// </summary>
        private void OnUpdateEquipamento(object sender, Negocio.Eventos.NotificarAddEquipamento e)
        {
            Invoke(new AtualizaEquipamentoAdd(AtualizarEquipamento), e.Equipamento);
        }

        /// <summary>
        /// Conectado true unlocks the panels, and false rebuilds the reader list and can lock the
        /// form. Both paths are in AtualizarStatus.
        /// </summary>
        private void OnUpdateStatus(object sender, NotificarStatusEquipamentoEventArgs e)
        {
            Invoke(new AtualizaStatus(AtualizarStatus), e.Conectado, e.Equipamento);
        }

        /// <summary>
        /// Carries the reader's answer to disabledevice or enabledevice. That answer is what starts
        /// or ends every queued operation.
        /// </summary>
        private void OnHabilitarDispositivo(object sender, Negocio.Eventos.NotificarHabilitarDispositivo e)
        {
            Invoke(new AtualizaHabilitarEquipamento(AtualizarHabilitarDispositivo), e.Habilitado, e.Equipamento);
        }

        /// <summary>
        /// Arrives once the reader's user list has been collected into its connection's mapUsuario.
        /// AtualizarListaUsuario(bool, string) then rebuilds the reader grid from it.
        /// </summary>
        private void OnConsultaLista(object sender, Negocio.Eventos.NotificarConsultaLista e)
        {
            Invoke(new AtualizaConsultaLista(AtualizarListaUsuario), e.Retorno, e.Equipamento);
        }
                
        /// <summary>
        /// Replies to setuserinfo and deleteuser land here, one per command, and each one moves the
        /// queue forward.
        /// </summary>
        private void OnCadastroUsuario(object sender, Negocio.Eventos.NotificarCadastroUsuario e)
        {
            Invoke(new AtualizaCadastroUsuario(AtualizarCadastroUsuario), e.Retorno, e.Equipamento);
        }

        /// <summary>
        /// The exception text is shown on the status line in red by AtualizarException.
        /// </summary>
        private void OnException(object sender, Negocio.Eventos.NotificarException e)
        {
            Invoke(new AtualizaException(AtualizarException), e.MsgException);
        }

        #endregion

        /// <summary>
        /// Checks the base rows whose user is already on the reader without a photo. Users missing
        /// from the reader grid keep their current check state.
        /// </summary>
        private void selecionarSemFotoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            habilitaFotoNaoEnviadosBase(true);
        }
        /// <summary>
        /// Shows the error in red and hides the progress panel. Only the UI is reset: the reader's
        /// entries in mapSeqComando, mapUserEnvio and mapProcessoAtual stay as they were.
        /// </summary>
        private void AtualizarException(String msgException)
        {
            lblStatus.Text = msgException;
            lblStatus.ForeColor = Color.Red;
            pnStatus.Visible = false;
            // habilitar os controles pois nenhum outro receieu a mensagem de sucesso.
            habilitarBotoes(true);
        }

        // Chamado ao enviar e receber usuário
        private void AtualizarUsuario(Boolean retorno, Usuario user, string equipamento)
        {
            // The reply must be counted before the lookup below, so that executaComandos sees the
            // queue with the answered command already removed. This method throws if the reader
            // has no entry in mapProcessoAtual.
            VerificarRetorno(retorno, equipamento);

            // A BuscarListaUsuario reply carries card, password or name for a row already listed.
            // A ReceberLista reply carries a full user with photo to be saved in the database. Any
            // other process only counts the reply.
            if (mapProcessoAtual[equipamento] == ProcessoComunicacao.BuscarListaUsuario)
            {
                AtualizarListaUsuario(user, equipamento);
            }

            // mapProcessoAtual is read again here, and neither branch changes the process, so at
            // most one of the two calls runs.
            if (mapProcessoAtual[equipamento] == ProcessoComunicacao.ReceberLista)
            {
                ReceberLista(user, equipamento);
            }
        }

        /// <summary>
        /// Handles replies to setuserinfo and deleteuser. A successful photo reply adds or updates
        /// the user's row in the reader grid. A reply whose ret is "deleteuser" removes the row
        /// whose id equals enrollid. Card and password replies only move the queue.
        /// </summary>
        private void AtualizarCadastroUsuario(RetornoUsuario retorno, string equipamento)
        {
            // Removes or retries the head command before the next one is sent. Calling it after
            // executaComandos would resend a command that was already answered.
            VerificarRetorno(retorno.result, equipamento);

            // This sends the next command, or re-enables the reader and reloads gridBase when
            // nothing is left, before the reader grid is updated below.
            executaComandos(equipamento);

            //Incluido em relação a face.
            if (retorno.result && retorno.backupnum == (int)BackupNum.Foto)
            {
                // Only users picked in the last btEnviarUser_Click are found. A photo reply for
                // any other id moves the queue but changes nothing on screen.
                Usuario usu = listEnvioUsuarios.Find(a => a.id == retorno.enrollid);
                if (usu != null)
                {
                    // "enviados" is the reader grid's total row count, so rows listed before the
                    // send are counted too. For example, 10 listed rows plus 2 new photos give
                    // "enviados: 12" while "Selecionados" is 2.
                    addUsuario(usu);
                    //Notifica ao usuário um valor real enviado.
                    lblStatus.Text = "Enviando biometrias faciais ao equipamento. Selecionados: " + listEnvioUsuarios.Count + ", enviados: " + gridEquipamento.Rows.Count + ".";
                    // The color is reset because AtualizarException and AtualizarStatus leave the
                    // label red.
                    lblStatus.ForeColor = SystemColors.ControlText;
                }
            }
            else if (retorno.ret.Equals("deleteuser"))
            {
                // The matching row is remembered and removed after the loop, because removing it
                // inside the foreach would change the collection being enumerated.
                DataGridViewRow item = null;
                foreach (DataGridViewRow row in gridEquipamento.Rows)
                {
                    // Column 1 is idUsuario. Convert.ToInt32 turns a null cell into 0, so a row
                    // with no id only matches enrollid 0.
                    if (Convert.ToInt32(row.Cells[1].Value) == retorno.enrollid)
                    {
                        item = row;
                        break;
                    }
                }

                if (item != null)
                {
                    gridEquipamento.Rows.Remove(item);
                    // After the row is removed, the user count and the face count are refreshed
                    // together.
                    lblQtdUsuarios.Text = gridEquipamento.Rows == null ? "0" : gridEquipamento.Rows.Count.ToString();
                    atualizarQtdFaces();
                }
            }

        }

        /// <summary>
        /// Completes a received user with the card and password shown in the reader grid, then
        /// saves it to the database: Atualizar when ConsultarUsuario finds the same id, Adicionar
        /// otherwise. A user whose id is not in the grid is not saved, but the next command is
        /// still sent.
        /// </summary>
        private void ReceberLista(Usuario user, string equipamento)
        {
            for (int i = 0; i < gridEquipamento.Rows.Count; i++)
            {
                if (Convert.ToInt32(gridEquipamento[1, i].Value) == user.id)
                {
                    // The grid's card always replaces the card in the reply, and a null cell
                    // becomes an empty string. A null password cell leaves user.senha as it came
                    // in the reply.
                    if (gridEquipamento[4, i].Value != null)
                    {
                        // Column 4 already holds the converted, zero-padded card written by
                        // AtualizarListaUsuario(user, equipamento), and that text is what gets
                        // stored.
                        user.cartao = gridEquipamento[4, i].Value.ToString();
                    }
                    else
                    {
                        user.cartao = "";
                    }

                    if (gridEquipamento[5, i].Value != null)
                    {
                        user.senha = gridEquipamento[5, i].Value.ToString();
                    }

                    //Se o usuário existir, atualizar, caso contrário incluir o usuário na base.
                    Usuario user_read = new DaoUsuario().ConsultarUsuario(user.id);
                    // The id check guards against ConsultarUsuario returning a different user. In
                    // that case the user is added as new.
                    if (user_read != null && user_read.id == user.id)
                    {
                        new DaoUsuario().Atualizar(user);
                    }
                    else
                    {
                        new DaoUsuario().Adicionar(user);
                    }
                    break;
                }
            }

            // Runs for every reply, including one whose user was not found in the grid, so the
            // queue keeps moving until it is empty and HabilitarLeitor runs.
            executaComandos(equipamento);
        }

        /// <summary>
        /// On success, the head command is dropped. On failure it stays at the head and is resent
        /// by executaComandos. After the fourth failure in a row (count 4 &gt; 3) it is dropped
        /// and the count goes back to 0, so each command gets at most four attempts.
        /// </summary>
        private void VerificarRetorno(bool retorno, string equipamento)
        {
            //Controlar o sucesso e a quantidade necessária de tentativas
            if (retorno)
            {
                // A success reply with no queue, for example from a command sent outside the
                // queue, removes nothing but still resets the failure count.
                if (mapSeqComando.ContainsKey(equipamento) && mapSeqComando[equipamento].Count > 0) // Se existirem comandos a serem processados
                {
                    mapSeqComando[equipamento].RemoveAt(0);
                }
                // Setting through the indexer creates the counter if this reader had none yet.
                mapQtdEnvio[equipamento] = 0;
            }
            else
            {
                // The first failure for a reader creates its counter at 0, which is then raised to
                // 1 below.
                if (!mapQtdEnvio.ContainsKey(equipamento))
                {
                    mapQtdEnvio.Add(equipamento, 0);
                }
                mapQtdEnvio[equipamento] += 1;

                if (mapQtdEnvio[equipamento] > 3)
                {
                    if (mapSeqComando.ContainsKey(equipamento) && mapSeqComando[equipamento].Count > 0) // Se existirem comandos a serem processados
                    {
                        mapSeqComando[equipamento].RemoveAt(0);
                    }
                    mapQtdEnvio[equipamento] = 0;
                }
            }
        }

        //Chamado para atualizar a lista de usuário do equipamento
        private void AtualizarListaUsuario(Usuario user, string equipamento)
        {
            // Fills in card, password and name of the matching reader-grid row from one
            // getuserinfo reply. Empty or zero values leave the cell as it was listed from
            // mapUsuario.
            for (int i = 0; i < gridEquipamento.Rows.Count; i++)
            {
                if (Convert.ToInt32(gridEquipamento[1, i].Value) == user.id)
                {
                    if (!string.IsNullOrEmpty(user.cartao))
                    {
                        // Int32.Parse throws on a non-numeric card. Through Invoke, that exception
                        // reaches the server thread that raised the event.
                        if (Int32.Parse(user.cartao) > 0)
                        {
                            // The card is converted by Utils.ConvertWg10toWg26 and padded on the
                            // left to 8 characters. For example, a converted value "12345" is
                            // shown as "00012345", and an 8-character or longer value is left
                            // unchanged.
                            gridEquipamento[4, i].Value = Utils.ConvertWg10toWg26(user.cartao).PadLeft(8, '0');
                        }
                    }

                    if (!string.IsNullOrEmpty(user.senha))
                    {
                        // A password such as "0000" parses to 0 and is not shown. "1234" is
                        // written to the hidden Senha column as the reader sent it.
                        if (Int32.Parse(user.senha) > 0)
                        {
                            gridEquipamento[5, i].Value = user.senha;
                        }
                    }

                    if (!String.IsNullOrEmpty(user.nome))
                    {
                        if (user.nome.Length > 0)
                        {
                            gridEquipamento[2, i].Value = user.nome;
                        }
                    }
                    break;
                }
            }

            // The face count is recalculated after every reply, and then the next queued
            // getuserinfo is sent, or the reader is re-enabled when the queue is empty.
            atualizarQtdFaces();

            executaComandos(equipamento);
        }

        /// <summary>
        /// Counts reader-grid rows whose Foto column (index 3) is exactly "X". ToString is called
        /// on each cell, so every row needs a non-null Foto value, and addUsuario and
        /// AtualizarListaUsuario always write a string there.
        /// </summary>
        private void atualizarQtdFaces()
        {
            int cont = 0;
            for (int i = 0; i < gridEquipamento.Rows.Count; i++)
            {
                if (gridEquipamento.Rows[i].Cells[3].Value.ToString().Equals("X"))
                {
                    cont++;
                }
            }

            // lblFaceEquipamento is made visible here, while lblQtdFacces only gets its text, so
            // its visibility depends on the caller.
            lblFaceEquipamento.Visible = true;
            lblQtdFacces.Text = cont.ToString();
        }

        ///Incluir o usuário no grid de usuários do equipamento
        private void addUsuario(Usuario user)
        {
            // Adds or updates the reader-grid row for a user after a successful photo send. The
            // permission is read from gridBase column 5 by matching the id text, with "Super User"
            // giving 2, "Admin" giving 1 and anything else 0. An id missing from gridBase keeps
            // the admin value the user came with.
            bool usuarioExiste = false;

            //Definindo a permissão do usuário, devido a este objeto ficar null, ao retornar da web. devido a ser enviado em formato diferente, foi decidido obter direto da tela.
            for (int x = 0; x < gridBase.Rows.Count; x++)
            {
                // Comparing ids as text means 42 matches "42" only. Every base row has an id
                // because carregarGridBase always writes column 1.
                if (gridBase.Rows[x].Cells[1].Value.ToString() == user.id.ToString())
                {
                    if (gridBase.Rows[x].Cells[5].Value.Equals("Super User"))
                    {
                        user.admin = 2;
                    }
                    else if (gridBase.Rows[x].Cells[5].Value.Equals("Admin"))
                    {
                        user.admin = 1;
                    }
                    else
                    {
                        user.admin = 0;
                    }
                    break;
                }
            }

            //Verifica se usuário existe no equipamento, se existir alterar os dados
            foreach (DataGridViewRow row in gridEquipamento.Rows)
            {
                if (Convert.ToInt32(row.Cells[1].Value) == user.id)
                {
                    //Se o usuário não possuir o nome retornar em branco.
                    row.Cells[2].Value = user.nome;
                    // An existing row is marked as having a photo, and its card, name and
                    // permission are rewritten. The hidden password cell (index 5) is left
                    // unchanged.
                    row.Cells[3].Value = "X";
                    // A null card becomes an empty cell. "4567" becomes "00004567".
                    row.Cells[4].Value = user.cartao != null ? user.cartao.PadLeft(8, '0') : "";
                    row.Cells[6].Value = definirPermissao(user.admin);
                    usuarioExiste = true;
                    break;
                }
            }

            //Se não encontrar o usuário incluir usuário.
            if (!usuarioExiste)
            {
                // Cells are added in the grid's column order (Sel, ID, Nome, Foto, Cartão, Senha,
                // Permissão), so the indexes used elsewhere in this form stay valid. The same
                // order is used in AtualizarListaUsuario.
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.Cells.Add(new DataGridViewCheckBoxCell { Value = false });
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = user.id });
                //Se o usuário não possuir o nome retornar em branco.
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = user.nome });
                // Users built in btEnviarUser_Click all have possuiFoto true, so rows added from a
                // send always get "X".
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = user.possuiFoto ? "X" : "" });
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = user.cartao != null ? user.cartao.PadLeft(8, '0') : "" });
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = user.senha != null ? user.senha : ""});
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = definirPermissao(user.admin) });

                gridEquipamento.Rows.Add(newRow);
                lblEquipamento.Visible = true;
                lblQtdUsuarios.Visible = true;
                lblQtdFacces.Visible = true;
                lblQtdUsuarios.Text = gridEquipamento.Rows == null ? "0" : gridEquipamento.Rows.Count.ToString();
                // Every 10th row (10, 20, 30…) the message loop runs so the window repaints during
                // long sends. DoEvents also processes pending input and Invoke calls, so other
                // handlers on this form can run before this method returns.
                if (gridEquipamento.Rows.Count % 10 == 0)
                {
                    Application.DoEvents();
                }
            }

            //Atualizar o contador de equipamentos
            atualizarQtdFaces();
        }

        /// <summary>
        /// 2 gives "Super User", 1 gives "Admin", and any other value, including negatives, gives
        /// "User". addUsuario maps the text back to the same numbers.
        /// </summary>
        private static string definirPermissao(int admin)
        {
            string adminTxt = "User";
            if (admin == 2)
            {
                adminTxt = "Super User";
            }
            else if (admin == 1)
            {
                adminTxt = "Admin";
            }

            return adminTxt;
        }

        //Apagar a lista de usuários no grid e carregar a nova base.
        private void AtualizarListaUsuario(Boolean retorno, String equipamento)
        {
            // Rebuilds the reader grid from the list the reader just delivered. Rows come from the
            // reader selected in the combo box, while the command queue is stored under
            // equipamento. The retorno flag does not change the flow.
            gridEquipamento.Rows.Clear();
            lblEquipamento.Visible = false;
            lblFaceEquipamento.Visible = false;

            // One getuserinfo per card and one per password. A photo query is added only for users
            // with neither. For example, a user with card and photo gets one card query, and a
            // user with card and password gets two queries.
            List<Cmd> listCmd = new List<Cmd>();

            try
            {
                // conexoes and SelectedItem are used directly. A missing selection or reader
                // throws, the catch only writes the message to the console, and rows added before
                // the throw stay in the grid.
                foreach (var dicUsuario in conexoes[cboEquipamentos.SelectedItem.ToString()].mapUsuario)
                {
                    Usuario usu = dicUsuario.Value;

                    DataGridViewRow newRow = new DataGridViewRow();
                    newRow.Cells.Add(new DataGridViewCheckBoxCell { Value = false });
                    newRow.Cells.Add(new DataGridViewTextBoxCell { Value = usu.id });
                    newRow.Cells.Add(new DataGridViewTextBoxCell { Value = usu.nome });
                    newRow.Cells.Add(new DataGridViewTextBoxCell { Value = usu.possuiFoto ? "X" : "" });
                    // Card and password are shown as stored in mapUsuario, without padding. The
                    // getuserinfo replies later overwrite them through AtualizarListaUsuario(user,
                    // equipamento) with the converted, padded values.
                    newRow.Cells.Add(new DataGridViewTextBoxCell { Value = usu.cartao });
                    newRow.Cells.Add(new DataGridViewTextBoxCell { Value = usu.senha });
                    newRow.Cells.Add(new DataGridViewTextBoxCell { Value = definirPermissao(usu.admin) });

                    if (usu.possuiCartao)
                    {
                        CmdUserInfo cmdInfo = new CmdUserInfo();
                        cmdInfo.cmd = "getuserinfo";
                        cmdInfo.enrollid = usu.id;
                        cmdInfo.backupnum = (int)BackupNum.Cartao;
                        listCmd.Add(cmdInfo);
                    }

                    if (usu.possuiSenha)
                    {
                        CmdUserInfo cmdInfo = new CmdUserInfo();
                        cmdInfo.cmd = "getuserinfo";
                        cmdInfo.enrollid = usu.id;
                        cmdInfo.backupnum = (int)BackupNum.Senha;
                        listCmd.Add(cmdInfo);
                    }

                    if (!usu.possuiCartao && !usu.possuiSenha && usu.possuiFoto)
                    {
                        CmdUserInfo cmdInfo = new CmdUserInfo();
                        cmdInfo.cmd = "getuserinfo";
                        cmdInfo.enrollid = usu.id;
                        cmdInfo.backupnum = (int)BackupNum.Foto;
                        listCmd.Add(cmdInfo);
                    }

                    // Grid order follows the enumeration order of mapUsuario, and the queue
                    // follows the same order.
                    gridEquipamento.Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            lblEquipamento.Visible = true;
            lblQtdFacces.Visible = true;
            lblQtdUsuarios.Visible = true;
            // The labels are shown even when the try block failed, so an empty grid shows a count
            // of 0.
            lblQtdUsuarios.Text = gridEquipamento.Rows == null ? "0" : gridEquipamento.Rows.Count.ToString();
            atualizarQtdFaces();

            // Replaces any leftover queue for this reader. With no users to query, the old queue
            // is kept and executaComandos runs it, or re-enables the reader when it is empty.
            if (listCmd.Count > 0)
            {
                mapSeqComando.Remove(equipamento);
                mapSeqComando.Add(equipamento, listCmd);
            }
            // Called even with no queries, so the reader is re-enabled at once through
            // HabilitarLeitor when nothing is pending.
            executaComandos(equipamento);
        }

        //Chamado para executar os comandos
        private void executaComandos(string equipamento)
        {
            // Sends the head of the reader's queue. When the queue is empty it first tries to
            // refill it from mapUserEnvio, and when both are empty the process ends with
            // HabilitarLeitor.
            try
            {
                // The refill only happens with an empty queue, so the card, password and photo
                // commands of one user are all answered before the next user is read from the
                // database.
                if (!mapSeqComando.ContainsKey(equipamento) || mapSeqComando[equipamento].Count == 0) // Se não existirem comandos a serem processados
                {
                    if (mapUserEnvio.ContainsKey(equipamento))
                    {
                        // Ids are taken until one gives commands. A user missing from the database,
                        // or with no card, password or photo, gives none and is skipped this way
                        // instead of ending the list.
                        while (mapUserEnvio[equipamento].Count > 0 && (!mapSeqComando.ContainsKey(equipamento) || mapSeqComando[equipamento].Count == 0))
                        {
                            // ConsultarUsuario loads the full user, photo included, for the front
                            // id. The id is removed before montarComando runs, so each id is
                            // looked up once.
                            Usuario user = new DaoUsuario().ConsultarUsuario(mapUserEnvio[equipamento][0]);
                            mapUserEnvio[equipamento].RemoveAt(0);
                            if(user != null)
                            montarComando(user, equipamento);
                        }
                    }
                }

                if (mapSeqComando.ContainsKey(equipamento) && mapSeqComando[equipamento].Count > 0) // Se existirem comandos a serem processados
                {
                    // The command stays at the head until VerificarRetorno removes it, so a failed
                    // command is resent as the same object on the next call.
                    enviarComando(mapSeqComando[equipamento][0], equipamento); // enviar comando
                }
                else
                {
                    //Reabilitando o dispositivo ao finalizar o processo.
                    HabilitarLeitor(equipamento);
                }
            }
            catch (Exception e)
            {
                // Any exception ends the process the same way an empty queue does: the reader is
                // re-enabled and the buttons unlocked.
                LogComandos.getInstance().GravarLog("EXCEPTION - executaComandos: " + e.Message);

                HabilitarLeitor(equipamento);
            }
        }

        private void HabilitarLeitor(string equipamento)
        {
            // Sends enabledevice, reloads gridBase from the database, which also clears its check
            // marks, and unlocks the buttons. The process entry is reset only later, when the
            // reader's enable reply reaches AtualizarHabilitarDispositivo.
            CmdEnable cmd = new CmdEnable();
            cmd.cmd = "enabledevice";
            enviarComando(cmd, equipamento);

            carregarGridBase();

            pnStatus.Visible = false;
            habilitarBotoes(true);
        }

        //Chamado para montar o comando a ser enviado ao equipamento.
        private void montarComando(Usuario user, string equipamento)
        {
            try
            {

                // Builds up to three setuserinfo commands for one user, in the order card,
                // password, photo, and installs them as the reader's queue. When none is built,
                // the reader's previous queue entry is left in place.
                List<Cmd> listCmd = new List<Cmd>();
                if (!string.IsNullOrEmpty(user.cartao))
                {
                    // A non-numeric card makes Int32.Parse throw into the catch below, which ends
                    // the whole send. "0" or an empty card adds no card command.
                    if (Int32.Parse(user.cartao) > 0)
                    {
                        CmdSendUserNum cmdCard = new CmdSendUserNum();
                        cmdCard.cmd = "setuserinfo";
                        cmdCard.enrollid = user.id;
                        cmdCard.name = user.nome;
                        cmdCard.backupnum = (int)BackupNum.Cartao;
                        cmdCard.admin = user.admin;
                        // The record is the card converted by Utils.ConvertWg26toWg10 and then
                        // parsed as a number, so the conversion must return digits within int
                        // range.
                        cmdCard.record = Int32.Parse(Utils.ConvertWg26toWg10(user.cartao));
                        listCmd.Add(cmdCard);
                    }
                }

                if (!string.IsNullOrEmpty(user.senha))
                {
                    // "0" is skipped. "1234" becomes record 1234, so leading zeros in a password
                    // are not kept in the command.
                    if (Int32.Parse(user.senha) > 0)
                    {
                        CmdSendUserNum cmdSenha = new CmdSendUserNum();
                        cmdSenha.cmd = "setuserinfo";
                        cmdSenha.enrollid = user.id;
                        cmdSenha.name = user.nome;
                        cmdSenha.backupnum = (int)BackupNum.Senha;
                        cmdSenha.admin = user.admin;
                        cmdSenha.record = Int32.Parse(user.senha);
                        listCmd.Add(cmdSenha);
                    }
                }

                // A user missing from the database has a null photo and gets no command here.
                if (user.foto != null && user.foto.Trim().Length > 0)
                {
                    CmdSendUser cmdFacial = new CmdSendUser();
                    cmdFacial.cmd = "setuserinfo";
                    cmdFacial.enrollid = user.id;
                    cmdFacial.name = user.nome;
                    cmdFacial.backupnum = (int)BackupNum.Foto;
                    // The photo travels as the stored string, with no conversion. Only a blank or
                    // null photo is left out.
                    cmdFacial.record = user.foto;
                    cmdFacial.admin = user.admin;
                    listCmd.Add(cmdFacial);
                }

                if (listCmd.Count > 0)
                {
                    // Remove comes before Add because Dictionary.Add throws ArgumentException when
                    // the key already exists.
                    mapSeqComando.Remove(equipamento);
                    mapSeqComando.Add(equipamento, listCmd);
                }
            }
            catch (Exception e)
            {
                // The log entry keeps only the message text, not the stack.
                LogComandos.getInstance().GravarLog("EXCEPTION - montarComando: " + e.Message);
                // The send ends here, so the users still queued are dropped with it.
                mapUserEnvio[equipamento].Clear();
                HabilitarLeitor(equipamento);
            }
        }

        //Chamado para habilitar o equipamento
        private void AtualizarHabilitarDispositivo(Boolean habilitar, string equipamento)
        {
            // habilitar false is the reply to disabledevice. A list fetch then sends getuserlist.
            // Receive, send and delete start their queue through executaComandos. Any other
            // process, including Nenhum, does nothing. The indexer throws for a reader with no
            // process entry.
            if (!habilitar)
            {
                if (mapProcessoAtual[equipamento] == ProcessoComunicacao.BuscarListaUsuario)
                {
                    CmdGet cmdGet = new CmdGet();
                    cmdGet.cmd = "getuserlist";
                    cmdGet.stn = true;
                    enviarComando(cmdGet, equipamento);
                    lblStatus.Text = "Solicitando biometrias faciais do equipamento.";
                    lblStatus.ForeColor = SystemColors.ControlText;
                    Trace.WriteLine(DateTime.Now.ToString("dd/MM/yyy hh:mm:ss fff") + " Solicitando biometrias faciais do equipamento.");
                }
                else if (mapProcessoAtual[equipamento] == ProcessoComunicacao.ReceberLista
                        || mapProcessoAtual[equipamento] == ProcessoComunicacao.EnviarLista
                        || mapProcessoAtual[equipamento] == ProcessoComunicacao.ExcluirSelecionados)
                {
                    // MensagemRetorno only gets one of the three processes checked just above, so
                    // its "Operação inválida" default is not shown from here.
                    lblStatus.Text = MensagemRetorno(mapProcessoAtual[equipamento]);
                    lblStatus.ForeColor = SystemColors.ControlText;
                    executaComandos(equipamento);
                }

            }
            else
            {
                // Habilitar dispositivo.
                if (listEnvioUsuarios.Count > 100)
                {
                    // With more than 100 users in the last send, an enable reply during a send or
                    // delete does not end the process. It starts a full list fetch for the
                    // selected reader instead. For example, 101 selected users lead to a
                    // getuserlist refresh after the send. listEnvioUsuarios is only rebuilt on the
                    // next send, so the count also applies to later deletes.
                    if (mapProcessoAtual[equipamento] == ProcessoComunicacao.EnviarLista
                        || mapProcessoAtual[equipamento] == ProcessoComunicacao.ExcluirSelecionados)
                    {
                        BuscarUsuariosEquipamento();
                        lblStatus.Text = "Excluindo biometrias faciais do equipamento.";
                        lblStatus.ForeColor = SystemColors.ControlText;
                        return;
                    }
                }

                // Every other enable reply marks the reader idle. That lets AtualizarStatus skip
                // unlocking the buttons on a later disconnect.
                mapProcessoAtual.Remove(equipamento);
                mapProcessoAtual.Add(equipamento, ProcessoComunicacao.Nenhum);
            }
        }

        /// <summary>
        /// Maps a process to its status text. BuscarListaUsuario and Nenhum fall to "Operação
        /// inválida".
        /// </summary>
        private string MensagemRetorno(ProcessoComunicacao processo)
        {
            string status = "";
            switch (processo)
            {
                case ProcessoComunicacao.ReceberLista:
                    status = "Recebendo lista com biometrias faciais";
                    break;
                case ProcessoComunicacao.EnviarLista:
                    status = "Enviando biometrias faciais ao equipamento.";
                    break;
                case ProcessoComunicacao.ExcluirSelecionados:
                    status = "Excluindo  biometrias faciais";
                    break;
                default:
                    status = "Operação inválida";
                    break;
            }

            return status;
        }

        private void CboEquipamentos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is -1 when the combo has no selected item, for example after its items
            // are cleared. The check keeps the previous reader name instead of storing an empty
            // text.
            if (cboEquipamentos.SelectedIndex >= 0)
            {
                ultimoEquipamento = cboEquipamentos.Text;
            }
        }

        /// Chamado para atualizar o status do comunicador com o leitor facial
        private void AtualizarStatus(Boolean conectado, string equipamento)
        {
            // On connect it unlocks both panels and Parar, and locks Iniciar and the port. On
            // disconnect it rebuilds the combo from the remaining connections and shows a red
            // failure message. If none remain and the last reader has no pending commands, the
            // panels are locked and conexoes is emptied.
            try
            {
                //mostrar uma mensagem informando o status.
                if (conectado)
                {
                    // Trace output only, for following connect and disconnect order.
                    Trace.WriteLine("Chegou em Atualizar status true");
                    btnParar.Enabled = true;
                    grpEquipamento.Enabled = true;
                    grpUserBase.Enabled = true;
                    btnIniciar.Enabled = false;
                    txtPorta.Enabled = false;
                }
                else
                {
                    Trace.WriteLine("Chegou em Atualizar status false");

                    //Limpa para quando ocorrer duas comunicações no mesmo servidor, neste caso o leitor vermelho iria anular o azul e deixar a tela em branco.
                    if(mapProcessoAtual.ContainsKey(equipamento) && mapProcessoAtual[equipamento] != ProcessoComunicacao.Nenhum)
                    {
                        habilitarBotoes(true);
                    }

                    //verificar se existe equipatentos e atualizar a caixa de texto.
                    cboEquipamentos.Items.Clear();
                    // getConexoes is used instead of the field, so a null dictionary is created
                    // here rather than throwing.
                    foreach (var conexao in frmPrincipal.getConexoes())
                    {
                        cboEquipamentos.Items.Add(conexao.Key);
                    }

                    if (cboEquipamentos.Items.Count > 0)
                    {
                        // Selecting index 0 updates ultimoEquipamento through
                        // CboEquipamentos_SelectedIndexChanged to the first remaining reader.
                        cboEquipamentos.SelectedIndex = 0;
                    }
                    else
                    {
                        //Se houver equipamento selecionado.
                        if (!ultimoEquipamento.Equals(""))
                        {
                            //Desabilitar objetos pois foi fechado o equipamento.
                            //Só pode desabilitar os leitor se a conexão for invalida e não existir processo.
                            if (!mapSeqComando.ContainsKey(ultimoEquipamento) || mapSeqComando[ultimoEquipamento].Count == 0)
                            {
                                // desabilitarComponentes also replaces conexoes, so any reader
                                // that reconnects starts from an empty dictionary.
                                desabilitarComponentes();
                            }
                        }
                    }

                    // Shown for every disconnect, even when other readers remain connected and one
                    // of them was selected.
                    lblStatus.Text = "Falha na comunicação com o equipamento. Verifique a conexão do leitor facial ou clique no botão “Parar” caso seja necessário.";
                    lblStatus.ForeColor = Color.Red;

                    // Atualizar stays locked until habilitarBotoes(true) runs again, for example
                    // when a reader connects and AtualizarEquipamento finishes.
                    btAtualizarDigitais.Enabled = false;
                }
            }
            catch
            {
                // Any failure while updating the controls unlocks the buttons and hides the
                // progress panel, so the form is not left locked.
                habilitarBotoes(true);
                pnStatus.Visible = false;
            }
            
        }

        /// Chamado ao atualizar equipamento.
        private void AtualizarEquipamento(string equipamento)
        {
            // The list is rebuilt from all connections and the previous reader is reselected by
            // name, so the operator's choice survives another reader connecting.
            cboEquipamentos.Items.Clear();
            foreach (var conexao in frmPrincipal.getConexoes())
            {
                cboEquipamentos.Items.Add(conexao.Key);
            }

            if (ultimoEquipamento == "")
            {
                // With no previous reader, the first connection is selected, and that sets
                // ultimoEquipamento through the selection handler.
                cboEquipamentos.SelectedIndex = 0;
            }
            else
            {
                //Selecionando item atualmente conectado.
                for (int i = 0; i < cboEquipamentos.Items.Count; i++)
                {
                    // A previous reader that is no longer connected matches nothing, and the combo
                    // keeps no selection.
                    if (cboEquipamentos.Items[i].ToString() == ultimoEquipamento)
                    {
                        cboEquipamentos.SelectedIndex = i;
                        break;
                    }
                }

                // A reader that reconnects with commands still queued is disabled again. Its
                // disable reply makes AtualizarHabilitarDispositivo call executaComandos, which
                // resends the head command. DesabilitarLeitor targets the combo's selection, which
                // here is ultimoEquipamento when it was found.
                if (mapSeqComando.ContainsKey(equipamento) && mapSeqComando[equipamento].Count > 0) // Se existirem comandos a serem processados
                {
                    DesabilitarLeitor();
                }
            }

            // This runs even right after DesabilitarLeitor locked the buttons, so a resumed queue
            // runs with the buttons enabled.
            habilitarBotoes(true);
        }


        private void tratarComponentes()
        {
            // The same controls AtualizarStatus enables when a reader connects.
            grpUserBase.Enabled = false;
            grpEquipamento.Enabled = false;
            btnParar.Enabled = false;
        }

        //Chama frmOperador
        private void btnOperador_Click(object sender, EventArgs e)
        {
            // All three ribbon dialogs are modal, so the reader grids do not change while they are
            // open, though Invoke calls from readers still run.
            frmOperadorConsulta frmo = new frmOperadorConsulta();
            frmo.ShowDialog();
        }

        //Chama frmUsuario
        private void btnUsuario_Click(object sender, EventArgs e)
        {
            frmUsuarioConsulta frmu = new frmUsuarioConsulta();
            frmu.ShowDialog();

            // gridBase is reloaded after the modal dialog closes, which also clears the check
            // marks set before it was opened.
            carregarGridBase();
        }

        //Chama frmEquipamentoConsulta
        private void btnEquipamento_Click(object sender, EventArgs e)
        {
            frmEquipamentoConsulta frmEqui = new frmEquipamentoConsulta();
            frmEqui.ShowDialog();
        }

        //Enviar usuário selecionados para o leitor
        private void btEnviarUser_Click(object sender, EventArgs e)
        {
            // Collects the checked base rows. Their ids go to mapUserEnvio for executaComandos,
            // and lightweight Usuario copies go to listEnvioUsuarios for matching replies. Only
            // disabledevice is sent here, and the queue starts when the reader confirms.
            List<int> uSend = new List<int>();
            listEnvioUsuarios = new List<Usuario>();

            for (int r = 0; r < gridBase.Rows.Count; r++)
            {
                if (gridBase[1, r].Value != null)      // verifica se existe algum valor na coluna do codigo
                {
                    // Boolean.Parse works on the check cell because carregarGridBase always writes
                    // false there and the checkbox column writes true or false.
                    if (Boolean.Parse(gridBase[0, r].Value.ToString()))        // se o checkBox esta marcado
                    {
                        uSend.Add(Convert.ToInt32(gridBase[1, r].Value));
                        // possuiFoto is set true for every selected user, so addUsuario marks each
                        // new reader row with "X". The card copied here is the padded text from
                        // column 3.
                        listEnvioUsuarios.Add(new Usuario() {id = Convert.ToInt32(gridBase[1, r].Value), nome=gridBase[2, r].Value.ToString(),possuiFoto = true, cartao = gridBase[3, r].Value.ToString()});
                    }
                }
            }

            if (uSend.Count > 0)
            {
                // All entries are keyed by the reader selected in the combo at the moment of the
                // click, which must be a non-null selection.
                LogComandos.getInstance().GravarLog("Carregando comandos da lista", cboEquipamentos.SelectedItem.ToString());

                mapProcessoAtual.Remove(cboEquipamentos.SelectedItem.ToString());
                mapProcessoAtual.Add(cboEquipamentos.SelectedItem.ToString(), ProcessoComunicacao.EnviarLista);

                // A previous id list for this reader is discarded, not merged.
                mapUserEnvio.Remove(cboEquipamentos.SelectedItem.ToString());
                mapUserEnvio.Add(cboEquipamentos.SelectedItem.ToString(), uSend);

                DesabilitarLeitor();
            }
        }

        //Carregar gridBase
        private void carregarGridBase()
        {
            // The rows are cleared before the query, so a null result leaves an empty grid and
            // keeps the old lblBase text.
            gridBase.Rows.Clear();
            List<Usuario> listUsuario = new DaoUsuario().ConsultarUsuarios();

            if (listUsuario == null)
            {
                return;
            }

            foreach (Usuario u in listUsuario)
            {
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.Cells.Add(new DataGridViewCheckBoxCell { Value = false });
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = u.id });
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = u.nome });
                // PadLeft needs a non-null card for every user. For example, "4567" is shown as
                // "00004567", and btEnviarUser_Click later copies this padded text.
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = u.cartao.PadLeft(8, '0') });
                // Column 4 is the hidden Senha column, and column 5, Permissão, holds the text
                // that addUsuario maps back to a number.
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = u.senha });
                newRow.Cells.Add(new DataGridViewTextBoxCell { Value = definirPermissao(u.admin) });

                gridBase.Rows.Add(newRow);
            }

            lblBase.Text = "Usuários na base: " + (listUsuario == null ? "0" : listUsuario.Count.ToString());
        }

        private void txtPorta_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters other than digits and control keys such as Backspace are discarded
            // by marking the event handled. With MaxLength 12 the text can still be empty or
            // exceed the range of int.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnIniciar_Click(object sender, EventArgs e)
        {
            // An existing dictionary is replaced with an empty one, dropping connections from a
            // previous run. A null one is left for getConexoes to create.
            if (frmPrincipal.conexoes != null)
            {
                frmPrincipal.conexoes = new ConcurrentDictionary<string, Mensagem>();
            }

            // The buttons are switched before the server starts and switched back in the catch, so
            // a failed start leaves the form as it was.
            btnParar.Enabled = true;
            btnIniciar.Enabled = false;
            txtPorta.Enabled = false;
            try
            {
                conectarPorta();
            }
            catch (Exception ex)
            {
                // An empty, non-numeric, out-of-range or busy port leaves the server stopped.
                btnParar.Enabled = false;
                btnIniciar.Enabled = true;
                txtPorta.Enabled = true;
                MessageBox.Show("Não foi possível iniciar o servidor na porta informada.\n" + ex.Message, "Gerenciador de Faces", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnParar_Click(object sender, EventArgs e)
        {
            // wssv is set by conectarPorta, and Parar is enabled only after Iniciar or a reader
            // connection. Each client is closed with the Abnormal code and the reason text after a
            // 1-second wait.
            wssv.WebSocketServices.WaitTime = new TimeSpan(0, 0, 1);
            wssv.Stop(CloseStatusCode.Abnormal, "Fechado por usuário");

            btnParar.Enabled = false;
            btnIniciar.Enabled = true;
            txtPorta.Enabled = true;

            pnStatus.Visible = false;
            // The queues and id lists are discarded. mapProcessoAtual and mapQtdEnvio keep their
            // entries until the next action on each reader replaces or resets them.
            mapSeqComando = new Dictionary<string, List<Cmd>>();
            mapUserEnvio = new Dictionary<string, List<int>>();
            ultimoEquipamento = "";
            desabilitarComponentes();

            // desabilitarComponentes leaves lblQtdUsuarios and lblFaceEquipamento visible, so they
            // are hidden here.
            lblEquipamento.Visible = false;
            lblFaceEquipamento.Visible = false;
            lblQtdFacces.Visible = false;
            lblQtdUsuarios.Visible = false;
        }

        private void desabilitarComponentes()
        {
            // Locks both panels, empties the combo and reader grid, and replaces conexoes with a
            // new dictionary, so enviarComando finds no reader until connections are added again.
            grpEquipamento.Enabled = false;
            grpUserBase.Enabled = false;
            cboEquipamentos.Items.Clear();
            gridEquipamento.Rows.Clear();
            lblEquipamento.Visible = false;
            lblQtdFacces.Visible = false;
            frmPrincipal.conexoes = new ConcurrentDictionary<string, Mensagem>();
            Trace.WriteLine("Limpou tudo em novo conexoes desabilitarComponentes");
        }

        private void btAtualizarDigitais_Click(object sender, EventArgs e)
        {
            BuscarUsuariosEquipamento();
        }

        private void BuscarUsuariosEquipamento()
        {
            // The connection's mapUsuario is replaced with an empty dictionary so the getuserlist
            // reply fills it from scratch. getuserlist itself is sent only after the reader
            // acknowledges disabledevice.
            if (cboEquipamentos.Items.Count > 0)
            {
                frmPrincipal.conexoes[cboEquipamentos.SelectedItem.ToString()].mapUsuario = new Dictionary<long, Usuario>();

                mapProcessoAtual.Remove(cboEquipamentos.SelectedItem.ToString());
                mapProcessoAtual.Add(cboEquipamentos.SelectedItem.ToString(), ProcessoComunicacao.BuscarListaUsuario);

                DesabilitarLeitor();
            }
        }


        /// Responsável por enviar commando ao leitor conectado
        private Boolean enviarComando(Cmd comando, string equipamento)
        {
            // Returns false and sends nothing when the reader is not in conexoes, so commands for
            // a disconnected reader are dropped without an error.
            if (frmPrincipal.conexoes!= null && frmPrincipal.conexoes.ContainsKey(equipamento))
            {
                frmPrincipal.conexoes[equipamento].enviarComando(comando);
                return true;
            }
            return false;
        }

        //Receber os usuários do leitor
        private void btReceberUser_Click(object sender, EventArgs e)
        {
            // Checked rows with a photo become getuserinfo photo queries, handled one by one in
            // ReceberLista. Checked rows without a photo are saved to the database right away from
            // the grid values, with no reader traffic.
            List<Cmd> listCmd = new List<Cmd>();

            //Verificar se algum usuário esta selecionado
            for (int i = 0; i < gridEquipamento.Rows.Count; i++)
            {
                if (gridEquipamento[0, i].Value != null)      // verifica se existe algum valor na coluna do codigo
                {
                    if (Boolean.Parse(gridEquipamento[0, i].Value.ToString()))        // se o checkBox esta marcado
                    {
                        // The Foto cell is null-checked before ToString, and only the exact text
                        // "X" counts as having a photo.
                        if (gridEquipamento[3, i].Value != null && gridEquipamento[3, i].Value.ToString().Equals("X"))
                        {
                            CmdUserInfo cmdUser = new CmdUserInfo();
                            cmdUser.cmd = "getuserinfo";
                            cmdUser.enrollid = Convert.ToInt32(gridEquipamento[1, i].Value);
                            cmdUser.backupnum = (int)BackupNum.Foto;
                            listCmd.Add(cmdUser);
                        }
                        else
                        {
                            //Atualiza os dados do usuário sem a face.
                            Usuario user = new Usuario();
                            // Fields whose cells are null or empty are left at the Usuario
                            // defaults before the row is saved.
                            user.id = Convert.ToInt32(gridEquipamento[1, i].Value);
                            if (gridEquipamento[2, i].Value != null)
                            {
                                if (!string.IsNullOrEmpty(gridEquipamento[2, i].Value.ToString()))
                                {
                                    user.nome = gridEquipamento[2, i].Value.ToString();
                                }
                            }

                            if (gridEquipamento[4, i].Value != null)
                            {
                                if (!string.IsNullOrEmpty(gridEquipamento[4, i].Value.ToString()))
                                {
                                    user.cartao = gridEquipamento[4, i].Value.ToString();
                                }
                            }

                            if (gridEquipamento[5, i].Value != null)
                            {
                                if (!string.IsNullOrEmpty(gridEquipamento[5, i].Value.ToString()))
                                {
                                    user.senha = gridEquipamento[5, i].Value.ToString();
                                }
                            }

                            //Se o usuário existir, atualizar, caso contrário incluir o usuário na base.
                            Usuario user_read = new DaoUsuario().ConsultarUsuario(user.id);
                            if (user_read != null && user_read.id == user.id)
                            {
                                new DaoUsuario().Atualizar(user);
                            }
                            else
                            {
                                new DaoUsuario().Adicionar(user);
                            }
                        }
                    }
                }
            }

            // Only photo rows start a ReceberLista process. With none, gridBase is reloaded at
            // once to show the rows just saved.
            if (listCmd.Count > 0)
            {
                mapProcessoAtual.Remove(cboEquipamentos.SelectedItem.ToString());
                mapProcessoAtual.Add(cboEquipamentos.SelectedItem.ToString(), ProcessoComunicacao.ReceberLista);

                // An earlier queue for this reader is replaced, along with its head command.
                mapSeqComando.Remove(cboEquipamentos.SelectedItem.ToString());
                mapSeqComando.Add(cboEquipamentos.SelectedItem.ToString(), listCmd);

                DesabilitarLeitor();
            }
            else
            {
                //Recarrega base sem repetir os dados
                carregarGridBase();
            }
        }

        //Excluir todos usuários da lista do equipamento
        private void btExcluirTodos_Click(object sender, EventArgs e)
        {
            // The default button is No (Button2). cleanuser is sent directly, with no disable,
            // queue or retry, and the grid is cleared without waiting for a reply.
            if (MessageBox.Show("A operação selecionada irá excluir todas as biometrias faciais do equipamento. Isso é irreversível. Tem certeza que deseja realizar esta operação?", "Gerenciador de Faces", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                CmdGet cmdGet = new CmdGet();
                cmdGet.cmd = "cleanuser";
                enviarComando(cmdGet, cboEquipamentos.SelectedItem.ToString());
                gridEquipamento.Rows.Clear();
                lblEquipamento.Visible = false;
                lblQtdFacces.Visible = false;
                lblQtdUsuarios.Visible = false;
            }
        }

        //Excluir usuários da lista do equipamento
        private void btExcluirSel_Click(object sender, EventArgs e)
        {
            // Builds one deleteuser per checked reader row. The rows themselves are removed by
            // AtualizarCadastroUsuario as each reply arrives, not here.
            List<Cmd> listCmd = new List<Cmd>();

            List<DataGridViewRow> lstRowEquipamento = new List<DataGridViewRow>();

            //Verificar se algum usuário esta selecionado
            for (int i = 0; i < gridEquipamento.Rows.Count; i++)
            {
                if (gridEquipamento[0, i].Value != null)      // verifica se existe algum valor na coluna do codigo
                {
                    if (Boolean.Parse(gridEquipamento[0, i].Value.ToString()))        // se o checkBox esta marcado
                    {
                        lstRowEquipamento.Add(gridEquipamento.Rows[i]);

                        CmdUserInfo cmd = new CmdUserInfo();
                        cmd.cmd = "deleteuser";
                        // enrollid is taken from column 1 as a long. A null id cell gives 0.
                        cmd.enrollid = Convert.ToInt64(gridEquipamento[1, i].Value);
                        cmd.backupnum = 13;
                        listCmd.Add(cmd);
                    }
                }
            }

            // With nothing checked, no process starts and the reader is not disabled.
            if (listCmd.Count > 0)
            {
                mapProcessoAtual.Remove(cboEquipamentos.SelectedItem.ToString());
                mapProcessoAtual.Add(cboEquipamentos.SelectedItem.ToString(), ProcessoComunicacao.ExcluirSelecionados);

                mapSeqComando.Remove(cboEquipamentos.SelectedItem.ToString());
                mapSeqComando.Add(cboEquipamentos.SelectedItem.ToString(), listCmd);

                DesabilitarLeitor();
            }
        }

        //Chamado para desabilitar o leitor antes de executar algum comando.
        private void DesabilitarLeitor()
        {
            // Always targets the reader selected in the combo, and its reply drives
            // AtualizarHabilitarDispositivo. The buttons stay locked until HabilitarLeitor,
            // AtualizarException, AtualizarEquipamento or a disconnect during a process unlocks
            // them.
            CmdEnable cmd = new CmdEnable();
            cmd.cmd = "disabledevice";
            enviarComando(cmd, cboEquipamentos.SelectedItem.ToString());

            // The progress panel is a marquee bar, so it shows activity only, not progress.
            pnStatus.Visible = true;
            habilitarBotoes(false);
        }

        private void selecionarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            habilitaTodosUsuarioBase(true);
        }

        private void habilitaTodosUsuarioBase(Boolean habilitaTodos)
        {
            // RefreshEdit after each row discards any edit in progress on the current cell, so a
            // checkbox being edited shows the value set here.
            for (int i = 0; i < this.gridBase.Rows.Count; i++)
            {
                this.gridBase.Rows[i].Cells[0].Value = habilitaTodos;
                this.gridBase.RefreshEdit();
            }
        }

        private void habilitaNaoEnviadosBase(Boolean habilitaTodos)
        {
            for (int i = 0; i < this.gridBase.Rows.Count; i++)
            {
                // Matches rows by numeric id. A null id cell converts to 0.
                var codigo = Convert.ToInt32(gridBase.Rows[i].Cells[1].Value);
                bool existe = false;
                // Every reader row is compared, with no break, so the cost is base rows times
                // reader rows. For example, 500 by 400 gives 200,000 comparisons.
                for (int x = 0; x < this.gridEquipamento.Rows.Count; x++)
                {
                    if (codigo == Convert.ToInt32(gridEquipamento.Rows[x].Cells[1].Value))
                    {
                        existe = true;
                    }
                }

                // Only base rows absent from the reader are changed. Rows already present keep
                // their check state.
                if (!existe)
                {
                    this.gridBase.Rows[i].Cells[0].Value = habilitaTodos;
                    this.gridBase.RefreshEdit();
                }
            }
        }

        private void habilitaFotoNaoEnviadosBase(Boolean habilitaTodos)
        {
            // Checks base rows whose id is on the reader with a Foto value other than "X". Users
            // absent from the reader are not touched.
            for (int u = 0; u < gridBase.Rows.Count; u++)
            {
                var codigo = Convert.ToInt32(gridBase.Rows[u].Cells[1].Value);

                for (int i = 0; i < gridEquipamento.Rows.Count; i++)
                {
                    if (codigo == Convert.ToInt32(gridEquipamento.Rows[i].Cells[1].Value))
                    {
                        // Value.Equals needs a non-null Foto cell, which the grid-filling methods
                        // always provide.
                        if (!gridEquipamento.Rows[i].Cells[3].Value.Equals("X"))
                        {
                            gridBase.Rows[u].Cells[0].Value = habilitaTodos;
                            gridBase.RefreshEdit();
                        }
                    }
                }
            }
        }


        private void deselecionarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            habilitaTodosUsuarioBase(false);
        }

        private void selecionarNEnviadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            habilitaNaoEnviadosBase(true);
        }

        private void selecionarTodosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            habilitaTodosUsuarioEquipamento(true);
        }

        private void deselecionarTodosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            habilitaTodosUsuarioEquipamento(false);
        }

        private void habilitaTodosUsuarioEquipamento(Boolean habilitaTodos)
        {
            // The same as habilitaTodosUsuarioBase, applied to the reader grid's Sel column.
            for (int i = 0; i < this.gridEquipamento.Rows.Count; i++)
            {
                this.gridEquipamento.Rows[i].Cells[0].Value = habilitaTodos;
                this.gridEquipamento.RefreshEdit();
            }
        }

        private void btnSobre_Click(object sender, EventArgs e)
        {
            // Modal, like the other ribbon dialogs.
            frmSobre sobre = new frmSobre();
            sobre.ShowDialog();
        }


        private void habilitarBotoes(Boolean habilitar)
        {
            // The action buttons and the reader combo are locked and unlocked together. The combo
            // must stay locked during a process, because DesabilitarLeitor and the click handlers
            // key every map by its current selection.
            btAtualizarDigitais.Enabled = habilitar;
            btEnviarUser.Enabled = habilitar;
            btReceberUser.Enabled = habilitar;
            btExcluirSel.Enabled = habilitar;
            btExcluirTodos.Enabled = habilitar;
            cboEquipamentos.Enabled = habilitar;
        }
    }
}
