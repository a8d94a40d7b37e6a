namespace WelviTix.Daten
{
	/// <summary>
	/// Eigenschaft
	/// </summary>
	public class Eigenschaft : Daten
	{
		public Eigenschaft()
		{
		}
	}
}
