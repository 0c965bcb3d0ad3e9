using System;

namespace com.pridalin.freedom.symboltable.qualified.api
{
     /// <summary>
     /// Mirrors the constant for interface users; the static constructor copies it from
     /// QConstants_Fields.
     /// </summary>
     public struct QIDataStore_Fields{
		public static readonly System.String ANONYMOUS_PREFIX;
		static QIDataStore_Fields()
		{
			ANONYMOUS_PREFIX = QConstants_Fields.ANONYMOUS_PREFIX;
		}
	}
	
}
