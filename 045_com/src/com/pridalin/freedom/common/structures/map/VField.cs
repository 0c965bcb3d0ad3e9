/*
 * Field type that Map keeps in its variable-field list, tagged "VFIELD".
 */
using System;

namespace com.pridalin.freedom.common.structures.map
{
	public class VField:Field
	{
		public const System.String TYPE_NAME = "VFIELD";
	}
}
