/*
 * Declares a contract for a data store that exposes an IDbConnection, through which callers read
 * and write ADO.NET DataTable and DataRow objects; most load, save and row operations come as two
 * overloads, one of which takes an extra name string.
 */
using System.Collections.Generic;
using System.Data;
using QHF = A.KQM;

namespace TaxEngine {
		public interface IDataStore
		{
			IDbConnection Connection { get; }
			string Name { get; }
			string FirstPath { get; }
			string SecondPath { get; }
			int FirstNumber { get; }
			int SecondNumber { get; }
			string LastError { get; }
			void Initialize();
			List<QHF> GetItems(string key);
			void LoadTable(DataTable table, int id);
			void LoadTable(string name, int id, DataTable table);
			void Reset();
			void Process(string value);
			void SaveTable(DataTable table);
			void SaveTable(string name);
			void InsertRow(DataRow row);
			void InsertRow(string name, DataRow row, out bool done);
			void UpdateRow(DataRow row);
			void UpdateRow(string name, DataRow row);
			void DeleteRow(DataRow row);
			void DeleteRow(string name, DataRow row);
			void Select(int id);
			int GetId(string name);
		}
	}
