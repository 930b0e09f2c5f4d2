-- welvaLix database schema: the tables and views the data layer (src/SQLDBProvider) uses,
-- with the column types its readers expect (real where GetFloat reads, int where (int) casts,
-- bit, uniqueidentifier, image). Plain T-SQL; run with sqlcmd or any tool that splits at GO.
-- No IDENTITY columns: the code computes every numeric ID as MAX(ID)+1.
-- No foreign keys: the code writes 0 or -1 for "none".

-- Cadastral parcels (CDBParceli).
CREATE TABLE tblParcela (
    ID int NOT NULL PRIMARY KEY,
    BrojNaKP nvarchar(50) NOT NULL,
    ZonaID int NOT NULL DEFAULT 0,
    Povrsina real NOT NULL DEFAULT 0,
    SeKoristi int NOT NULL DEFAULT 1,
    OpfatID int NOT NULL DEFAULT 0,
    KatKlasaID int NOT NULL DEFAULT 0,
    Opis nvarchar(500) NULL,
    Koordinati nvarchar(4000) NULL,
    TipSopstvenost int NOT NULL DEFAULT 0,
    Pat int NOT NULL DEFAULT 1,
    PatKategorijaID int NOT NULL DEFAULT 0,
    PatOddalecenost real NOT NULL DEFAULT 0,
    PatGlavenOddalecenost real NOT NULL DEFAULT 0,
    PatGradOddalecenost real NOT NULL DEFAULT 0,
    Vodovod int NOT NULL DEFAULT 1,
    Kanalizacija int NOT NULL DEFAULT 1,
    Struja int NOT NULL DEFAULT 1,
    Telefon int NOT NULL DEFAULT 1,
    VodovodOddalecenost real NOT NULL DEFAULT 0,
    KanalizacijaOddalecenost real NOT NULL DEFAULT 0,
    StrujaOddalecenost real NOT NULL DEFAULT 0,
    TelefonOddalecenost real NOT NULL DEFAULT 0,
    MisleweSpomenici int NOT NULL DEFAULT 3,
    MisleweHidrosistem int NOT NULL DEFAULT 3,
    MisleweDrugo nvarchar(500) NULL,
    MisleweZabeleska nvarchar(1000) NULL,
    KatastarskaOpstinaID int NOT NULL DEFAULT 0,
    BrImotenList nvarchar(50) NULL,
    NivoPlaniraweID int NOT NULL DEFAULT 0
);

-- Owners of a parcel (CDBSopstvenici).
CREATE TABLE tblSopstvenici (
    ID int NOT NULL PRIMARY KEY,
    Prezime nvarchar(100) NULL,
    Ime nvarchar(100) NULL,
    Firma nvarchar(200) NULL,
    Adresa nvarchar(200) NULL,
    Telefon nvarchar(50) NULL,
    Prodazba bit NOT NULL DEFAULT 0,
    Cena real NOT NULL DEFAULT 0,
    ParcelaID int NOT NULL,
    EMBG nvarchar(13) NULL,
    KontaktLice nvarchar(100) NULL
);

-- Industrial zones (CDBZoni).
CREATE TABLE tblZoni (
    ID int NOT NULL PRIMARY KEY,
    Sifra nvarchar(20) NULL,
    Ime nvarchar(100) NULL,
    Opis nvarchar(500) NULL,
    Povrsina float NOT NULL DEFAULT 0,
    Parceli int NOT NULL DEFAULT 0,
    Industrija float NOT NULL DEFAULT 0,
    Pretprijatija float NOT NULL DEFAULT 0,
    Servisi float NOT NULL DEFAULT 0,
    Ostanato float NOT NULL DEFAULT 0,
    Slika image NULL
);

-- Zone pictures (CDBParceli.GetSlika/SnimiSlikaZona/UpdateSlikaZona); no key in the code.
CREATE TABLE tblSlikiZoni (
    ZonaID int NOT NULL,
    Slika image NULL
);

-- Code lists.
CREATE TABLE tblKatastarskiOpstini (
    ID int NOT NULL PRIMARY KEY,
    Sifra nvarchar(20) NULL,
    Ime nvarchar(100) NULL,
    Opis nvarchar(255) NULL
);

CREATE TABLE tblKatastarSifri (
    ID int NOT NULL PRIMARY KEY,
    Sifra nvarchar(20) NULL,
    Ime nvarchar(100) NULL,
    Opis nvarchar(255) NULL
);

CREATE TABLE tblUrbOpfatSifri (
    ID int NOT NULL PRIMARY KEY,
    Sifra nvarchar(20) NULL,
    Ime nvarchar(100) NULL,
    Opis nvarchar(255) NULL
);

CREATE TABLE tblPatistaKlasi (
    ID int NOT NULL PRIMARY KEY,
    Sifra nvarchar(20) NULL,
    Ime nvarchar(100) NULL,
    Opis nvarchar(255) NULL
);

CREATE TABLE tblNivoUrbPlanirawe (
    ID int NOT NULL PRIMARY KEY,
    Sifra nvarchar(20) NULL,
    Ime nvarchar(100) NULL,
    Opis nvarchar(255) NULL
);

-- Persons (columns as CDBSecurityProvider reads them; properties of CLice).
CREATE TABLE tblLice (
    Lice nvarchar(50) NOT NULL PRIMARY KEY,
    LiceID int NULL,
    LiceIme nvarchar(100) NULL,
    Operator int NOT NULL DEFAULT 1,
    SifFisk int NOT NULL DEFAULT 0,
    OperMesto int NOT NULL DEFAULT 1,
    Aktivna nvarchar(1) NOT NULL DEFAULT 'D',
    Jazik nvarchar(10) NULL,
    Password nvarchar(100) NULL
);

-- Security groups (a tree: ParentID is NULL for the root), members and rights.
CREATE TABLE tblGrupa (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    ParentID uniqueidentifier NULL,
    Name nvarchar(100) NOT NULL,
    Description nvarchar(255) NULL
);

CREATE TABLE tblGrupaLice (
    GrupaID uniqueidentifier NOT NULL,
    Lice nvarchar(50) NOT NULL,
    PRIMARY KEY (GrupaID, Lice)
);

CREATE TABLE tblGrupaPermissionPath (
    GrupaID uniqueidentifier NOT NULL,
    PermissionPath nvarchar(255) NOT NULL,
    PRIMARY KEY (GrupaID, PermissionPath)
);

-- Configuration (CDBConfigProvider): defaults, and current values that override them.
CREATE TABLE tblDefaultKonfiguracija (
    ImeID nvarchar(50) NOT NULL PRIMARY KEY,
    Vrednost nvarchar(255) NULL,
    Tip nvarchar(20) NOT NULL DEFAULT 'String',
    Dolzina int NOT NULL DEFAULT 0,
    Opis nvarchar(255) NULL,
    Ogranicuvanje int NOT NULL DEFAULT 0
);

CREATE TABLE tblKonfiguracija (
    ImeID nvarchar(50) NOT NULL PRIMARY KEY,
    Vrednost nvarchar(255) NULL
);

-- Document numbering (DBDokumentNumeracia). tblArhiva holds exactly one row.
CREATE TABLE tblArhiva (
    ArhivskiBroj int NOT NULL DEFAULT 0,
    SurovinaBroj int NOT NULL DEFAULT 0
);

CREATE TABLE tblTipNaDokument (
    Numeracija nvarchar(10) NOT NULL PRIMARY KEY,
    RedenBroj int NOT NULL DEFAULT 0,
    Opis nvarchar(100) NULL
);

-- Only ProizvodSifra is known (DBDokumentNumeracia.ProizvodNextSifra/ProveriProizvodSifra).
CREATE TABLE tblProizvod (
    ProizvodSifra nvarchar(20) NULL
);

CREATE TABLE tblTempSurovina (
    ProizvodSifra nvarchar(20) NULL
);
GO

CREATE VIEW viewGrupaLice AS
SELECT gl.GrupaID AS GrupaID, l.Lice AS Lice, l.LiceIme AS LiceIme, l.Operator AS Operator,
       l.SifFisk AS SifFisk, l.OperMesto AS OperMesto, l.Aktivna AS Aktivna, l.Jazik AS Jazik,
       l.Password AS Password
FROM tblGrupaLice gl INNER JOIN tblLice l ON l.Lice = gl.Lice;
GO

CREATE VIEW viewLicePermissionPath AS
SELECT gl.Lice AS Lice, gp.PermissionPath AS PermissionPath, gl.GrupaID AS GrupaID
FROM tblGrupaLice gl INNER JOIN tblGrupaPermissionPath gp ON gp.GrupaID = gl.GrupaID;
GO

CREATE VIEW viewKonfiguracija AS
SELECT d.ImeID AS ImeID, d.Opis AS Opis, d.Tip AS Tip, d.Dolzina AS Dolzina,
       d.Vrednost AS DefaultVrednost, k.Vrednost AS Vrednost, d.Ogranicuvanje AS Ogranicuvanje
FROM tblDefaultKonfiguracija d LEFT OUTER JOIN tblKonfiguracija k ON k.ImeID = d.ImeID;
GO
