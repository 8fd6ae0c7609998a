/*
 * Carries a reader's connected flag and its key string, both set once, for status-change handlers.
 */
using System;

namespace Gerenciador_de_Faces.Negocio.Eventos
{
    public class NotificarStatusEquipamentoEventArgs : EventArgs
    {
        public bool Conectado { get; }
        public string Equipamento { get; }

        public NotificarStatusEquipamentoEventArgs(bool conectado, string equipamento)
        {
            Conectado = conectado;
            Equipamento = equipamento;
        }
    }
}
