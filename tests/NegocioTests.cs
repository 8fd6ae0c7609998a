/*
 * Tests the card-number conversions, name character checks, logging from many threads, and the
 * user and reader DAOs. The DAO tests run their bodies through Ui.Run, so they execute on Ui's
 * single UI thread against the database file that Ui deletes when it first loads. The user test
 * clears every stored user first, so the ids, counts and next free id it asserts do not depend on
 * earlier tests.
 */
using Gerenciador_de_Faces.DAO;
using Gerenciador_de_Faces.Entity;
using Gerenciador_de_Faces.Negocio;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Gerenciador_de_Faces.Tests
{
    public class NegocioTests
    {
        [Fact]
        public void CartaoConverteEntreOitoDigitosENumeroDoLeitor()
        {
            // The eight digits split as facility 001 and number 12345, and 1 × 65536 + 12345 =
            // 77881, which is the reader number expected here.
            Assert.Equal("77881", Utils.ConvertWg26toWg10("00112345"));
            Assert.Equal("00112345", Utils.ConvertWg10toWg26("77881"));
            // With facility 0 the conversion may return fewer than eight digits, so the result is
            // padded before comparing.
            Assert.Equal("00001234", Utils.ConvertWg10toWg26("1234").PadLeft(8, '0'));
            // A round trip from a large reader number back to itself, checking that no part is
            // lost in either direction.
            Assert.Equal("16711679", Utils.ConvertWg26toWg10(Utils.ConvertWg10toWg26("16711679")));
        }

        [Fact]
        public void NomeAceitaLetrasDigitosEspacoETeclasDeControle()
        {
            // An accented letter, a digit, a space and a backspace control character must all be
            // accepted.
            Assert.True(Utils.ValidaCaracteresInvalidos("José 2\b", false));
            Assert.False(Utils.ValidaCaracteresInvalidos("@", false));
            Assert.False(Utils.ValidaCaracteresInvalidos("\"", false));
        }

        [Fact]
        public void LogDeVariasThreadsGuardaTodasAsLinhas()
        {
            string marca = Guid.NewGuid().ToString("N");
            // The unique mark keeps lines left in the log files by earlier runs out of the count.
            Parallel.For(0, 200, i => LogComandos.getInstance().GravarLog(marca + " " + i, "teste"));
            string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // The lines are read from every file matching the pattern, so the count does not
            // depend on how the log is split across files.
            int linhas = Directory.GetFiles(pasta, "Log_teste_*").SelectMany(File.ReadAllLines).Count(l => l.Contains(marca));
            Assert.Equal(200, linhas);
        }

        [Fact]
        public void DaoUsuarioGuardaLeProcuraAtualizaEApaga()
        {
            Ui.Run(() =>
            {
                DaoUsuario dao = new DaoUsuario();
                foreach (Usuario u in dao.ConsultarUsuarios()) dao.apagar(u.id);
                // The bytes start with the JPEG start marker and end with the end marker, stored
                // as Base64 text.
                string foto = Convert.ToBase64String(new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 });
                Assert.True(dao.Adicionar(new Usuario { id = 1, nome = "Ana Souza", cartao = "00112345", senha = "12", admin = 1, foto = foto }));
                Assert.True(dao.Adicionar(new Usuario { id = 2, nome = "Bruno", cartao = "", senha = "", admin = 0, foto = null }));
                Assert.True(dao.Adicionar(new Usuario { id = 4, nome = "Carla", cartao = "00100001", senha = "", admin = 2, foto = "" }));
                // A second user with an existing id is refused.
                Assert.False(dao.Adicionar(new Usuario { id = 4, nome = "Repetido", cartao = "", senha = "", foto = "" }));
                // Ids 1, 2 and 4 are taken, so the result is 3, the lowest free id, and not 5,
                // which would be the maximum plus one.
                Assert.Equal(3, dao.ProxIdDisponivel());

                Usuario lido = dao.ConsultarUsuario(1);
                Assert.Equal(new object[] { "Ana Souza", "00112345", "12", 1, foto }, new object[] { lido.nome, lido.cartao, lido.senha, lido.admin, lido.foto });
                // A photo saved as null reads back as an empty string.
                Assert.Equal("", dao.ConsultarUsuario(2).foto);
                Assert.Equal(foto, dao.ConsultarFoto("1"));
                // The name search matches part of a name.
                Assert.Equal(new[] { 1 }, dao.ConsultarUsuarioNome("Souz").Select(u => u.id));
                Assert.Equal(4, dao.ConsultarUsuarioCartao("00100001").id);

                lido.nome = "Ana Lima";
                Assert.True(dao.Atualizar(lido));
                Assert.Equal("Ana Lima", dao.ConsultarUsuario(1).nome);
                Assert.True(dao.apagar(2));
                // Deleting a user that is already gone returns false.
                Assert.False(dao.apagar(2));
                Assert.Equal(new[] { 1, 4 }, dao.ConsultarUsuarios().Select(u => u.id));
            });
        }

        [Fact]
        public void LeitorApareceComONomeRegistradoOuOSerial()
        {
            Ui.Run(() =>
            {
                DaoEquipamento dao = new DaoEquipamento();
                Assert.True(dao.Salvar("SN-REG-1", "Portaria"));
                Assert.Equal("Portaria", dao.ConsultarEquipamentoSerial("SN-REG-1"));
                // An unregistered serial comes back unchanged in place of a name.
                Assert.Equal("SN-DESCONHECIDO", dao.ConsultarEquipamentoSerial("SN-DESCONHECIDO"));
            });
        }
    }
}
