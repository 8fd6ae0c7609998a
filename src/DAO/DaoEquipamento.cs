using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace Gerenciador_de_Faces.DAO
{
    /// <summary>
    /// Data access for the equipamento table: the name given to each reader serial.
    /// </summary>
    public class DaoEquipamento
    {
        /// <summary>
        /// The name registered for this serial, or the serial itself when none is, since the
        /// result keys the reader on the main screen.
        /// </summary>
        public string ConsultarEquipamentoSerial(string sn)
        {
            try
            {
                using (SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand())
                {
                    comando.CommandText = "SELECT Nome from equipamento WHERE Serial = @serial";
                    comando.Parameters.AddWithValue("@serial", sn);
                    object nome = comando.ExecuteScalar();
                    return nome == null || nome.ToString().Trim().Equals("") ? sn : nome.ToString();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return sn;
            }
        }

        /// <summary>
        /// Every registered reader, serial to name, ordered by serial; null when the query fails.
        /// </summary>
        public Dictionary<string, string> ConsultarEquipamentos()
        {
            try
            {
                Dictionary<string, string> equipamentos = new Dictionary<string, string>();
                SQLiteCommand comando = DaoConexao.ConectarBase().CreateCommand();
                comando.CommandText = "SELECT Serial, Nome from equipamento order by Serial";
                using (SQLiteDataReader item = comando.ExecuteReader())
                {
                    while (item.Read())
                    {
                        equipamentos.Add(item.GetString(0), item.GetValue(1).ToString());
                    }
                }
                return equipamentos;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Registers the serial with this name, or renames it when it is already registered.
        /// </summary>
        public bool Salvar(string serial, string nome)
        {
            return DaoConexao.Executar("Insert or Replace Into equipamento(Serial, Nome) values (@serial, @nome)", c => c.ExecuteNonQuery() > 0,
                                        ("@serial", serial), ("@nome", nome));
        }

        public bool apagar(string serial)
        {
            return DaoConexao.Executar("Delete from equipamento Where Serial = @serial", c => c.ExecuteNonQuery() > 0, ("@serial", serial));
        }
    }
}
