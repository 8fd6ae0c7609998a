/*
 * Relays device notifications from Mensagem to subscribers, usually the main form. Each Notificar
 * method wraps its arguments in the matching event-args object and raises the corresponding event.
 * The sender passed is the Type of frmPrincipal, not a form instance, so handlers cannot use the
 * sender to reach a specific window. Raising is synchronous on the caller's thread, which for
 * Mensagem is the WebSocket session's thread rather than the UI thread. Handlers that update
 * controls therefore have to marshal the call to the UI thread themselves.
 */
using Gerenciador_de_Faces.Negocio.Eventos;
using System;
namespace Gerenciador_de_Faces.WebSocket
{
    public class ServerRetorno
    {
        /// <summary>
        /// One event per kind of device notification; each has exactly one Notificar method that
        /// raises it.
        /// </summary>
        public event EventHandler<NotificarAddEquipamento> OnNotificarAddEquipamento;
        public event EventHandler<NotificarStatusEquipamentoEventArgs> OnNotificarStatusEquipamento;
        public event EventHandler<NotificarHabilitarDispositivo> OnNotificarHabilitarDispositivo;
        public event EventHandler<NotificarConsultaLista> OnNotificarConsultaLista;
        public event EventHandler<NotificarRetornoUsuario> OnNotificarRetornoUsuario;
        public event EventHandler<NotificarCadastroUsuario> OnNotificarCadastroUsuario;
        public event EventHandler<NotificarException> OnNotificarException;


        public void NotificarAddEquipamento(string equipamento)
        {
            NotificarAddEquipamento evt = new NotificarAddEquipamento(equipamento);
            // The null-conditional Invoke makes every Notificar method a no-op while the event has
            // no subscribers.
            OnNotificarAddEquipamento?.Invoke(typeof(Telas.frmPrincipal), evt);
        }

        public void NotificarStatusEquipamento(bool conectado, string equipamento)
        {
            NotificarStatusEquipamentoEventArgs evt = new NotificarStatusEquipamentoEventArgs(conectado, equipamento);
            OnNotificarStatusEquipamento?.Invoke(typeof(Telas.frmPrincipal), evt);
        }

        public void NotificarHabilitarDispositivo(bool habilitar, string equipamento)
        {
            NotificarHabilitarDispositivo evt = new NotificarHabilitarDispositivo(habilitar, equipamento);
            OnNotificarHabilitarDispositivo?.Invoke(typeof(Telas.frmPrincipal), evt);
        }

        public void NotificarConsultaLista(bool sucesso, string equipamento)
        {
            NotificarConsultaLista evt = new NotificarConsultaLista(sucesso, equipamento);
            OnNotificarConsultaLista?.Invoke(typeof(Telas.frmPrincipal), evt);
        }

        public void NotificarRetornoUsuario(bool retorno, Entity.Usuario user, string equipamento)
        {
            NotificarRetornoUsuario evt = new NotificarRetornoUsuario(retorno, user, equipamento);
            OnNotificarRetornoUsuario?.Invoke(typeof(Telas.frmPrincipal), evt);
        }

        public void NotificarCadastroUsuario(Comando.RetornoUsuario retorno, string equipamento)
        {
            NotificarCadastroUsuario evt = new NotificarCadastroUsuario(retorno, equipamento);
            OnNotificarCadastroUsuario?.Invoke(typeof(Telas.frmPrincipal), evt);
        }

        /// <summary>
        /// Mensagem calls this from every catch block, so subscribers receive only the exception
        /// message text, without its type or stack trace.
        /// </summary>
        public void NotificarExceptionUsuario(string msgException)
        {
            NotificarException evt = new NotificarException(msgException);
            OnNotificarException?.Invoke(typeof(Telas.frmPrincipal), evt);
        }
    }
}
