/*
 * Shared constants for an ASP-to-ASP.NET migration: marker templates whose {0} slot takes a
 * comment mark, VBScript and ASP regular expressions, migration property keys, and a comment mark
 * that is resolved lazily. Marker templates are filled through FormatComment or FormatVBComment.
 * The comment mark changes from the VB apostrophe to "//" only after FinishedVBMigration is set
 * and the GENERATE_CS property is true. Several fields are built by joining earlier fields, and
 * static readonly initializers run in textual order, so each such field must stay below the fields
 * it uses.
 */
using System;
using ZenleTia.Asp2Net.Kernel;

namespace ZenleTia.Asp2Net.Tasks
{
	public class TasksConstants
	{
		public const int MAX_VB_LINE_LENGTH = 1021;

		#region Comment Support
		/// <summary>
		/// Cached comment mark, written only by the CommentMark getter once FinishedVBMigration is
		/// true.
		/// </summary>
		static private string strCommentMark;
		/// <summary>
		/// Set after the first resolution, so GENERATE_CS is read only once per process and later
		/// changes to that property are not seen.
		/// </summary>
		static bool setComment = false;
		public static string CommentMark
		{
			get
			{
				// Until the VB phase is marked finished, the mark is an apostrophe and nothing is
				// cached, so reading it early does not fix the later value.
				if (!TasksConstants.finishedVBMigration) return "'";
				if (!setComment)
				{
					// The property is unboxed straight to bool, so it has to hold a boolean when
					// the mark is first resolved.
					object oGen = Context.Instance().GetMigrationProperty("GENERATE_CS");
					if ((bool)oGen) TasksConstants.strCommentMark = "//";
					else TasksConstants.strCommentMark = "'";
					setComment = true;
				}
				return TasksConstants.strCommentMark;
			}
		}

		/// <summary>
		/// Gate read by CommentMark; setting it back to false makes CommentMark return an
		/// apostrophe again, even after a value has been cached.
		/// </summary>
		static private bool finishedVBMigration = false;
		public static bool FinishedVBMigration
		{
			get { return finishedVBMigration; }
			set { finishedVBMigration = value; }
		}

		public static String FormatComment(String formatter)
		{
			return String.Format(formatter, TasksConstants.CommentMark);
		}

		/// <summary>
		/// Like FormatComment, but always uses the apostrophe, for markers that must stay VB
		/// comments whatever the output language.
		/// </summary>
		public static String FormatVBComment(String formatter)
		{
			return String.Format(formatter, "'");
		}
		#endregion // Comment Support

		public static readonly string PRIDALIN_SUPPORT_EXPRESSION_FUNCTION = "Response.Write";

		public static readonly string PRIDALIN_SUPPORT_EXPRESSION_COMMENT = "{0}''@Support::CommentOn->" + "<%=expression>@";

		/// <summary>
		/// The text has no {0} slot, so formatting leaves it unchanged and the marker always starts
		/// with three apostrophes.
		/// </summary>
		public static readonly string PRIDALIN_SUPPORT_LINE_TO_REMOVE_COMMENT = FormatVBComment("'''@Support::" + "<Line To Remove>@");

		#region ASP TAGS
		public static readonly string ASP_HTML_STATIC_TAG = "{0}@HtmlStatic#Mark:"; // ASP Sentence Statics
		public static readonly string ASP_HTML_TAG = "{0}@Html#Mark:"; // ASP Sentence
		public static readonly string ASP_PAGE_HTML_TAG = ASP_HTML_TAG + "Page";
		/// <summary>
		/// The optional group lets one pattern match both the static and the plain HTML mark.
		/// </summary>
		public static readonly string ASP_HTML_REGEXP_TAG = "{0}@Html(Static)?#Mark:";

		public static readonly string HTML_SCRIPT_DECL_TAG = "{0}@Script#Decl:";  // ASP Sentence
		public static readonly string HTML_SCRIPT_CODE_TAG = "{0}@Script#Code:";  // ASP Sentence

		public static readonly string ASP_SCRIPT_DECL_TAG = "{0}@Decl#";  // ASP Sentence
		public static readonly string ASP_SCRIPT_CODE_TAG = "{0}@Code#";  // ASP Sentence
		/// <summary>
		/// Unlike its neighbours, this marker has a fixed apostrophe instead of a {0} slot.
		/// </summary>
		public static readonly string ASP_SCRIPT_CODE_SUB_DECL_TAG = "'@Pridalin_Sub_Include_Decl#";  // ASP Sentence

		public static readonly string BEGIN_SCRIPT_ATSERVER = "{0}@Script#Begin:";  // ASP Sentence
		public static readonly string END_SCRIPT_ATSERVER = "{0}@Script#End:";  // ASP Sentence

		public static readonly string SUB_HTML_BEGIN = "{0}@SubHtml#Begin:";
		public static readonly string SUB_HTML_END = "{0}@SubHtml#End:";

		public static readonly string DECLARATION_BEGIN_MARK = "#@DECLARATIONS_BEGIN_TAG#";
		public static readonly string DECLARATION_END_MARK = "#@DECLARATION_END_TAG#";
		#endregion

		/// <summary>
		/// Keys used to look up migration properties, not the property values themselves.
		/// </summary>
		public static readonly string PROPERTY_SOURCE_FILELIST = "SOURCE_FILELIST";
		public static readonly string PROPERTY_INCLUDE_DEPENDENCIES_FILELIST = "DEPENDENCIES_FILELIST";
		public static readonly string PROPERTY_KNOWN_SITES_LIST = "KNOWN_SITES_LIST";
		public static readonly string PROPERTY_MODULE_DECLARATIONS = "MODULE_VARS";

		#region Module Regions
		public static readonly string BEGIN_CLASS = "{0}@Class#Begin:";
		public static readonly string END_CLASS = "{0}@Class#End:";
		public static readonly string CLASS_ORIGINAL = "{0}@Class:";
		public static readonly string CLASS_SEPARATOR = "@_@";
		#endregion

		#region Regular Expressions
		/// <summary>
		/// Matches a dim, private or public declaration with one or more comma-separated names.
		/// Each name may have a parenthesised list captured as params, and the line may end with an
		/// optional "as" type and an optional apostrophe comment.
		/// </summary>
		public static readonly string DIM_REGEXP = "^\\s*(dim|private|public)\\s+((?:[^\\s,\\n]*?)\\s*(?<params>\\s*\\(.*?\\))?(?:\\s*,\\s*(?:[^\\s,]*?)\\s*(?<params>\\s*\\(.*?\\))?)*)(\\s*as\\s+(.*?))?\\s*('.*?)?$";
		/// <summary>
		/// Single-name form with named groups indent, decl, name, params, type and rest, where rest
		/// keeps trailing spaces and any apostrophe comment.
		/// </summary>
		public static readonly string DIM_NET_REGEXP = "(?<indent>\\s*)(?<decl>dim|private|public)\\s+(?<name>[^\\s,\\n]*?)\\s*(?<params>\\s*\\(.*?\\))?(?:\\s*as\\s+(?<type>[^\\s]*?))?(?<rest>\\s*('.*?)?)$";
		public static readonly string CONST_REGEXP = "^\\s*((private|public)\\s+)?const\\s+(.*?)(as\\s+(.*?))?=.*?";
		public static readonly string SUB_REGEXP = "^(\\s*((private|public)\\s+)?sub\\s+\\w+.*?)$";
		public static readonly string FUNC_REGEXP = "^(\\s*((private|public)\\s+)?function\\s+\\w+.*?)$";
		public static readonly string CLASS_REGEXP = "^(\\s*class\\s+(?<name>\\w+).*?)$";
		public static readonly string TYPE_REGEXP = "^(\\s*((private|public)\\s+)?type\\s+\\w+.*?)$";
		/// <summary>
		/// Requires whitespace or end of line after "sub", so a longer word that starts with "sub"
		/// is not taken for the end of a sub.
		/// </summary>
		public static readonly string ENDSUB_REGEXP = "^(\\s*end\\s+sub(?:\\s|$).*?)$";
		public static readonly string ENDFUNC_REGEXP = "^(\\s*end\\s+function.*?)$";
		public static readonly string ENDCLASS_REGEXP = "^(\\s*end\\s+class.*?)$";
		public static readonly string ENDTYPE_REGEXP = "^(\\s*end\\s+type.*?)$";
		/// <summary>
		/// Matches blank lines and lines whose first non-blank character is an apostrophe.
		/// </summary>
		public static readonly string NOCODE_REGEXP = "(^\\s*$)|(^\\s*['].*?$)";
		/// <summary>
		/// Both patterns embed a tag template that still holds its {0} slot.
		/// </summary>
		public static readonly string HTML_MARK_REGEXP = "(^\\s*" + ASP_HTML_TAG + ".*?$)";
		public static readonly string HTML_STATIC_MARK_REGEXP = "(^\\s*" + ASP_HTML_STATIC_TAG + ".*?$)";

		public static readonly string BLANKLINE_REGEXP = "(^\\s*$)";

		/// <summary>
		/// HTML_INCLUDE_BEGIN_TAG and HTML_INCLUDE_END_TAG wrap these tags in &lt;% %&gt; with a
		/// $FILE$ token and the | terminator, giving for example "&lt;%{0}#$&lt;$#$FILE$|%&gt;".
		/// </summary>
		public static readonly string INCLUDE_BEGIN_TAG = "{0}#$<$#";
		public static readonly string INCLUDE_END_TAG = "{0}#$>$#";
		public static readonly string INCLUDE_FILENAME_TERMINATOR = "|";
		public static readonly string HTML_INCLUDE_BEGIN_TAG = "<%" + INCLUDE_BEGIN_TAG + "$FILE$" + INCLUDE_FILENAME_TERMINATOR + "%>";
		public static readonly string HTML_INCLUDE_END_TAG = "<%" + INCLUDE_END_TAG + "$FILE$" + INCLUDE_FILENAME_TERMINATOR + "%>";
		public static readonly string REGEXP_NEW_REGEXP = "^[^']*new RegExp(\\s.*?$|$)";
		/// <summary>
		/// Matches a possibly dotted identifier at line start followed by empty parentheses; for "
		/// rs.Close()" the call group is "  rs.Close" and id is "rs.Close".
		/// </summary>
		public static readonly string REGEXP_SINGLE_LINE_CALL = @"^(?<call>\s*\.?(?<id>[a-zA-z](?:\w|_)*(?:\s*\.\s*[a-zA-z](?:\w|_)*)*\s*))\(\s*\)";
		/// <summary>
		/// The property group repeats, so each name=value pair of a &lt;%@ ... %&gt; directive is
		/// one capture; end also takes trailing spaces or tabs and at most one line break.
		/// </summary>
		public static readonly string ASP_PAGE_DIRECTIVE_REGEXP = "(?<init><%\\s*@\\s*)(?<property>(?<name>\\w*)\\s*=\\s*(?<value>\\\".*?\\\"|'.*?'|\\w*)\\s*)+(?<end>.*?%>([\\t ]*\\r?\\n?))";
		public static readonly String REGEXP_SINGLE_LINE_IF = @"(?<begin>^\s*if.*?then.*?)(end\s+if)(?<end>.*?$)";
		public static readonly String REGEXP_STRING_FILE_NAME = @"(?<begin>(?:^|""|\\|/))(?<filename>(?:(?:http://|[a-zA-Z]:\\)[^\""':?]+)?[^\\/:*\?<>\|""]+\.asp)(?<end>(?:$|""|\?).*?)";
		/// <summary>
		/// Same tags as INCLUDE_BEGIN_TAG and INCLUDE_END_TAG, with # and $ escaped so they match
		/// literally in a pattern.
		/// </summary>
		public static readonly string INCLUDE_BEGIN_TAG_FOR_REGEXP = "{0}\\#\\$<\\$\\#";
		public static readonly string INCLUDE_END_TAG_FOR_REGEXP = "{0}\\#\\$>\\$\\#";
		public static readonly string HTML_INCLUDE_BEGIN_TAG_FOR_REGEXP = "<%\\s*" + INCLUDE_BEGIN_TAG_FOR_REGEXP;
		public static readonly string HTML_INCLUDE_END_TAG_FOR_REGEXP = "<%\\s*" + INCLUDE_END_TAG_FOR_REGEXP + "%>";

		#endregion

		#region Script Constants
		/// <summary>
		/// VBLogMergeTask compares section names and log description tokens to this value by exact
		/// equality, so changing it changes where merged issues are filed.
		/// </summary>
		public static readonly string MAIN_SUB_NAME = "PRIDALIN_MainSub_";
		/// <summary>
		/// This produces "Sub PRIDALIN_MainSub_()". VBLogMergeTask relies on this name to send sections
		/// of the wrapping sub to the static block of the report.
		/// </summary>
		public static readonly string BEGIN_SUB = "Sub " + MAIN_SUB_NAME + "()";
		public static readonly string END_SUB = "End Sub";

		public static readonly string BEGIN_CODE_TAG = "{0}#BEGIN_CODE_TAG#";

		public static readonly string BEGIN_MAIN_FUNCTION_TAG = "{0}#BEGIN_MAIN_FUNCTION_TAG#";
		public static readonly string END_MAIN_FUNCTION_TAG = "{0}#END_MAIN_FUNCTION_TAG#";

		/// <summary>
		/// Groups are kind (sub or function), name, params (text inside the first parentheses) and
		/// type; "public default" is accepted as a prefix.
		/// </summary>
		public static readonly string BEGIN_PROC_REGEXP = @"^\s*(?:(?:private|public(?:\s+default)?)\s+)?(?<kind>sub|function)\s+(?<name>[^\s\(]*)\s*(?:\((?<params>.*?)\))?(?:\s*as\s+(?<type>.*?))?\s*('.*?)?$";
		public static readonly string END_PROC_REGEXP = @"^\s*end\s+(sub|function)";
		#endregion

#region Link Constants
		/// <summary>
		/// Base URL for Infocenter result pages
		/// </summary>
		public static readonly string LINK_WWW = "https://help.example/vbuc/ewis#{0}";
		public static readonly string LINK_CHM_FILE_NAME = "AspToAspNet.chm";
		public static readonly string LINK_HTML_FILE_PREFIX = "AspUpgrade";
		public static readonly string LINK_PROTOCOL = "ms-its";
		public static readonly bool LINK_USE_INSTALL_DIR = true;
		public static readonly string LINK_PAGE = "someurl";
		public static readonly string LINK_VBU_HELP = @"ms-help://MS.VSCC.2003/commoner/redir/redirect.htm?keyword='vbup";


		#endregion

		#region Html tags
		/// <summary>
		/// {0} takes the script language name.
		/// </summary>
		public static readonly string HTML_BEGIN_SCRIPT = "<script language=\"{0}\" runat=\"Server\">";
		public static readonly string HTML_END_SCRIPT = "</script>";
		#endregion

		public static readonly string EWI_1012_MARK = "<%'$$EWI_1012:";

		public static readonly string OPTION_EWI_LEVEL = "ewilevel";
		public static readonly string OPTION_PROJECT_NAME = "projectname";

		/// <summary>
		/// Groups var and type are read through COBJECT_REGEXP_VAR_GROUP and
		/// COBJECT_REGEXP_TYPE_GROUP. The last group rejects a match when a dot follows the closing
		/// parenthesis. For 'set cn = server.createobject("x.y")', var is "cn" and type is "x.y".
		/// </summary>
		public static readonly string CREATEOBJECT_REGEXP = "(?<before>^\\s*)(set\\s+|\\s*)(?<var>[^\\s\\(]+)(?:\\s*\\((?<params>.*?)\\))?\\s*=\\s*(server\\.)?createobject\\s*\\(\\s*\"(?<type>.*?)\"\\s*\\)([^.]|$)";
		/// <summary>
		/// Variant without the set keyword that also accepts a parenthesised cast before the call,
		/// captured as castType.
		/// </summary>
		public static readonly string CREATEOBJECT_NET_REGEXP= "(?<before>^\\s*)(?<var>[^\\s\\(]+)(?:\\s*\\((?<params>.*?)\\))?\\s*=\\s*(\\(\\s*(?<castType>.*?)\\s*\\)\\s*)?(server\\.)?createobject\\s*\\(\\s*\"(?<type>.*?)\"\\s*\\)";
		public static readonly string COBJECT_REGEXP_VAR_GROUP = "var";
		public static readonly string COBJECT_REGEXP_TYPE_GROUP = "type";

		/// <summary>
		/// Group positions given by number rather than by name.
		/// </summary>
		public static readonly int CONNEXEC_REGEXP_VAR_GROUP = 2;
		public static readonly int CONNEXEC_REGEXP_CONN_GROUP = 3;
	}
}
