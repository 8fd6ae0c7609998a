/*
 * Handles one device's WebSocket session: device-initiated messages carrying "cmd" are
 * acknowledged, and "ret" messages are replies to commands this side sent through enviarComando. A
 * "reg" command identifies the device, registers this session in the connection dictionary exposed
 * by frmPrincipal.getConexoes under the serial returned by DaoEquipamento, and from then on fills
 * equipamento, which labels every log line and event. Replies are dispatched by their "ret" name
 * and turned into ServerRetorno notifications. A "getuserlist" reply starts a paging loop that
 * keeps requesting the next page and merges each page into mapUsuario until a reply reports a
 * count of "0". Exceptions are caught in each handler and reported through
 * NotificarExceptionUsuario and the command log instead of propagating to the server.
 */
using Gerenciador_de_Faces.Comando;
using Gerenciador_de_Faces.DAO;
using Gerenciador_de_Faces.Entity;
using Gerenciador_de_Faces.Negocio;
using Gerenciador_de_Faces.Negocio.Constantes;
using Gerenciador_de_Faces.Negocio.Eventos;
using Gerenciador_de_Faces.Telas;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.Json;
using System.Threading;
using WebSocketSharp;
using WebSocketSharp.Server;
namespace Gerenciador_de_Faces.WebSocket
{
    /// <summary>
    /// WebSocketSharp gives each session its own behavior instance, so the fields below belong to
    /// one device connection.
    /// </summary>
    public class Mensagem : WebSocketBehavior
    {

        /// <summary>
        /// Stays empty until a "reg" command is processed, so events raised earlier, such as the
        /// one in OnOpen, carry an empty serial.
        /// </summary>
        private string equipamento = "";
        public ServerRetorno svRetorno;
        /// <summary>
        /// Never created in this class: montarMapUsuario adds users only when a caller has assigned
        /// a dictionary, otherwise the parsed pages are discarded.
        /// </summary>
        public Dictionary<long, Usuario> mapUsuario;
        public Mensagem(ServerRetorno svRetorno)
        {
            this.svRetorno = svRetorno;
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            try
            {
                // Logging of raw incoming data is skipped until the device has identified itself
                // with "reg".
                if (!equipamento.Equals(""))
                {
                    LogComandos.getInstance().GravarLog("Retorno : " + e.Data, equipamento);
                }
                // Non-JSON text makes JObject.Parse throw, which lands in the catch below.
                var json = JObject.Parse(e.Data);
                if (json["cmd"] != null)
                {

                    if (json["cmd"].ToString().Equals("reg"))
                    {
                        // The serial sent by the device is replaced by the value DaoEquipamento
                        // returns for it, and that value becomes the dictionary key and the event
                        // label.
                        CmdReg comando = JsonSerializer.Deserialize<CmdReg>(e.Data);
                        comando.sn = new DaoEquipamento().ConsultarEquipamentoSerial(comando.sn);
                        LogComandos.getInstance().GravarLog("Equipamento Conectado: " + comando.sn);
                        // The session is stored before NotificarAddEquipamento fires, so handlers
                        // of that event can already find it in frmPrincipal.getConexoes under the
                        // serial.
                        AdicionarConexao(comando);
                        Thread.Sleep(30);
                        equipamento = comando.sn;
                        svRetorno.NotificarAddEquipamento(comando.sn);
                    }
                    // Every "cmd" message, "reg" included, is answered with its own name in "ret",
                    // result true and the local time formatted as "yyyy-MM-dd HH:mm:ss".
                    RetornoCMD ret = new RetornoCMD();
                    ret.ret = json["cmd"].ToString();
                    ret.result = true;
                    ret.cloudtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    enviarComando(ret);
                    // Returning here means a message containing both "cmd" and "ret" is handled
                    // only as a command; messages with neither key are ignored.
                    return;
                }
                if (json["ret"] != null)
                {
                    tratarRetorno(e, json);
                    return;
                }

            }
            catch (Exception ex)
            {
                svRetorno.NotificarExceptionUsuario(ex.Message);
                LogComandos.getInstance().GravarLog("EXCEPTION - OnMessage: " + ex.Message);
            }

        }

        /// <summary>
        /// Each reply name is tested by a separate if, but the names differ, so at most one branch
        /// runs; the final trace runs for every reply. A missing "result", "count" or "backupnum"
        /// key throws and is caught below.
        /// </summary>
        private void tratarRetorno(MessageEventArgs e, JObject json)
        {
            try
            {
                Trace.WriteLine(DateTime.Now.ToString("dd/MM/yyy hh:mm:ss fff") + " tratarRetorno ");
                if (json["ret"].ToString().Equals("getuserlist"))
                {
                    // A JSON boolean true prints as "True" through JToken.ToString, which is why
                    // the exact string "True" is compared here.
                    if (json["result"].ToString().Equals("True"))
                    {
                        // A count of "0" marks the end of paging; any other count merges the page
                        // and sends "getuserlist" again with stn set to false, repeating until an
                        // empty page arrives.
                        if (json["count"].ToString().Equals("0"))
                        {
                            svRetorno.NotificarConsultaLista(true, equipamento);
                            LogComandos.getInstance().GravarLog("Fim da consulta lista", equipamento);
                        }
                        else
                        {
                            RetornoLista listaRet = JsonSerializer.Deserialize<RetornoLista>(e.Data);
                            montarMapUsuario(listaRet);
                            CmdGet cmdGet = new CmdGet();
                            cmdGet.cmd = "getuserlist";
                            cmdGet.stn = false;
                            enviarComando(cmdGet);
                            LogComandos.getInstance().GravarLog("Consultando lista", equipamento);
                        }

                    }
                    else
                    {
                        LogComandos.getInstance().GravarLog("Falha ao pedir a lista : " + e.Data, equipamento);
                    }
                }

                if (json["ret"].ToString().Equals("getuserinfo"))
                {
                    if (json["result"].ToString().Equals("True"))
                    {
                        //Senha
                        if (json["backupnum"].ToString().Equals(((int)BackupNum.Senha).ToString()))
                        {
                            RetornoUsuario userRet = JsonSerializer.Deserialize<RetornoUsuario>(e.Data);
                            Usuario user = new Usuario();
                            user.id = userRet.enrollid;
                            user.nome = userRet.name;
                            user.admin = userRet.admin;
                            // For password and card the record is stored as its text form, while
                            // the photo branch below assigns the record from RetornoFoto as is.
                            user.senha = userRet.record.ToString();
                            svRetorno.NotificarRetornoUsuario(userRet.result, user, equipamento);
                        }

                        //Cartao
                        if (json["backupnum"].ToString().Equals(((int)BackupNum.Cartao).ToString()))
                        {
                            RetornoUsuario userRet = JsonSerializer.Deserialize<RetornoUsuario>(e.Data);
                            Usuario user = new Usuario();
                            user.id = userRet.enrollid;
                            user.nome = userRet.name;
                            user.admin = userRet.admin;
                            user.cartao = userRet.record.ToString();
                            svRetorno.NotificarRetornoUsuario(userRet.result, user, equipamento);
                        }

                        //Foto
                        if (json["backupnum"].ToString().Equals(((int)BackupNum.Foto).ToString()))
                        {
                            RetornoFoto userRet = JsonSerializer.Deserialize<RetornoFoto>(e.Data);
                            Usuario user = new Usuario();
                            user.id = userRet.enrollid;
                            user.nome = userRet.name;
                            user.admin = userRet.admin;
                            user.foto = userRet.record;
                            svRetorno.NotificarRetornoUsuario(userRet.result, user, equipamento);
                        }
                    }
                    else
                    {
                        // On failure the notification carries a Usuario holding only id and name.
                        RetornoUsuario userRet = JsonSerializer.Deserialize<RetornoUsuario>(e.Data);
                        svRetorno.NotificarRetornoUsuario(userRet.result, new Usuario { id = userRet.enrollid, nome = userRet.name}, equipamento);
                    }
                }

                if (json["ret"].ToString().Equals("setuserinfo"))
                {
                    RetornoUsuario userRet = JsonSerializer.Deserialize<RetornoUsuario>(e.Data);
                    // setuserinfo and deleteuser both report through NotificarCadastroUsuario with
                    // the deserialized RetornoUsuario.
                    svRetorno.NotificarCadastroUsuario(userRet, equipamento);
                    Trace.WriteLine(DateTime.Now.ToString("dd/MM/yyy hh:mm:ss fff") + "- > setuserinfo");
                }
                if (json["ret"].ToString().Equals("deleteuser"))
                {
                    RetornoUsuario userRet = JsonSerializer.Deserialize<RetornoUsuario>(e.Data);
                    svRetorno.NotificarCadastroUsuario(userRet, equipamento);
                    Trace.WriteLine(DateTime.Now.ToString("dd/MM/yyy hh:mm:ss fff") + "- > disabledevice");
                }

                if (json["ret"].ToString().Equals("disabledevice"))
                {
                    // Lowercasing accepts "True" and "true"; a failed disable or enable raises no
                    // event.
                    if (json["result"].ToString().ToLower().Equals("true"))
                    {
                        svRetorno.NotificarHabilitarDispositivo(false, equipamento);
                    }

                }

                if (json["ret"].ToString().Equals("enabledevice"))
                {
                    Trace.WriteLine("enabledevice");
                    if (json["result"].ToString().ToLower().Equals("true"))
                    {
                        svRetorno.NotificarHabilitarDispositivo(true, equipamento);
                    }
                }
                Trace.WriteLine(DateTime.Now.ToString("dd /MM/yyy hh:mm:ss fff") + "- > " + json["ret"].ToString());

            }
            catch (Exception ex)
            {
                svRetorno.NotificarExceptionUsuario(ex.Message);
                LogComandos.getInstance().GravarLog("EXCEPTION - tratarRetorno: " + ex.Message);
            }
        }

        protected override void OnOpen()
        {
            Trace.WriteLine("OnOpen executado");
            // OnOpen runs before the device sends "reg", so equipamento is still empty in this
            // status notification.
            svRetorno.NotificarStatusEquipamento(true, equipamento);
            LogComandos.getInstance().GravarLog("Equipamento Conectado!");
        }

        /// <summary>
        /// Under the lock, an existing entry for the serial is overwritten, so a device that
        /// reconnects is mapped to its newest session rather than the old one.
        /// </summary>
        private void AdicionarConexao(CmdReg comando)
        {
            try
            {
                Trace.WriteLine("AdicionarConexao executado");
                // The lock is taken on the dictionary object itself, making the
                // contains-then-write pair atomic only with respect to other code that locks the
                // same object.
                lock (frmPrincipal.getConexoes())
                {
                    if (frmPrincipal.getConexoes().ContainsKey(comando.sn))
                    {
                        frmPrincipal.getConexoes()[comando.sn] = this;
                    }
                    else
                    {

                        frmPrincipal.getConexoes().TryAdd(comando.sn, this);
                    }
                }
            }
            catch(Exception ex)
            {
                svRetorno.NotificarExceptionUsuario(ex.Message);
                LogComandos.getInstance().GravarLog("EXCEPTION - AdicionarConexao: " + ex.Message);
            }
        }

        /// <summary>
        /// Send failures are reported and logged but not rethrown, so callers cannot detect that a
        /// command was not delivered.
        /// </summary>
        public void enviarComando(Cmd comando)
        {
            try
            {
                LogComandos.getInstance().GravarLog("Enviar comando! " + comando.getCmd(), equipamento);
                Send(comando.getCmd());
                LogComandos.getInstance().GravarLog("Comando Enviado! " + comando.getCmd(), equipamento);
            }
            catch (Exception ex)
            {
                svRetorno.NotificarExceptionUsuario(ex.Message);
                LogComandos.getInstance().GravarLog("EXCEPTION - enviarComando: " + ex.Message);
            }
        }

        /// <summary>
        /// The device may list one enrollid several times, once per backupnum; an existing entry is
        /// taken out and re-added so its flags accumulate. Example: records (5, Cartao) and (5,
        /// Foto) yield one Usuario with possuiCartao and possuiFoto both true.
        /// </summary>
        private void montarMapUsuario(RetornoLista listaRet)
        {
            try
            {
                foreach(DadoListaUsuario dado in listaRet.record)
                {
                    Usuario user = new Usuario();
                    user.id = dado.enrollid;
                    // An empty admin string is read as 0; a non-numeric value throws
                    // FormatException, which stops processing the rest of this page.
                    user.admin = Int32.Parse(dado.admin.Equals("") ? "0" : dado.admin);
                    if (mapUsuario != null && mapUsuario.ContainsKey(dado.enrollid))
                    {
                        // When the user already exists, the object just built is replaced by the
                        // stored one, so the admin value parsed from this record is not applied.
                        user = mapUsuario[dado.enrollid];
                        mapUsuario.Remove(dado.enrollid);
                    }
                    switch (dado.backupnum)
                    {
                        case (int)BackupNum.Cartao:
                            user.possuiCartao = true;
                            break;
                        case (int)BackupNum.Foto:
                            user.possuiFoto = true;
                            break;
                        case (int)BackupNum.Senha:
                            user.possuiSenha = true;
                            break;
                        default:
                            break;

                    }
                    if (mapUsuario != null) {
                        mapUsuario.Add(dado.enrollid, user);
                    }
                }
            }
            catch (Exception ex)
            {
                svRetorno.NotificarExceptionUsuario(ex.Message);
                LogComandos.getInstance().GravarLog("EXCEPTION - montarMapUsuario: " + ex.Message);
            }
        }

        protected override void OnClose(CloseEventArgs e)
        {
            Trace.WriteLine("On close executado");
            // The disconnect event is labelled with the serial learned from "reg", or with an
            // empty string if the device never registered.
            svRetorno.NotificarStatusEquipamento(false, equipamento);
            LogComandos.getInstance().GravarLog("Equipamento Desconectado! "+e.ToString(), equipamento);
            Context.WebSocket.Close(CloseStatusCode.Undefined);
        }



    }
}
