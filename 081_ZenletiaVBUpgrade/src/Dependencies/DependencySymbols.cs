/*
 * Holds the symbols shared by the dependency-graph constructor and its closures. These are the
 * type and functor names, the method names defined in execbody, and the variable names used by
 * argument binding and by the native instance.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.VBUpgrade.Dependencies
{
    [System.Serializable()]
    public class DependencySymbols
    {
        /// <summary>
        /// Each field is fetched once from SymbolTable when the class loads; apply compares against
        /// t_callxoperator by reference, so it relies on getSymbol giving one atom per name.
        /// </summary>
        public static SymbolAtom t_dependencygraph = SymbolTable.getSymbol("t-dependencygraph");
        public static SymbolAtom t_callxoperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom functor_dependency_graph = SymbolTable.getSymbol(">>dependency-graph");
        public static SymbolAtom env_get_next_unmarked_element = SymbolTable.getSymbol("get-next-unmarked-element");
        public static SymbolAtom env_get_next_marked_element = SymbolTable.getSymbol("get-next-marked-element");
        public static SymbolAtom env_projectname = SymbolTable.getSymbol("projectname");
        public static SymbolAtom env_path = SymbolTable.getSymbol("path");
        public static SymbolAtom env_write_report = SymbolTable.getSymbol("write-report");
        public static SymbolAtom env_process_results = SymbolTable.getSymbol("process-results");
        public static SymbolAtom env_element_id2 = SymbolTable.getSymbol("element-id2");
        public static SymbolAtom env_element_id1 = SymbolTable.getSymbol("element-id1");
        public static SymbolAtom env_add_dependency = SymbolTable.getSymbol("add-dependency");
        public static SymbolAtom env_mark_element = SymbolTable.getSymbol("mark-element");
        /// <summary>
        /// element-id is bound by both register-element and mark-element, while add-dependency
        /// binds element-id1 and element-id2 instead.
        /// </summary>
        public static SymbolAtom env_element_id = SymbolTable.getSymbol("element-id");
        public static SymbolAtom env_register_element = SymbolTable.getSymbol("register-element");
        /// <summary>
        /// Names the variable that holds the wrapped native graph in each object environment.
        /// </summary>
        public static SymbolAtom env_instance = SymbolTable.getSymbol("instance");
        public static SymbolAtom t_r_string = SymbolTable.getSymbol("r-string");
        public static SymbolAtom env_name = SymbolTable.getSymbol("name");
    }
}
