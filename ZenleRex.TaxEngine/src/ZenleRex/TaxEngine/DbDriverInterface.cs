using System;

namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// A database that holds tax returns; SchemaVersion checks its schema and edition.
	/// </summary>
	public interface DbDriverInterface
	{
		int MajorVersion { get; }
		int MinorVersion { get; }
		string ProductType { get; }
	}

	/// <summary>
	/// The edition of the program; its number is the last character of a database's ProductType.
	/// </summary>
	public enum ProductVersionType
	{
	}

	/// <summary>
	/// Columns of the name/value tables the database driver writes, as its SQL names them.
	/// </summary>
	public static class T1FieldNames
	{
		public const string RowType = "rowtype";
		public const string RowName = "rowname";
		public const string SIN = "sin";
		public const string DataType = "datatype";
		public const string DoubleValue = "doublevalue";
		public const string IntValue = "intvalue";
		public const string StringValue = "stringvalue";
	}

	/// <summary>
	/// Which value column of a name/value row holds the value.
	/// </summary>
	public enum DataRowType
	{
		DOUBLE,
		INTEGER,
		STRING
	}

	/// <summary>
	/// One taxpayer listed from a return database.
	/// </summary>
	public class UserId
	{
		public string LastName;
		public string FirstName;
		public int SIN;
		public string Status;
		public DbDriverInterface Driver;
		public string PhoneNumber = "";
		public string HrwrID = "";
		public string Ad_AptNumb = "";
		public string Ad_StreetNumb = "";
		public string Ad_StreetName = "";
		public string Ad_PoBox = "";
		public string Ad_CareOf = "";
		public string Ad_RR = "";
		public string Ad_City = "";
		public string Ad_ProvTerr = "";
		public string Ad_PostalCode = "";
		public string W_PhoneNumber = "";
		public string W_PhoneExt = "";
		public string Email = "";
		public string EFILEConfirmation = "";
		public string FileTime = "";
		public string Desc = "";
		public string EFILEConfirmationQC = "";
		public string FileTimeQC = "";

		public UserId(string lastName, string firstName, int sin, string status, DbDriverInterface driver)
		{
			LastName = lastName;
			FirstName = firstName;
			SIN = sin;
			Status = status;
			Driver = driver;
		}
	}

	/// <summary>
	/// The running program's language and edition.
	/// </summary>
	public static partial class TaxApplication
	{
		public static ProductVersionType ProductType;

		public static ZenleRex.Graphics.TaxFormLanguage taxFormLanguage
		{
			get { return ApplicationStorage.Language; }
		}
	}
}

namespace ZenleRex
{
	/// <summary>
	/// Column type names (DataColumn.DataType.ToString()) the SQLite generic error text and the notes
	/// table that the database driver compares with.
	/// </summary>
	public static partial class Constants
	{
		public const string DB_TYPE_DOUBLE = "System.Double";
		public const string DB_TYPE_INT32 = "System.Int32";
		public const string DB_TYPE_UINT32 = "System.UInt32";
		public const string DB_TYPE_INT64 = "System.Int64";
		public const string DB_GENERIC_ERR_STRING = "SQL logic error";
	}
}

namespace ZenleRex.TaxEngine2022.Library
{
	/// <summary>
	/// The form languages under the name the schema check compares with.
	/// </summary>
	public static class TaxFormLanguages
	{
		public const ZenleRex.Graphics.TaxFormLanguage ENGLISH = ZenleRex.Graphics.TaxFormLanguage.ENGLISH;
	}
}

// Namespaces the database driver names in using lines; nothing in them is used.
namespace AppKit { }
namespace Foundation { }
namespace Native.Security { }
namespace NativeDatabase { }
