namespace Gerenciador_de_Faces.Negocio.Constantes
{
    /// <summary>
    /// What frmUsuario does on saving; Adicionar is the default.
    /// </summary>
    public enum ProcessoCadastro
    {
        Adicionar,
        Atualizar
    }
}
