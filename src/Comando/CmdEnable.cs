/*
 * Holds a single cmd field; getCmd serializes the whole object to JSON with System.Text.Json.
 */
using System;
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{
    public class CmdEnable : Cmd
    {
        public String cmd { get; set; }

        public override string getCmd()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
