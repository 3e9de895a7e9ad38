namespace ToolManager.Tests
{
    using System.Linq;
    using ToolManager.Database.Resources;
    using ToolManager.Database.Services;
    using ToolManager.Database.Services.CatalogDataManager;
    using ToolManager.Database.ToolDatabase;
    using Xunit;

    /// <summary>The defaults and the catalogs the program finds in the shared folder.</summary>
    public class SharedDatabaseTests
    {
        private readonly ProgramServices program = new ProgramServices();

        [Fact]
        public void GivesADefaultToolOfATypeAndADefaultHolder()
        {
            var defaults = new DefaultDatabaseManager(this.program.Connections, this.program.ToolTypes, this.program.LoadHelper);

            var tap = Assert.IsType<TlToolThreading>(defaults.GetDefaultTool(ToolTypeList.RightHandedTap, false));
            Assert.Equal((int)ToolTypeList.RightHandedTap, tap.MCToolType);
            Assert.False(tap.IsMetric);
            Assert.NotNull(Assert.IsType<TlHolemakingOpParams>(tap.TlOpParams).TlCoolant);
            // Each call hands out a copy of its own.
            Assert.NotEqual(tap.ID, defaults.GetDefaultTool(ToolTypeList.RightHandedTap, false).ID);
            var holder = Assert.IsType<TlHolder>(defaults.GetDefaultHolder(true));
            Assert.True(holder.IsMetric);
            Assert.Equal(10.0, Assert.Single(holder.TlProfileDatas).x0);
            // An inch live centre is rated for 440 lb, the 200 kg of a metric one.
            Assert.Equal(440.0, Assert.IsType<TlHolderLatheLiveCenter>(defaults.GetDefaultHolderLatheLiveCenter(false)).MaxWorkpieceWeight);
        }

        [Fact]
        public void AddsAndRenamesAManufacturerBesideTheCatalogs()
        {
            var catalogData = this.program.CatalogData();
            var manufacturer = new TlManufacturer { Name = "Acme" };

            Assert.Equal(manufacturer.ID, catalogData.AddManufacturer(manufacturer));
            manufacturer.Name = "Acme Tools";
            catalogData.UpdateManufacturer(manufacturer);

            Assert.Equal(new[] { "Acme Tools", "Generic" }, Names(catalogData));
            // The user catalog file keeps it for the next start.
            Assert.Equal(new[] { "Acme Tools", "Generic" }, Names(this.program.CatalogData()));
        }

        [Fact]
        public void KeepsARenamedCatalogManufacturerAsAUserOverrideUntilItIsRenamedBack()
        {
            var catalogData = this.program.CatalogData();
            var generic = catalogData.GetManufacturers().Single(m => m.Name == "Generic");

            generic.Name = "Generic Cutters";
            catalogData.UpdateManufacturer(generic);
            Assert.Contains("Generic Cutters", Names(catalogData));
            Assert.DoesNotContain("Generic", Names(catalogData));

            // Renamed back, the override matches the shipped entry and is dropped from the user catalog.
            generic.Name = "Generic";
            catalogData.UpdateManufacturer(generic);
            Assert.Contains("Generic", Names(this.program.CatalogData()));
            Assert.DoesNotContain(this.program.UserCatalog().Manufacturers, m => m.ID == generic.ID);
        }

        private static string[] Names(CatalogDataManager catalogData)
        {
            return catalogData.GetManufacturers().Select(m => m.Name).ToArray();
        }
    }
}
