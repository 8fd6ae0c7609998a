// Stand-in for a face reader, a device we do not have. It connects to the program's WebSocket
// server and speaks the protocol as the program reads it (src/WebSocket/Mensagem.cs,
// src/Telas/frmPrincipal.cs, src/Comando): it registers with "reg", answers each "cmd" with a
// "ret" of the same name and keeps its people in memory. Every message is printed, one a line.
// Usage: Terminal.exe ws://127.0.0.1:7792/pub/chat SERIAL [FILE]
// FILE holds setuserinfo messages, one a line, applied at start (people already on the reader).
// It runs until it is killed, Ctrl+C is pressed or the connection closes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;

namespace Terminal
{
    class Pessoa
    {
        public string Nome;
        public int Admin;
        public SortedDictionary<int, JToken> Entradas = new SortedDictionary<int, JToken>();
    }

    static class Program
    {
        const int TamanhoPagina = 5;

        static string serial;
        static WebSocket ws;
        static readonly SortedDictionary<long, Pessoa> pessoas = new SortedDictionary<long, Pessoa>();
        static long ultimoId = long.MinValue;
        static int ultimoBackup = int.MinValue;

        static int Main(string[] args)
        {
            if (args.Length < 2 || args.Length > 3)
            {
                Console.Error.WriteLine("uso: Terminal.exe ws://HOST:PORTA/pub/chat SERIAL [ARQUIVO]");
                return 2;
            }
            serial = args[1];
            if (args.Length == 3)
            {
                foreach (var linha in File.ReadAllLines(args[2]))
                {
                    if (linha.Trim().Length == 0) continue;
                    var json = JObject.Parse(linha);
                    if ((string)json["cmd"] == "setuserinfo" && Gravar(json)) continue;
                    Console.WriteLine("# linha ignorada: " + linha);
                }
                Console.WriteLine("# " + pessoas.Count + " pessoa(s), " + Entradas().Count() + " entrada(s) carregadas");
            }

            var fim = new ManualResetEvent(false);
            ws = new WebSocket(args[0]);
            ws.OnOpen += (s, e) => Enviar(new JObject
            {
                ["cmd"] = "reg",
                ["sn"] = serial,
                ["devinfo"] = new JObject { ["modelname"] = "stand-in", ["usersize"] = 3000, ["facesize"] = 3000, ["useduser"] = pessoas.Count }
            });
            ws.OnMessage += (s, e) => Receber(e);
            ws.OnError += (s, e) => Console.WriteLine("# erro: " + e.Message);
            ws.OnClose += (s, e) => { Console.WriteLine("# conexao fechada: " + e.Code + " " + e.Reason); fim.Set(); };
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; fim.Set(); };
            ws.Connect();
            if (ws.ReadyState != WebSocketState.Open)
            {
                Console.Error.WriteLine("# nao conectou em " + args[0]);
                return 1;
            }
            fim.WaitOne();
            if (ws.ReadyState == WebSocketState.Open) ws.Close();
            return 0;
        }

        static void Enviar(JObject json)
        {
            var texto = json.ToString(Formatting.None);
            Console.WriteLine("-> " + texto);
            ws.Send(texto);
        }

        static void Receber(MessageEventArgs e)
        {
            if (!e.IsText) return;
            Console.WriteLine("<- " + e.Data);
            JObject json;
            try { json = JObject.Parse(e.Data); }
            catch (JsonException) { return; }
            var cmd = (string)json["cmd"];
            if (cmd == null) return;
            JObject r;
            try { lock (pessoas) r = Responder(cmd, json); }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
            {
                Console.WriteLine("# comando invalido: " + ex.Message);
                r = new JObject { ["ret"] = cmd, ["sn"] = serial, ["result"] = false };
            }
            Enviar(r);
        }

        static IEnumerable<KeyValuePair<long, int>> Entradas()
        {
            return pessoas.SelectMany(p => p.Value.Entradas.Keys.Select(b => new KeyValuePair<long, int>(p.Key, b)));
        }

        static bool Gravar(JObject json)
        {
            var id = (long?)json["enrollid"];
            var backup = (int?)json["backupnum"];
            if (id == null || backup == null) return false;
            if (!pessoas.TryGetValue(id.Value, out var p)) pessoas[id.Value] = p = new Pessoa();
            p.Nome = (string)json["name"] ?? p.Nome;
            p.Admin = (int?)json["admin"] ?? p.Admin;
            p.Entradas[backup.Value] = json["record"]?.DeepClone() ?? JValue.CreateNull();
            return true;
        }

        static JObject Responder(string cmd, JObject json)
        {
            var r = new JObject { ["ret"] = cmd, ["sn"] = serial, ["result"] = true };
            var id = (long?)json["enrollid"];
            var backup = (int?)json["backupnum"];
            switch (cmd)
            {
                case "disabledevice":
                case "enabledevice":
                    break;
                case "getuserlist":
                    if ((bool?)json["stn"] ?? true) { ultimoId = long.MinValue; ultimoBackup = int.MinValue; }
                    var todas = Entradas().ToList();
                    int de = todas.Count(k => k.Key < ultimoId || k.Key == ultimoId && k.Value <= ultimoBackup);
                    var pagina = todas.Skip(de).Take(TamanhoPagina).ToList();
                    if (pagina.Count > 0) { ultimoId = pagina.Last().Key; ultimoBackup = pagina.Last().Value; }
                    r["count"] = pagina.Count;
                    r["from"] = de;
                    r["to"] = pagina.Count > 0 ? de + pagina.Count - 1 : de;
                    r["record"] = new JArray(pagina.Select(k => new JObject
                    {
                        ["enrollid"] = k.Key,
                        ["admin"] = pessoas[k.Key].Admin.ToString(),
                        ["backupnum"] = k.Value
                    }));
                    break;
                case "getuserinfo":
                    r["enrollid"] = id;
                    r["backupnum"] = backup;
                    if (id != null && backup != null && pessoas.TryGetValue(id.Value, out var p) && p.Entradas.TryGetValue(backup.Value, out var rec))
                    {
                        r["name"] = p.Nome;
                        r["admin"] = p.Admin;
                        r["record"] = backup != 50 && rec.Type == JTokenType.String && long.TryParse((string)rec, out var n) ? n : rec;
                    }
                    else r["result"] = false;
                    break;
                case "setuserinfo":
                    r["result"] = Gravar(json);
                    r["enrollid"] = id;
                    r["backupnum"] = backup;
                    break;
                case "deleteuser":
                    r["result"] = id != null && pessoas.Remove(id.Value);
                    r["enrollid"] = id;
                    r["backupnum"] = backup;
                    break;
                case "cleanuser":
                    pessoas.Clear();
                    break;
                default:
                    r["result"] = false;
                    break;
            }
            return r;
        }
    }
}
