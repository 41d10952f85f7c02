/*
 * Runs the repository against an in-memory dictionary: it saves two records, reads one back by its
 * ID, deletes that one and prints the ID it found along with how many records remain.
 */
#:project src
#:property PublishAot=false
#nullable disable
using DaysUntilCore;
using DaysUntilData;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

var repository = new DateRecordRepository(new MemoryStorage());
var id = Guid.NewGuid();
await repository.Save(new DateRecord { ID = id });
await repository.Save(new DateRecord { ID = Guid.NewGuid() });
var found = await repository.Get(id);
await repository.Delete(id);
// found was read before the delete, so it still holds the record after storage has dropped it.
Console.WriteLine($"Found {found.ID}; {(await repository.GetAll()).Count} left");

/// <summary>
/// GetItem gives null for a key never set, because GetValueOrDefault returns the default for
/// string.
/// </summary>
class MemoryStorage : Dictionary<string, string>, ILocalStorage {
	public Task<string> GetItem(string key) {
		return Task.FromResult(this.GetValueOrDefault(key));
	}

	public Task SetItem(string key, string value) {
		this[key] = value;
		return Task.CompletedTask;
	}
}
