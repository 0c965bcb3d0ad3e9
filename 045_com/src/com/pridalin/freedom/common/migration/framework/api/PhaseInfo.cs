/*
 * Wraps a single phase name and answers whether it matches one of three fixed phase names or any
 * given name. Every check is an exact, case-sensitive string comparison.
 */
using System;




namespace com.pridalin.freedom.common.migration.framework.api
{
	public class PhaseInfo
	{
		public const string PHASE_SET_UP = "set up";
		public const string PHASE_MAIN = "main";
		public const string PHASE_SHUT_DOWN = "shut down";
		
		/// <summary>
		/// Must not be null: every check calls Equals on it and would throw NullReferenceException.
		/// </summary>
		private string phase;
		
		public virtual bool SetUp
		{
			get
			{
				return phase.Equals(PHASE_SET_UP);
			}
			
		}
		public virtual bool Main
		{
			get
			{
				return phase.Equals(PHASE_MAIN);
			}
			
		}
		public virtual bool ShutDown
		{
			get
			{
				return phase.Equals(PHASE_SHUT_DOWN);
			}
			
		}
		
		public PhaseInfo(string phase)
		{
			this.phase = phase;
		}
		
		public virtual bool isPhase(string name)
		{
			return phase.Equals(name);
		}
	}
}
