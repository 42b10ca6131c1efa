using System;

namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// Handles one screen of a TaxEngine (GetScreenHandler makes one per screen and occurrence).
	/// Refresh tells what shows the screen that the engine's data was reloaded.
	/// </summary>
	public abstract class ScreenHandler
	{
		private readonly TaxEngine engine;
		private readonly int occurrence;

		protected ScreenHandler(TaxEngine engine, int occurrence)
		{
			this.engine = engine;
			this.occurrence = occurrence;
			// Registration happens in the base constructor, before any derived constructor body
			// runs, so DataManager holds the handler before construction has finished.
			DataManager.AddHandler(engine, this);
		}

		public event EventHandler Refreshed;

		public virtual void Refresh()
		{
			// Refreshed is raised only when at least one handler is attached. An override of
			// Refresh that does not call base.Refresh stops the event from being raised.
			if (Refreshed != null)
			{
				Refreshed(this, EventArgs.Empty);
			}
		}
	}

	public sealed class PrimaryScreen : ScreenHandler
	{
		public PrimaryScreen(TaxEngine engine) : base(engine, 0)
		{
		}
	}

	public sealed class SummaryScreen : ScreenHandler
	{
		public SummaryScreen(TaxEngine engine) : base(engine, 0)
		{
		}
	}

	public sealed class ReportScreen : ScreenHandler
	{
		public ReportScreen(TaxEngine engine) : base(engine, 0)
		{
		}
	}

	public sealed class OptionsScreen : ScreenHandler
	{
		public OptionsScreen(TaxEngine engine) : base(engine, 0)
		{
		}
	}

	public sealed class InfoScreen : ScreenHandler
	{
		public InfoScreen(TaxEngine engine) : base(engine, 0)
		{
		}
	}

	public sealed class CreditScreen : ScreenHandler
	{
		public CreditScreen(TaxEngine engine) : base(engine, 0)
		{
		}
	}

	public sealed class ScheduleScreen : ScreenHandler
	{
		public ScheduleScreen(TaxEngine engine) : base(engine, 0)
		{
		}
	}

	public sealed class ReviewScreen : ScreenHandler
	{
		public ReviewScreen(TaxEngine engine) : base(engine, 0)
		{
		}
	}

	public sealed class SlipScreen : ScreenHandler
	{
		/// <summary>
		/// The screens from here down take an occurrence, so one engine can have several of each.
		/// The single screens above always pass 0.
		/// </summary>
		public SlipScreen(TaxEngine engine, int occurrence) : base(engine, occurrence)
		{
		}
	}

	public sealed class EntryScreen : ScreenHandler
	{
		public EntryScreen(TaxEngine engine, int occurrence) : base(engine, occurrence)
		{
		}
	}

	public sealed class DetailScreen : ScreenHandler
	{
		public DetailScreen(TaxEngine engine, int occurrence) : base(engine, occurrence)
		{
		}
	}

	public sealed class ExtraScreen : ScreenHandler
	{
		public ExtraScreen(TaxEngine engine, int occurrence) : base(engine, occurrence)
		{
		}
	}
}
