namespace ORATHOR.MenuPrincipal
{
    /// <summary>
    /// Codes of BrariTorException (GarlaVan) that the launchers raise. Each value is the position of
    /// the message in BrariTorException's list, so FicheroNoExiste shows "no existe el fichero".
    /// </summary>
    public enum Errores
    {
        FicheroNoExiste = 6
    }
}
