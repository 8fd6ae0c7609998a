/*
 * Same fields as CmdSendUserNum but with a long enrollid and a string record; getCmd serializes
 * all six properties to JSON.
 */
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{
    public class CmdSendUser : Cmd
    {

        public string cmd { get; set; }
        public long enrollid { get; set; }
        public string name { get; set; }
        public int backupnum { get; set; }
        public int admin { get; set; }
        public string record { get; set; }

        public override string getCmd()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
