/*
 * The assembly-level attribute registers this assembly as an addin. When BildItems runs, it builds
 * a SQLDBProviderManager and adds one instance of each SQL provider class. It then attaches the
 * manager to oXDBProviderManager and finally calls the base BildItems.
 */
using ZalmeDor;
using System;

[assembly: SQLDBProvider.SQLDBProviderAddin]

namespace SQLDBProvider
{
    /// <summary>
    /// Limits this attribute to assemblies, matching the assembly-level declaration above.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class SQLDBProviderAddin : AddinAttribute
    {
        public SQLDBProviderAddin()
            : base()
        {

        }
        public override void BildItems()
        {
            SQLDBProviderManager manager = new SQLDBProviderManager();

            //--Dokument Numeracia--//
            manager.AddProvider(new DBDokumentNumeracia());

            //--Lice--//
            manager.AddProvider(new CDBLice());

            //Security providers
            manager.AddProvider(new CDBConfigProvider());
            manager.AddProvider(new CDBCategory());
            manager.AddProvider(new CDBSecurityProvider());
            manager.AddProvider(new CDBSecuriyGroup());
            manager.AddProvider(new CDBDGVColumn());

            //Zoni
            manager.AddProvider(new CDBZoni());
            manager.AddProvider(new CDBUrbOpfatKlasi());
            manager.AddProvider(new CDBKatastarskiKlasi());
            manager.AddProvider(new CDBPatistaKlasi());
            manager.AddProvider(new CDBParceli());


            //Sopstvenici
            manager.AddProvider(new CDBSopstvenici());


            //KatastarskiOpstini
            manager.AddProvider(new CDBKatastarskiOpstini());

           
            manager.AddProvider(new CDBNivoPlanirawe());


            // Every provider is added before the manager is attached, so the attached manager
            // already holds the full set.
            oXDBProviderManager.AttachDBProviderManager(manager);

            base.BildItems();
        }

    }
}
