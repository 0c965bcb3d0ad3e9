/*
 * Project entry for XML serialization, with Name and Guid written as attributes; Name starts as an
 * empty string, while Guid starts as null.
 */
using System;
using System.Xml.Serialization;

namespace Zenletia.VBUMKernel.SolutionManagement
{
	public class TSolutionProject
	{
		[XmlAttribute()]
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		private string guid;

		[XmlAttribute()]
		public string Guid
		{
			get
			{
				return guid;
			}
			set
			{
				guid = value;
			}
		}

		private string name = "";
	}
}
