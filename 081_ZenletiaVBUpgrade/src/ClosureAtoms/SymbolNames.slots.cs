// Slots the rules read from SymbolNames that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.ClosureAtoms
{
	partial class SymbolNames
	{
		/// <summary>
		/// The named symbols here use hyphenated lower-case text rather than the field name:
		/// ArgumentVariable looks up "argument-variable", TargetVariable looks up
		/// "target-variable". The lookup goes by that text, so renaming a field leaves its symbol
		/// as it is, while editing the string changes it. Every getSymbol call runs in the static
		/// initializer of SymbolNames. C# fixes textual order only within one partial declaration,
		/// so no initializer here may read a field that another declaration of the class sets.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argument-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoundValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bound-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-expression");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorMappingFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color-mapping-function");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComposerSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("composer-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantMapperSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constant-mapper-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmitSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("emit-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecutingKey = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("executing-key");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fail-marker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailureSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("failure-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstArgumentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-argument-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GoalProcedure = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("goal-procedure");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvokeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("invoke-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyMapperSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key-mapper-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapConstant = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-constant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapperSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapper-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-function");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-operator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingProcedureSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping-procedure-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberAccessSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-access-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMatchSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("no-match-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcedureSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("procedure-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-variable");
		/// <summary>
		/// From here on the symbols take their field names as text, so m239938 looks up "m239938"
		/// and z1239907 looks up "z1239907".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m239938 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m239938");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m239956 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m239956");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1239907 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1239907");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1239929 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1239929");
		/// <summary>
		/// These fields are public static and not readonly, so a reassignment anywhere is seen by
		/// every later reader. If a getSymbol call here throws, SymbolNames fails to initialize,
		/// and every later use of the class raises TypeInitializationException.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1239957 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1239957");
	}
}
