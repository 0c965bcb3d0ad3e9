/*
 * Storage contract for a qualified symbol table. It exposes status and root scope, marks elements
 * and references as persistent, non-persistent or temporal, adds a reference from a source element
 * by destination name, kind and line, and resolves a reference's destination.
 */
using System;

namespace com.pridalin.freedom.symboltable.qualified.api
{
	public interface QIDataStore
	{
		QIDataStoreStatus CurrentStatus{get;}
        QScope RootScope{get;}

		void makePersistent(QElement element);
        void makePersistent(QElement element, int item);
		void setNonPersistent(QElement element);
		void setTemporal(QElement element);
		
			
		QIReference addReference(System.String destinationName, int referenceKind, QElement source, System.Object line);
        void makePersistent(QIReference reference);
		void setNonPersistent(QIReference reference);
		
        QElement getDestination(QIReference reference);
	}
     /// <summary>
     /// The static constructor runs before the field is first read and copies
     /// QConstants_Fields.ANONYMOUS_PREFIX, so both expose the same value.
     /// </summary>
     public struct QIDataStore_Fields{
		public static readonly System.String ANONYMOUS_PREFIX;
		static QIDataStore_Fields()
		{
			ANONYMOUS_PREFIX = QConstants_Fields.ANONYMOUS_PREFIX;
		}
	}
	
}
