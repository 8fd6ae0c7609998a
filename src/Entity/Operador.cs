namespace Gerenciador_de_Faces.Entity
{
    /// <summary>
    /// An operator who may log in to the program.
    /// </summary>
    public class Operador
    {
        public int id { get; set; }
        public string nome { get; set; }
        public string senha { get; set; }
    }
}
