/*
 * Lazily opens one SQLite connection to Gerenciador_de_Faces.db in the program's base directory
 * and makes sure the usuario, operador and equipamento tables exist. The connection is then cached
 * in a static field that every caller shares. Executar builds a command on that shared connection,
 * binds the named parameters, and lets the caller's delegate run the command and turn its outcome
 * into a bool.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace Gerenciador_de_Faces.DAO
{
    /// <summary>
    /// Hands out one shared open connection to the database file beside the program, creating
    /// the file and its tables when they are missing.
    /// </summary>
    public class DaoConexao
    {
        /// <summary>
        /// Stays null until the first successful ConectarBase. After that, every caller gets this
        /// same object, and nothing here closes it.
        /// </summary>
        private static SQLiteConnection conexao;
        private static readonly object trava = new object();

        public static SQLiteConnection ConectarBase()
        {
            // The lock keeps two threads from each opening a connection and running the CREATE
            // statements at the same time.
            lock (trava)
            {
                if (conexao == null)
                {
                    string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gerenciador_de_Faces.db");
                    SQLiteConnection nova = new SQLiteConnection("Data Source=" + arquivo);
                    nova.Open();
                    using (SQLiteCommand comando = nova.CreateCommand())
                    {
                        // IF NOT EXISTS lets this run against an existing file without touching
                        // its data. Nome in operador is UNIQUE, so a second operator with the same
                        // name fails to insert.
                        comando.CommandText =
                            "CREATE TABLE IF NOT EXISTS usuario (ID INTEGER PRIMARY KEY, Nome TEXT, Cartao TEXT, Senha TEXT, Admin INTEGER, Foto TEXT);" +
                            "CREATE TABLE IF NOT EXISTS operador (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nome TEXT UNIQUE, Senha TEXT);" +
                            "CREATE TABLE IF NOT EXISTS equipamento (Serial TEXT PRIMARY KEY, Nome TEXT);";
                        comando.ExecuteNonQuery();
                    }
                    // Assigned only after the tables are created, so if Open or the CREATE throws,
                    // conexao stays null and the next call starts over.
                    conexao = nova;
                }
                return conexao;
            }
        }

        /// <summary>
        /// Runs one parameterised command; any error is written to the console and gives false.
        /// </summary>
        internal static bool Executar(string sql, Func<SQLiteCommand, bool> acao, params (string nome, object valor)[] parametros)
        {
            try
            {
                // Only the command is disposed; the shared connection stays open for later calls.
                using (SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand())
                {
                    comando.CommandText = sql;
                    foreach (var p in parametros)
                    {
                        // Each name must match a placeholder in sql, such as "@serial".
                        comando.Parameters.AddWithValue(p.nome, p.valor);
                    }
                    // The delegate decides what counts as success, for example ExecuteNonQuery() >
                    // 0 for writes or a count above zero for lookups.
                    return acao(comando);
                }
            }
            catch (Exception ex)
            {
                // This catch also takes connection errors and exceptions thrown inside acao, so a
                // caller cannot tell a failure from a legitimate false.
                Console.WriteLine(ex.Message);
                return false;
            }
        }
    }
}
