using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Microsoft.Win32;

namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// Events a TaxObserver subscribes to: a file being loaded, an engine refreshed or done
	/// updating, a field changed (for a whole screen or one element), a broadcast message.
	/// </summary>
	public enum TaxEventType
	{
		Load,
		Refresh,
		Changed,
		Message
	}

	public delegate void TaxObserver(object sender, TaxEventType eventType, object data);

	/// <summary>
	/// The key a subscription is kept under: the event, optionally narrowed to a screen and an
	/// element.
	/// </summary>
	public static class TaxEventKey
	{
		private const string Separator = "|";

		public static string Create(TaxEventType eventType)
		{
			return eventType.ToString();
		}

		public static string Create(TaxEventType eventType, string screen)
		{
			return Create(eventType) + Separator + screen;
		}

		public static string Create(TaxEventType eventType, string screen, string element)
		{
			return Create(eventType, screen) + Separator + element;
		}
	}

	/// <summary>
	/// Keeps the open TaxEngines by number (the number is the engine's StApply), which one is
	/// current, the licence strings in the order they were last applied, and the observers.
	/// </summary>
	public static class TaxManager
	{
		/// <summary>
		/// Start of a tax file; bytes 4 to 6 are set per file (encryption, extra data, linked)
		/// and the last one marks the format.
		/// </summary>
		public static readonly byte[] FileHeader = { (byte)'Z', (byte)'R', (byte)'T', (byte)'F', 0, 0, 0, 1 };

		private const string OrderedValue = "Ordered";

		private static readonly Hashtable engines = new Hashtable();
		private static readonly Hashtable observers = new Hashtable();
		private static StringCollection orderedLicenseStrings;
		private static int nextId;
		private static int currentId = -1;
		private static TaxEngine syncSource;

		public static int Register(TaxEngine engine)
		{
			foreach (DictionaryEntry entry in engines)
			{
				if (entry.Value == engine)
				{
					return (int)entry.Key;
				}
			}

			int id = nextId++;
			engines[id] = engine;
			engine.StApply = id;
			if (currentId == -1)
			{
				currentId = id;
			}
			engine.ElementDataChanged += OnElementDataChanged;
			return id;
		}

		public static TaxEngine CreateTaxEngine(bool blnLinked)
		{
			TaxEngine engine = new TaxEngine(blnLinked);
			Register(engine);
			return engine;
		}

		public static TaxEngine Find(int id)
		{
			return engines[id] as TaxEngine;
		}

		public static TaxEngine Get(int id)
		{
			return Find(id);
		}

		public static bool Exists(int id)
		{
			return engines.ContainsKey(id);
		}

		public static void Remove(int id)
		{
			TaxEngine engine = Find(id);
			if (engine == null)
			{
				return;
			}
			engine.ElementDataChanged -= OnElementDataChanged;
			engines.Remove(id);
			if (currentId == id)
			{
				currentId = -1;
			}
		}

		public static TaxEngine Current
		{
			get { return Find(currentId); }
		}

		public static int GetCurrentId()
		{
			return currentId;
		}

		/// <summary>
		/// Makes the engine of the given number current, when it is open; returns the current
		/// number.
		/// </summary>
		public static int Activate(int id)
		{
			if (Exists(id))
			{
				currentId = id;
			}
			return currentId;
		}

		/// <summary>
		/// The licence strings, "state,licence", most recently applied first; kept in the user's
		/// registry key by UpdateDataSet.
		/// </summary>
		public static StringCollection OrderedLicenseStrings
		{
			get
			{
				if (orderedLicenseStrings == null)
				{
					orderedLicenseStrings = new StringCollection();
					using (RegistryKey key = Registry.CurrentUser.OpenSubKey(TRegistry.TKey))
					{
						for (int i = 0; key != null && key.GetValue(OrderedValue + i) != null; i++)
						{
							orderedLicenseStrings.Add((string)key.GetValue(OrderedValue + i));
						}
					}
				}
				return orderedLicenseStrings;
			}
		}

		public static void UpdateDataSet()
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(TRegistry.TKey))
			{
				foreach (string name in key.GetValueNames())
				{
					if (name.StartsWith(OrderedValue))
					{
						key.DeleteValue(name);
					}
				}
				for (int i = 0; i < OrderedLicenseStrings.Count; i++)
				{
					key.SetValue(OrderedValue + i, OrderedLicenseStrings[i]);
				}
			}
		}

		public static void BeginLoad(TaxEngine engine, string strFile)
		{
			Notify(TaxEventKey.Create(TaxEventType.Load), engine, TaxEventType.Load, strFile);
		}

		public static void Refresh(TaxEngine engine)
		{
			Notify(TaxEventKey.Create(TaxEventType.Refresh), engine, TaxEventType.Refresh, null);
		}

		public static void UpdateCompleted(TaxEngine engine)
		{
			Refresh(engine);
		}

		public static void Broadcast(object sender, string message)
		{
			Notify(TaxEventKey.Create(TaxEventType.Message), sender, TaxEventType.Message, message);
		}

		/// <summary>
		/// BeginSync names the engine whose table SyncTable copies to the engine linked with it.
		/// </summary>
		public static void BeginSync(TaxEngine engine)
		{
			syncSource = engine;
		}

		public static void SyncTable(string screen)
		{
			if (syncSource == null)
			{
				return;
			}
			TaxEngine linked = Find(syncSource.LinkedTaxEngineId);
			DataTable table = syncSource.GetElementData(screen);
			if (linked == null || linked == syncSource || table == null || table.Rows.Count == 0)
			{
				return;
			}
			foreach (DataColumn column in table.Columns)
			{
				if (column.ColumnName != TMisc.KeyTaxYear)
				{
					linked.UpdateFieldData(screen, column.ColumnName, table.Rows[0][column]);
				}
			}
		}

		public static void EndSync(TaxEngine engine)
		{
			if (syncSource == engine)
			{
				syncSource = null;
			}
		}

		public static void Subscribe(TaxObserver observer, TaxEventType eventType)
		{
			Subscribe(TaxEventKey.Create(eventType), observer);
		}

		public static void Subscribe(string key, TaxObserver observer)
		{
			ArrayList list = observers[key] as ArrayList;
			if (list == null)
			{
				list = new ArrayList();
				observers[key] = list;
			}
			list.Add(observer);
		}

		private static void OnElementDataChanged(object sender, TaxEngine.ElementDataChangedEventArgs args)
		{
			Notify(TaxEventKey.Create(TaxEventType.Changed), sender, TaxEventType.Changed, args);
			Notify(TaxEventKey.Create(TaxEventType.Changed, args.Screen), sender, TaxEventType.Changed, args);
			Notify(TaxEventKey.Create(TaxEventType.Changed, args.Screen, args.Element), sender, TaxEventType.Changed, args);
		}

		private static void Notify(string key, object sender, TaxEventType eventType, object data)
		{
			ArrayList list = observers[key] as ArrayList;
			if (list == null)
			{
				return;
			}
			foreach (TaxObserver observer in list.ToArray())
			{
				observer(sender, eventType, data);
			}
		}
	}
}
