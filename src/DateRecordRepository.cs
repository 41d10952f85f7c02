/*
 * Keeps every date record in one JSON list under a single local-storage key; each operation reads
 * the whole list via GetAll, edits it in memory and writes it all back.
 */
using DaysUntilCommon;
using DaysUntilCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DaysUntilData {
	public class DateRecordRepository : IDateRecordRepository {

		private readonly ILocalStorage localStorage;
		private const string KEY = "DaysUntilSavedDateRecordData";

		public DateRecordRepository(ILocalStorage localStorage) {
			this.localStorage = localStorage;
		}

		/// <summary>
		/// Removes only the first matching record and skips writing when none matches.
		/// </summary>
		public async Task Delete(Guid id) {
			var records = await GetAll();
			DateRecord removeME = null;
			foreach(var r in records) {
				if(r.ID.Equals(id)) {
					removeME = r;
					break;
				}
			}

			if(removeME != null) {
				records.Remove(removeME);
				await localStorage.SetItem(KEY, records.ToJSON());
			}
		}

		public async Task<List<DateRecord>> GetAll() {
			var savedRecords = new List<DateRecord>();
			var data = await localStorage.GetItem(KEY);

			// Blank or missing data gives an empty list, never null.
			if(!string.IsNullOrWhiteSpace(data)) {
				savedRecords = data.FromJSON<List<DateRecord>>();
			}

			return savedRecords;
		}

		public async Task Save(DateRecord dateRecord) {
			var records = await GetAll();
			records.Add(dateRecord);
			await localStorage.SetItem(KEY, records.ToJSON());
		}

		public async Task<DateRecord> Get(Guid id) {
			var records = await GetAll();
			// Returns null when no ID matches; throws if several do, which Save's unchecked
			// appends allow.
			var selectedRecord = records.SingleOrDefault(r => r.ID.Equals(id));
			return selectedRecord;
		}
	}
}
