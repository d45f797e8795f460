/*
 * Writes a small Pharmacy.xml before the tests run, then checks loading, group filtering and that
 * a new group and its drug are saved; both tests share the provider's static data.
 */
namespace DictionaryEditor
{
    using System;
    using System.IO;
    using Xunit;

    public class PharmacyDataProviderTests
    {
        private static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pharmacy.xml");

        static PharmacyDataProviderTests()
        {
            // One group with Id 1, a drug in it, and a drug whose GroupId 0 matches no group.
            File.WriteAllText(FileName, "<NewDataSet><DrugGroup><Id>1</Id></DrugGroup><Drug><GroupId>1</GroupId></Drug><Drug><GroupId>0</GroupId></Drug></NewDataSet>");
        }

        [Fact]
        public void ReadsGroupsAndFiltersDrugsByGroup()
        {
            Assert.Equal(1, PharmacyDataProvider.GetDrugGroups()[0]["Id"]);
            Assert.Single(PharmacyDataProvider.GetDrugs("1"));
            Assert.Empty(PharmacyDataProvider.GetDrugs(""));
        }

        [Fact]
        public void CommitSavesAddedGroupWithItsDrug()
        {
            // Because the file already holds Id 1, the auto-increment gives this group Id 2, which
            // both saved values below expect.
            var group = PharmacyDataProvider.GetDrugGroups().AddNew();
            group.EndEdit();
            var drugs = PharmacyDataProvider.GetDrugs(group["Id"].ToString());
            drugs.AddNew().EndEdit();
            Assert.Single(drugs);
            PharmacyDataProvider.Commit();
            var saved = File.ReadAllText(FileName);
            Assert.Contains("<Id>2</Id>", saved);
            Assert.Contains("<GroupId>2</GroupId>", saved);
        }
    }
}
