/*
 * Reads and writes operator rows through the shared connection. ConsultarOperadores turns every
 * row into an Operador, ordered by name. Autenticar counts the rows that match a name and password
 * pair. Adicionar, Atualizar and apagar go through DaoConexao.Executar and report whether any row
 * changed.
 */
using Gerenciador_de_Faces.Entity;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace Gerenciador_de_Faces.DAO
{
    /// <summary>
    /// Data access for the operador table, in DaoUsuario's manner: errors are written to the
    /// console and give null or false.
    /// </summary>
    public class DaoOperador
    {
        public List<Operador> ConsultarOperadores()
        {
            try
            {
                List<Operador> operadores = new List<Operador>();
                SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand();
                comando.CommandText = "SELECT ID, Nome, Senha from operador order by Nome";
                // The reader is disposed before returning. GetValue(...).ToString() turns a NULL
                // Nome or Senha into an empty string instead of throwing.
                using (SQLiteDataReader item = comando.ExecuteReader())
                {
                    while (item.Read())
                    {
                        operadores.Add(new Operador { id = item.GetInt32(0), nome = item.GetValue(1).ToString(), senha = item.GetValue(2).ToString() });
                    }
                }
                return operadores;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Failure gives null rather than an empty list; frmOperadorConsulta substitutes an
                // empty list itself.
                return null;
            }
        }

        /// <summary>
        /// True when an operator has exactly this name and password.
        /// </summary>
        public bool Autenticar(string nome, string senha)
        {
            // The = comparison uses SQLite's default binary collation, so name and password must
            // match case for case. The count arrives as a long, hence Convert.ToInt32.
            return DaoConexao.Executar("SELECT COUNT(*) from operador WHERE Nome = @nome and Senha = @senha", c => Convert.ToInt32(c.ExecuteScalar()) > 0,
                            ("@nome", nome), ("@senha", senha));
        }

        public bool Adicionar(Operador operador)
        {
            // ID is left out so the table's AUTOINCREMENT assigns it. A name already in use breaks
            // the UNIQUE constraint, and Executar turns that into false.
            return DaoConexao.Executar("Insert Into operador(Nome, Senha) values (@nome, @senha)", c => c.ExecuteNonQuery() > 0,
                            ("@nome", operador.nome), ("@senha", operador.senha));
        }

        public bool Atualizar(Operador operador)
        {
            // Matches by ID, so the name itself can change. Updating an ID that no longer exists
            // gives false, and so does renaming to a name another row already has.
            return DaoConexao.Executar("Update operador Set Nome = @nome, Senha = @senha WHERE ID = @id", c => c.ExecuteNonQuery() > 0,
                            ("@nome", operador.nome), ("@senha", operador.senha), ("@id", operador.id));
        }

        public bool apagar(int id)
        {
            // Gives false when no row had this ID.
            return DaoConexao.Executar("Delete from operador Where ID = @id", c => c.ExecuteNonQuery() > 0, ("@id", id));
        }
    }
}
