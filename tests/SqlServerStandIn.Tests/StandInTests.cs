// Tests of the SQL Server stand-in (this machine cannot run SQL Server), through System.Data.SqlClient
// against a fresh database built from 014_SQLDBProvider/Database/*.sql.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace SqlServerStandIn.Tests
{
    public class StandInTests : IClassFixture<StandInServer>
    {
        readonly StandInServer server;

        public StandInTests(StandInServer server) { this.server = server; }

        SqlConnection Open()
        {
            var c = new SqlConnection(server.ConnectionString);
            c.Open();
            return c;
        }

        static SqlCommand Cmd(SqlConnection c, string sql, params object[] nameTypeValue)
        {
            var cmd = new SqlCommand(sql, c);
            for (int i = 0; i < nameTypeValue.Length; i += 3)
                cmd.Parameters.Add((string)nameTypeValue[i], (SqlDbType)nameTypeValue[i + 1]).Value = nameTypeValue[i + 2] ?? DBNull.Value;
            return cmd;
        }

        [Fact]
        public void NullsRoundTrip()
        {
            using (var c = Open())
            {
                Cmd(c, "INSERT INTO tblSopstvenici (ID,Prezime,Ime,prodazba,cena,ParcelaID,EMBG) VALUES (@ID,@Prezime,@Ime,@prodazba,@cena,@ParcelaID,@EMBG)",
                    "@ID", SqlDbType.Int, 501, "@Prezime", SqlDbType.NVarChar, null, "@Ime", SqlDbType.NVarChar, "Петар",
                    "@Prodazba", SqlDbType.Bit, true, "@Cena", SqlDbType.Float, 2.5f, "@ParcelaID", SqlDbType.Int, 7,
                    "@EMBG", SqlDbType.NVarChar, null).ExecuteNonQuery();
                using (var r = Cmd(c, "SELECT * FROM tblSopstvenici WHERE ParcelaID=@ID", "@ID", SqlDbType.Int, 7).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.True(r.IsDBNull(r.GetOrdinal("Prezime")));
                    Assert.Equal(DBNull.Value, r["EMBG"]);
                    Assert.Equal("Петар", r.GetString(r.GetOrdinal("Ime")));
                    Assert.True(r.GetBoolean(r.GetOrdinal("Prodazba")));
                    Assert.Equal(2.5f, r.GetFloat(r.GetOrdinal("Cena")));
                    Assert.Equal(501, (int)r["ID"]);
                }
                Assert.Equal(DBNull.Value, Cmd(c, "SELECT MAX(ID)FROM tblParcela").ExecuteScalar());
            }
        }

        [Fact]
        public void GuidsRoundTrip()
        {
            var id = Guid.NewGuid();
            var admins = new Guid("00000000-0000-0000-0000-000000000002");
            using (var c = Open())
            {
                Cmd(c, "INSERT INTO tblGrupa (ID, ParentID, Name) VALUES (@ID, @ParentID, @Name)",
                    "@ID", SqlDbType.UniqueIdentifier, id, "@ParentID", SqlDbType.UniqueIdentifier, null, "@Name", SqlDbType.NVarChar, "Корисници").ExecuteNonQuery();
                using (var r = Cmd(c, "SELECT ID, ParentID FROM tblGrupa WHERE ID=@ID", "@ID", SqlDbType.UniqueIdentifier, id).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(id, (Guid)r["ID"]);
                    Assert.True(r.IsDBNull(1));
                }
                using (var r = Cmd(c, "SELECT Lice FROM viewGrupaLice WHERE GrupaID=@GrupaID ORDER BY Lice", "@GrupaID", SqlDbType.UniqueIdentifier, admins).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("admin", r.GetString(0));
                }
            }
        }

        [Fact]
        public void ImagesRoundTrip()
        {
            byte[] small = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
            byte[] large = Enumerable.Range(0, 100000).Select(i => (byte)(i * 7)).ToArray();
            using (var c = Open())
            {
                Cmd(c, "INSERT INTO tblSlikiZoni (Slika,ZonaID) VALUES (@Slika,@ZonaID ) ", "@Slika", SqlDbType.Image, small, "@ZonaID", SqlDbType.Int, 11).ExecuteNonQuery();
                Cmd(c, "INSERT INTO tblSlikiZoni (Slika,ZonaID) VALUES (@Slika,@ZonaID ) ", "@Slika", SqlDbType.Image, large, "@ZonaID", SqlDbType.Int, 12).ExecuteNonQuery();
                Assert.Equal(small, (byte[])Cmd(c, "SELECT Slika FROM tblSlikiZoni WHERE ZonaID=@ZonaID", "@ZonaID", SqlDbType.Int, 11).ExecuteScalar());
                Assert.Equal(large, (byte[])Cmd(c, "SELECT Slika FROM tblSlikiZoni WHERE ZonaID=@ZonaID", "@ZonaID", SqlDbType.Int, 12).ExecuteScalar());
            }
        }

        [Fact]
        public void LikeAndEqualsIgnoreCase()
        {
            using (var c = Open())
            {
                string zones = "SELECT ID, Sifra, Ime, Opis, Povrsina, Parceli, Industrija, Pretprijatija,Servisi, Ostanato, Slika from tblZoni WHERE ime LIKE @ime ORDER BY Ime ";
                using (var r = Cmd(c, zones, "@ime", SqlDbType.NVarChar, "индустриска ЗОНА%").ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("Индустриска зона Југ", r["Ime"].ToString());
                    Assert.True(r.Read());
                    Assert.False(r.Read());
                }
                Assert.Equal(1, (int)Cmd(c, "SELECT COUNT(*) FROM tblLice WHERE Lice LIKE @Lice", "@Lice", SqlDbType.NVarChar, "ADM%").ExecuteScalar());
                Assert.Equal(1, (int)Cmd(c, "SELECT Count(Lice) FROM viewLicePermissionPath WHERE Lice=@Lice AND PermissionPath=@PermissionPath",
                    "@Lice", SqlDbType.NVarChar, "Admin", "@PermissionPath", SqlDbType.NVarChar, "WELVALIX\\Option\\").ExecuteScalar());
                Assert.Equal(1, (int)Cmd(c, "SELECT COUNT(*) FROM viewKonfiguracija WHERE ImeID=@ImeID", "@ImeID", SqlDbType.NVarChar, "tuzba_arh_br ").ExecuteScalar());
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNothing()
        {
            using (var c = Open())
            {
                int before = (int)Cmd(c, "SELECT ArhivskiBroj FROM tblArhiva").ExecuteScalar();
                using (var tx = c.BeginTransaction(IsolationLevel.Serializable))
                {
                    var insert = Cmd(c, "INSERT INTO tblKatastarskiOpstini (ID, Sifra, Ime, Opis) VALUES (@ID, @Sifra, @Ime, @Opis)",
                        "@ID", SqlDbType.Int, 901, "@Sifra", SqlDbType.NVarChar, "КО9", "@Ime", SqlDbType.NVarChar, "Тест", "@Opis", SqlDbType.NVarChar, null);
                    insert.Transaction = tx;
                    Assert.Equal(1, insert.ExecuteNonQuery());
                    var update = Cmd(c, "UPDATE tblArhiva SET ArhivskiBroj=@ArhivskiBroj", "@ArhivskiBroj", SqlDbType.Int, before + 5);
                    update.Transaction = tx;
                    update.ExecuteNonQuery();
                    tx.Rollback();
                }
                using (var other = Open())
                {
                    Assert.Equal(0, (int)Cmd(other, "SELECT COUNT(*) FROM tblKatastarskiOpstini WHERE ID=901").ExecuteScalar());
                    Assert.Equal(before, (int)Cmd(other, "SELECT ArhivskiBroj FROM tblArhiva WITH ( SERIALIZABLE ) ").ExecuteScalar());
                }
            }
        }
    }
}
