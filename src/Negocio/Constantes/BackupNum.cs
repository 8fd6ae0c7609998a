namespace Gerenciador_de_Faces.Negocio.Constantes
{
    /// <summary>
    /// The backup numbers a reader uses for each kind of entry of a person.
    /// </summary>
    public enum BackupNum
    {
        Senha = 10,
        Cartao = 11,
        Foto = 50
    }
}
