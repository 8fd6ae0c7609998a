/*
 * Carries a success flag, the Usuario involved and the reader it came from, all three read-only
 * after construction.
 */
using System;

namespace Gerenciador_de_Faces.Negocio.Eventos
{
    public class NotificarRetornoUsuario : EventArgs
    {
        public bool Retorno { get; }
        public Entity.Usuario User { get; }
        public string Equipamento { get; }

        public NotificarRetornoUsuario(bool retorno, Entity.Usuario user, string equipamento)
        {
            Retorno = retorno;
            User = user;
            Equipamento = equipamento;
        }
    }
}
