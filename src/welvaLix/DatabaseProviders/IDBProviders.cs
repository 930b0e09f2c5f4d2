/*
 * Declares the data-access contracts that screens fetch by interface type from
 * oXDBProviderManager.DBProviders; each one extends IDBProvider. Most lookup contracts share one
 * shape: a full list, partial searches by code and by name, and a single record by numeric ID.
 * Popups call these searches as text is typed. The parcel screen builds on IDBParceli and
 * IDBSopstvenici. It reloads its grid after each save or delete, and on delete it clears the
 * owners before removing the parcel.
 */
using System;
using System.Collections.Generic;
using welvaLix.Data;
using ZalmeDor.DatabaseProvider;

namespace welvaLix.DatabaseProviders
{
    /// <summary>
    /// The data-access contracts of the application, implemented by SQLDBProvider. The member
    /// names copy the implementations exactly, inconsistent spellings included.
    /// </summary>
    public interface IDBParceli : IDBProvider
    {
        /// <summary>
        /// The parcel screen calls this for a new parcel and UpdateParcela for an edited one, in
        /// both cases only after ParceliRules pass. By then the parcel holds its ownership type (1
        /// private, 0 state), any newly drawn outline and its owners.
        /// </summary>
        void SnimiParcela(CParcela Parcela);
        void UpdateParcela(CParcela Parcela);
        /// <summary>
        /// The parcel screen first calls DeleteSopstveniciNaParcela with the same parcel ID and
        /// ignores the returned bool.
        /// </summary>
        bool DeleteParcela(CParcela Parcela);
        List<CParcela> BarajParceliPoImotenListDelString(int KatastarskaOpstinaID, int IndustriskaZonaID, string ImotenList);
        /// <summary>
        /// Cancelling an edit filters this whole list down to the current parcel's ID, so every
        /// record is loaded just to reread one.
        /// </summary>
        List<CParcela> GetAllParceli();
        /// <summary>
        /// ParceliPopup calls this only for non-empty typed text, passing its Opstina and Zona
        /// fields. The parcel screen resets those fields to 0 when the municipality or zone box is
        /// emptied.
        /// </summary>
        List<CParcela> GetAllParceliPoDelString(int OpstinaID, int ZonaID, string KatastarskaParcela);
        /// <summary>
        /// The parcel grid is reloaded through this after each save and delete, and whenever the
        /// municipality or zone filter changes.
        /// </summary>
        List<CParcela> GetAllParceliPoKriterium(CSearch Kriterium);
    }

    public interface IDBZoni : IDBProvider
    {
        /// <summary>
        /// ZoniPopup lists these when its search text is null or empty.
        /// </summary>
        List<CZona> GetAllZoni();
        /// <summary>No % is added: the caller appends one for a prefix search.</summary>
        List<CZona> GetZonaPoDelID(string IDZona);
        /// <summary>
        /// ZoniPopup passes the typed text here unchanged when the search column is anything other
        /// than the zone code.
        /// </summary>
        List<CZona> GetZonaPoDelIme(string ImeZona);
        CZona GetZonaPoID(int IDZona);
    }

    public interface IDBKatastarskiOpstini : IDBProvider
    {
        void Snimi(CKatastarskaOpstina Opstina);
        void Update(CKatastarskaOpstina Opstina);
        bool Delete(CKatastarskaOpstina Opstina);
        List<CKatastarskaOpstina> GetAllOpstini();
        List<CKatastarskaOpstina> GetOpstiniPoDelStringID(String Sifra);
        List<CKatastarskaOpstina> GetOpstiniPoDelIme(String ime);
        CKatastarskaOpstina GetOpstinaPoID(int ID);
    }

    public interface IDBKatastarskiKlasi : IDBProvider
    {
        List<CKlasiKatastar> GetAllKlasi();
        List<CKlasiKatastar> GetKlasiPoDelStringID(string Sifra);
        List<CKlasiKatastar> GetKlasiPoDelIme(string Ime);
        CKlasiKatastar GetKlasaPoID(int ID);
    }

    public interface IDBUrbOpfatKlasi : IDBProvider
    {
        List<CKlasiOpfat> GetAllKlasi();
        List<CKlasiOpfat> GetKlasiPoDelStringID(string Sifra);
        List<CKlasiOpfat> GetKlasiPoDelIme(string Ime);
        CKlasiOpfat GetKlasaPoID(int ID);
    }

    public interface IDBPatistaKlasi : IDBProvider
    {
        List<CKlasiPatista> GetAllKlasi();
        List<CKlasiPatista> GetKlasiPoDelIme(string Ime);
        List<CKlasiPatista> GetKlasiPoDelSifra(string Sifra);
        CKlasiPatista GetKlasiPoID(int ID);
    }

    public interface IDBNivoPlanirawe : IDBProvider
    {
        List<CNivoUrbPlanirawe> GetAllNivoa();
        List<CNivoUrbPlanirawe> GetNivoaPoDelStringID(string Sifra);
        List<CNivoUrbPlanirawe> GetNivoaPoDelIme(string Ime);
        CNivoUrbPlanirawe GetNivoPoID(Int32 ID);
    }

    public interface IDBSopstvenici : IDBProvider
    {
        /// <summary>
        /// The parcel screen calls this on delete with the current parcel's ID, before
        /// DeleteParcela, and ignores the result.
        /// </summary>
        bool DeleteSopstveniciNaParcela(int IDParcela);
        /// <summary>Replaces all owners of the parcel.</summary>
        void SnimiSopstvenici(List<CSopstvenikParcela> Sopstvenici, int ParcelaID);
        List<CSopstvenikParcela> BarajSopstveniciNaKP(int ID);
    }

    public interface IDBSecurityProvider : IDBProvider
    {
        List<CLice> GetLicaByGroup(Guid groupID);
        void AddLicaInGroup(List<CLice> lica, Guid groupID);
        List<CLice> GetLicaNotInGrupup(Guid groupID);
        void RemoveLiceFromGroupa(CLice lice, Guid grupaID);
        List<string> GetGroupPermissionPaths(Guid groupID);
        void AddPermissionPathToGroup(List<string> permissionPaths, Guid groupID);
        void RemovePermissionPathFromGroupa(string permissionPath, Guid grupaID);
        bool CheckRequestPermission(string lice, string permissionPath);
    }

    public interface IDBConfigProvider : IDBProvider
    {
        /// <summary>Null when no default row has that ImeID.</summary>
        IConfigObject GetConfig(string ImeID);
        bool SaveConfig(IConfigObject configObject);
    }

    public interface IDBDokumentNumber : IDBProvider
    {
        int GetDokumentID();
        int GetDokumentBroj(string dokumentNumeracia);
    }

    /// <summary>Persons (operators) in tblLice, keyed by Lice.</summary>
    public interface IDBLice : IDBProvider
    {
        List<CLice> GetLica();
        /// <summary>Null when no person has that Lice.</summary>
        CLice GetLice(string lice);
        bool CheckLice(string lice);
        void SnimiLice(CLice lice);
        void UpdateLice(CLice lice);
        /// <summary>Also removes the person's group memberships.</summary>
        bool DeleteLice(CLice lice);
        void ChangePassword(string lice, string newPassword);
    }

    /// <summary>The security editor's tree of groups (categories) in tblGrupa.</summary>
    public interface IDBCategory : IDBProvider
    {
        /// <summary>Children of a node; Guid.Empty gives the root(s).</summary>
        List<CCategory> GetCategories(Guid parentID);
        void SaveCategory(CCategory category, Guid parentID);
        void UpdateCategory(CCategory category);
    }

    /// <summary>Group-level work on tblGrupa.</summary>
    public interface IDBSecuriyGroup : IDBProvider
    {
        List<CCategory> GetGroupsOfLice(string lice);
        /// <summary>Removes the group with its members and permission paths.</summary>
        void DeleteGroup(Guid groupID);
    }
}
