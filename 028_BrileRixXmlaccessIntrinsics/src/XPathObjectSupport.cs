/*
 * Converts between this library's XPath values and .NET XPath results: bool, double, string and
 * XPathNodeIterator. CreateXPathObject wraps a native result, either by the declared
 * XPathResultType or by testing the runtime type. ExtractNative does the reverse by type code. A
 * per-thread variable scope name is also kept here.
 */
using BrileRix.Framework.Lang;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Comm = BrileRix.Framework.Util;

namespace BrileRix.Xmlaccess.Intrinsics
{
	public class XPathObjectSupport
	{
		/// <summary>
		/// Per-thread storage, so each thread sees only the scope name it set itself.
		/// </summary>
		private static readonly JThreadLocal varScopeName = new JThreadLocal();

		private XPathObjectSupport()
		{
		}

		public static XPathObject CreateXPathObject(XPathResultType type, object result)
		{
			switch (type)
			{
				case XPathResultType.Boolean:
					return new Objects.XBoolean((bool)result);
				case XPathResultType.NodeSet:
					return new Objects.XNodeSet((XPathNodeIterator)result);
				case XPathResultType.Number:
					return new Objects.XNumber((double)result);
				case XPathResultType.String:
					return new Objects.XString((string)result);
				// For Any, bool, double and string must match the runtime type exactly; any other
				// result leaves the switch and reaches the exception.
				case XPathResultType.Any:
					if (result.GetType() == typeof(bool))
						return new Objects.XBoolean((bool)result);
					if (result.GetType() == typeof(double))
						return new Objects.XNumber((double)result);
					if (result.GetType() == typeof(string))
						return new Objects.XString((string)result);
					// Type test, so any subclass of XPathNodeIterator matches here.
					if (result is XPathNodeIterator)
						return new Objects.XNodeSet((XPathNodeIterator)result);
					break;
			}
			throw new XsltException("Unknown XPath type: " + type, null);
		}

		/// <summary>
		/// Unlike the typed overload, a value that is not bool, a node iterator or double becomes a
		/// string through ToString instead of being rejected.
		/// </summary>
		public static XPathObject CreateXPathObject(object result)
		{
			if (result is bool)
				return new Objects.XBoolean((bool)result);
			else if (result is XPathNodeIterator)
				return new Objects.XNodeSet((XPathNodeIterator)result);
			else if (result is double)
				return new Objects.XNumber((double)result);
			else
				return new Objects.XString(result.ToString());
		}

		/// <summary>
		/// A null object gives null; other values map by type code to bool, iterator, double or
		/// string.
		/// </summary>
		public static object ExtractNative(XPathObject obj)
		{
			System.Object native;
			if (obj == null)
				native = null;
			else
			{
				int typeCode = obj.GetTypeCode();
				switch (typeCode)
				{
					case XPathObjectTypes.XPATH_OBJECT_BOOLEAN:
						native = obj.AsBoolean();
						break;
					case XPathObjectTypes.XPATH_OBJECT_NODE_SET:
						native = obj.AsNodeSet().GetIterator();
						break;
					case XPathObjectTypes.XPATH_OBJECT_NUMBER:
						native = obj.AsNumber();
						break;
					case XPathObjectTypes.XPATH_OBJECT_STRING:
						native = obj.AsString();
						break;
					// Each member's string value goes into its own text node under a "dummy"
					// element of a scratch document, and the result iterates over those text
					// nodes' navigators.
					case XPathObjectTypes.XPATH_OBJECT_SEQUENCE:
						Comm::IJList sequence = obj.AsSequence();
						XmlDocument document = new XmlDocument();
						Comm::IJIterator iterator = sequence.Iterator();
						ArrayList navigators = new ArrayList();
						while (iterator.HasNext())
						{
							string text = ((XPathObject)iterator.Next()).AsString();
							XmlElement element = document.CreateElement("dummy");
							XmlText textNode = document.CreateTextNode(text);
							element.AppendChild(textNode);
							navigators.Add(textNode.CreateNavigator());
						}
						native = Iterators.GetArrayIterator(navigators);
						break;
					default:
						throw new XsltException("Unknown XPath type " + typeCode, null);
				}
			}
			return native;
		}

		internal static XPathObject EmptyNodeset()
		{
			return new Objects.XNodeSet(Iterators.GetEmptyIterator());
		}

		public static void SetVariableScopeName(string name)
		{
			varScopeName.Set(name);
		}

		public static string GetVariableScopeName()
		{
			string scopeName = (string)varScopeName.Get();
			return scopeName == null ? "<none>" : scopeName;
		}
	}
}
