namespace Gerenciador_de_Faces.Negocio.Constantes
{
    /// <summary>
    /// The operation running on a reader.
    /// </summary>
    public enum ProcessoComunicacao
    {
        Nenhum,
        BuscarListaUsuario,
        ReceberLista,
        EnviarLista,
        ExcluirSelecionados
    }
}
