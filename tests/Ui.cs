using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

        /// <summary>
        /// Runs abrir, which shows a modal form; once a form that qual picks is open, dentro runs on it and must close it.
        /// </summary>
        public static void Modal(Action abrir, Func<Form, bool> qual, Action<Form> dentro)
        {
            Exception erro = null;
            bool visto = false;
            DateTime limite = DateTime.Now.AddSeconds(20);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && qual(f));
                    if (form == null && DateTime.Now < limite) return;
                    timer.Stop();
                    if (form == null)
                    {
                        // Another modal form is in the way: close it rather than hang.
                        erro = new TimeoutException("o formulário esperado não apareceu");
                        Form outro = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                        if (outro != null) outro.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    visto = true;
                    // An exception escaping a timer tick ends the process under Mono, and the form must close.
                    try { dentro(form); }
                    catch (Exception ex) { erro = ex; form.DialogResult = DialogResult.Cancel; }
                };
                timer.Start();
                abrir();
            }
            if (erro != null) throw new Exception(erro.Message, erro);
            Assert.True(visto, "nenhum formulário modal apareceu");
        }

        /// <summary>
        /// Runs acao, answers the message box it shows with resposta and returns the message (Mono's MessageBoxForm).
        /// </summary>
        public static string Responder(DialogResult resposta, Action acao)
        {
            string texto = null;
            Modal(acao, f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm", f =>
            {
                texto = Campo<string>(f, "msgbox_text");
                f.DialogResult = resposta;
            });
            return texto;
        }

        /// <summary>
        /// A private field of an object, such as a form's control.
        /// </summary>
        public static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }
    }
}
