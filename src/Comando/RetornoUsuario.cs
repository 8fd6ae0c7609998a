/*
 * Plain data shape holding ret, sn and result alongside enrollid, name, admin, backupnum and an
 * integer record; RetornoFoto differs only in the type of record.
 */
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{
    public class RetornoUsuario
    {
        public string ret { get; set; }
        public string sn { get; set; }
        public bool result { get; set; }

        public int enrollid { get; set; }

        public string name { get; set; }
        public int admin { get; set; }
        public int backupnum { get; set; }
        public int record { get; set; }
    }
}
