/*
 * Binds a form control to a cell in the tax engine, given by a table name, a column name and an
 * optional row. SetValue pushes a value into the engine, and GetValue reads it back. InitValue
 * sends the engine's current value back through SetValue. Write and Read store the binding and
 * field type through a TaxFormWriterReader in a fixed order. A saveData flag lets an unbound
 * component skip everything, including the base data. Two flags block reentry: one while SetValue
 * is writing and one while a column-change notification is being applied.
 */
namespace ZenleRex.Graphics
{
	using System;
	using System.Drawing ;
	using System.Windows.Forms;
	using ZenleRex.TaxEngine;

	public abstract class TaxFormWinFormComponent: TaxFormComponent	
	{
		private string myTableName = "";
		private string myColumnName = "";
		private string myFunctionName = "";

		private FieldType myComponentFieldType = FieldType.DontCare;
		private string myLinkedForm = "";

		/// <summary>
		/// Set while OnColumnChanged applies an engine change, so a notification raised by that
		/// SetValue is ignored instead of being applied again.
		/// </summary>
		private bool reentryLock = false;

		/// <summary>
		/// -1 means the binding names the column without a row; any other value selects that row in
		/// SetData and GetData.
		/// </summary>
		private int row = -1;

		/// <summary>
		/// Set for the whole of SetValue; a nested SetValue call returns at once, and InitValue
		/// does nothing while it is set.
		/// </summary>
		private bool setValueLock = false;
		private System.Drawing.Color myParentColor= new Color();
		/// <summary>
		/// Set by Read when the table name is "InclArithData"; GetValue then takes the column from
		/// the name field and reads print data instead.
		/// </summary>
		private bool ReadBack = false;

		private TaxEngineManager myTaxEngineManager = null;

		protected string name = "";

		public abstract System.Windows.Forms.Control WinForm 
			{
			get;
			}

		public abstract string ComponentName
		{
			get;
			set;
		}

		public TaxFormWinFormComponent()
			:base ()
		{
		}

		public System.Drawing.Color ParentColor
		{
			get { return myParentColor;}
			set { myParentColor = value;}
		}


		public FieldType ComponentFieldType
		{
			get {return myComponentFieldType;}
			set {myComponentFieldType = value;}
		}

		 public int Row
        {
            get { return this.row; }
            set { this.row = value; }
        }

		public string LinkedForm
		{
			get {return myLinkedForm;}
			set {myLinkedForm = value;}
		}

		public TaxEngineManager CurrentTaxEngineMgr
		{
			get {return myTaxEngineManager;}
			set {myTaxEngineManager = value;}
		}

		/// <summary>
		/// Applies the value only when column, table and row all match this binding; for a binding
		/// with no row, the event's row must also be -1.
		/// </summary>
		private void OnColumnChanged(object sender,TaxEngineManager.ProcessColumnChangedEventArgs e)
		{
			if (reentryLock == true)
			{
				return;
			}
			if (e.columnName.Equals (ColumnName))
			{
				if (e.tableName.Equals (TableName) && (row == e.row))
				{
					reentryLock = true;
					SetValue (e.newValue);
					reentryLock = false;
				}
			}
		}

		
		public virtual  void InitValue()
		{
			if (setValueLock == false)
			{
				SetValue (GetValue() );
			}
		}
		
		public override void Write (TaxFormWriterReader outFile)
		{
			// A component with neither a table nor a function name writes only saveData 0, so Read
			// finds 0 and skips the base data too.
			bool saveData = ((myTableName.Length != 0) || (myFunctionName.Length != 0));

			if (!saveData)
			{
				outFile.Write ("saveData", 0);
				return;
			}

			outFile.Write ("saveData", 1);
			outFile.Write ("myTableName", myTableName);
			outFile.Write ("myColumnName", myColumnName);
			outFile.Write ("myFunctionName", myFunctionName);
			outFile.Write ("myLinkedForm", myLinkedForm);

			// Field types are stored as codes 1 to 6 in the order of the cases; a type not listed
			// writes 0.
			int temp = 0;
			switch (this.myComponentFieldType)
			{
				case FieldType.InputOnly:
					temp = 1;
					break;
				case FieldType.OutputOnly:
					temp = 2;
					break;
				case FieldType.NotSupported:
					temp = 3;
					break;
				case FieldType.DontCare:
					temp = 4;
					break;
				case FieldType.Computed:
					temp = 5;
					break;
				case FieldType.Linked:
					temp = 6;
					break;
				default:
					break;
			}

			outFile.Write ("myComponentFieldType", temp);
			base.Write (outFile);
		}

		public override void Read (TaxFormWriterReader inFile)
		{
			// Fields must be read in exactly the order Write emitted them.
			bool saveData = inFile.ReadInt ("saveData") == 1;
			if (!saveData)
            {
                return;
            }

            myTableName = inFile.ReadString("myTableName");
			if (myTableName.Equals ("InclArithData"))
			{
				ReadBack = true;
			}
			
			myColumnName = inFile.ReadString ("myColumnName");
			myFunctionName = inFile.ReadString ("myFunctionName");
			myLinkedForm = inFile.ReadString ("myLinkedForm");


			// For example, code 2 restores OutputOnly; code 0 or any code outside 1 to 6 keeps the
			// type already set.
			int temp = inFile.ReadInt ("myComponentFieldType");

			switch (temp)
			{
				case 1:
					myComponentFieldType = FieldType.InputOnly;
					break;
				case 2:
					myComponentFieldType = FieldType.OutputOnly;
					break;
				case 3:
					myComponentFieldType = FieldType.NotSupported;
					break;
				case 4:
					myComponentFieldType = FieldType.DontCare;
					break;
				case 5:
					myComponentFieldType = FieldType.Computed;
					break;
				case 6:
					myComponentFieldType = FieldType.Linked;
					break;
				default:
					break;
			}

			base.Read(inFile);
		}

		public virtual string TableName
		{
			get
			{
				return myTableName ;
			}
			set
			{
				myTableName = value;
			}
		}

		public virtual string ColumnName
		{
			get
			{
				return myColumnName ;
			}
			set
			{
				myColumnName = value;
			}
		}

		
		public virtual string FunctionName
		{
			get
			{
				return myFunctionName ;
			}
			set
			{
				myFunctionName = value;
			}
		}


		public virtual void SetValue (Object val)
		{
			if (setValueLock == true)
			{
				return;
			}

			setValueLock = true;
			// Without a manager the call only sets and clears the lock.
			if (myTaxEngineManager != null)
			{
				if (row == -1)
				{
					myTaxEngineManager.SetData (myTableName, myColumnName, val);
				}
				else
				{
					myTaxEngineManager.SetData (myTableName, myColumnName, row ,val);
				}
			}
			
			setValueLock = false;
		}
		
		
		public virtual Object GetValue ()
		{
			if (myTaxEngineManager != null)
			{
				if (ReadBack == true)
				{
					// Overwrites the stored column name with the protected name, so later Write
					// and SetValue calls use that name as well.
					myColumnName = name;
					return myTaxEngineManager.GetPrintData (myTableName, myColumnName);
				}
				else
				{
					if (row == -1)
					{
						return myTaxEngineManager.GetData (myTableName, myColumnName);
					}
					else
					{
						return myTaxEngineManager.GetData (myTableName, myColumnName, row);
					}
				}
			}

			// Without a manager an empty string is returned, not null.
			return ("");
		}

		public override void Draw (System.Drawing.Graphics pg1, System.Drawing.Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
		{
			
		}
	}
}
