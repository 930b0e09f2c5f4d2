/*
 * Hands out sequential numbers from counter columns. The counters are the single-row tblArhiva
 * columns and the RedenBroj value of each Numeracija row in tblTipNaDokument. Each counter method
 * reads the current value, adds one, writes it back and commits inside a serializable transaction
 * on the shared Connection. The committed new value is what the method returns. The class also
 * derives the next six-digit product code from the highest numeric ProizvodSifra in tblProizvod
 * and tblTempSurovina, and checks whether a given code already exists in either table.
 */
#region using ...
using System;
using System.Data;
using System.Data.SqlClient;
using ZalmeDor;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
#endregion

namespace SQLDBProvider
{
    public class DBDokumentNumeracia: BaseSQLDBProvider, IDBDokumentNumber
	{
        public DBDokumentNumeracia()
            : base()
        {
            this.m_Name = "DBDokumentNumeracia";
            this.m_Description = "Ова е класа за за снимање, бришење..";
        }

        #region IDokument Members
        /// <summary>
        /// Advances the ArhivskiBroj counter.
        /// </summary>
        public int GetDokumentID()
        {
            return GetNextBroj("ArhivskiBroj"); ;
        }

        /// <summary>
        /// Advances the SurovinaBroj counter.
        /// </summary>
        public int GetSurovinaID()
        {
            return GetNextBroj("SurovinaBroj"); ;
        }
        /// <summary>
        /// Follows the same steps as GetNextBroj with the column fixed to ArhivskiBroj. A stored
        /// value of 41 is updated to 42, and 42 is returned.
        /// </summary>
        public int GetDokumentIDEx()
        {

            int NextArhivskiBroj = 0;
            int oldArhivskiBroj = 0;

            // With no WHERE clause, ExecuteScalar takes the first column of the first row, so
            // tblArhiva works as a one-row counter table. The SERIALIZABLE hint keeps the read's
            // locks until the transaction ends.
            string getArhivskiBroj = "SELECT ArhivskiBroj FROM tblArhiva " +
                "WITH ( SERIALIZABLE ) ";

            SqlCommand selectArhivskiBroj = new SqlCommand(getArhivskiBroj, this.Connection);


            string updateArhivskiBroj = "UPDATE tblArhiva SET ArhivskiBroj=@ArhivskiBroj " +
                "WHERE ArhivskiBroj=@OldArhivskiBroj ";

            SqlCommand UpdateArhiva = new SqlCommand(updateArhivskiBroj, this.Connection);



            //The transaction is at the SERIALIZABLE isolation level to prevent
            //Dirty Reads, Non-repeatable reads, and phantom inserts.
            SqlTransaction trans = this.Connection.BeginTransaction(IsolationLevel.Serializable);




            try
            {

                selectArhivskiBroj.Transaction = trans;

                // The int cast throws when the table is empty (null) or the value is NULL
                // (DBNull). The catch block then rolls back and rethrows.
                oldArhivskiBroj = (int)selectArhivskiBroj.ExecuteScalar();
                NextArhivskiBroj = oldArhivskiBroj + 1;




                UpdateArhiva.Transaction = trans;

                UpdateArhiva.Parameters.Add("@OldArhivskiBroj", SqlDbType.Int).Value = oldArhivskiBroj;
                UpdateArhiva.Parameters.Add("@ArhivskiBroj", SqlDbType.Int).Value = NextArhivskiBroj;


                // The update matches on the value just read, so it only changes rows still holding
                // that old value.
                UpdateArhiva.ExecuteNonQuery();


                // Commit happens only after the update, so a failure at any earlier step leaves
                // the counter unchanged.
                trans.Commit();


            }
            catch (Exception ex)
            {
                // Attempt to roll back the transaction.
                trans.Rollback();

                throw ex;
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }

                trans = null;
            }


            return NextArhivskiBroj;
        }

        /// <summary>
        /// Each Numeracija value has its own counter. A row holding RedenBroj 9 is set to 10, and
        /// 10 is returned.
        /// </summary>
        public int GetDokumentBroj(string dokumentNumeracia)
        {

            string getBrojDok = "SELECT RedenBroj " +
                " FROM tblTipNaDokument " +
                " WITH ( SERIALIZABLE ) " +
                "WHERE Numeracija= @Numeracija ";

            SqlCommand selectBrojDok = new SqlCommand(getBrojDok, this.Connection);
            selectBrojDok.Parameters.Add("@Numeracija", SqlDbType.NVarChar).Value = dokumentNumeracia;


            string updateBrojDok = "UPDATE tblTipNaDokument SET RedenBroj=@RedenBroj " +
                "WHERE Numeracija=@Numeracija ";

            SqlCommand UpdateDokument = new SqlCommand(updateBrojDok, this.Connection);
            UpdateDokument.Parameters.Add("@Numeracija", SqlDbType.NVarChar).Value = dokumentNumeracia;



            //The transaction is at the SERIALIZABLE isolation level to prevent
            //Dirty Reads, Non-repeatable reads, and phantom inserts.
            SqlTransaction trans = this.Connection.BeginTransaction(IsolationLevel.Serializable);

            int rBroj = 0;


            try
            {

                selectBrojDok.Transaction = trans;

                // If no row has that Numeracija, ExecuteScalar returns null and the cast throws,
                // so the transaction is rolled back.
                rBroj = (int)selectBrojDok.ExecuteScalar();
                rBroj = rBroj + 1;


                UpdateDokument.Transaction = trans;
                UpdateDokument.Parameters.Add("@RedenBroj", SqlDbType.Int).Value = rBroj;

                UpdateDokument.ExecuteNonQuery();


                trans.Commit();


            }
            catch (Exception ex)
            {
                // Attempt to roll back the transaction.
                if (trans != null)
                {
                    trans.Rollback();
                }

                throw ex;
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }

                trans = null;
            }


            return rBroj;
        }

        /// <summary>
        /// The column name goes into the SQL text itself, because column names cannot be passed as
        /// parameters. The callers shown pass only the fixed names ArhivskiBroj and SurovinaBroj.
        /// </summary>
        protected int GetNextBroj(string arhivskaKolona)
        {
            int NextArhivskiBroj = 0;
            int oldArhivskiBroj = 0;

            string getArhivskiBroj = "SELECT " + arhivskaKolona + " FROM tblArhiva " +
                "WITH ( SERIALIZABLE ) ";

            SqlCommand selectArhivskiBroj = new SqlCommand(getArhivskiBroj, this.Connection);


            string updateArhivskiBroj = "UPDATE tblArhiva SET " + arhivskaKolona + "=@ArhivskiBroj " +
                "WHERE " + arhivskaKolona + "=@OldArhivskiBroj ";

            SqlCommand UpdateArhiva = new SqlCommand(updateArhivskiBroj, this.Connection);



            //The transaction is at the SERIALIZABLE isolation level to prevent
            //Dirty Reads, Non-repeatable reads, and phantom inserts.
            SqlTransaction trans = this.Connection.BeginTransaction(IsolationLevel.Serializable);




            try
            {

                selectArhivskiBroj.Transaction = trans;

                oldArhivskiBroj = (int)selectArhivskiBroj.ExecuteScalar();
                NextArhivskiBroj = oldArhivskiBroj + 1;




                UpdateArhiva.Transaction = trans;

                UpdateArhiva.Parameters.Add("@OldArhivskiBroj", SqlDbType.Int).Value = oldArhivskiBroj;
                UpdateArhiva.Parameters.Add("@ArhivskiBroj", SqlDbType.Int).Value = NextArhivskiBroj;


                UpdateArhiva.ExecuteNonQuery();


                trans.Commit();


            }
            catch (Exception ex)
            {
                // Attempt to roll back the transaction.
                trans.Rollback();

                throw ex;
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }

                trans = null;
            }


            return NextArhivskiBroj;
        }

        /// <summary>
        /// Takes the highest numeric code across both tables, adds one and zero-pads the result to
        /// six digits. The highest value 123 gives "000124". With no rows, or only NULL values, the
        /// result is "000001".
        /// </summary>
        public string ProizvodNextSifra()
        {
            string novaSifra = "";
            int resultInt = 0;
            try
            {
                SqlCommand sqlCommand2 = new SqlCommand();
                sqlCommand2.Connection = Connection;
                sqlCommand2.CommandText = "select  dbo.fn_StrToFloat(ProizvodSifra) as Sifra " +
                                          " from tblProizvod " +
                                          " UNION " +
                                          " select dbo.fn_StrToFloat(ProizvodSifra) as Sifra " +
                                          " from tblTempSurovina " +
                                          " ORDER BY Sifra DESC ";

                // DESC puts NULLs last in SQL Server, so the first row ExecuteScalar takes is the
                // largest non-null value. int.Parse needs that value's text to be a whole number.
                object res = sqlCommand2.ExecuteScalar();

                if ((res != null) && !(res is DBNull))
                {
                    resultInt = int.Parse(res.ToString());
                }

            }
            catch (Exception ex_)
            {
                throw ex_;
            }
            finally
            {
                // The increment and formatting sit in finally. A result is returned only when no
                // exception occurred.
                resultInt++;
                novaSifra = String.Format("{0:D6}", resultInt);
            }

            return novaSifra;
        }

        /// <summary>
        /// Each half of the UNION counts matches in one table. DESC order makes ExecuteScalar take
        /// the larger count, so counts of 0 and 2 give 2 and the method returns true. UNION
        /// collapses equal counts into a single row.
        /// </summary>
        public bool ProveriProizvodSifra(string sifra)
        {
            bool postoi = false;
            int broj = 0;

            try
            {
                string selectStr = "select  count(ProizvodSifra) as Broj " +
                    " from tblProizvod " +
                    " where ProizvodSifra=@ProizvodSifra " +
                    " UNION " +
                    " select count(ProizvodSifra) as Broj " +
                    " from tblTempSurovina " +
                    " where ProizvodSifra=@ProizvodSifra1 " +
                    " ORDER BY Broj Desc ";



                SqlCommand selectCommand = new SqlCommand(selectStr, this.Connection);
                selectCommand.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = sifra;
                // The same code is bound under two parameter names, one for each half of the
                // UNION.
                selectCommand.Parameters.Add("@ProizvodSifra1", SqlDbType.NVarChar).Value = sifra;


                object res = selectCommand.ExecuteScalar();


                broj = int.Parse(res.ToString());


                if (broj > 0)
                {
                    postoi = true;
                }
                else
                {
                    postoi = false;
                }


            }
            catch (Exception ex_)
            {
                throw ex_;
            }


            return postoi;
        }
        #endregion
    }
}
