namespace WelviTix.Daten
{
	/// <summary>
	/// Versand
	/// </summary>
	public class Versand : Daten
	{
		public Versand()
		{
		}
	}
}
