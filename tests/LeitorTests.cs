/*
 * Drives frmPrincipal's reader buttons end to end against Terminal.exe processes started under
 * mono, checking the form's controls and what each process printed. Iniciar must run first: it
 * sets tela, which C, Conectar and Dispose read, and starts the form's server on a port just found
 * free. Conectar launches a reader preloaded with setuserinfo lines, and Executar presses a button
 * and passes Ui.Esperar the condition that the job's last enabledevice arrived and the form's
 * process map is back to Nenhum. Each test runs its body through Ui.Run with its own serial and
 * user IDs.
 */
using Gerenciador_de_Faces.DAO;
using Gerenciador_de_Faces.Entity;
using Gerenciador_de_Faces.Negocio.Constantes;
using Gerenciador_de_Faces.Telas;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Gerenciador_de_Faces.Tests
{
    /// <summary>
    /// The reader jobs of the main window, from its buttons, against the face-reader stand-in
    /// (stubs/Terminal) run as a process on a free loopback port.
    /// </summary>
    public class LeitorTests : IDisposable
    {
        /// <summary>
        /// Set by Iniciar; C, Conectar and Dispose read it, so each test calls Iniciar before them.
        /// </summary>
        private frmPrincipal tela;
        private readonly List<Leitor> leitores = new List<Leitor>();

        /// <summary>
        /// Gets a member of the main window by its field name through Ui.Campo; the names must
        /// match frmPrincipal's fields.
        /// </summary>
        private T C<T>(string nome) => Ui.Campo<T>(tela, nome);

        private sealed class Leitor
        {
            public Process Processo;
            public readonly List<string> Linhas = new List<string>();

            /// <summary>
            /// Counts the lines the Terminal printed with the "&lt;- " prefix, the messages it
            /// received, that contain trecho; its sent lines start with "-&gt; " and are not
            /// counted. Locked because OutputDataReceived adds lines on another thread.
            /// </summary>
            public int Recebidos(string trecho)
            {
                lock (Linhas) return Linhas.Count(l => l.StartsWith("<- ") && l.Contains(trecho));
            }
        }

        /// <summary>A setuserinfo line for the stand-in's start file.</summary>
        private static string Pessoa(int id, string nome, int backup, object record) =>
            "{\"cmd\":\"setuserinfo\",\"enrollid\":" + id + ",\"name\":\"" + nome + "\",\"backupnum\":" + backup + ",\"admin\":0,\"record\":" +
            (record is string ? "\"" + record + "\"" : record) + "}";

        /// <summary>Opens the main window as Program does and presses "Iniciar" on a free port.</summary>
        private void Iniciar()
        {
            tela = new frmPrincipal();
            tela.Show();
            // Binding port 0 makes the system pick a free loopback port; its number goes into
            // txtPorta, and the listener is stopped before the click so that the form's server can
            // take it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            C<TextBoxX>("txtPorta").Text = ((IPEndPoint)l.LocalEndpoint).Port.ToString();
            l.Stop();
            C<ButtonX>("btnIniciar").PerformClick();
        }

        private Leitor Conectar(string serial, params string[] pessoas)
        {
            // With no people given the file is empty and the reader starts with nobody.
            string arquivo = Path.GetTempFileName();
            File.WriteAllLines(arquivo, pessoas);
            Leitor leitor = new Leitor();
            leitor.Processo = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Terminal.exe") + "\" ws://127.0.0.1:" +
                                                 C<TextBoxX>("txtPorta").Text + "/pub/chat " + serial + " \"" + arquivo + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true }
            };
            leitor.Processo.OutputDataReceived += (s, e) => { if (e.Data != null) lock (leitor.Linhas) leitor.Linhas.Add(e.Data); };
            leitor.Processo.Start();
            leitor.Processo.BeginOutputReadLine();
            leitores.Add(leitor);
            // The form lists readers by the name DaoEquipamento gives for the serial, so the
            // condition needs that name in the combo box and the server's reply to the reader's
            // reg.
            string nome = new DaoEquipamento().ConsultarEquipamentoSerial(serial);
            Ui.Esperar(() => C<ComboBoxEx>("cboEquipamentos").Items.Contains(nome) && leitor.Recebidos("\"ret\":\"reg\"") > 0);
            return leitor;
        }

        /// <summary>Clicks a button and pumps until the reply to the closing enabledevice is handled.</summary>
        private void Executar(Leitor leitor, string botao)
        {
            // Counted before the click so that the condition needs a new enabledevice line, not
            // one from an earlier job.
            int antes = leitor.Recebidos("enabledevice");
            C<ButtonX>(botao).PerformClick();
            // The map is keyed by the reader name selected in the combo box.
            var processo = C<IDictionary<string, ProcessoComunicacao>>("mapProcessoAtual");
            string equipamento = C<ComboBoxEx>("cboEquipamentos").SelectedItem.ToString();
            Ui.Esperar(() => leitor.Recebidos("enabledevice") > antes && processo[equipamento] == ProcessoComunicacao.Nenhum);
            Assert.False(C<GroupPanel>("pnStatus").Visible);
        }

        /// <summary>
        /// Column 1 holds the user ID and column 0 the check box; gives null when no row has the
        /// ID.
        /// </summary>
        private DataGridViewRow Linha(string grid, int id) =>
            C<DataGridViewX>(grid).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToInt32(r.Cells[1].Value) == id);

        private void Marcar(string grid, params int[] ids)
        {
            foreach (int id in ids) Linha(grid, id).Cells[0].Value = true;
        }

        public void Dispose()
        {
            // Presses Parar only while it is enabled, which it is not after the first test's
            // failed restart.
            Ui.Run(() =>
            {
                foreach (Leitor l in leitores) if (!l.Processo.HasExited) l.Processo.Kill();
                if (C<ButtonX>("btnParar").Enabled) C<ButtonX>("btnParar").PerformClick();
                tela.Close();
            });
        }

        [Fact]
        public void IniciarConectaOLeitorPeloNomeQueReconectaEPararEncerra()
        {
            Ui.Run(() =>
            {
                new DaoEquipamento().Salvar("SN-CON", "Recepcao");
                Iniciar();
                Leitor leitor = Conectar("SN-CON");
                ComboBoxEx combo = C<ComboBoxEx>("cboEquipamentos");
                Assert.Equal(new object[] { "Recepcao" }, combo.Items.Cast<object>());
                Assert.True(C<GroupPanel>("grpEquipamento").Enabled && C<GroupPanel>("grpUserBase").Enabled);

                // Killing the process drops the connection, which the form must report in red and
                // answer by disabling btAtualizarDigitais.
                leitor.Processo.Kill();
                LabelX status = C<LabelX>("lblStatus");
                Ui.Esperar(() => status.ForeColor == Color.Red && status.Text.StartsWith("Falha na comunicação"));
                Assert.False(C<ButtonX>("btAtualizarDigitais").Enabled);

                Conectar("SN-CON");
                Ui.Esperar(() => C<ButtonX>("btAtualizarDigitais").Enabled);
                Assert.Equal("Recepcao", combo.SelectedItem);
                Assert.Single(combo.Items);

                C<ButtonX>("btnParar").PerformClick();
                Assert.True(C<ButtonX>("btnIniciar").Enabled);
                Assert.False(C<GroupPanel>("grpEquipamento").Enabled);
                Assert.Empty(combo.Items);

                // With an empty port the start fails; the text from Ui.Responder must start with
                // the error, and the controls must stay ready for another try.
                C<TextBoxX>("txtPorta").Text = "";
                Assert.StartsWith("Não foi possível iniciar o servidor", Ui.Responder(DialogResult.OK, () => C<ButtonX>("btnIniciar").PerformClick()));
                Assert.True(C<ButtonX>("btnIniciar").Enabled && C<TextBoxX>("txtPorta").Enabled);
                Assert.False(C<ButtonX>("btnParar").Enabled);
            });
        }

        [Fact]
        public void AtualizarPreencheOGridDoLeitorPaginaAPaginaEGravaOLog()
        {
            Ui.Run(() =>
            {
                Iniciar();
                // Six entries in ID, then backup order: (1,10), (1,11), (1,50), (2,50), (3,11),
                // (3,50). The Terminal pages five at a time, so the first getuserlist gets entries
                // 0 to 4, the second entry 5 and the third a count of 0, hence three requests.
                Leitor leitor = Conectar("SN-ATU", Pessoa(1, "Ana", 11, 77881), Pessoa(1, "Ana", 10, 1234), Pessoa(1, "Ana", 50, "QUJD"),
                                         Pessoa(2, "Bia", 50, "REVG"), Pessoa(3, "Caio", 11, 65537), Pessoa(3, "Caio", 50, "R0hJ"));
                Executar(leitor, "btAtualizarDigitais");

                Assert.Equal(3, leitor.Recebidos("getuserlist"));
                string[] Celulas(int id) => Linha("gridEquipamento", id).Cells.Cast<DataGridViewCell>().Skip(1).Select(c => Convert.ToString(c.Value)).ToArray();
                Assert.Equal(new[] { "1", "Ana", "X", "00112345", "1234", "User" }, Celulas(1));
                Assert.Equal(new[] { "2", "Bia", "X", "", "", "User" }, Celulas(2));
                Assert.Equal(new[] { "3", "Caio", "X", "00100001", "", "User" }, Celulas(3));
                Assert.Equal("3", C<LabelX>("lblQtdUsuarios").Text);
                Assert.Equal("3", C<LabelX>("lblQtdFacces").Text);
                Assert.True(C<ButtonX>("btEnviarUser").Enabled);

                string log = string.Concat(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"), "Log_SN-ATU_*").Select(File.ReadAllText));
                // The first request carries stn true, which makes the Terminal restart its paging
                // from the first entry.
                Assert.Contains("Comando Enviado! {\"cmd\":\"getuserlist\",\"stn\":true}", log);
                Assert.Contains("Retorno : {\"ret\":\"enabledevice\"", log);
            });
        }

        [Fact]
        public void EnviarLevaCartaoSenhaEFotoAoLeitor()
        {
            Ui.Run(() =>
            {
                // The IDs are removed first so that Adicionar starts from no row, whatever an
                // earlier run left.
                new DaoUsuario().apagar(29);
                new DaoUsuario().apagar(30);
                new DaoUsuario().Adicionar(new Usuario { id = 29, nome = "Sumido", cartao = "", senha = "", foto = "" });
                new DaoUsuario().Adicionar(new Usuario { id = 30, nome = "Davi", cartao = "00112345", senha = "4321", admin = 1, foto = "RkFDRQ==" });
                Iniciar();
                Leitor leitor = Conectar("SN-ENV");
                // Queued first, and gone from the database since the grid was loaded: it is skipped.
                Marcar("gridBase", 29, 30);
                new DaoUsuario().apagar(29);
                Executar(leitor, "btEnviarUser");

                // The stored card 00112345 must reach the reader as backup 11 with record 77881,
                // the password as backup 10 and the photo as backup 50, each once and with admin
                // 1.
                Assert.Equal(1, leitor.Recebidos("\"enrollid\":30,\"name\":\"Davi\",\"backupnum\":11,\"admin\":1,\"record\":77881"));
                Assert.Equal(1, leitor.Recebidos("\"enrollid\":30,\"name\":\"Davi\",\"backupnum\":10,\"admin\":1,\"record\":4321"));
                Assert.Equal(1, leitor.Recebidos("\"enrollid\":30,\"name\":\"Davi\",\"backupnum\":50,\"admin\":1,\"record\":\"RkFDRQ==\""));
                Assert.Equal(0, leitor.Recebidos("\"enrollid\":29,"));
                DataGridViewRow linha = Linha("gridEquipamento", 30);
                Assert.Equal(new object[] { "Davi", "X", "00112345", "Admin" }, new[] { linha.Cells[2].Value, linha.Cells[3].Value, linha.Cells[4].Value, linha.Cells[6].Value });
            });
        }

        [Fact]
        public void ReceberGravaNaBaseComFotoPeloLeitorESemFotoPeloGrid()
        {
            Ui.Run(() =>
            {
                new DaoUsuario().apagar(41);
                new DaoUsuario().apagar(42);
                Iniciar();
                // Eva has a backup 50 entry on the reader and Fabio only a card, so after Receber
                // only Eva's photo may be filled.
                Leitor leitor = Conectar("SN-REC", Pessoa(41, "Eva", 11, 77881), Pessoa(41, "Eva", 50, "RVZB"), Pessoa(42, "Fabio", 11, 65537));
                Executar(leitor, "btAtualizarDigitais");
                Marcar("gridEquipamento", 41, 42);
                Executar(leitor, "btReceberUser");

                Usuario eva = new DaoUsuario().ConsultarUsuario(41), fabio = new DaoUsuario().ConsultarUsuario(42);
                Assert.Equal(new object[] { "Eva", "00112345", "RVZB" }, new object[] { eva.nome, eva.cartao, eva.foto });
                Assert.Equal(new object[] { "Fabio", "00100001", "" }, new object[] { fabio.nome, fabio.cartao, fabio.foto });
                Assert.NotNull(Linha("gridBase", 41));
                Assert.NotNull(Linha("gridBase", 42));
            });
        }

        [Fact]
        public void ExcluirSelecionadosTiraCadaLinhaQuandoOLeitorResponde()
        {
            Ui.Run(() =>
            {
                Iniciar();
                Leitor leitor = Conectar("SN-EXC", Pessoa(51, "Gil", 11, 1), Pessoa(52, "Hugo", 11, 2), Pessoa(53, "Ivo", 11, 3));
                Executar(leitor, "btAtualizarDigitais");
                Marcar("gridEquipamento", 51, 53);
                Executar(leitor, "btExcluirSel");

                // Only Hugo's row remains, and each marked person got exactly one deleteuser with
                // backupnum 13.
                Assert.Equal(new[] { 52 }, C<DataGridViewX>("gridEquipamento").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[1].Value)));
                Assert.Equal(1, leitor.Recebidos("{\"cmd\":\"deleteuser\",\"enrollid\":51,\"backupnum\":13}"));
                Assert.Equal(1, leitor.Recebidos("{\"cmd\":\"deleteuser\",\"enrollid\":53,\"backupnum\":13}"));
            });
        }

        [Fact]
        public void ExcluirTodosConfirmadoEsvaziaOLeitor()
        {
            Ui.Run(() =>
            {
                Iniciar();
                Leitor leitor = Conectar("SN-TOD", Pessoa(61, "Jo", 11, 1), Pessoa(62, "Lu", 50, "SkxV"));
                Executar(leitor, "btAtualizarDigitais");
                // The grid must already be empty when the click returns, while cleanuser reaches
                // the Terminal later.
                Ui.Responder(DialogResult.Yes, () => C<ButtonX>("btExcluirTodos").PerformClick());
                Assert.Empty(C<DataGridViewX>("gridEquipamento").Rows);

                Ui.Esperar(() => leitor.Recebidos("cleanuser") == 1);
                Executar(leitor, "btAtualizarDigitais");
                Assert.Empty(C<DataGridViewX>("gridEquipamento").Rows);
            });
        }

        [Fact]
        public void MenusDeContextoMarcamTodosNenhumNaoEnviadosESemFoto()
        {
            Ui.Run(() =>
            {
                foreach (int id in new[] { 71, 72 })
                {
                    new DaoUsuario().apagar(id);
                    new DaoUsuario().Adicionar(new Usuario { id = id, nome = "P" + id, cartao = "", senha = "", foto = "" });
                }
                Iniciar();
                // The database holds 71 and 72, both with no card or photo; the reader holds 71
                // with a card and 73 with only backup 50.
                Leitor leitor = Conectar("SN-MEN", Pessoa(71, "P71", 11, 5), Pessoa(73, "P73", 50, "UDcz"));
                Executar(leitor, "btAtualizarDigitais");
                bool[] Marcados(string grid, params int[] ids) => ids.Select(id => Convert.ToBoolean(Linha(grid, id).Cells[0].Value)).ToArray();
                void Menu(string item) => C<ToolStripMenuItem>(item).PerformClick();

                Menu("selecionarTodosToolStripMenuItem");
                Assert.Equal(new[] { true, true }, Marcados("gridBase", 71, 72));
                Menu("deselecionarTodosToolStripMenuItem");
                Assert.Equal(new[] { false, false }, Marcados("gridBase", 71, 72));
                Menu("selecionarNEnviadosToolStripMenuItem");
                Assert.Equal(new[] { false, true }, Marcados("gridBase", 71, 72));
                Menu("deselecionarTodosToolStripMenuItem");
                // Marks 71 and not 72, though both have an empty photo in the database; 71 differs
                // in being on the reader with no backup 50 entry.
                Menu("selecionarSemFotoToolStripMenuItem");
                Assert.Equal(new[] { true, false }, Marcados("gridBase", 71, 72));

                Menu("selecionarTodosToolStripMenuItem1");
                Assert.Equal(new[] { true, true }, Marcados("gridEquipamento", 71, 73));
                Menu("deselecionarTodosToolStripMenuItem1");
                Assert.Equal(new[] { false, false }, Marcados("gridEquipamento", 71, 73));
            });
        }

        [Fact]
        public void RespostaComFalhaRepeteOComandoEODescartaNaQuartaTentativa()
        {
            Ui.Run(() =>
            {
                Iniciar();
                Leitor leitor = Conectar("SN-FAL", Pessoa(81, "Rui", 11, 9));
                Executar(leitor, "btAtualizarDigitais");
                // A checked row for ID 89, which the reader does not hold; cells follow the reader
                // grid: check, ID, name, mark, card, password, permission.
                C<DataGridViewX>("gridEquipamento").Rows.Add(true, 89, "Sumido", "X", "", "", "User");
                Executar(leitor, "btReceberUser");

                // The Terminal answers getuserinfo for an unknown person with result false, so the
                // request is expected four times in all.
                Assert.Equal(4, leitor.Recebidos("{\"cmd\":\"getuserinfo\",\"enrollid\":89,\"backupnum\":50}"));
                Assert.Equal("", new DaoUsuario().ConsultarUsuario(89).nome ?? "");
            });
        }
    }
}
