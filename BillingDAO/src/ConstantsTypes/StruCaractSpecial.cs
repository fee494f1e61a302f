namespace BillingDAO.ConstantsTypes
{
  /// <summary>
  /// Caractéristiques spéciales caractères "Accentués" : à CODER en "ISO" à l'écriture et à "DECODER en XML" à la lecture
  /// </summary>
  public class StruCaractSpecial
  {
    /// <summary>
    /// Holds one special accented character together with its ISO-coded form and its XML-decoded
    /// form, so text can be encoded on write and decoded on read.
    /// </summary>
    public string szCaractSpecial;
    public string szIso;
    public string szXml;

    /// <summary>
    /// Does nothing, so every string field stays null until a caller sets it.
    /// </summary>
    public void Initialize()
    { }
  }
}
