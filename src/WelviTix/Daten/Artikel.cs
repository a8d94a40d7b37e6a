namespace WelviTix.Daten
{
	/// <summary>
	/// Artikel
	/// </summary>
	public class Artikel : Daten

	{
		public Artikel()
		{
		}
	}
}
