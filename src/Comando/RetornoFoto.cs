/*
 * Plain data shape matching RetornoUsuario except that record is a string rather than an int; it
 * does not derive from Cmd.
 */
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{
    public class RetornoFoto
    {
        public string ret { get; set; }
        public string sn { get; set; }
        public bool result { get; set; }

        public int enrollid { get; set; }
        public string name { get; set; }

        public int admin { get; set; }
        public int backupnum { get; set; }
        public string record { get; set; }
    }
}
