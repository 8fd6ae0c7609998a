/*
 * Carries a Comando.RetornoUsuario result with the reader it came from, both fixed at
 * construction, for a user-registration notification.
 */
using System;

namespace Gerenciador_de_Faces.Negocio.Eventos
{
    public class NotificarCadastroUsuario : EventArgs
    {
        public Comando.RetornoUsuario Retorno { get; }
        public string Equipamento { get; }

        public NotificarCadastroUsuario(Comando.RetornoUsuario retorno, string equipamento)
        {
            Retorno = retorno;
            Equipamento = equipamento;
        }
    }
}
