/*
 * Holds ret, result, count, from and to, plus record, a list of Entity.DadoListaUsuario entries.
 */
using System.Collections.Generic;

namespace Gerenciador_de_Faces.Comando
{
    public class RetornoLista
    {
        public string ret { get; set; }
        public bool result { get; set; }
        public int count { get; set; }

        public int from { get; set; }

        public int to { get; set; }

        public List<Entity.DadoListaUsuario> record { get; set; }
    }
}
