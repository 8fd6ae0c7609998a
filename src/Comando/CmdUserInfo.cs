/*
 * Internal command holding one enrollid and backupnum alongside cmd; getCmd serializes these three
 * properties to JSON.
 */
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{
    class CmdUserInfo : Cmd
    {
        public string cmd { get; set; }
        public long enrollid { get; set; }

        public int backupnum { get; set; }
        public override string getCmd()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
