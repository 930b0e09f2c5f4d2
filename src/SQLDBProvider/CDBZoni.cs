/*
 * Reads and writes tblZoni rows as CZona objects, including area figures, a parcel count and an
 * image column. Writes and the full listing use the inherited shared Connection. The three lookups
 * take a connection from CreateConnection and let the reader close it. New rows get their ID from
 * ZemiIDNaNovaZona as MAX(ID)+1. Every read maps the same eleven columns the same way: float
 * columns are narrowed with Convert.ToSingle, and a NULL image becomes an empty byte array, so
 * Slika is never null after a read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welvaLix.DatabaseProviders;
using System.Data;
using System.Data.SqlClient;
using welvaLix.Data;
using ZalmeDor.DatabaseProvider;

namespace SQLDBProvider
{
    public class CDBZoni : BaseSQLDBProvider, IDBZoni
    {
        
        #region IDBZoni Members

        public CDBZoni() : base() {}

        public void SnimiZona(CZona Zona)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;
                // The ID is computed here and ignores Zona.ZonaID, which stays unchanged on the
                // caller's object.
                int Id = this.ZemiIDNaNovaZona();

                cmd.CommandText = "INSERT INTO tblZoni (ID, Sifra, Ime, Opis, Povrsina, Parceli, Industrija, Pretprijatija,Servisi, Ostanato,Slika ) VALUES (@ID, @Sifra, @Ime, @Opis, @Povrsina, @Parceli, @Industrija, @Pretprijatija,@Servisi, @Ostanato,@slika ) ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = Id;
                cmd.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Zona.ZonaSifra;
                cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Zona.ZonaIme;
                cmd.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = Zona.ZonaOpis;
                // Area values are sent as SQL float and come back through Convert.ToSingle in the
                // readers.
                cmd.Parameters.Add("@Povrsina", SqlDbType.Float).Value = Zona.ZonaPovrsina;
                cmd.Parameters.Add("@Parceli", SqlDbType.Int).Value = Zona.ZonaVkupnoParceli;
                cmd.Parameters.Add("@Industrija", SqlDbType.Float).Value = Zona.ZonaPovrsinaIndustrija;
                cmd.Parameters.Add("@Pretprijatija", SqlDbType.Float).Value = Zona.ZonaPovrsinaMaliPretprijatija;
                cmd.Parameters.Add("@Servisi", SqlDbType.Float).Value = Zona.ZonaPovrsinaServisi;
                cmd.Parameters.Add("@Ostanato", SqlDbType.Float).Value = Zona.ZonaPovrsinaOstanato;
                // The byte array is passed as the Image value. The readers turn a NULL image back
                // into an empty array rather than null.
                cmd.Parameters.Add("@Slika", SqlDbType.Image).Value = Zona.Slika;

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public void UpdateZona(CZona Zona)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;
                int Id = this.ZemiIDNaNovaZona();

                cmd.CommandText = "UPDATE tblZoni SET Sifra=@Sifra, Ime=@Ime, Opis=@Opis, Povrsina=@Povrsina, Parceli=@Parceli, Industrija=@Industrija, Pretprijatija=@Pretprijatija,Servisi=@Servisi, Ostanato=@Ostanato, Slika=@Slika WHERE ID=@ID ";
                // The WHERE uses Zona.ZonaID, so the object must carry the ID of an existing row.
                // With no match nothing changes and no error is raised.
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = Zona.ZonaID;
                cmd.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Zona.ZonaSifra;
                cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Zona.ZonaIme;
                cmd.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = Zona.ZonaOpis;
                cmd.Parameters.Add("@Povrsina", SqlDbType.Float).Value = Zona.ZonaPovrsina;
                cmd.Parameters.Add("@Parceli", SqlDbType.Int).Value = Zona.ZonaVkupnoParceli;
                cmd.Parameters.Add("@Industrija", SqlDbType.Float).Value = Zona.ZonaPovrsinaIndustrija;
                cmd.Parameters.Add("@Pretprijatija", SqlDbType.Float).Value = Zona.ZonaPovrsinaMaliPretprijatija;
                cmd.Parameters.Add("@Servisi", SqlDbType.Float).Value = Zona.ZonaPovrsinaServisi;
                cmd.Parameters.Add("@Ostanato", SqlDbType.Float).Value = Zona.ZonaPovrsinaOstanato;
                cmd.Parameters.Add("@Slika", SqlDbType.Image).Value = Zona.Slika;

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true whenever the DELETE runs, even if no row had that ID. Failures reach the
        /// caller as exceptions.
        /// </summary>
        public bool DeleteZona(CZona Zona)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;

                cmd.CommandText = "DELETE from tblZoni Where ID=@ID ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = Zona.ZonaID;

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public List<CZona> GetAllZoni()
        {
            CZona OZona;
            List<CZona> Zoni = new List<CZona>();
            try
            {
                SqlDataReader rdr;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;

                // Loads every row sorted by Ime, and each row brings its full image bytes with it.
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis, Povrsina, Parceli, Industrija, Pretprijatija,Servisi, Ostanato, Slika from tblZoni ORDER BY Ime ";

                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    OZona = new CZona();
                    // The casts need ID and Parceli to be int columns. Convert.ToSingle throws on
                    // DBNull, so each area column must hold a value for the row to load.
                    OZona.ZonaID = (int)rdr["ID"];
                    OZona.ZonaIme = rdr["Ime"].ToString();
                    OZona.ZonaOpis = rdr["Opis"].ToString();
                    OZona.ZonaSifra = rdr["Sifra"].ToString();
                    OZona.ZonaPovrsina = Convert.ToSingle(rdr["Povrsina"]);
                    OZona.ZonaVkupnoParceli = (int)rdr["Parceli"];
                    OZona.ZonaPovrsinaIndustrija = Convert.ToSingle(rdr["Industrija"]);
                    OZona.ZonaPovrsinaMaliPretprijatija = Convert.ToSingle(rdr["Pretprijatija"]);
                    OZona.ZonaPovrsinaServisi = Convert.ToSingle(rdr["Servisi"]);
                    OZona.ZonaPovrsinaOstanato = Convert.ToSingle(rdr["Ostanato"]);
                    byte[] Slika;
                    // A NULL image becomes new byte[0], so callers can read Slika.Length without a
                    // null check.
                    if (rdr["Slika"] != DBNull.Value)
                            Slika = (byte[])rdr["Slika"];
                          else Slika = new byte[0];
                    OZona.Slika = Slika;
                    Zoni.Add(OZona);
                }
                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Zoni;
        }

        #endregion

        #region Private

        /// <summary>
        /// Returns the largest ID in tblZoni plus one. On an empty table MAX gives DBNull, whose
        /// ToString is empty, so the result is 0 + 1 = 1. With a maximum of 7 the result is 8.
        /// </summary>
        int ZemiIDNaNovaZona()
        {
            int ResID = 0;

            SqlCommand cmdNID = new SqlCommand();
            cmdNID.Connection = this.Connection;
            cmdNID.CommandText = "SELECT MAX(ID)FROM tblZoni";
            object objID = cmdNID.ExecuteScalar();
            if (objID != null && objID.ToString() != "")
                ResID = Convert.ToInt32(objID);
            else ResID = 0;
            ResID++;
            return ResID;
        }
        #endregion

        #region IDBZoni Members


        /// <summary>
        /// Matches Sifra against IDZona exactly as given, with no % appended. The caller supplies
        /// any wildcard, and without one only codes equal to IDZona match.
        /// </summary>
        public List<CZona> GetZonaPoDelID(string IDZona)
        {
            CZona Zona;
            List<CZona> Zoni = new List<CZona>();
            SqlCommand cmd = new SqlCommand();
            // Uses the connection from CreateConnection. CommandBehavior.CloseConnection below
            // ties its closing to the reader's Close call.
            cmd.Connection = this.CreateConnection();
            try
            {
                SqlDataReader rdr;

                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis, Povrsina, Parceli, Industrija, Pretprijatija,Servisi, Ostanato, Slika from tblZoni WHERE Sifra LIKE @Sifra ORDER BY Ime ";
                cmd.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = IDZona;

                rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (rdr.Read())
                {
                    Zona = new CZona();
                    Zona.ZonaID = (int)rdr["ID"];
                    Zona.ZonaIme = rdr["Ime"].ToString();
                    Zona.ZonaOpis = rdr["Opis"].ToString();
                    Zona.ZonaSifra = rdr["Sifra"].ToString();
                    Zona.ZonaPovrsina = Convert.ToSingle(rdr["Povrsina"]);
                    Zona.ZonaVkupnoParceli = (int)rdr["Parceli"];
                    Zona.ZonaPovrsinaIndustrija = Convert.ToSingle(rdr["Industrija"]);
                    Zona.ZonaPovrsinaMaliPretprijatija = Convert.ToSingle(rdr["Pretprijatija"]);
                    Zona.ZonaPovrsinaServisi = Convert.ToSingle(rdr["Servisi"]);
                    Zona.ZonaPovrsinaOstanato = Convert.ToSingle(rdr["Ostanato"]);
                    byte[] Slika;
                    if (rdr["Slika"] != DBNull.Value)
                            Slika = (byte[])rdr["Slika"];
                          else Slika = new byte[0];
                    Zona.Slika = Slika;
                    Zoni.Add(Zona);
                }
                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex)
            {
                // If the exception comes before or during reading, the reader may never be closed,
                // so the connection is closed here directly before rethrowing.
                cmd.Connection.Close();
                throw ex;
            }
            return Zoni;
        }

        public List<CZona> GetZonaPoDelIme(string ImeZona)
        {
            CZona Zona;
            List<CZona> Zoni = new List<CZona>();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = this.CreateConnection();
            try
            {
                SqlDataReader rdr;

                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis, Povrsina, Parceli, Industrija, Pretprijatija,Servisi, Ostanato, Slika from tblZoni WHERE ime LIKE @ime ORDER BY Ime ";
                // Appending % gives a prefix match: "Ind" becomes "Ind%". An empty ImeZona matches
                // every non-NULL name, and % or _ in the input also act as wildcards.
                cmd.Parameters.Add("@ime", SqlDbType.NVarChar).Value = ImeZona + "%";

                rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (rdr.Read())
                {
                    Zona = new CZona();
                    Zona.ZonaID = (int)rdr["ID"];
                    Zona.ZonaIme = rdr["Ime"].ToString();
                    Zona.ZonaOpis = rdr["Opis"].ToString();
                    Zona.ZonaSifra = rdr["Sifra"].ToString();
                    Zona.ZonaPovrsina = Convert.ToSingle(rdr["Povrsina"]);
                    Zona.ZonaVkupnoParceli = (int)rdr["Parceli"];
                    Zona.ZonaPovrsinaIndustrija = Convert.ToSingle(rdr["Industrija"]);
                    Zona.ZonaPovrsinaMaliPretprijatija = Convert.ToSingle(rdr["Pretprijatija"]);
                    Zona.ZonaPovrsinaServisi = Convert.ToSingle(rdr["Servisi"]);
                    Zona.ZonaPovrsinaOstanato = Convert.ToSingle(rdr["Ostanato"]);
                    byte[] Slika;
                    if (rdr["Slika"] != DBNull.Value)
                        Slika = (byte[])rdr["Slika"];
                    else Slika = new byte[0];
                    Zona.Slika = Slika;
                    Zoni.Add(Zona);
                }
                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex)
            {
                // The connection is closed here for the same reason as in GetZonaPoDelID: the
                // reader may never get to close it.
                cmd.Connection.Close();
                throw ex;
            }
            return Zoni;
        }

        /// <summary>
        /// Returns a new CZona in every case. With no matching row its fields keep their defaults,
        /// and Slika is not assigned by this method.
        /// </summary>
        public CZona GetZonaPoID(int IDZona)
        {
            CZona Zona = new CZona();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = this.CreateConnection();
            try
            {
                SqlDataReader rdr;

                // Sorting matters only if several rows share the ID. In that case the loop
                // overwrites the fields on each row, and the last row read wins.
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis, Povrsina, Parceli, Industrija, Pretprijatija,Servisi, Ostanato, Slika from tblZoni WHERE ID=@ID ORDER BY Ime ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = IDZona;

                rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (rdr.Read())
                {
                    Zona.ZonaID = (int)rdr["ID"];
                    Zona.ZonaIme = rdr["Ime"].ToString();
                    Zona.ZonaOpis = rdr["Opis"].ToString();
                    Zona.ZonaSifra = rdr["Sifra"].ToString();
                    Zona.ZonaPovrsina = Convert.ToSingle(rdr["Povrsina"]);
                    Zona.ZonaVkupnoParceli = (int)rdr["Parceli"];
                    Zona.ZonaPovrsinaIndustrija = Convert.ToSingle(rdr["Industrija"]);
                    Zona.ZonaPovrsinaMaliPretprijatija = Convert.ToSingle(rdr["Pretprijatija"]);
                    Zona.ZonaPovrsinaServisi = Convert.ToSingle(rdr["Servisi"]);
                    Zona.ZonaPovrsinaOstanato = Convert.ToSingle(rdr["Ostanato"]);
                    byte[] Slika;
                    if (rdr["Slika"] != DBNull.Value)
                        Slika = (byte[])rdr["Slika"];
                    else Slika = new byte[0];
                    Zona.Slika = Slika;
                }
                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex)
            {
                // As in the other lookups, the reader may not have closed the connection, so it is
                // closed here before the exception is rethrown.
                cmd.Connection.Close();
                throw ex;
            }
            return Zona;
        }
        #endregion
    }
}
