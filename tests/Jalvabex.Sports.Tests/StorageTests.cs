/*
 * Checks the app's local storage: settings objects typed by class and model files addressed by
 * path. Both write under the temporary folder that TestFolder sets before any test runs.
 */
using System.Threading.Tasks;
using Jalvabex.Sports.Storage.Common;
using Xunit;

namespace Jalvabex.Sports.Tests
{
    public class StoredThing
    {
        public string Name { get; set; }

        public int Count { get; set; }
    }

    public class StorageTests
    {
        [Fact]
        public async Task SettingGivesANewObjectThenReadsBackWhatWasSaved()
        {
            var setting = StorageProvider.Setting<StoredThing>();

            var first = await setting.Get();
            Assert.Null(first.Name);

            await setting.Set(new StoredThing { Name = "a long first name", Count = 3 });
            // A shorter value is written after a longer one; reading back exactly "short" and 4
            // shows the second write fully replaces the first.
            await setting.Set(new StoredThing { Name = "short", Count = 4 });

            // A fresh Setting instance reads the saved value back.
            var read = await StorageProvider.Setting<StoredThing>().Get();
            Assert.Equal("short", read.Name);
            Assert.Equal(4, read.Count);
        }

        [Fact]
        public async Task FileSavesLoadsAndDeletesAModel()
        {
            var file = StorageProvider.File(System.IO.Path.Combine("Models", "thing"));
            Assert.False(await file.Exists());

            await file.SaveModel(new StoredThing { Name = "x", Count = 1 });
            Assert.True(await file.Exists());
            Assert.Equal("x", (await StorageProvider.File(file.Path).LoadModel<StoredThing>()).Name);

            await file.Delete();
            Assert.False(await file.Exists());
            // After Delete, LoadModel is expected to return an empty object, not null.
            Assert.Null((await file.LoadModel<StoredThing>()).Name);
        }
    }
}
