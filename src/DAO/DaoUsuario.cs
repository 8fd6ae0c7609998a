/*
 * Reads and writes rows of the SQLite usuario table and maps each row to a Usuario object. Every
 * method gets a command from DaoConexao.ConectarBase and binds its inputs as named parameters.
 * Queries then map columns by position into Usuario, and writes report affected rows. Text columns
 * that are NULL or empty become "", an empty Admin becomes 0, and Foto passes through
 * Utils.ConverteParaHexa on write and Utils.ConverteDeHexa on read. Failures are printed to the
 * console and turned into null, false or 1 instead of being thrown, so callers must check the
 * return value.
 */
using Gerenciador_de_Faces.Entity;
using Gerenciador_de_Faces.Negocio;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace Gerenciador_de_Faces.DAO
{
    public class DaoUsuario
    {
        /// <summary>
        /// Returns all users ordered by ID, an empty list when the table has no rows, or null if
        /// the query or any row mapping throws; the photo column is not selected, so foto is left
        /// unset.
        /// </summary>
        public List<Usuario> ConsultarUsuarios()
        {
            try
            {
                List<Usuario> users = new List<Usuario>();
                SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand();
                comando.CommandText = "SELECT ID, Nome, Cartao, Senha, Admin from usuario order by ID";
                using (SQLiteDataReader item = comando.ExecuteReader())
                {
                    while (item.Read())
                    {
                        Usuario usuario = new Usuario();
                        usuario.id = item.GetInt32(0);
                        // ToString on a NULL column yields "", so NULL and empty text both map to
                        // ""; non-empty text is copied as read.
                        usuario.nome = item.GetValue(1).ToString().Equals("") ? "" : item.GetValue(1).ToString();
                        usuario.cartao = item.GetValue(2).ToString().Equals("") ? "" : item.GetValue(2).ToString();
                        usuario.senha = item.GetValue(3).ToString().Equals("") ? "" : item.GetValue(3).ToString();
                        // An empty or NULL Admin gives 0; otherwise int.Parse runs, and
                        // non-numeric text throws, so the catch discards the whole list and
                        // returns null.
                        usuario.admin = item.GetValue(4).ToString().Equals("") ? 0 : int.Parse(item.GetValue(4).ToString());
                        users.Add(usuario);
                    }
                }
                return users;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Looks up one user by ID, including the photo; when no row matches, the blank Usuario
        /// created below is returned unchanged, and null comes only from an exception.
        /// </summary>
        public Usuario ConsultarUsuario(int id)
        {
            try
            {
                SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand();
                Usuario usuario = new Usuario();
                comando.CommandText = "SELECT ID, Nome, Cartao, Senha, Admin, foto from usuario WHERE Id = @id ";
                comando.Parameters.AddWithValue("@id", id);
                using (SQLiteDataReader item = comando.ExecuteReader())
                {
                    if (item.Read())
                    {
                        usuario.id = item.GetInt32(0);
                        usuario.nome = item.GetValue(1).ToString().Equals("") ? "" : item.GetValue(1).ToString();
                        usuario.cartao = item.GetValue(2).ToString().Equals("") ? "" : item.GetValue(2).ToString();
                        usuario.senha = item.GetValue(3).ToString().Equals("") ? "" : item.GetValue(3).ToString();
                        usuario.admin = item.GetValue(4).ToString().Equals("") ? 0 : int.Parse(item.GetValue(4).ToString());
                        // The stored hex form written by Adicionar and Atualizar is reversed
                        // through Utils.ConverteDeHexa; an empty or NULL column yields "" without
                        // calling it.
                        usuario.foto = item.GetValue(5).ToString().Equals("") ? "" : Utils.ConverteDeHexa(item.GetValue(5).ToString());
                    }
                }
                return usuario;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }

        /// <summary>
        /// Same mapping as ConsultarUsuario but keyed by card text and without the photo; if
        /// several rows share the card, only the first row the reader returns is used.
        /// </summary>
        public Usuario ConsultarUsuarioCartao(string cartao)
        {
            try
            {
                SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand();
                Usuario usuario = new Usuario();
                comando.CommandText = "SELECT ID, Nome, Cartao, Senha, Admin from usuario WHERE Cartao = @cartao ";
                comando.Parameters.AddWithValue("@cartao", cartao);
                using (SQLiteDataReader item = comando.ExecuteReader())
                {
                    if (item.Read())
                    {
                        usuario.id = item.GetInt32(0);
                        usuario.nome = item.GetValue(1).ToString().Equals("") ? "" : item.GetValue(1).ToString();
                        usuario.cartao = item.GetValue(2).ToString().Equals("") ? "" : item.GetValue(2).ToString();
                        usuario.senha = item.GetValue(3).ToString().Equals("") ? "" : item.GetValue(3).ToString();
                        usuario.admin = item.GetValue(4).ToString().Equals("") ? 0 : int.Parse(item.GetValue(4).ToString());

                    }
                }
                return usuario;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }


        /// <summary>
        /// Reads only the Foto column for the given ID; the Usuario object serves only as a holder
        /// for the decoded value.
        /// </summary>
        public string ConsultarFoto(string id)
        {
            try
            {
                SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand();
                Usuario usuario = new Usuario();
                comando.CommandText = "SELECT foto from usuario WHERE ID = @ID ";
                comando.Parameters.AddWithValue("@ID", id);
                using (SQLiteDataReader item = comando.ExecuteReader())
                {
                    if (item.Read())
                    {
                        usuario.foto = item.GetValue(0).ToString().Equals("") ? "" : Utils.ConverteDeHexa(item.GetValue(0).ToString());
                    }
                }
                // Returns the decoded photo, "" when the column is empty or NULL, or null when
                // no row matches.
                return usuario.foto;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }

        /// <summary>
        /// Free-text search: the same input is matched as a substring of Nome, as a substring of
        /// Cartao and as an exact ID, and the three tests are combined with OR. For example, "12"
        /// returns users whose name or card contains "12" plus the user with ID 12. Returns an
        /// empty list when nothing matches and null on any exception.
        /// </summary>
        public List<Usuario> ConsultarUsuarioNome(string nome)
        {
            try
            {
                List<Usuario> users = new List<Usuario>();
                SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand();
                comando.CommandText = "SELECT ID, Nome, Cartao, Senha, Admin from usuario WHERE Nome LIKE " +
                                        " @nome or cartao like @cartao or id = @id ";
                // Wrapping the input in % lets LIKE match anywhere in the text; any % or _ inside
                // the input also acts as a wildcard.
                comando.Parameters.AddWithValue("@nome", "%" + nome + "%");
                comando.Parameters.AddWithValue("@cartao", "%" + nome + "%");
                // Bound without wildcards, so this branch matches only when the input equals the
                // ID.
                comando.Parameters.AddWithValue("@id", nome);
                               

                using (SQLiteDataReader item = comando.ExecuteReader())
                {
                    while (item.Read())
                    {
                        Usuario usuario = new Usuario();
                        usuario.id = item.GetInt32(0);
                        usuario.nome = item.GetValue(1).ToString().Equals("") ? "" : item.GetValue(1).ToString();
                        usuario.cartao = item.GetValue(2).ToString().Equals("") ? "" : item.GetValue(2).ToString();
                        usuario.senha = item.GetValue(3).ToString().Equals("") ? "" : item.GetValue(3).ToString();
                        usuario.admin = item.GetValue(4).ToString().Equals("") ? 0 : int.Parse(item.GetValue(4).ToString());
                        users.Add(usuario);
                    }
                }
                return users;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }

        /// <summary>
        /// Inserts a row with the ID the caller placed in user.id; returns true when a row was
        /// written and false when the insert affects nothing or throws.
        /// </summary>
        public bool Adicionar(Usuario user)
        {
            try
            {
                using (SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand())
                {
                    comando.CommandText = "Insert Into Usuario(ID, Nome, Cartao, Senha, Admin, Foto) values (@id,@nome,@cartao,@senha,@admin, @foto)";
                    comando.Parameters.AddWithValue("@id", user.id);
                    comando.Parameters.AddWithValue("@nome", user.nome);
                    comando.Parameters.AddWithValue("@cartao", user.cartao);
                    comando.Parameters.AddWithValue("@senha", user.senha);
                    comando.Parameters.AddWithValue("@admin", user.admin);
                    // The photo is stored in the form produced by Utils.ConverteParaHexa, which
                    // ConsultarUsuario and ConsultarFoto reverse with Utils.ConverteDeHexa.
                    comando.Parameters.AddWithValue("@foto", Utils.ConverteParaHexa(user.foto));
                    
                    


                    // ExecuteNonQuery returns the number of affected rows, so a single inserted
                    // row gives 1 and makes the result true.
                    return comando.ExecuteNonQuery() > 0;
                    

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Overwrites every column, Foto included, on the row whose ID equals user.id, so any field
        /// left empty in user replaces the stored value. Returns false when no row has that ID
        /// (zero rows affected) or when an exception occurs.
        /// </summary>
        public bool Atualizar(Usuario user)
        {
            try
            {
                using (SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand())
                {
                    // @id is added last, which works because parameters bind by name, not by
                    // position.
                    comando.CommandText = "Update Usuario Set Nome = @nome , Cartao = @cartao, Senha = @senha, Admin = @admin, Foto = @foto WHERE ID = @id";
                    comando.Parameters.AddWithValue("@nome", user.nome);
                    comando.Parameters.AddWithValue("@cartao", user.cartao);
                    comando.Parameters.AddWithValue("@senha", user.senha);
                    comando.Parameters.AddWithValue("@admin", user.admin);
                    comando.Parameters.AddWithValue("@foto", Utils.ConverteParaHexa(user.foto));
                    comando.Parameters.AddWithValue("@id", user.id);
                    

                    return comando.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes by ID; returns true only if a row was removed, and false for an unknown ID or an
        /// exception.
        /// </summary>
        public bool apagar(int id)
        {
            try
            {
                using (SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand())
                {
                    comando.CommandText = "Delete  from Usuario Where ID = @id";
                    comando.Parameters.AddWithValue("@id", id);
                    return comando.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Finds the lowest ID whose successor is unused and returns that successor. Example: with
        /// IDs 1, 2, 3, 5, only rows 3 and 5 lack a successor, MIN gives 3, and 4 is returned; with
        /// 1, 2, 3, it also returns 4. Returns 1 when the reader yields no row or an exception is
        /// raised.
        /// </summary>
        public int ProxIdDisponivel()
        {
            try
            {
                SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand();
                comando.CommandText = "SELECT MIN(ID) +1 AS codigo_nao_utilizado FROM Usuario WHERE(ID + 1) NOT IN(SELECT ID FROM Usuario) ";
                using (SQLiteDataReader item = comando.ExecuteReader())
                {
                    if (item.Read())
                    {
                        return item.GetInt32(0);
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }

        }




    }
}
