/*
 * Declares contracts with no implementation: a data store that opens and closes a connection,
 * fills and saves DataTables, rows and commands, some keyed by an integer, plus a background job
 * that raises progress and completion events around Run, and enums for record and job state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SeriousBit.Licensing;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Data.Common;
namespace A
{
	public interface IDataStore
	{
		IDbConnection Connection { get; }
		string ConnectionString { get; }
		string DatabaseName { get; }
		string ServerName { get; }
		int Version { get; }
		int Timeout { get; }
		string Provider { get; }

		void Open();
		List<KQM> GetItems(string name);
		void Fill(DataTable table, int key);
		void Fill(string command, int key, DataTable table);
		void Close();
		void Execute(string command);
		void Save(DataTable table);
		void Save(string command);
		void Insert(DataRow row);
		/// <summary>
		/// The out flag carries back to the caller whether the row was inserted.
		/// </summary>
		void Insert(string command, DataRow row, out bool inserted);
		void Update(DataRow row);
		void Update(string command, DataRow row);
		void Delete(DataRow row);
		void Delete(string command, DataRow row);
		void Remove(int key);
		int GetCount(string command);
	}
}

namespace A
{
	public interface IBackgroundJob
	{
		event NLM Progress;

		event JLM Completed;

		bool Run();
	}
}

namespace A
{
	public enum RecordState
	{
		None,
		Modified,
		Deleted
	}
}

namespace A
{
	public enum JobState
	{
		Idle,
		Running,
		Finished,
		Failed
	}
}
