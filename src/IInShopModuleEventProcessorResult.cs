/*
 * Extends the action processor result with per-module event data. Each event result keeps the
 * module full name it was created with, an action-failed flag, a flag for event templates, and a
 * Continue value. Continue tells whether to go on, stop the action, stop other events, or stop
 * both. The total result gathers the per-event results into one list. InshopEventArgs only wraps a
 * parameter table.
 */
using System.Resources;
using System.Collections.Generic;
using System.Web;


namespace Quaretix.InShop.Modules
{
	/// <summary>
	/// ProessorResult uroven udalosti
	/// </summary>
	public class InShopModuleTotalEventProcessorResult : InShopModuleEventProcessorResult
	{
		/// <summary>
		/// The list starts empty; the setter replaces it with whatever it is given.
		/// </summary>
		private List<InShopModuleEventProcessorResult> _EventsResult = new List<InShopModuleEventProcessorResult>();

		public InShopModuleTotalEventProcessorResult(string ModuleFullName)
			: base(ModuleFullName)
		{
		}

		public List<InShopModuleEventProcessorResult> EventsResults
		{
			get { return _EventsResult; }
			set { _EventsResult = value; }
		}
	}

	public class InShopModuleEventProcessorResult : InShopModuleActionProcessorResult
	{
		public enum EnumContinue
		{
			Continue,
			StopAction,
			StopOtherEvents,
			StopActionAndOtherEvents
		}

		private string _ModuleFullName;
		private bool _ActionFailed;
		private bool _UseEventTemplates = false;

		/// <summary>
		/// Processing continues unless a handler changes this value.
		/// </summary>
		private EnumContinue _Continue = EnumContinue.Continue;

		public InShopModuleEventProcessorResult(string ModuleFullName)
		{
			_ModuleFullName = ModuleFullName;

		}

		public string ModuleFullName
		{
			get { return _ModuleFullName; }
		}

		public bool UseEventTemplates
		{
			get { return _UseEventTemplates; }
			set { _UseEventTemplates = value; }
		}

		public bool ActionFailed
		{
			get { return _ActionFailed; }
			set { _ActionFailed = value; }
		}

		public EnumContinue Continue
		{
			get { return _Continue; }
			set { _Continue = value; }
		}
	}
	public class InshopEventArgs
	{
		/// <summary>
		/// A fresh parameter table is created for each instance.
		/// </summary>
		private InShopModuleParametersTable _Parameters = new InShopModuleParametersTable();
		public InShopModuleParametersTable Parameters
		{
			get { return _Parameters; }
			set { _Parameters = value; }
		}
	}
}
