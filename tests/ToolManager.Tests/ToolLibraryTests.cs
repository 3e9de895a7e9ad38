/*
 * These tests open a library file built by TestDatabases through the ProgramServices connection
 * manager. Each one then takes a readable, writable or undo/redo ToolDatabase connection and
 * checks what the connection reads back or writes. A connection is fetched only after a successful
 * open, and fetched again after every reopen. Saved rereads stored values by ID, so checks see
 * what reached the file rather than only the objects in memory. The last test needs no file and
 * checks only how tools and assemblies are deep-copied.
 */
namespace ToolManager.Tests
{
    using System.Data.Entity.Core;
    using System.Linq;
    using ToolManager.Database.Resources;
    using ToolManager.Database.Services;
    using ToolManager.Database.Services.DatabaseConnectionManagement;
    using ToolManager.Database.ToolDatabase;
    using ToolManager.Errors;
    using Xunit;

    /// <summary>A project tool library opened through the connection manager.</summary>
    public class ToolLibraryTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own
        /// ProgramServices and opens its own library.
        /// </summary>
        private readonly ProgramServices program = new ProgramServices();

        [Fact]
        public void ReadsTheToolsHoldersAndMaterialsOfAnOpenLibrary()
        {
            // An open returns 0 on success; the version test shows the non-zero error codes.
            Assert.Equal(0, this.program.Connections.OpenToolDatabaseConnection(TestDatabases.NewLibrary("InsertDefaultsData")));
            var connection = this.program.Connections.GetReadableConnection(DatabaseConnectionTypes.ToolDatabase);

            var tools = connection.GetTools();
            Assert.Equal(58, tools.Count);
            Assert.Contains(tools, t => t is TlToolEndmill && t.MCToolType == (int)ToolTypeList.BullNosedEndmill);
            Assert.Contains(tools, t => t is TlToolThreading && t.MCToolType == (int)ToolTypeList.RightHandedTap);
            // Every tool must come back with its operation parameters and their coolant already
            // loaded.
            Assert.All(tools, t => Assert.NotNull(t.TlOpParams.TlCoolant));
            // Exactly two holders come back, one inch and one metric; false sorts before true, and
            // a null IsMetric would fail the comparison.
            Assert.Equal(new bool?[] { false, true }, connection.GetHolders().Select(h => h.IsMetric).OrderBy(m => m));
            Assert.Single(connection.GetWorkMaterials());
        }

        [Theory]
        [InlineData(33, (int)DatabaseEntityErrorCode.SQLite_NotADatabase)] // a newer library
        [InlineData(31, (int)DatabaseEntityErrorCode.SQLite_Mismatch)] // an older library
        public void RefusesALibraryOfAnotherVersion(int version, int resultCode)
        {
            string library = TestDatabases.NewLibrary("InsertDefaultsData");
            // The stored version is moved to either side of the one the program accepts.
            TestDatabases.SetVersion(library, version);

            Assert.Equal(resultCode, this.program.Connections.OpenToolDatabaseConnection(library));
            // A refused open leaves no ToolDatabase connection, so the getter returns null.
            Assert.Null(this.program.Connections.GetReadableConnection(DatabaseConnectionTypes.ToolDatabase));
        }

        [Fact]
        public void AddsUpdatesAndDeletesToolsThroughTheWritableConnection()
        {
            var defaults = new DefaultDatabaseManager(this.program.Connections, this.program.ToolTypes, this.program.LoadHelper);
            // The base data seeds no tools, which is why exactly one tool is left at the end.
            string library = TestDatabases.NewLibrary("InsertBaseData");
            this.program.Connections.OpenToolDatabaseConnection(library);
            var connection = this.program.Connections.GetWritableConnection(DatabaseConnectionTypes.ToolDatabase);
            var endmill = (TlToolMill)defaults.GetDefaultTool(ToolTypeList.FlatEndmill, true);
            var drill = (TlToolMill)defaults.GetDefaultTool(ToolTypeList.Standarddrill, false);

            // Add takes several tools at once and reports success as true.
            Assert.True(connection.Add(new[] { endmill, drill }));
            endmill.Name = "10 mm flat end mill";
            // Only the rename is pending here, so the count of 1 shows Add had already written
            // both tools.
            Assert.Equal(1, connection.SaveChanges());
            Assert.True(connection.Delete(drill));

            // Opened again, the library refuses a tool with an ID it holds. Entity Framework
            // reports that: the connection turns only an SQLiteException into false.
            this.program.Connections.OpenToolDatabaseConnection(library);
            // Reopening replaces the connection, so the old reference is not reused.
            connection = this.program.Connections.GetWritableConnection(DatabaseConnectionTypes.ToolDatabase);
            var copy = (TlToolMill)endmill.DeepCopy();
            // Giving the copy the stored end mill's ID makes it clash with the existing row.
            copy.ID = endmill.ID;
            Assert.Throws<UpdateException>(() => connection.Add(copy));
            // Only the renamed end mill is stored: the delete and the rename were kept, and the
            // failed add wrote nothing.
            var tool = Assert.IsType<TlToolEndmill>(Assert.Single(connection.GetTools(true)));
            Assert.Equal("10 mm flat end mill", tool.Name);
            Assert.Single(connection.GetCoolants());
        }

        [Fact]
        public void UndoesAndRedoesAnEditOfTools()
        {
            this.program.Connections.OpenToolDatabaseConnection(TestDatabases.NewLibrary("InsertDefaultsData"));
            var connection = this.program.Connections.GetUndoRedoConnection(DatabaseConnectionTypes.ToolDatabase);
            var tools = connection.GetTools();
            // The first two tools read are used, one for each kind of change.
            var (renamed, resized) = (tools[0], tools[1]);
            var before = (renamed.Name, resized.OverallDiameter);

            // Saved as ToolDatabase.SaveTools saves: end the open interval, write, start a new one.
            renamed.Name = "Renamed";
            resized.OverallDiameter = 42.0;
            connection.EndUndoRedoInterval(DatabaseDocumentType.Tool);
            connection.SaveChanges();
            connection.StartUndoRedoInterval(DatabaseDocumentType.Tool);

            Assert.Equal(0, connection.Undo(DatabaseDocumentType.Tool));
            // The undo restores both the name and the diameter in the file.
            Assert.Equal(before, Saved(connection, renamed, resized));
            // Nothing is left to undo: a second undo changes nothing.
            Assert.Equal(0, connection.Undo(DatabaseDocumentType.Tool));
            Assert.Equal(before, Saved(connection, renamed, resized));
            Assert.Equal(0, connection.Redo(DatabaseDocumentType.Tool));
            // The cast makes the expected tuple's type match the nullable diameter that Saved
            // returns.
            Assert.Equal(("Renamed", (double?)42.0), Saved(connection, renamed, resized));
        }

        [Fact]
        public void CopiesOfAToolAndOfAnAssemblyLinkCopiesOfTheirAccessories()
        {
            var accessory = new TlAccessory { Name = "Collet", MachineSideConnection = new TlConnection { TlLocator = new TlLocator() } };
            var tool = new TlToolEndmill(ToolTypeList.FlatEndmill, true);
            // The entry takes the collection ID from its owner, and this is what ties the
            // accessory to the tool.
            tool.TlAccessoryCollection.Add(new TlAccessoryCollection { ID = tool.TlAccessoryCollectionID, TlAccessory = accessory, TlAccessoryID = accessory.ID });
            var assembly = new TlAssembly();
            // The assembly shares the very same accessory object, so both copies start from one
            // original.
            assembly.TlAccessoryCollection.Add(new TlAccessoryCollection { ID = assembly.TlAccessoryCollectionID, TlAccessory = accessory, TlAccessoryID = accessory.ID });

            // Deep-copying a tool returns the base type, so it is cast back to TlTool to reach its
            // accessory collection.
            var copies = new[] { ((TlTool)tool.DeepCopy()).TlAccessoryCollection.Single(), assembly.DeepCopy().TlAccessoryCollection.Single() };

            Assert.All(copies, entry =>
            {
                Assert.Equal("Collet", entry.TlAccessory.Name);
                // A copy links a new accessory, not the original, while keeping its name.
                Assert.NotEqual(accessory.ID, entry.TlAccessoryID);
                // The entry's key must point to the copied accessory's own ID.
                Assert.Equal(entry.TlAccessory.ID, entry.TlAccessoryID);
            });
        }

        /// <summary>Reads the saved name of one tool and diameter of another back from the file.</summary>
        private static (string, double?) Saved(IReadableDatabaseConnection connection, TlToolMill renamed, TlToolMill resized)
        {
            var saved = connection.GetTools(true);
            // Single throws if a tool ID is missing from the file or appears twice.
            return (saved.Single(t => t.ID == renamed.ID).Name, saved.Single(t => t.ID == resized.ID).OverallDiameter);
        }
    }
}
