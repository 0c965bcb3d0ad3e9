using System;
using System.IO;
using System.Xml;
using com.pridalin.freedom;
using com.pridalin.freedom.util;
namespace com.pridalin.xml {
	
	/// <summary> Basic XML document holding a root element. The root element can have
	/// childrens, each childred can also have children and so on... forming a
	/// tree.
	/// 
	/// </summary>
	public class XMLDocument {
		virtual public XMLElement RootElement {
			get {
				return root;
			}
			
		}
		virtual public bool TrimElementText {
			get {
				return trimElementText;
			}
			
			set {
				this.trimElementText = value;
			}
			
		}
		private XMLElement root;
		private static readonly System.String[] SCAPE = new System.String[]{"&", "&amp;", "<", "&lt;", ">", "&gt;", "\"", "&quot;", "'", "&apos;"};
		private const System.String XML_VERSION = "1.0";
		private const System.String OUTPUT_ENCODING = "UTF-8";
		private static readonly System.String LINE_SEPARATOR = System.Environment.NewLine;
		/// <summary> Change the behaviour of pack white spaces. If some document is being
		/// readed, and he contains new lines and indention, you can choose to
		/// trim element text or not.
		/// true result in trimmed element text, false result in the original
		/// element text with blanks.
		/// </summary>
		/// <seealso cref="XMLElement#setValue">
		/// </seealso>
		/// <seealso cref="getValue()">
		/// </seealso>
		private bool trimElementText;
		public XMLDocument() : base() {
		}

		public XMLDocument(System.String rootName) : base() {
			root = new XMLElement(rootName, "");
		}
		/// <summary> Load XML from stream. Force the rule, no blank spaces on text, just like:
		/// <pre>
		/// &lt;tag3&gt;
		/// 83105/83100
		/// &lt;/tag3&gt;
		/// </pre>
		/// 
		/// result in 83105/83100.
		/// 
		/// </summary>
		/// <seealso cref="TrimElementText">
		/// </seealso>
		public virtual void  loadXML(System.IO.Stream source) {
			// Builds a fresh XMLElement tree from the stream, replacing any previous root. Text
			// nodes are concatenated into the element's Value, so text split around child elements
			// ends up joined in one string.
			XmlDocument document = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			document.XmlResolver = null;
			// Whitespace is kept so that TrimElementText alone decides whether indentation and new
			// lines survive in element values.
			document.PreserveWhitespace = true;
			document.Load(source);
			XmlElement doc = document.DocumentElement;
			root = processNode(doc);
		}
		
		/// <summary>
		/// Recursively converts one System.Xml element. Only text, element and comment nodes are
		/// copied; CDATA, processing instructions and other node types are dropped.
		/// </summary>
		private XMLElement processNode(XmlElement elem) {
			XMLElement xmlElem = new XMLElement(elem.Name, "");
			XmlNodeList children = elem.ChildNodes;
			int numberChildrens = children.Count;
			for (int i = 0; i < numberChildrens; i++) {
				XmlNode c = (XmlNode) children.Item(i);
				// Every text node is appended, so "a<b/>c" gives the value "ac" with the child b
				// kept separately.
				if (c.NodeType == XmlNodeType.Text)
					xmlElem.Value = xmlElem.Value + c.Value;
				else if (c.NodeType == XmlNodeType.Element) {
					XMLElement e = processNode((XmlElement) c);
					if (e != null)
						xmlElem.addChild(e);
				}
				else if (c.NodeType == XmlNodeType.Comment) {
					xmlElem.addChild(XMLElement.createCommentElement(System.Convert.ToString(c.Value)));
				}
			}
			// Trimming happens after all text nodes are joined, so only the outer blanks of the
			// combined value are removed.
			if (TrimElementText)
				xmlElem.Value = xmlElem.Value.Trim();
			
			// Attributes are copied last; a repeated name would overwrite, but the XML parser
			// already rejects duplicates.
			XmlNamedNodeMap attributes = elem.Attributes;
			numberChildrens = attributes.Count;
			for (int i = 0; i < numberChildrens; i++) {
				XmlNode item = attributes.Item(i);
				System.String key = item.Name;
				System.String value = item.Value;
				xmlElem.setAtribute(key, value);
			}
			
			return xmlElem;
		}
		/// <summary> Save the xml document</summary>
		public virtual void  saveXML(System.IO.Stream target) {
			// The header is written as raw bytes before the element writer opens its own
			// StreamWriter on the same stream, so the header always comes first.
			printHeader(target);
			writeElement(RootElement, target);
		}
		/// <summary> Shorthand for printHeader(out,OUTPUT_ENCODING)</summary>
		public virtual void  printHeader(System.IO.Stream target) {
			printHeader(target, OUTPUT_ENCODING);
		}
		/// <summary> Print the xml header
		/// <code>
		/// &lt;?xml version="1.0" encoding='UTF-8'?&gt;
		/// </code>
		/// </summary>
		/// <param name="target">stream to write the header.
		/// </param>
		/// <param name="outputEncoding">String containing the enconding name. For example: UTF-8,
		/// PROC_Upgrade_String8.
		/// </param>
		/// <seealso cref="xml.XMLDocument.saveXML">
		/// </seealso>
		public virtual void  printHeader(System.IO.Stream target, System.String outputEncoding) {
			// The encoding name is only written into the declaration; it does not change how the
			// header or body bytes are produced.
			System.String header = "<?xml version=\"" + XML_VERSION + "\" encoding='" + outputEncoding + "'?>" + LINE_SEPARATOR;
			sbyte[] headerBytes = SupportClass.ToSByteArray(SupportClass.ToByteArray(header));
			target.Write(SupportClass.ToByteArray(headerBytes), 0, headerBytes.Length);
		}
		/// <summary> Method used to output the xml content.</summary>
		public virtual void  writeElement(XMLElement elem, System.IO.Stream output) {
			// A new StreamWriter is created on every call and is not flushed here, so buffered
			// output may reach the stream only when the writer is flushed elsewhere.
			writeElement(elem, new System.IO.StreamWriter(output));
		}
		/// <summary> Write a element on a stream.</summary>
		/// <param name="elem">element to be writed.
		/// </param>
		/// <param name="writer">PrintWriter with stream where elements are going to be wwritten.
		/// </param>
		public virtual void  writeElement(XMLElement elem, System.IO.StreamWriter writer) {
			writeElement(elem, writer, true);
		}
		/// <summary> Write a element on a stream.</summary>
		/// <param name="elem">element to be writed.
		/// </param>
		/// <param name="writer">PrintWriter with stream where elements are going to be wwritten.
		/// </param>
		/// <param name="close">close the element <element name=""/>. Should be true, for backward
		/// compatibility.
		/// </param>
		public virtual void  writeElement(XMLElement elem, System.IO.StreamWriter writer, bool close) {
			writeElement(elem, new PrettyPrinterWriter(writer), close);
		}
		/// <summary>
		/// Writes one element and, recursively, its children with indentation. A null element
		/// writes nothing.
		/// </summary>
		private void  writeElement(XMLElement elem, PrettyPrinterWriter writer, bool close) {
			if (elem == null)
				return ;
			
			switch (elem.Type) {
				
				case XMLElement.ELEMENT: 
					// A space always follows the name and each attribute, so tags look like "<a
					// x=\"1\" >" or "<a />".
					writer.write("<").write(elem.Name).write(" ");
					writeAttributes(elem, writer);
					// Empty elements must be displayed as <element/>
					if (elem.ChildrenCount == 0 && (elem.Value == null || elem.Value.Length == 0)) {
						writer.writeln("/>");
						break;
					}
					else {
						writer.writeln(">");
					}
					// Element text is escaped so that '<' or '&' in it still gives loadable output.
					writer.write(elem.Value == null ? elem.Value : scape(elem.Value));
					if (elem.ChildrenCount > 0) {
						System.Collections.IEnumerator e = elem.ChildrenIterator;
						writer.doIndent();
						while (e.MoveNext()) {
							writeElement((XMLElement) e.Current, writer, true);
						}
						writer.undoIndent();
					}
					
					// When close is false the closing tag is left out, which leaves the element
					// open in the output.
					if (close) {
						writer.write("</").write(elem.Name).writeln(">");
					}
					break;
				
				// Processing instructions are skipped and never appear in the output.
				case XMLElement.PROCESSING_INSTRUCTION:
					break;
				case XMLElement.COMMENT:
					// Comment text is written as is; a value containing "--" gives an invalid
					// comment.
					writer.write("<!--").write(elem.Value).writeln("-->");
					break;
				}
			}
		
		protected internal virtual void  writeAttributes(XMLElement element, PrettyPrinterWriter writer) {
			System.Collections.IEnumerator e = element.AttributeIterator;
			while (e.MoveNext()) {
				System.String name = (System.String) e.Current;
				// Only attribute values are escaped; attribute names are written as is.
				System.String value = scape(element.getAttribute(name));
				writer.write(name).write("=\"").write(value).write("\" ");
			}
		}
		
		/// <summary> Return the string without dangerous html chars like &,',",<,> etc.</summary>
		public static System.String scape(System.String str) {
			System.String result = str;
			// SCAPE holds pairs of plain text and replacement. "&" must stay the first pair;
			// otherwise the '&' in an already produced "&lt;" would be escaped again into
			// "&amp;lt;".
			for (int i = 0; i < SCAPE.Length; i += 2) {
				if (result.IndexOf(SCAPE[i]) >= 0) {
					result = Utils.replaceString(result, SCAPE[i], SCAPE[i + 1]);
				}
			}
			return result;
		}
		
		/// <summary> Method used to loaded in a invalid xml
		/// where the following invalid content:
		/// <value> </tr> </value> will result
		/// in another scape for < and >.
		/// So the content wiull be:<br>
		/// <value>&lt; lt;/tr&gt;</value>
		/// </summary>
		public virtual void  loadInvalidXML(System.IO.Stream input) {
			// Reads from the current position to the end, so the stream must support Length and
			// Position, and the content must fit within Int32.
			System.Int32 length = (System.Int32) (input.Length - input.Position);
			sbyte[] bytes = new sbyte[length];
			SupportClass.ReadInput(input, ref bytes, 0, bytes.Length);
			// Each byte becomes one char, which is correct only for single-byte text; multi-byte
			// UTF-8 characters are split.
			System.String str = new System.String(SupportClass.ToCharArray(SupportClass.ToByteArray(bytes)));
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			changeValues(0, str, b);
			loadXML(new System.IO.MemoryStream(SupportClass.ToByteArray(b.ToString())));
		}
		//used by loadInvaladXML
		private void  changeValues(int index, System.String invalidData, System.Text.StringBuilder validData) {
			// Both "<value " and "<value>" are searched, and whichever comes first is handled.
			int begin = invalidData.IndexOf("<value ", index);
			int plainBegin = invalidData.IndexOf("<value>", index);
			if (begin == - 1 || (plainBegin >= 0 && plainBegin < begin)) {
				// search for <value>
				begin = plainBegin;
			}
			if (begin >= 0) {
				// Skips past the end of the opening tag so the tag and its attributes are copied
				// unescaped.
				begin = invalidData.IndexOf(">", begin) + 1; //discart <value > or <value >
				// A missing "</value>" gives end = -1, and the Substring below then throws.
				int end = invalidData.IndexOf("</value>", begin);
				validData.Append(invalidData.Substring(index, (begin) - (index)));
				System.String value = invalidData.Substring(begin, (end)-(begin));
				validData.Append(XMLDocument.scape(value));
				// The next step starts at "</value>", so the closing tag is copied as plain text.
				changeValues (end, invalidData, validData);
			}
			else {
				validData.Append(invalidData.Substring(index));
			}
		}
	}
}
