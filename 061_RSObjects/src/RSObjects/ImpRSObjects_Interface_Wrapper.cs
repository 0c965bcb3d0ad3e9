/*
 * Five identical classes each hold one Int32 handle. The constructor sets it once, and _GetProxy
 * reads it back unchanged; none of them calls native code or checks the value.
 */
using System;

namespace RSObjects
{
	public class CObject
	{
		/// <summary>
		/// Internal, so code in the same assembly can read the handle directly. Nothing here
		/// changes it after construction.
		/// </summary>
		internal Int32   m_pObject;
		public CObject(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
	};

	public class QUALARADriverInterface
	{
		internal Int32   m_pObject;
		public QUALARADriverInterface(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
	};

	public class CSLDInterface
	{
		internal Int32   m_pObject;
		public CSLDInterface(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
	};

	public class CTLDInterface
	{
		internal Int32   m_pObject;
		public CTLDInterface(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
	};

	public class QUALARACmdTarget
	{
		internal Int32   m_pObject;
		public QUALARACmdTarget(Int32 i)
		{
			m_pObject = i;
		}
		public int _GetProxy()
		{
			return m_pObject;
		}
	};
};
