/*
 * Defines a DataSet with two text-only tables, dtParcela and dtSopstvenici, which are created with
 * the set and added to it in the constructor. Each table adds its own columns in its constructor
 * through the shared AddColumns helper. Column order is the order of the names passed, and every
 * column has type string.
 */
using System;
using System.Data;

namespace welvaLix.Printing.DataSets
{
    /// <summary>
    /// The printed data: one parcel table and its owners, all columns text, in the order CPrint
    /// fills them.
    /// </summary>
    public class DSPrinting : DataSet
    {
        private dtParcelaDataTable m_dtParcela = new dtParcelaDataTable();
        private dtSopstveniciDataTable m_dtSopstvenici = new dtSopstveniciDataTable();

        public DSPrinting()
        {
            this.DataSetName = "DSPrinting";
            // Adding the tables to Tables makes them part of the set. The properties below return
            // these same instances, so rows added through dtParcela or dtSopstvenici belong to
            // this set.
            this.Tables.Add(m_dtParcela);
            this.Tables.Add(m_dtSopstvenici);
        }

        public dtParcelaDataTable dtParcela
        {
            get { return m_dtParcela; }
        }

        public dtSopstveniciDataTable dtSopstvenici
        {
            get { return m_dtSopstvenici; }
        }

        /// <summary>
        /// Adds one string column per name, in argument order. No names adds nothing. A repeated
        /// name makes Columns.Add throw DuplicateNameException.
        /// </summary>
        private static void AddColumns(DataTable table, params string[] names)
        {
            foreach (string name in names)
                table.Columns.Add(name, typeof(string));
        }

        public class dtParcelaDataTable : DataTable
        {
            public dtParcelaDataTable()
                : base("dtParcela")
            {
                AddColumns(this, "BrojNaKP", "Zona", "Povrsina", "SeKoristi",
                    "Vodovod", "Struja", "Kanalizacija", "Telefon",
                    "VodovodOddalecenost", "StrujaOddalecenost", "KanalizacijaOddalecenost", "TelefonOddalecenost",
                    "Opis", "Pat", "PatKategorija", "PatOddalecenost", "PatGlavenOddalecenost", "PatGradOddalecenost",
                    "MisleweSpomenici", "MisleweHidrosistem", "MisleweDrugo", "KatKlasa", "Opfat");
            }
        }

        public class dtSopstveniciDataTable : DataTable
        {
            public dtSopstveniciDataTable()
                : base("dtSopstvenici")
            {
                AddColumns(this, "Prezime", "Ime", "Adresa", "Firma", "Telefon", "Prodazba", "Kontakt");
            }
        }
    }
}
