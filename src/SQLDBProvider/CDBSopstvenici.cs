/*
 * Keeps the owner rows of tblSopstvenici for one parcel, keyed by ParcelaID. A save replaces the
 * whole set: SnimiSopstvenici opens a transaction on the shared Connection and stores it in
 * m_Transaction. DeleteSopstveniciNaParcela and ZemiNovID attach that field to their own commands,
 * and so does each insert. BarajSopstveniciNaKP reads on a connection from CreateConnection
 * through SafeDataReader. Calls made outside a save see m_Transaction as null, so their commands
 * run without a transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using welvaLix.DatabaseProviders;
using System.Data.SqlClient;
using System.Data;
using welvaLix.Data;
using ZalmeDor.DatabaseProvider;

namespace SQLDBProvider
{
    public class CDBSopstvenici : BaseSQLDBProvider, IDBSopstvenici
    {
        // While SnimiSopstvenici runs, its transaction on the shared Connection: the delete, the
        // new IDs and the inserts all run in it. Null otherwise.
        SqlTransaction m_Transaction = null;

        #region IDBSopstvenici Members

        public CDBSopstvenici() :
            base()
        {
        
        }

        public bool DeleteSopstveniciNaParcela(int IDParcela)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = this.Connection;
            // SqlClient rejects a command on a connection that has an open local transaction
            // unless the command carries that transaction. Outside a save the field is null and
            // the delete runs on its own.
            cmd.Transaction = m_Transaction;
            try
            {
                cmd.CommandText = "DELETE FROM tblSopstvenici WHERE ParcelaID=@ID ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = IDParcela;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            cmd.Dispose();
            // Returns true or throws, never false, so the insert branch in SnimiSopstvenici is
            // taken after every successful delete.
            return true;
        }

        /// <summary>
        /// Replaces all owners of ParcelaID with the given list. An empty list leaves the parcel
        /// with no owners after the commit.
        /// </summary>
        public void SnimiSopstvenici(List<CSopstvenikParcela> Sopstvenici, int ParcelaID) 
        {
            // The delete and the inserts run in one transaction, so a failed insert rolls the
            // delete back and the parcel keeps its old owners.
            m_Transaction = this.Connection.BeginTransaction();
            try
            {
                if (DeleteSopstveniciNaParcela(ParcelaID))
                {
                    SqlCommand cmd;
                    int NSopID;
                    foreach (CSopstvenikParcela sopstvenik in Sopstvenici)
                    {
                        try
                        {
                            cmd = new SqlCommand();
                            cmd.Connection = this.Connection;
                            cmd.Transaction = m_Transaction;
                            // Runs inside the transaction, so it sees the rows inserted earlier in
                            // this loop. With a previous maximum of 10, the first owner gets 11
                            // and the second gets 12.
                            NSopID = this.ZemiNovID();
                            cmd.CommandText = "INSERT INTO tblSopstvenici (ID,Prezime,Ime,firma,adresa,telefon,prodazba,cena,ParcelaID,EMBG,KontaktLice ) VALUES (@ID,@Prezime,@Ime,@firma,@adresa,@telefon,@prodazba,@cena,@ParcelaID,@EMBG,@KontaktLice) ";
                            cmd.Parameters.Add("@ID", SqlDbType.Int).Value = NSopID;
                            cmd.Parameters.Add("@Prezime", SqlDbType.NVarChar).Value = sopstvenik.Prezime;
                            cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = sopstvenik.Ime;
                            cmd.Parameters.Add("@firma", SqlDbType.NVarChar).Value = sopstvenik.Firma;
                            cmd.Parameters.Add("@adresa", SqlDbType.NVarChar).Value = sopstvenik.Adresa;
                            cmd.Parameters.Add("@telefon", SqlDbType.NVarChar).Value = sopstvenik.Telefon;
                            cmd.Parameters.Add("@prodazba", SqlDbType.Bit).Value = sopstvenik.Prodazba;
                            cmd.Parameters.Add("@cena", SqlDbType.Float).Value = sopstvenik.Cena;
                            // ParcelaID comes from the argument, not from sopstvenik.ParcelaID, so
                            // every inserted row belongs to the parcel being saved.
                            cmd.Parameters.Add("@ParcelaID", SqlDbType.Int).Value = ParcelaID;
                            cmd.Parameters.Add("@EMBG", SqlDbType.NVarChar).Value = sopstvenik.EMBG;
                            cmd.Parameters.Add("@KontaktLice", SqlDbType.NVarChar).Value = sopstvenik.Kontakt;
                            cmd.ExecuteNonQuery();

                        }
                        catch (Exception ex)  
                        {
                            throw ex;
                        }
                    }
                }
                m_Transaction.Commit();
            }
            catch
            {
                // A failure in the delete or in ZemiNovID also lands here, so nothing done since
                // BeginTransaction is kept. The bare throw passes the same exception on.
                m_Transaction.Rollback();
                throw;
            }
            finally
            {
                m_Transaction.Dispose();
                // Clearing the field makes later standalone calls to DeleteSopstveniciNaParcela
                // and ZemiNovID run without the finished transaction.
                m_Transaction = null;
            }
        }

        public List<CSopstvenikParcela> BarajSopstveniciNaKP(int ID) 
        { 
            List<CSopstvenikParcela> Sopstvenici = new List<CSopstvenikParcela>();
            CSopstvenikParcela OSop;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = this.CreateConnection();
            cmd.CommandText = "SELECT * FROM tblSopstvenici WHERE ParcelaID=@ID ";
            cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
            // Closing the reader also closes the connection from CreateConnection, and the finally
            // block below does that.
            SafeDataReader rdr = new SafeDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection));
            try
            {
                while (rdr.Read())
                {
                    OSop = new CSopstvenikParcela();
                    // SELECT * is read by column name, so these names must match the table's
                    // columns, while the column order does not matter.
                    OSop.Adresa = rdr.GetString("Adresa");
                    OSop.Cena = rdr.GetFloat("Cena");
                    OSop.EMBG = rdr.GetString("EMBG");
                    OSop.Firma = rdr.GetString("Firma");
                    OSop.ID = rdr.GetInt32("ID");
                    OSop.Ime = rdr.GetString("Ime");
                    OSop.Kontakt = rdr.GetString("KontaktLice");
                    OSop.ParcelaID = rdr.GetInt32("ParcelaID");
                    OSop.Prezime = rdr.GetString("Prezime");
                    OSop.Prodazba = rdr.GetBoolean("Prodazba");
                    OSop.Telefon = rdr.GetString("Telefon");
                    Sopstvenici.Add(OSop);
                }            
            }
            finally
            {
                rdr.Close();
            }
            return Sopstvenici;
        }
        

        #endregion

        #region Private

        /// <summary>
        /// Computes MAX(ID)+1 over the whole table, not per parcel. An empty table gives DBNull,
        /// whose ToString is empty, so the first ID is 1.
        /// </summary>
        int ZemiNovID()
        {
            int ResID = 0;

            SqlCommand cmdNID = new SqlCommand();
            cmdNID.Connection = this.Connection;
            cmdNID.Transaction = m_Transaction;
            cmdNID.CommandText = "SELECT MAX(ID)FROM tblSopstvenici";
            object objID = cmdNID.ExecuteScalar();
            if (objID != null && objID.ToString() != "")
                ResID = Convert.ToInt32(objID);
            else ResID = 0;
            ResID++;
            return ResID;
        }
        #endregion
    }
}
