/*
 * Stand-in für den Selectline COM-Server XFakt: Lagerbestände aus der eigenen Tabelle LAGER
 * (Artikelnummer, Lager, Bestand, Sperrlager).
 */
using System;

namespace XFakt
{
    public class Lager
    {
        /// <summary>Bestand über alle Lager; mit sperrlager ohne die gesperrten Lager.</summary>
        public double GesamtBestand(string artikelnummer, string charge, bool sperrlager)
        {
            return Convert.ToDouble(Datenbank.Wert("select ifnull(sum(Bestand),0) from LAGER where Artikelnummer=@p0 and (@p1=0 or ifnull(Sperrlager,0)=0)", artikelnummer, sperrlager ? 1 : 0));
        }

        public double Lagerbestand(string artikelnummer, string lager, string charge)
        {
            return Convert.ToDouble(Datenbank.Wert("select ifnull(sum(Bestand),0) from LAGER where Artikelnummer=@p0 and Lager=@p1", artikelnummer, lager));
        }
    }
}
