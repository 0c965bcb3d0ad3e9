/*
 * Manager that builds the qualified symbol table at init from its configuration element and closes
 * it at close. The table class is created by reflection, then bound either to one data store or,
 * when a system store is configured, to a stack of a project store and a system store. Each store
 * is chosen by its type attribute: XML_SERIALIZED, XML_XML or XML_MEMORY.
 */
using System;
namespace com.pridalin.freedom.common.migration.framework.system
{
	using api = com.pridalin.freedom.symboltable.qualified.api;
    using com.pridalin.xml;
    using QualifiedSymbolTable = com.pridalin.freedom.symboltable.qualified.QualifiedSymbolTable;
	using SymbolTableManager = com.pridalin.freedom.common.migration.framework.api.SymbolTableManager;
	using MigrationSystem = com.pridalin.freedom.common.migration.framework.api.MigrationSystem;
	using Manager = com.pridalin.freedom.common.migration.framework.api.Manager;
	using QIDataStore = com.pridalin.freedom.symboltable.qualified.api.QIDataStore;
	using QConstants_Fields = com.pridalin.freedom.symboltable.qualified.QConstants_Fields;
	using QMemoryDataStore = com.pridalin.freedom.symboltable.qualified.utils.QMemoryDataStore;
	using QXMLDataStore = com.pridalin.freedom.symboltable.qualified.utils.QXMLDataStore;
	using QStackDataSource = com.pridalin.freedom.symboltable.qualified.utils.QStackDataSource;
	
	public class DefSymbolTableManager:SymbolTableManager, Manager
	{
		private QualifiedSymbolTable symbolTable;
		
		public virtual QualifiedSymbolTable SymbolTable
		{
			get
			{
				return symbolTable;
			}
		}
		
		/// <summary>
		/// mSystem and xmlManager are not used; every setting comes from config.
		/// </summary>
		public virtual void  init(MigrationSystem mSystem, XMLElement xmlManager, XMLElement config)
		{
			symbolTable = setupSymbolTable(config);
		}
		
		public virtual void  close()
		{
			shutDownSymbolTable();
		}
		
		private QualifiedSymbolTable createSymbolTable(XMLElement config)
		{
			System.String className = config.getAttributeRequired(XMLStandardNames.XML_CLASS);
			System.Type stcl = System.Type.GetType(className);
            
			QualifiedSymbolTable result = (QualifiedSymbolTable) System.Activator.CreateInstance(stcl);

			// verify-duplicated defaults to 0 and is passed through unchanged; debug is on only
			// for a value above 0, so "1" enables it while 0 or an absent attribute leaves it off.
			int verifyDuplicated = config.getAttribute("verify-duplicated", 0);
			result.VerifyDuplicatedPolicy = verifyDuplicated;
			
			result.Debug = config.getAttribute("debug", 0) > 0;
            
			return result;
		}
		
		private QualifiedSymbolTable setupSymbolTable(XMLElement config)
		{
			QualifiedSymbolTable symbolTable = createSymbolTable(config);
			
			// A child whose XML_KIND is XML_PROJECT must exist; the XML_SYSTEM one is optional and
			// selects the single-store path when missing.
			XMLElement projectDataConfig = config.getChildByAttrRequired(XMLStandardNames.XML_KIND, XMLStandardNames.XML_PROJECT);
			XMLElement systemDataConfig = config.getElement(XMLStandardNames.XML_KIND, XMLStandardNames.XML_SYSTEM);
			
			if (systemDataConfig == null)
			{
				symbolTable.init(createDataStore(symbolTable, projectDataConfig));
			}
			else
			{
				QIDataStore projectDataStore = createDataStore(symbolTable, projectDataConfig);
				QIDataStore systemDataStore = createDataStore(symbolTable, systemDataConfig);
				
				// The project store is given to the stack first and the system store is added
				// after it.
				QStackDataSource stackDataSource = new QStackDataSource(projectDataStore);
				stackDataSource.addDataStore(systemDataStore);
                
				symbolTable.init(stackDataSource);
			}
			
			return symbolTable;
		}
		
		private QIDataStore createDataStore(QualifiedSymbolTable symbolTable, XMLElement dataConfig)
		{
			System.String type = dataConfig.getAttributeRequired(XMLStandardNames.XML_TYPE);
			System.String kind = dataConfig.getAttributeRequired(XMLStandardNames.XML_KIND);
			bool readOnly = dataConfig.getAttribute("read-only", false);
			// url is null when the XML_URL attribute is absent; memory stores ignore it and the
			// other types receive it as given.
			System.IO.FileInfo url = dataConfig.getAttribute(XMLStandardNames.XML_URL) == null?null:new System.IO.FileInfo(dataConfig.getAttribute(XMLStandardNames.XML_URL));
			
			int first_id = 0;
			// System stores number their symbols from SYSTEM_SYMBOLS_IDOFFSET, project stores from
			// 0.
			if (kind.Equals(XMLStandardNames.XML_SYSTEM))
			{
				first_id = QConstants_Fields.SYSTEM_SYMBOLS_IDOFFSET;
			}
			
			QIDataStore dataStore = null;
			if (type.Equals(XMLStandardNames.XML_SERIALIZED))
			{
				// The serialized type uses the memory store, opened with the file at url.
				com.pridalin.freedom.symboltable.qualified.utils.QMemoryDataStore dstore = new QMemoryDataStore();
                
				dstore.open(symbolTable, url, first_id, readOnly);
				dataStore = dstore;
			}
			else if (type.Equals(XMLStandardNames.XML_XML))
			{
				com.pridalin.freedom.symboltable.qualified.utils.QXMLDataStore xstore = new QXMLDataStore();
                
				xstore.open(url, first_id, readOnly);
				dataStore = xstore;
			}
			else if (type.Equals(XMLStandardNames.XML_MEMORY))
			{
                com.pridalin.freedom.symboltable.qualified.utils.QMemoryDataStore memoryStore = new QMemoryDataStore();
				memoryStore.open(symbolTable, null, first_id, readOnly);
				dataStore = memoryStore;
			}
			else
			{
				// Any other type aborts with the element's path.
				throw new System.Exception("Unsupported type " + type + " at " + dataConfig.getPath());
			}
			
			// After the store is opened, the parent folder of url is created if missing;
			// CreateDirectory does nothing when it already exists.
			if (url != null)
			{
				System.IO.Directory.CreateDirectory(url.DirectoryName);
			}
			
			return dataStore;
		}
		
		private void  shutDownSymbolTable()
		{
			// Does nothing if init never ran or failed before the table was assigned.
			if (symbolTable != null)
			{
				symbolTable.close();
			}
		}
	}
}
