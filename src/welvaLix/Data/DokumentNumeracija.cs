/*
 * Groups document-kind codes as string constants from 30 to 63 in steps of three, not declared in
 * numeric order. Because they are const, callers compile in the literal values.
 */
using System.Xml.Serialization;

namespace welvaLix.Data
{
    public class DokumentNumeracija
    {
        public const string Opomena = "30";
        public const string KarticaKorisnik = "33";
        public const string Period = "36";
        public const string Tuzba = "39";
        public const string Baranje = "48";
        public const string Podnesok = "51";
        public const string Izvrsitel = "42";
        public const string Izjava = "45";
        public const string Prigovor = "54";
        public const string Rasprava = "57";
        public const string IzvestieDoIzvresitel = "60";
        public const string TuzbaIzvestaj = "63";
    }
}
