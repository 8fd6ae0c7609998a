/*
 * Variant of CmdSendUser whose enrollid and record are ints, so record serializes as a JSON number
 * rather than a string.
 */
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{
    public class CmdSendUserNum : Cmd
    {
        public string cmd { get; set; }
        public int enrollid { get; set; }
        public string name { get; set; }
        public int backupnum { get; set; }
        public int admin { get; set; }
        public int record { get; set; }

        public override string getCmd()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
