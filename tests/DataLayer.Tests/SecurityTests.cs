/*
 * Tests persons, security groups, memberships and permission paths through the providers, then
 * checks permissions through oXSecurity.CheckRequestPermission for the person set in the global
 * "Lice" entry. Groups are categories saved under Root. NovaGrupa creates a person, puts them in a
 * new group and gives it paths. Each test uses its own person name, because the database is shared
 * by the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using Xunit;
using ZalmeDor;
using ZalmeDor.Global;
using ZalmeDor.Security;
using static DataLayer.Tests.DataLayerFixture;
using static Welvalix.Tests.ProgramFixture;

namespace DataLayer.Tests
{
    /// <summary>Persons, security groups, permission paths and SecurityService's answers.</summary>
    [Collection("DataLayer")]
    public class SecurityTests
    {
        /// <summary>
        /// Carries only the path that CheckRequestPermission is asked about.
        /// </summary>
        private class Zahtev : IRequestPermission
        {
            public string PermissionPath { get; set; }
        }

        private static bool Dozvoleno(string lice, object obj)
        {
            // BaseGlobal.Global is shared state. Each call puts its person in it before the check,
            // so the answer is for that person, whatever ran before.
            BaseGlobal.Global["Lice"] = P<IDBLice>().GetLice(lice);
            return oXSecurity.CheckRequestPermission(obj);
        }

        [Fact]
        public void GetLica_ReadsEveryColumnWithPassword()
        {
            // The seeded admin row comes back with its password readable as stored, along with the
            // active flag and language.
            CLice admin = P<IDBLice>().GetLica().Single(l => l.Lice == "admin");

            Assert.Equal("admin", admin.Password);
            Assert.Equal("D", admin.Aktivno);
            Assert.Equal("MK", admin.Jazik);
        }

        [Fact]
        public void SnimiLice_ThenCheckUpdateAndChangePassword()
        {
            CLice lice = new CLice();
            lice.Lice = "marko";
            lice.LiceIme = "Марко";
            P<IDBLice>().SnimiLice(lice);
            // CheckLice gives true for a saved name and false for one never saved.
            Assert.True(P<IDBLice>().CheckLice("marko"));
            Assert.False(P<IDBLice>().CheckLice("nepoznat"));

            lice.OperatorskoMesto = 7;
            P<IDBLice>().UpdateLice(lice);
            // ChangePassword finds the person by login name, not by the object, and the read that
            // follows sees both the update and the new password.
            P<IDBLice>().ChangePassword("marko", "tajna");
            CLice procitano = P<IDBLice>().GetLice("marko");
            Assert.Equal(7, procitano.OperatorskoMesto);
            Assert.Equal("tajna", procitano.Password);
            // An unknown name gives null, not an exception.
            Assert.Null(P<IDBLice>().GetLice("nepoznat"));
        }

        [Fact]
        public void DeleteLice_RemovesThePersonAndMemberships()
        {
            Guid grupa = NovaGrupa("brisi", "welvaLix\\Brisi\\");

            P<IDBLice>().DeleteLice(P<IDBLice>().GetLice("brisi"));

            Assert.False(P<IDBLice>().CheckLice("brisi"));
            // Deleting the person also removes them from the group, so the group's member list is
            // empty.
            Assert.Empty(P<IDBSecurityProvider>().GetLicaByGroup(grupa));
        }

        [Fact]
        public void Categories_SaveUpdateAndListUnderTheRoot()
        {
            CCategory grupa = new CCategory();
            grupa.Name = "Оператори";
            P<IDBCategory>().SaveCategory(grupa, Root);
            grupa.Description = "Внес на парцели";
            P<IDBCategory>().UpdateCategory(grupa);

            // Guid.Empty lists the top level, which holds only Root.
            Assert.Equal(Root, P<IDBCategory>().GetCategories(Guid.Empty).Single().ID);
            CCategory procitana = P<IDBCategory>().GetCategories(Root).Single(c => c.ID == grupa.ID);
            Assert.Equal("Внес на парцели", procitana.Description);
        }

        [Fact]
        public void GroupMembers_AddListAndRemove()
        {
            Guid grupa = NovaGrupa("clen");
            IDBSecurityProvider security = P<IDBSecurityProvider>();

            Assert.Equal("clen", security.GetLicaByGroup(grupa).Single().Lice);
            // GetLicaNotInGrupup is the complement of the member list: a member is left out until
            // removed, then listed.
            Assert.DoesNotContain(security.GetLicaNotInGrupup(grupa), l => l.Lice == "clen");
            Assert.Equal(grupa, P<IDBSecuriyGroup>().GetGroupsOfLice("clen").Single().ID);
            security.RemoveLiceFromGroupa(P<IDBLice>().GetLice("clen"), grupa);
            Assert.Contains(security.GetLicaNotInGrupup(grupa), l => l.Lice == "clen");
        }

        [Fact]
        public void GroupPermissionPaths_AddCheckAndRemove()
        {
            Guid grupa = NovaGrupa("pateka", "welvaLix\\A\\", "welvaLix\\B\\");
            IDBSecurityProvider security = P<IDBSecurityProvider>();

            // The paths are sorted before the check, so the order they come back in does not
            // matter.
            Assert.Equal(new[] { "welvaLix\\A\\", "welvaLix\\B\\" }, security.GetGroupPermissionPaths(grupa).OrderBy(p => p));
            Assert.True(security.CheckRequestPermission("pateka", "welvaLix\\A\\"));
            security.RemovePermissionPathFromGroupa("welvaLix\\A\\", grupa);
            // Once its only matching path is removed, the person is refused.
            Assert.False(security.CheckRequestPermission("pateka", "welvaLix\\A\\"));
        }

        [Fact]
        public void DeleteGroup_RemovesTheGroupWithMembersAndPaths()
        {
            Guid grupa = NovaGrupa("bezgrupa", "welvaLix\\C\\");

            P<IDBSecuriyGroup>().DeleteGroup(grupa);

            // DeleteGroup removes the category together with the group's paths and its members'
            // memberships.
            Assert.DoesNotContain(P<IDBCategory>().GetCategories(Root), c => c.ID == grupa);
            Assert.Empty(P<IDBSecurityProvider>().GetGroupPermissionPaths(grupa));
            Assert.Empty(P<IDBSecuriyGroup>().GetGroupsOfLice("bezgrupa"));
        }

        [Fact]
        public void SecurityService_AdminMayDoAnything()
        {
            // admin is allowed even a path that no group holds.
            Assert.True(Dozvoleno("admin", new Zahtev { PermissionPath = "welvaLix\\Nikoj\\" }));
        }

        [Fact]
        public void SecurityService_AllowsAPathThePersonsGroupHolds()
        {
            NovaGrupa("ima", "welvaLix\\IndustriskiZoni\\");

            Assert.True(Dozvoleno("ima", new Zahtev { PermissionPath = "welvaLix\\IndustriskiZoni\\" }));
        }

        [Fact]
        public void SecurityService_DeniesAPathThePersonsGroupLacks()
        {
            NovaGrupa("nema", "welvaLix\\IndustriskiZoni\\");

            // Holding one path gives no right to a different one.
            Assert.False(Dozvoleno("nema", new Zahtev { PermissionPath = "welvaLix\\Azuriranja\\" }));
        }

        [Fact]
        public void SecurityService_DeniesANullObject()
        {
            NovaGrupa("nulti", "welvaLix\\IndustriskiZoni\\");

            // A null request object is refused even for a person who holds paths.
            Assert.False(Dozvoleno("nulti", null));
        }
    }
}
