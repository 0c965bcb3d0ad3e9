/*
 * Report entry for a member with a body, serialized as "codemember". It carries attributes for
 * statement count, flow-control and I/O flags, plus child lists of parameters and variables that
 * the parameter and variable declaration visitors fill.
 */
using System.Xml.Serialization;
namespace Assessment.Report
{
	[XmlRoot("codemember")]
	public class CodeMemberData : MemberData
	{
		private bool internalDoesIO;
		private bool internalHasFlowControlStatements;
		private int internalStatements;
		private MemberDataCollection memberParameters;
		private VariableDataCollection memberVariables;
		public CodeMemberData() : base()
		{
			// Both collections are created in each constructor, so visitors can add to Parameters
			// and Variables without null checks unless a setter replaces them.
			this.memberParameters = new MemberDataCollection();
			this.memberVariables = new VariableDataCollection();
		}
		public CodeMemberData(string name) : base(name)
		{
			this.memberParameters = new MemberDataCollection();
			this.memberVariables = new VariableDataCollection();
		}

		#region Attributes
		#region Read/Write
		[XmlAttribute("flow-stats")]
		public bool HasFlowControlStatements
		{
			get
			{
				return this.internalHasFlowControlStatements;
			}
			set
			{
				this.internalHasFlowControlStatements = value;
			}
		}
		[XmlAttribute("does-io")]
		public bool DoesIO
		{
			get
			{
				return this.internalDoesIO;
			}
			set
			{
				this.internalDoesIO = value;
			}
		}
		/// <summary>
		/// The element written for each parameter follows its runtime type: ParameterData becomes
		/// "parameter" and ParameterArrayData becomes "param-array", all inside "parameters".
		/// </summary>
		[XmlArrayItem(typeof(ParameterData), ElementName = "parameter"),
		 XmlArrayItem(typeof(ParameterArrayData), ElementName = "param-array"), XmlArray("parameters")]
		public MemberDataCollection Parameters
		{
			get
			{
				return this.memberParameters;
			}
			set
			{
				this.memberParameters = value;
			}
		}
		[XmlAttribute("statements")]
		public int Statements
		{
			get
			{
				return this.internalStatements;
			}
			set
			{
				this.internalStatements = value;
			}
		}
		/// <summary>
		/// Likewise, each variable is written under "variables" as "variable", "com-variable",
		/// "array" or "dynamic-array" according to its runtime type.
		/// </summary>
		[XmlArrayItem(typeof(VariableData), ElementName = "variable"),
		 XmlArrayItem(typeof(ComVariableData), ElementName = "com-variable"),
		 XmlArrayItem(typeof(ArrayData), ElementName = "array"), XmlArray("variables"),
		 XmlArrayItem(typeof(DynamicArrayData), ElementName = "dynamic-array")]
		public VariableDataCollection Variables
		{
			get
			{
				return this.memberVariables;
			}
			set
			{
				this.memberVariables = value;
			}
		}
		#endregion
		#endregion
	}
}
