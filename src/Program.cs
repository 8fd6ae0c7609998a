/*
 * Starts the Windows Forms application, showing the login dialog only when the operator query
 * returns at least one operator, and opens the main form once access is granted.
 */
using Gerenciador_de_Faces.DAO;
using Gerenciador_de_Faces.Telas;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gerenciador_de_Faces
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool autenticado = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DaoOperador daoOperador = new DaoOperador();
            List<Entity.Operador> lstOperador = daoOperador.ConsultarOperadores();

            // A null or empty operator list skips login entirely; otherwise only DialogResult.OK
            // from frmLogin sets autenticado, and any other result lets Main return without
            // opening frmPrincipal.
            if (lstOperador != null && lstOperador.Count > 0)
            {
                if (new frmLogin().ShowDialog() == DialogResult.OK)
                {
                    autenticado = true;
                }
            }
            else
            {
                autenticado = true;
            }
            if (autenticado)
            {
                Application.Run(new frmPrincipal());
            }
        }
    }
}
