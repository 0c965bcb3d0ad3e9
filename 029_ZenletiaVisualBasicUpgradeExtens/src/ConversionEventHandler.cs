using System.Collections;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Zenletia.VisualBasic.UpgradeExtensions
{
	/// <summary>
    /// Provides the object that handles the TypeLib Conversion Events
	/// </summary>
	[ComVisible(false)]
	public class ConversionEventHandler : ITypeLibImporterNotifySink
	{
		/// <summary>
		/// Stays null until OutPath is set; nothing in this class checks it before use.
		/// </summary>
		private string m_outpath;
		/// <summary>
		/// Assigned by reference, so changes the caller makes to the list after setting RegLibs are
		/// seen here.
		/// </summary>
		private IList m_regLibs;

		public ConversionEventHandler()
		{
        }

		/// <summary>
        /// Get or set the output path 
		/// </summary>
		public string OutPath
		{
			get { return m_outpath;  }
			set { m_outpath = value; }
		}

		/// <summary>
        /// Get or set list or RegisteredLibraries
		/// </summary>
		public IList RegLibs
		{
			get { return m_regLibs;  }
			set { m_regLibs = value; }
		}


		/// <summary>
        /// Called by the tlbimp engine to notify that occurs an
		/// ocurrence during assembly generation
		/// </summary>
		public void ReportEvent(ImporterEventKind eventKind, int eventCode, string eventMsg)
		{
		}

     	/// <summary>
        /// Called for a missing assembly reference; no assembly
        /// is supplied, so it always returns null
        /// </summary>
		public Assembly ResolveRef(object typeLib)
		{
			// Returning null supplies no assembly for the missing reference, so the importer must
			// resolve it some other way or the conversion fails for types that depend on it.
			return null;
		}
	}
}
