/*
 * A payment type that adds nothing to Daten except its constructor.
 */
namespace WelviTix.Daten
{
	public class Zahlung : Daten
	{
		public Zahlung() : base() { }
	}
}
