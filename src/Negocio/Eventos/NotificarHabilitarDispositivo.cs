/*
 * Carries an enabled flag and the reader it concerns, both set only in the constructor and
 * read-only afterwards.
 */
using System;

namespace Gerenciador_de_Faces.Negocio.Eventos
{
    public class NotificarHabilitarDispositivo : EventArgs
    {
        public bool Habilitado { get; }
        public string Equipamento { get; }

        public NotificarHabilitarDispositivo(bool habilitar, string equipamento)
        {
            Habilitado = habilitar;
            Equipamento = equipamento;
        }
    }
}
