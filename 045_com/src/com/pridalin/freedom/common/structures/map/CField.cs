/*
 * Field type that Map keeps in its constant-field list; it adds nothing to Field.
 */
using com.pridalin.freedom.common.structures;
using com.pridalin.freedom.common.structures.apis;

namespace com.pridalin.freedom.common.structures.map
{
	public class CField:Field
	{
		
		public CField():base()
		{}
	}
}
