using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gerenciador_de_Faces.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived UI thread (forms are created and pumped there), starts
    /// every run on a fresh database file, and answers message boxes.
    /// </summary>
    public static class Ui
    {
        private static readonly Thread thread;
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> fila = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Ui()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gerenciador_de_Faces.db"));
            thread = new Thread(() => { foreach (Action a in fila.GetConsumingEnumerable()) a(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action corpo)
        {
            Exception erro = null;
            using (ManualResetEventSlim fim = new ManualResetEventSlim())
            {
                fila.Add(() => { try { corpo(); } catch (Exception ex) { erro = ex; } finally { fim.Set(); } });
                fim.Wait();
            }
            if (erro != null) throw new Exception(erro.Message, erro);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds; fails after the time limit.
        /// </summary>
        public static void Esperar(Func<bool> condicao, int segundos = 20)
        {
            DateTime limite = DateTime.Now.AddSeconds(segundos);
            while (!condicao())
            {
                Assert.True(DateTime.Now < limite, "tempo esgotado");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
