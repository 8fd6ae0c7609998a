/*
 * Holds ret, a boolean result and cloudtime text; because it is a Cmd, getCmd serializes it to
 * JSON.
 */
using Gerenciador_de_Faces.Entity;
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{
    class RetornoCMD : Cmd
    {
        public string ret { get; set; }
        public bool result { get; set; }
        public string cloudtime { get; set; }

        public override string getCmd()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
