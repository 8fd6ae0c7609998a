/*
 * Abstract base: subclasses implement getCmd to produce their command text.
 */
using System;
using System.Text.Json;

namespace Gerenciador_de_Faces.Comando
{
    public abstract class Cmd
    {
        public abstract String getCmd();
    }
}
