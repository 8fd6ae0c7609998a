/*
 * Carries whether a user-list query succeeded and on which reader; the constructor's sucesso
 * becomes Retorno.
 */
using System;

namespace Gerenciador_de_Faces.Negocio.Eventos
{
    public class NotificarConsultaLista : EventArgs
    {
        public bool Retorno { get; }
        public string Equipamento { get; }

        public NotificarConsultaLista(bool sucesso, string equipamento)
        {
            Retorno = sucesso;
            Equipamento = equipamento;
        }
    }
}
