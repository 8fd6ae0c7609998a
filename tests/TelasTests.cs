/*
 * Drives the program's forms through their private controls, which Ui.Campo finds by field name.
 * Each test runs inside Ui.Run. Ui.Modal waits for the expected dialog to open and then acts on it
 * from a timer tick, while the ShowDialog or click that opened it is still blocked. Message boxes
 * are answered through Mensagem, which also returns their text, so tests can assert on the
 * wording. Records are created with distinctive names, checked through the DAOs and then deleted.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Gerenciador_de_Faces.DAO;
using Gerenciador_de_Faces.Entity;
using Gerenciador_de_Faces.Telas;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Gerenciador_de_Faces.Tests
{
    /// <summary>
    /// Drives the login, operator, person and reader screens as a user does, each opened modally as the program opens it.
    /// </summary>
    public class TelasTests
    {
        /// <summary>
        /// PerformClick runs the button's click handler as a user click would.
        /// </summary>
        static void Clicar(Form f, string botao) => Ui.Campo<ButtonX>(f, botao).PerformClick();
        /// <summary>
        /// Fails if no message box opens within Ui.Modal's time limit. Answers with OK unless
        /// another result is given.
        /// </summary>
        static string Mensagem(Form f, string botao, DialogResult resposta = DialogResult.OK) => Ui.Responder(resposta, () => Clicar(f, botao));
        /// <summary>
        /// Sets Text directly, so no key events fire.
        /// </summary>
        static void Digitar(Form f, string campo, string texto) => Ui.Campo<TextBoxX>(f, campo).Text = texto;
        /// <summary>
        /// The form is created inside the opening action, so ShowDialog blocks while dentro runs.
        /// dentro must close the form, or ShowDialog never returns.
        /// </summary>
        static void Abrir<T>(Func<T> criar, Action<Form> dentro) where T : Form => Ui.Modal(() => criar().ShowDialog(), f => f is T, dentro);

        /// <summary>
        /// Selects the grid row whose first cell holds valor, as a click on it does.
        /// </summary>
        static void Selecionar(Form f, string grid, object valor)
        {
            DataGridView g = Ui.Campo<DataGridViewX>(f, grid);
            // Cells are compared by ToString, so both integer ids and string serials match. Single
            // throws when no row matches or when more than one does.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => valor.ToString() == r.Cells[0].Value.ToString()).Cells[0];
        }

        [Fact]
        public void LoginRecusaParErradoEAceitaOCerto()
        {
            Ui.Run(() =>
            {
                DaoOperador dao = new DaoOperador();
                // The operator is created through the DAO, not the screen, so this test checks
                // only the login form.
                Assert.True(dao.Adicionar(new Operador { nome = "login.telas", senha = "123" }));
                try
                {
                    DialogResult resultado = DialogResult.None;
                    Ui.Modal(() => resultado = new frmLogin().ShowDialog(), f => f is frmLogin, f =>
                    {
                        // Clicking with an empty operator field is rejected before the password is
                        // checked.
                        Assert.Equal("Informe o operador.", Mensagem(f, "btnEntrar"));
                        Digitar(f, "txtOperador", "login.telas");
                        Digitar(f, "txtSenha", "999");
                        Assert.Equal("Operador ou senha inválidos.", Mensagem(f, "btnEntrar"));
                        // A wrong password leaves the login form open.
                        Assert.True(f.Visible);
                        Digitar(f, "txtSenha", "123");
                        // The correct password closes the form with OK, which the assertion after
                        // Ui.Modal reads.
                        Clicar(f, "btnEntrar");
                    });
                    Assert.Equal(DialogResult.OK, resultado);

                    // Cancel must close the dialog with a result other than OK.
                    Ui.Modal(() => resultado = new frmLogin().ShowDialog(), f => f is frmLogin, f => Clicar(f, "btnCancelar"));
                    Assert.NotEqual(DialogResult.OK, resultado);
                }
                finally
                {
                    // Runs even when an assertion fails, so the test operator does not stay in the
                    // database for later tests in the same run.
                    dao.apagar(dao.ConsultarOperadores().Single(o => o.nome == "login.telas").id);
                }
            });
        }

        [Fact]
        public void OperadorCadastradoEntraNoLogin()
        {
            Ui.Run(() => Abrir(() => new frmOperadorConsulta(), f =>
            {
                DaoOperador dao = new DaoOperador();
                Clicar(f, "btnNovo");
                // After Novo, saving with an empty name shows this message.
                Assert.Equal("Informe o nome do operador.", Mensagem(f, "btnSalvar"));
                Digitar(f, "txtNome", "oper.telas");
                Digitar(f, "txtSenha", "abc");
                Clicar(f, "btnSalvar");
                Assert.True(dao.Autenticar("oper.telas", "abc"));

                int id = dao.ConsultarOperadores().Single(o => o.nome == "oper.telas").id;
                // Selecting the row loads the operator into the edit fields.
                Selecionar(f, "gridOperador", id);
                Assert.Equal("oper.telas", Ui.Campo<TextBoxX>(f, "txtNome").Text);
                Digitar(f, "txtSenha", "xyz");
                Clicar(f, "btnSalvar");
                Assert.True(dao.Autenticar("oper.telas", "xyz"));
                // The new password replaces the old one, which no longer authenticates.
                Assert.False(dao.Autenticar("oper.telas", "abc"));

                Selecionar(f, "gridOperador", id);
                // Answering Yes confirms the deletion.
                Assert.Equal("Deseja excluir o operador oper.telas?", Mensagem(f, "btnExcluir", DialogResult.Yes));
                Assert.DoesNotContain(dao.ConsultarOperadores(), o => o.id == id);
                Clicar(f, "btnSair");
            }));
        }

        [Fact]
        public void UsuarioIncluidoAlteradoEExcluidoPelaConsulta()
        {
            byte[] jpeg;
            using (MemoryStream ms = new MemoryStream())
            using (Bitmap bmp = new Bitmap(8, 8))
            {
                // A real JPEG encoding of a small bitmap, so the form can display the photo later.
                bmp.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            // The photo comes from a file dialog that cannot be driven; this is what choosing a file stores.
            FieldInfo foto = typeof(frmUsuario).GetField("fotoEmByte", BindingFlags.NonPublic | BindingFlags.Instance);
            // Set inside the first dialog and used after it closes.
            int id = 0;

            Ui.Run(() => Abrir(() => new frmUsuarioConsulta(), c =>
            {
                DataGridView grid = Ui.Campo<DataGridViewX>(c, "gridUsuario");
                Ui.Modal(() => Clicar(c, "btnNovo"), f => f is frmUsuario, f =>
                {
                    Assert.Equal("Cadastro de usuário", f.Text);
                    Assert.Equal("Informe o nome do usuário.", Mensagem(f, "btoSalvar"));
                    // The id field opens already filled, and the test reads that value back.
                    id = int.Parse(Ui.Campo<TextBoxX>(f, "txtIdUsuario").Text);
                    Digitar(f, "txtNome", "Pessoa Telas");
                    Digitar(f, "txtCartao", "00123456");
                    Digitar(f, "txtSenha", "1234");
                    // Stores the bytes the same way choosing a file would.
                    foto.SetValue(f, jpeg);
                    Assert.Equal("Usuário cadastrado!", Mensagem(f, "btoSalvar"));
                });
                // The grid is refreshed after the dialog closes. The cell holds a boxed int, so
                // id.Equals matches it.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => id.Equals(r.Cells[0].Value) && "Pessoa Telas".Equals(r.Cells[1].Value));

                Ui.Modal(() => Clicar(c, "btnNovo"), f => f is frmUsuario, f =>
                {
                    string proximo = Ui.Campo<TextBoxX>(f, "txtIdUsuario").Text;
                    // An id with 11 digits is rejected by the 65535 limit.
                    Digitar(f, "txtIdUsuario", "99999999999");
                    Assert.Equal("O ID do usuário não pode ser maior que 65535.", Mensagem(f, "btoSalvar"));
                    Digitar(f, "txtIdUsuario", proximo);
                    Digitar(f, "txtNome", "Outra Pessoa");
                    foto.SetValue(f, jpeg);
                    // The first three characters, "x01", are not a facility code of 255 or less.
                    Digitar(f, "txtCartao", "x0112345");
                    Assert.Equal("O Facility Code não pode ser maior que 255.", Mensagem(f, "btoSalvar"));
                    // The last five digits, 99999, exceed 65535.
                    Digitar(f, "txtCartao", "00199999");
                    Assert.Equal("O Numero do cartão Wiegand não pode ser maior que 65535.", Mensagem(f, "btoSalvar"));
                    // A valid card that the first user already holds is rejected as a duplicate.
                    Digitar(f, "txtCartao", "00123456");
                    Assert.Equal("O cartão do usuário já está sendo usado.", Mensagem(f, "btoSalvar"));
                    // After each error the form stays open, and Sair closes it without saving.
                    Assert.True(f.Visible);
                    Clicar(f, "btoSair");
                });

                Digitar(c, "txtPesquisa", "Pessoa Telas");
                Clicar(c, "btnPesquisar");
                // The search narrows the grid to the one matching user.
                Assert.Equal(1, grid.Rows.Count);
                Selecionar(c, "gridUsuario", id);
                Ui.Modal(() => Clicar(c, "btnAlterar"), f => f is frmUsuario, f =>
                {
                    Assert.Equal("Pessoa Telas", Ui.Campo<TextBoxX>(f, "txtNome").Text);
                    // The stored photo is loaded into the picture box when the user is edited.
                    Assert.NotNull(Ui.Campo<PictureBox>(f, "picFoto").Image);
                    Digitar(f, "txtNome", "Pessoa Telas Alterada");
                    Assert.Equal("Usuário cadastrado!", Mensagem(f, "btoSalvar"));
                });
                // Row 0 is the only row left after the search.
                Assert.Equal("Pessoa Telas Alterada", grid.Rows[0].Cells[1].Value);
                Usuario salvo = new DaoUsuario().ConsultarUsuario(id);
                // The photo is stored as Base64 of the exact bytes that were set on the form.
                Assert.Equal(Convert.ToBase64String(jpeg), salvo.foto);
                Assert.Equal("00123456", salvo.cartao);

                Selecionar(c, "gridUsuario", id);
                Assert.Equal("Deseja excluir o usuário Pessoa Telas Alterada?", Mensagem(c, "btnExcluir", DialogResult.Yes));
                Assert.Equal(0, grid.Rows.Count);
                // Looking up a deleted id returns a user with id 0 instead of null.
                Assert.Equal(0, new DaoUsuario().ConsultarUsuario(id).id);
                Clicar(c, "btnSair");
            }));
        }

        [Fact]
        public void LeitorCadastradoDaNomeAoSerial()
        {
            Ui.Run(() => Abrir(() => new frmEquipamentoConsulta(), f =>
            {
                DaoEquipamento dao = new DaoEquipamento();
                Clicar(f, "btnNovo");
                Digitar(f, "txtSerial", "SN-TELAS-1");
                // A serial without a name is rejected.
                Assert.Equal("Informe o nome do leitor.", Mensagem(f, "btnSalvar"));
                Digitar(f, "txtNome", "Portaria Telas");
                Clicar(f, "btnSalvar");
                Assert.Equal("Portaria Telas", dao.ConsultarEquipamentoSerial("SN-TELAS-1"));

                // The reader grid's first column holds the serial, so the row is selected by it.
                Selecionar(f, "gridEquipamento", "SN-TELAS-1");
                Digitar(f, "txtNome", "Recepção Telas");
                Clicar(f, "btnSalvar");
                Assert.Equal("Recepção Telas", dao.ConsultarEquipamentoSerial("SN-TELAS-1"));

                Selecionar(f, "gridEquipamento", "SN-TELAS-1");
                Assert.Equal("Deseja excluir o leitor SN-TELAS-1?", Mensagem(f, "btnExcluir", DialogResult.Yes));
                // Once the reader is deleted, the lookup falls back to the serial itself.
                Assert.Equal("SN-TELAS-1", dao.ConsultarEquipamentoSerial("SN-TELAS-1"));
                Clicar(f, "btnSair");
            }));
        }

        /// <summary>
        /// The about box and the main title show Application.ProductVersion, read from this attribute: the number alone, no commit id.
        /// </summary>
        [Fact]
        public void VersaoDoProgramaSemCommit()
        {
            Assembly programa = typeof(frmSobre).Assembly;
            // ToString(3) gives major.minor.build, so the informational version must be exactly
            // those three parts with nothing after them.
            Assert.Equal(programa.GetName().Version.ToString(3), programa.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
        }
    }
}
