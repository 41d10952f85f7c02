/*
 * Tests the repository using the test class itself as its storage. xUnit makes a new instance for
 * each test, so each test starts with empty storage.
 */
using DaysUntilCore;
using DaysUntilData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace DaysUntilTests {
	public class DateRecordRepositoryTests : Dictionary<string, string>, ILocalStorage {

		/// <summary>
		/// Explicit implementation keeps storage calls off the public test surface; a missing key
		/// yields null.
		/// </summary>
		Task<string> ILocalStorage.GetItem(string key) {
			return Task.FromResult(this.GetValueOrDefault(key));
		}

		Task ILocalStorage.SetItem(string key, string value) {
			this[key] = value;
			return Task.CompletedTask;
		}

		[Fact]
		public async Task DeleteDropsFirstMatchAndKeepsOrder() {
			var repository = new DateRecordRepository(this);
			var twice = Guid.NewGuid();
			var once = Guid.NewGuid();
			// Saving one ID twice keeps both entries, and the later assert shows that Delete
			// removes only the first while the rest keep their order.
			foreach(var id in new[] { twice, once, twice }) {
				await repository.Save(new DateRecord { ID = id });
			}
			Assert.Equal(once, (await repository.Get(once)).ID);
			await repository.Delete(twice);
			Assert.Equal(new[] { once, twice }, (await repository.GetAll()).Select(r => r.ID));
		}

		[Fact]
		public async Task BlankStorageListsNothingAndUnknownIDWritesNothing() {
			// A whitespace-only value under the repository's storage key must read as no records,
			// and the final assert checks that nothing overwrote it.
			this["DaysUntilSavedDateRecordData"] = " ";
			var repository = new DateRecordRepository(this);
			Assert.Empty(await repository.GetAll());
			Assert.Null(await repository.Get(Guid.NewGuid()));
			await repository.Delete(Guid.NewGuid());
			Assert.Equal(" ", Values.Single());
		}
	}
}
