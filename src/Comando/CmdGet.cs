/*
 * Holds cmd and stn; getCmd serializes them to JSON under those exact property names.
 */
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{

    public class CmdGet : Cmd
    {
        public string cmd { get; set; }
        public bool stn { get; set; }

        public override string getCmd()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
