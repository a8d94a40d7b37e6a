/*
 * Die Arten der Übertragung und der Konverter; FormMain setzt damit die Eigenschaft Modus.
 */
namespace WelviTix.Enums
{
    /// <summary>
    /// Übertragungsarten (Unterklassen von Transfer.Transfer)
    /// </summary>
    public enum Transfer
    {
        Ftp
    }

    /// <summary>
    /// Konverterarten (Unterklassen von Konverter.Konverter)
    /// </summary>
    public enum Konverter
    {
        Xml,
        Amazon
    }
}
