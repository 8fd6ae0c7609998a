namespace Gerenciador_de_Faces.Entity
{
    /// <summary>
    /// One record of a reader's getuserlist reply; admin comes as text.
    /// </summary>
    public class DadoListaUsuario
    {
        public int enrollid { get; set; }
        public string admin { get; set; }
        public int backupnum { get; set; }
    }
}
