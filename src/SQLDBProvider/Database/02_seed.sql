-- welvaLix database seed: the person admin, the security group tree, a few zones, the code lists
-- that have no maintenance screen, and the numbering and configuration rows the document-number
-- service reads. GUIDs are written in upper case.

-- Person 'admin' (SecurityService lets 'admin' pass every permission check).
INSERT INTO tblLice (Lice, LiceID, LiceIme, Operator, SifFisk, OperMesto, Aktivna, Jazik, Password)
VALUES (N'admin', 1, N'Администратор', 1, 0, 1, N'D', N'MK', N'admin');

-- Group tree: the root and an administrators group holding every permission path the code registers.
INSERT INTO tblGrupa (ID, ParentID, Name, Description)
VALUES ('00000000-0000-0000-0000-000000000001', NULL, N'Групи', N'Корен на дрвото на групи');
INSERT INTO tblGrupa (ID, ParentID, Name, Description)
VALUES ('00000000-0000-0000-0000-000000000002', '00000000-0000-0000-0000-000000000001', N'Администратори', N'Сите права');
INSERT INTO tblGrupaLice (GrupaID, Lice) VALUES ('00000000-0000-0000-0000-000000000002', N'admin');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\Azuriranja\');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\Azuriranja\LicaZaRabota\');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\Azuriranja\welvaLix.KatastarskaOpstina\');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\IndustriskiZoni\');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\IndustriskiZoni\KatastarskiParceli\');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\IndustriskiZoni\Prasalnici\');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\Options\SecurityEditor\');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\Option\');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\Option\RunAs');
INSERT INTO tblGrupaPermissionPath (GrupaID, PermissionPath) VALUES ('00000000-0000-0000-0000-000000000002', N'welvaLix\Help\Update\');

-- Zones.
INSERT INTO tblZoni (ID, Sifra, Ime, Opis, Povrsina, Parceli, Industrija, Pretprijatija, Servisi, Ostanato, Slika)
VALUES (1, N'З1', N'Индустриска зона Север', N'Северна индустриска зона', 120000, 24, 70000, 30000, 10000, 10000, NULL);
INSERT INTO tblZoni (ID, Sifra, Ime, Opis, Povrsina, Parceli, Industrija, Pretprijatija, Servisi, Ostanato, Slika)
VALUES (2, N'З2', N'Индустриска зона Југ', N'Јужна индустриска зона', 80000, 16, 40000, 20000, 10000, 10000, NULL);

-- Cadastral classes.
INSERT INTO tblKatastarSifri (ID, Sifra, Ime, Opis) VALUES (1, N'1', N'I класа', N'Прва катастарска класа');
INSERT INTO tblKatastarSifri (ID, Sifra, Ime, Opis) VALUES (2, N'2', N'II класа', N'Втора катастарска класа');
INSERT INTO tblKatastarSifri (ID, Sifra, Ime, Opis) VALUES (3, N'3', N'III класа', N'Трета катастарска класа');

-- Urban-plan coverage.
INSERT INTO tblUrbOpfatSifri (ID, Sifra, Ime, Opis) VALUES (1, N'01', N'Во урбанистички опфат', N'Внатре во планскиот опфат');
INSERT INTO tblUrbOpfatSifri (ID, Sifra, Ime, Opis) VALUES (2, N'02', N'Надвор од урбанистички опфат', N'Надвор од планскиот опфат');

-- Road classes.
INSERT INTO tblPatistaKlasi (ID, Sifra, Ime, Opis) VALUES (1, N'М', N'Магистрален пат', N'Магистрален');
INSERT INTO tblPatistaKlasi (ID, Sifra, Ime, Opis) VALUES (2, N'Р', N'Регионален пат', N'Регионален');
INSERT INTO tblPatistaKlasi (ID, Sifra, Ime, Opis) VALUES (3, N'Л', N'Локален пат', N'Локален');

-- Urban planning levels.
INSERT INTO tblNivoUrbPlanirawe (ID, Sifra, Ime, Opis) VALUES (1, N'ГУП', N'Генерален урбанистички план', N'Генерален план');
INSERT INTO tblNivoUrbPlanirawe (ID, Sifra, Ime, Opis) VALUES (2, N'ДУП', N'Детален урбанистички план', N'Детален план');

-- Numbering: the single counter row and one row per DokumentNumeracija code.
INSERT INTO tblArhiva (ArhivskiBroj, SurovinaBroj) VALUES (0, 0);
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'30', 0, N'Opomena');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'33', 0, N'KarticaKorisnik');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'36', 0, N'Period');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'39', 0, N'Tuzba');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'42', 0, N'Izvrsitel');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'45', 0, N'Izjava');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'48', 0, N'Baranje');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'51', 0, N'Podnesok');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'54', 0, N'Prigovor');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'57', 0, N'Rasprava');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'60', 0, N'IzvestieDoIzvresitel');
INSERT INTO tblTipNaDokument (Numeracija, RedenBroj, Opis) VALUES (N'63', 0, N'TuzbaIzvestaj');

-- Configuration defaults DokumentNumberService reads through GetConfig (placeholder values).
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje)
VALUES (N'TUZBA_ARH_BR', N'24', N'String', 4, N'Prefix of the lawsuit archive number', 0);
INSERT INTO tblDefaultKonfiguracija (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje)
VALUES (N'IZVSITEL_SIFRA', N'A', N'String', 4, N'Prefix of the enforcement-agent code', 0);
GO
