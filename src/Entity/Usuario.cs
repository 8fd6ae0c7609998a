namespace Gerenciador_de_Faces.Entity
{
    /// <summary>
    /// A person, in the database or on a reader; foto is the JPEG as base64 and admin is 0 User,
    /// 1 Admin or 2 Super User.
    /// </summary>
    public class Usuario
    {
        public int id { get; set; }
        public string nome { get; set; }
        public string cartao { get; set; }
        public string senha { get; set; }
        public string foto { get; set; }
        public int admin { get; set; }
        public bool possuiCartao { get; set; }
        public bool possuiSenha { get; set; }
        public bool possuiFoto { get; set; }
    }
}
