using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.framework.api
{
	///
	/// <summary> * Manager interface. 
	/// * 
	/// * A manager is a collector of related migration APIs. All the
	/// * managers are defined in the MigrationSystem configuration file, 
	/// * and instantiated at the MigrationSystem level. 
	/// * 
	/// * Using the Singleton pattern the manager can assume the
	/// * availability of all other managers already instanced for
	/// * other tasks.
	/// * </summary>
	///  
	public interface Manager
	{


		///
		/// <summary> * Initialize this manager by instantiating all the referre class collected by
		/// * this manager. Usually referred classes are extension of APIs or
		/// * API implementations.
		/// * 
		/// * </summary>
		/// <param name="mSystem"> A reference to the executing MigrationSystem
		/// * </param>
		/// <param name="xmlManager"> The current XML element that represents the current manager at the
		/// * MigrationSystem Configuration File.
		/// * </param>
		/// <param name="config"> The User configuration file. Provide additional information
		/// * about migration options.
		/// * 
		/// *</param>
		void init(MigrationSystem mSystem, XMLElement xmlManager, XMLElement config);


		///
		/// <summary> * Closes this manager by releasing all associated resources
		///  *</summary>
		void close();
	}
}
