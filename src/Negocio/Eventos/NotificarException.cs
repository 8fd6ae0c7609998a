/*
 * Carries an exception's message text to event handlers; it is set once and read-only afterwards.
 */
using System;

namespace Gerenciador_de_Faces.Negocio.Eventos
{
    public class NotificarException : EventArgs
    {
        public string MsgException { get; }

        public NotificarException(string msgException)
        {
            MsgException = msgException;
        }
    }
}
