/*
 * Carries one reader's key string, set once in the constructor, to handlers of an add-reader
 * notification.
 */
using System;

namespace Gerenciador_de_Faces.Negocio.Eventos
{
    public class NotificarAddEquipamento : EventArgs
    {
        public string Equipamento { get; }

        public NotificarAddEquipamento(string equipamento)
        {
            Equipamento = equipamento;
        }
    }
}
