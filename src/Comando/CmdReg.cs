/*
 * Holds cmd, sn and a Dispositivo; unlike the Cmd subclasses it has no getCmd serializer.
 */
using Gerenciador_de_Faces.Entity;
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{
    class CmdReg
    {
        public string cmd { get; set; }
        public string sn { get; set; }
        public Dispositivo  devinfo { get; set; }
    }
}
