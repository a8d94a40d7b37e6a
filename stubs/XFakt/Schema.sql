-- Stand-in für den Selectline COM-Server XFakt: die Tabellen und Spalten, die WelviTix liest und
-- schreibt. Legt nur an, was fehlt. LAGER und OPTIONEN sind Tabellen des Stand-ins selbst.
create table if not exists ART (Artikelnummer text primary key, Bezeichnung text, Zusatz text, Variantenartikel text, Gewicht double, Preisverweis text, Mengenstaffel text, ShopAktiv integer, Rabattfaehig integer, Preiseinheit double, Stueckliste text, SSVerkauf text, Hersteller text, Artikelgruppe text, Inaktiv integer, EAN text, GeaendertAm datetime);
create table if not exists ARTBEZ (Artikelnummer text, Sprache text, Bezeichnung text, Zusatz text, Langtext text, Bestelltext text);
create table if not exists TEXT (BLOBKEY text primary key, TEXT text);
create table if not exists BILD (Blobkey text, Bild blob, Ordnung integer);
create table if not exists ARTVARI (Artikelnummer text, Typ text, IdMerkmal integer, IdAuspraegung integer);
create table if not exists MERKMALD (Id integer primary key, Bezeichnung text);
create table if not exists ARTALTER (Artikelnummer text, Id text, AlternativArtikel text);
create table if not exists ZUBEHOER (Artikelnummer text, ArtArtikelnummer text, Pos integer);
create table if not exists USDETAIL (Steuercode text, Steuer double, GueltigAb datetime);
create table if not exists ARKALK (Artikelnummer text primary key, AutoKalk text, Kalkschema text, ESPreis double, MittlererEK double, KleinsterEK double, GroessterEK double, AufschlagES double, AufschlagESAbs double, AufschlagKP double, AufschlagKPAbs double, AutoLPreis text, Listenpreis double, AutoPreisTyp integer, RundungTyp integer, GeaendertAm datetime);
create table if not exists KALKULAT (Nummer text primary key, AufESRel double, AufESAbs double, AufKPRel double, AufKPAbs double, RundungsTyp integer, AutoLP text, PreisTyp integer, KWert1 double, KWert2 double, KWert3 double, KWert4 double, KWert5 double, KWert6 double, KWert7 double, KWert8 double, KWert9 double);
create table if not exists ARPREIS (Artikelnummer text, Preistyp text, TypNummer text, Preis double, Kalkulationswert double, VonDatum datetime, BisDatum datetime default '1899-12-30T00:00:00', Steuertyp text, Mengenstaffel text, Menge double, GeaendertAm datetime);
create table if not exists GRUPPEN (Id text, Nummer text, Zusatz text, Bezeichnung text);
create table if not exists MENGRABP (Mengenrabatt text, AbMenge double, Rabatt double);
create table if not exists LAGERP (Artikelnummer text, Code text, BearbeitetAm datetime);
create table if not exists LAGERPROTOKOLL (Artikelnummer text, AngelegtAm datetime);
create table if not exists KUNDEN (Nummer text primary key, Anrede text, Vorname text, Name text, Zusatz text, Strasse text, Land text, Plz text, Ort text, Telefon1 text, Telefon2 text, Telefon3 text, Fax text, EMail text, StandardLieferadresse text, Preisgruppe text, Preistyp text, ShopAktiv integer, ShopBenutzer text, ShopPasswort text, Inaktiv integer, BearbeitetAm datetime);
create table if not exists ADRESS (Adresse text, Adresstyp text, Anrede text, Vorname text, Name text, Zusatz text, Strasse text, Land text, PLZ text, Ort text, Telefon text, Telefon2 text, Telefon3 text, Fax text, EMail text);
create table if not exists BELARTEN (Belegtyp text primary key, Nummer integer, Bezeichnung text, VorlagenBezeichnung text, AdressBlobKey text, Umsatz text, Lagerflag integer, BelegAuswer text, EA integer, Versteckt integer, Maske integer);
create table if not exists BELEG (Belegtyp text, Belegnummer text, Datum datetime, Adressnummer text, Anrede text, Vorname text, Name text, Zusatz text, Strasse text, Land text, Plz text, Ort text, UnserZeichen text, Mitarbeiter text, Vertreter text, IhrAuftrag text, IhrAuftragVom datetime, Zahlungsbedingung text, Preisgruppe text, PreisTyp text, Kopftext text, Fusstext text, EuroNetto double, EuroSteuer double, EuroBrutto double, FremdwaehrungNetto double, FremdwaehrungBrutto double, FremdwaehrungSteuer double, Waehrungscode text, BearbeitetAm datetime, primary key (Belegtyp, Belegnummer));
create table if not exists BELEGP (Belegtyp text, Belegnummer text, Kennung text, Hauptkennung text, Posnummer integer, Postext text, Zeilentyp text, Menge double, Artikelnummer text, Bezeichnung text, Zusatz text, Mengeneinheit text, Gewicht double, Einzelpreis double, Gesamtpreis double, Rabatt double, NettoEuro double, RNettoEuro double, Steuerprozent double, Vorgaenger text, Verwendet text, Uebernahme text, Status text);
create table if not exists PAKET (Belegtyp text, Belegnummer text, Zaehler integer, Paketnummer text, Gewicht double);
create table if not exists LAGER (Artikelnummer text, Lager text, Bestand double, Sperrlager integer);
create table if not exists OPTIONEN (Name text primary key, Wert text);
insert or ignore into OPTIONEN values ('System.Version.Hauptversion', '12'), ('System.Version.Unterversion1', '0'), ('System.Version.Unterversion2', '0');
