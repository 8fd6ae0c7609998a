using System;
using System.IO;

namespace Gerenciador_de_Faces.Negocio
{
    /// <summary>
    /// Writes time-stamped lines to the files of the Log folder beside the program: one general
    /// file and one per reader. Called from socket threads and the UI thread, so writes take a lock.
    /// </summary>
    public class LogComandos
    {
        private static readonly LogComandos instancia = new LogComandos();
        private readonly object trava = new object();
        private readonly string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static LogComandos getInstance()
        {
            return instancia;
        }

        public void GravarLog(string texto)
        {
            GravarLog(texto, "Geral");
        }

        public void GravarLog(string texto, string equipamento)
        {
            lock (trava)
            {
                Directory.CreateDirectory(pasta);
                string arquivo = Path.Combine(pasta, "Log_" + equipamento + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                File.AppendAllText(arquivo, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff") + " " + texto + Environment.NewLine);
            }
        }
    }
}
