/*
 * Declares the date record, a record store with save, get, get-all and delete, and an asynchronous
 * string key-value storage that the repository is built on.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DaysUntilCore {
	public class DateRecord {
		public Guid ID { get; set; }
	}

	public interface IDateRecordRepository {
		Task Delete(Guid id);
		Task<List<DateRecord>> GetAll();
		Task Save(DateRecord dateRecord);
		Task<DateRecord> Get(Guid id);
	}

	/// <summary>
	/// The example and test implementations return null from GetItem for a key never set.
	/// </summary>
	public interface ILocalStorage {
		Task<string> GetItem(string key);
		Task SetItem(string key, string value);
	}
}
