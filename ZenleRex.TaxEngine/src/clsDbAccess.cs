using System;
using System.Data;

public class clsDbAccess
{
	//Default is the Tax Engine connection string
	public string sConnectionString = "Data Source=sqlserver.example;Initial Catalog=QaCatalog;Persist Security Info=False;User ID=sa;password=YOUR_PASSWORD;packet size=4096";
	
	//Hack put in place to allow the transmit and pay program to share this object
	//Changing this will allow several accounts to transmit simultaneously
	public string sConnectionString2 = "Data Source=sqlserver.example;Initial Catalog=TaxEngine;Persist Security Info=False;User ID=sa;password=YOUR_PASSWORD;packet size=4096";


	public clsDbAccess()
	{
	}


	/// <summary>
	/// Overload that always uses the first connection string.
	/// </summary>
	public IDataReader ExecuteDataReader(int Timeout, CommandType CmdType , string CommandText, params IDataParameter[] Parameters)
	{
		return ExecuteDataReader(1, Timeout, CmdType, CommandText, Parameters);
	}

	/// <summary>
	/// Returns an open reader that owns its connection, and the caller must close or dispose the
	/// reader to free that connection. ConnectionNumber 1 selects sConnectionString. Any other
	/// value, including 0 or a negative number, selects sConnectionString2.
	/// </summary>
	public IDataReader ExecuteDataReader(int ConnectionNumber, int Timeout, CommandType CmdType , string CommandText, params IDataParameter[] Parameters)
	{
		IDbCommand cmd;
		IDbConnection DbConnection;

		//select Database Connection String
		if (ConnectionNumber == 1)
			DbConnection = new System.Data.SqlClient.SqlConnection(sConnectionString);
		else
			DbConnection = new System.Data.SqlClient.SqlConnection(sConnectionString2);

		//Open Connection
		DbConnection.Open();

		//Create a command
		cmd = new System.Data.SqlClient.SqlCommand();


		//Configure the command object
		cmd.CommandType = CmdType;
		cmd.CommandText = CommandText;
		cmd.Connection = DbConnection;
		cmd.CommandTimeout = Timeout;

		//Add params		
		if (Parameters != null)
		{
			// Each parameter is cast to SqlParameter, so passing any other IDataParameter
			// implementation throws InvalidCastException.
			foreach (System.Data.SqlClient.SqlParameter parm in Parameters )
				cmd.Parameters.Add(parm);
		}


		IDataReader dr;
		// Use CommandBehavior.CloseConnection to cause the DataReader to close the Connection
		// when it is closed.
		try
		{
			dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);		
		}
		catch
		{
			// If execution fails, no reader exists to close the connection, so it is closed here
			// before the exception is rethrown.
			DbConnection.Close();
			throw;
		}

		//Clear all params
		System.Diagnostics.Debug.WriteLine("Clearing parameters " + cmd.Parameters.Count);
		// Detaching the parameters lets the caller reuse the same SqlParameter objects in another
		// command, because a parameter can belong to only one collection at a time.
		cmd.Parameters.Clear();			

		return dr;
	}


	public void ExecuteNonQuery(int Timeout, CommandType CmdType , string CommandText, params IDataParameter[] Parameters)
	{
		ExecuteNonQuery(1, Timeout, CmdType, CommandText, Parameters);
	}
	
	/// <summary>
	/// Opens a connection for each call and closes it in the finally block, even when execution
	/// throws.
	/// </summary>
	public void ExecuteNonQuery(int ConnectionNumber, int Timeout, CommandType CmdType , string CommandText, params IDataParameter[] Parameters)
	{
		IDbCommand cmd;
		IDbConnection DbConnection;

		//select Database Connection String
		if (ConnectionNumber == 1)
			DbConnection = new System.Data.SqlClient.SqlConnection(sConnectionString);
		else
			DbConnection = new System.Data.SqlClient.SqlConnection(sConnectionString2);
		
		//Open Connection
		DbConnection.Open();

		//Create a command
		cmd = new System.Data.SqlClient.SqlCommand();

		//Configure the command object
		cmd.CommandTimeout = Timeout;
		cmd.CommandType = CmdType;
		cmd.CommandText = CommandText;
		cmd.Connection = DbConnection;

		try
		{
			//Add params
			if (Parameters != null)
			{
				foreach (System.Data.SqlClient.SqlParameter parm in Parameters )
					cmd.Parameters.Add(parm);
			}


			// execute command
			cmd.ExecuteNonQuery();

		
			//Clear all params
			System.Diagnostics.Debug.WriteLine("Clearing parameters " + cmd.Parameters.Count);
			cmd.Parameters.Clear();
		}
		finally
		{
			//Close connection
			cmd.Connection.Close();
		}
		
	}
}
