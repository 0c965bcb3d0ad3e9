/*
 * Collects element and attribute names as shared string fields so callers use one spelling instead
 * of repeating literals. Each field is static readonly rather than const, so its value is read at
 * run time and a change reaches already compiled callers without rebuilding them. In the XML
 * classes above, two of them drive behaviour directly: XML_NAME picks the attribute that
 * getPath(string) shows in the error messages of getAttributeRequired, getChildByNameRequired and
 * getChildByAttrRequired, and XML_TRUE is the text that XMLElement.getAttribute(string, bool)
 * reads as true. Lookups such as getChildByName, getChildren and getElement compare names and
 * values with case-sensitive equality, so the exact case of each value matters. The struct has no
 * instance fields, so a default instance carries no data.
 */
using System;
namespace com.pridalin.xml {
	
	/// <summary> Some element names, so you don't need to remember and write the same
	/// string everytime. Am I saying too many times the same thing ? ;-)
	/// </summary>
	public struct XMLStandardNames {
		/// <summary>
		/// Each value is matched exactly as written when used as an element or attribute name; for
		/// example, a child named Statistics is not found by getChildByName(XML_STATISTICS).
		/// </summary>
		public static readonly System.String XML_STATISTICS = "statistics";
		public static readonly System.String XML_GROUP = "group";
		public static readonly System.String XML_ELEMENT = "element";
		public static readonly System.String XML_AVERAGE = "average";
		public static readonly System.String XML_ID = "id";
		public static readonly System.String XML_ADD = "add";
		public static readonly System.String XML_ACTION = "action";
		public static readonly System.String XML_ALL = "all";
		public static readonly System.String XML_APPLY = "apply";
		public static readonly System.String XML_ATTRIBUTES = "attributes";
		public static readonly System.String XML_ATTRIBUTE = "attribute";
		public static readonly System.String XML_AST = "ast";
		public static readonly System.String XML_BREAK = "break";
		public static readonly System.String XML_CONTROL = "control";
		public static readonly System.String XML_CONTROLS = "controls";
		public static readonly System.String XML_COMPONENTS = "components";
		public static readonly System.String XML_COMMENT = "comment";
		public static readonly System.String XML_COMMENTS = "comments";
		public static readonly System.String XML_CONTINUE = "continue";
		public static readonly System.String XML_CSV = "csv";
		public static readonly System.String XML_BY = "by";
		public static readonly System.String XML_BY_VALUE = "byValue";
		public static readonly System.String XML_CALL = "call";
		public static readonly System.String XML_CATEGORY = "category";
		public static readonly System.String XML_CAPTION = "caption";
		public static readonly System.String XML_CLASS = "class";
		public static readonly System.String XML_CHANGE = "change";
		public static readonly System.String XML_CONFIG = "config";
		public static readonly System.String XML_CONFIG_DIR = "configDir";
		public static readonly System.String XML_CHANGE_VALUE = "changeValue";
		public static readonly System.String XML_ENABLED = "enabled";
		public static readonly System.String XML_ERROR = "error";
		public static readonly System.String XML_ERRORS = "errors";
		public static readonly System.String XML_DEBUG = "debug";
		public static readonly System.String XML_DEFAULT = "default";
		public static readonly System.String XML_DEF_TASK = "def-task";
		public static readonly System.String XML_DEF_TASKS = "def-tasks";
		public static readonly System.String XML_DESCRIPTION = "description";
		public static readonly System.String XML_DIR = "dir";
		public static readonly System.String XML_EXTENDS = "extends";
		public static readonly System.String XML_EXTENSION = "extension";
		public static readonly System.String XML_EXIT = "exit";
		public static readonly System.String XML_EXECUTION = "execution";
		public static readonly System.String XML_EXECUTE = "execute";
		/// <summary>
		/// XMLElement.getAttribute(string, bool) never compares against this field: it returns true
		/// only for a case-insensitive match of XML_TRUE. So "false", "no" and "0" all read as
		/// false, and only a missing attribute yields the caller's default.
		/// </summary>
		public static readonly System.String XML_FALSE = "false";
		public static readonly System.String XML_FROM = "from";
		public static readonly System.String XML_FUNCTION = "function";
		public static readonly System.String XML_FILE = "file";
		public static readonly System.String XML_FILTER = "filter";
		public static readonly System.String XML_FOR = "for";
		public static readonly System.String XML_IMPLEMENTS = "implements";
		public static readonly System.String XML_IMPORTS = "imports";
		public static readonly System.String XML_IO = "io";
		public static readonly System.String XML_RUN_TASK_INPUT = "run-task-input";
		public static readonly System.String XML_IGNORE = "ignore";
		public static readonly System.String XML_INCLUDE = "include";
		public static readonly System.String XML_INDENT_SPACING = "indentSpacing";
		public static readonly System.String XML_KIND = "kind";
		public static readonly System.String XML_LSP = "lsp";
		public static readonly System.String XML_LISTENERS = "listeners";
		public static readonly System.String XML_INTERMEDIATE = "intermediate";
		public static readonly System.String XML_LINK = "link";
		public static readonly System.String XML_MATCH = "match";
		public static readonly System.String XML_LINE_WIDTH = "lineWidth";
		public static readonly System.String XML_MAPS = "maps";
		public static readonly System.String XML_MANAGERS = "managers";
		public static readonly System.String XML_MANAGER = "manager";
		public static readonly System.String XML_MAIN = "main";
		public static readonly System.String XML_MEMORY = "memory";
		public static readonly System.String XML_METHODS = "methods";
		public static readonly System.String XML_METHOD = "method";
		public static readonly System.String XML_MESSAGE = "message";
		public static readonly System.String XML_MIGRATION_TASK = "migration-task";
		/// <summary>
		/// getPath(XML_NAME), used in the error messages of the Required lookups, puts each
		/// ancestor's name attribute after its element name. For example, for &lt;root&gt;&lt;task
		/// name="a"/&gt;&lt;/root&gt; the task element's path is root.task(name="a"), while
		/// ancestors without the attribute appear as bare names.
		/// </summary>
		public static readonly System.String XML_NAME = "name";
		public static readonly System.String XML_NAMES = "names";
		public static readonly System.String XML_QUANTITY = "quantity";
		public static readonly System.String XML_OPTIONAL = "optional";
		public static readonly System.String XML_OPTIONS = "options";
		public static readonly System.String XML_OUTPUT = "output";
		public static readonly System.String XML_OUTPUT_NAME = "outputName";
		public static readonly System.String XML_ON_ERROR = "on-error";
		public static readonly System.String XML_PACKAGE = "package";
		public static readonly System.String XML_PHASE = "phase";
		public static readonly System.String XML_PARAM = "param";
		public static readonly System.String XML_PROJECT = "project";
		public static readonly System.String XML_PRINTER = "printer";
		public static readonly System.String XML_RECORD = "record";
		public static readonly System.String XML_RESOURCE = "resource";
		public static readonly System.String XML_ROWS = "rows";
		public static readonly System.String XML_RULES = "rules";
		public static readonly System.String XML_RULE = "rule";
		public static readonly System.String XML_SCHEDULES = "schedules";
		public static readonly System.String XML_SCHEDULE = "schedule";
		public static readonly System.String XML_SET = "set";
		public static readonly System.String XML_SKIP = "skip";
		public static readonly System.String XML_STYLES = "styles";
		public static readonly System.String XML_SIZE = "size";
		public static readonly System.String XML_SOURCES = "sources";
		public static readonly System.String XML_SUBROUTINE = "subroutine";
		public static readonly System.String XML_SOURCE = "source";
		public static readonly System.String XML_SELECT = "select";
		public static readonly System.String XML_SERIALIZED = "serialized";
		public static readonly System.String XML_SYSTEM = "system";
		public static readonly System.String XML_SYMBOLTABLE = "symboltable";
		public static readonly System.String XML_TARGETS = "targets";
		public static readonly System.String XML_TARGET = "target";
		public static readonly System.String XML_TASK = "task";
		public static readonly System.String XML_TEXT = "text";
		public static readonly System.String XML_THROW = "throw";
		/// <summary>
		/// This value starts with a capital letter, unlike the others. Because name and attribute
		/// lookups are case-sensitive, a tag written as totals does not match it.
		/// </summary>
		public static readonly System.String XML_TOTALS = "Totals";
		/// <summary>
		/// getAttribute(string, bool) upper-cases both this value and the attribute text before
		/// comparing them, so True and TRUE also count as true.
		/// </summary>
		public static readonly System.String XML_TRUE = "true";
		public static readonly System.String XML_TYPE = "type";
		public static readonly System.String XML_TITLE = "title";
		public static readonly System.String XML_X = "x";
		public static readonly System.String XML_Y = "y";
		public static readonly System.String XML_URL = "url";
		/// <summary>
		/// The invalid-XML loader in XMLDocument searches for the literal tags &lt;value&gt;,
		/// &lt;value followed by a space, and &lt;/value&gt; rather than reading this field.
		/// Changing it therefore does not change which element text that loader escapes.
		/// </summary>
		public static readonly System.String XML_VALUE = "value";
		public static readonly System.String XML_VARIABLES = "variables";
		public static readonly System.String XML_VAR = "var";
		public static readonly System.String XML_WARNING = "warning";
		public static readonly System.String XML_WARNINGS = "warnings";
		public static readonly System.String XML_WEIGHT = "weight";
		public static readonly System.String XML_WEIGHTS = "weights";
		public static readonly System.String XML_WIDTH = "width";
		public static readonly System.String XML_XML = "xml";
	}
}
