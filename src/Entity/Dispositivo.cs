namespace Gerenciador_de_Faces.Entity
{
    /// <summary>
    /// The devinfo object of a reader's "reg" message; its fields are not read.
    /// </summary>
    public class Dispositivo
    {
    }
}
