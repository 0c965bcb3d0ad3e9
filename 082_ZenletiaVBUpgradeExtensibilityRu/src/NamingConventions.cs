/*
 * Starts a program on the Kablok Lisp runtime and installs a series of renaming and directive
 * setup objects as Lisp variables. Main turns the command-line strings into an ordered Lisp list
 * and passes it to mainmethod. mainmethod builds the globals and user environment if it has to,
 * binds the argument list, and runs BootstrapEnvironment. It then defines one setup object after
 * another in that environment. Every step shares the one env and globals pair, and each result has
 * forceAllSolutions called on it before the next step runs. LispSymbols and StringConstants hold
 * the atoms these steps use.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
	using System;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Resolves each Lisp name once through SymbolTable.getSymbol when the class initializes, so
	/// the setup code passes the same SymbolAtom objects to defineVariable and lookupVariable
	/// instead of looking names up by string each time.
	/// </summary>
	[Serializable()]
	public class LispSymbols
	{
		/// <summary>
		/// Bound in mainmethod to the argument list that Main builds, so Lisp code can read the
		/// command-line strings under this name.
		/// </summary>
		public static SymbolAtom CommandLineArgumentsSymbol=SymbolTable.getSymbol("*command-line-arguments*");
		public static SymbolAtom NamespaceSymbol=SymbolTable.getSymbol("namespace");
		public static SymbolAtom ExtensibilityRenamingNamespaceSymbol=SymbolTable.getSymbol("extensibility-renaming-namespace");
		public static SymbolAtom ClassNameSymbol=SymbolTable.getSymbol("class-name");
		public static SymbolAtom InterfaceRenamingSymbol=SymbolTable.getSymbol("extensibility-interfacerenaming");
		public static SymbolAtom LocalRenamingSymbol=SymbolTable.getSymbol("extensibility-local-renaming");
		public static SymbolAtom RenamingDirectivesSymbol=SymbolTable.getSymbol("extensibility-renaming-directives");
		public static SymbolAtom ConstSymbol=SymbolTable.getSymbol("const");
		public static SymbolAtom SegmentRestSymbol=SymbolTable.getSymbol("segment-rest");
		public static SymbolAtom SegmentFirstSymbol=SymbolTable.getSymbol("segment-first");
		public static SymbolAtom StringSymbol=SymbolTable.getSymbol("string");
		public static SymbolAtom StringUpcaseSymbol=SymbolTable.getSymbol("string-upcase");
		public static SymbolAtom StringAppendSymbol=SymbolTable.getSymbol("string-append");
		public static SymbolAtom NameSymbol=SymbolTable.getSymbol("name");
		public static SymbolAtom PropertiesSymbol=SymbolTable.getSymbol("properties");
		public static SymbolAtom FunctionsSymbol=SymbolTable.getSymbol("functions");
		public static SymbolAtom DowncaseFirstLetterSymbol=SymbolTable.getSymbol("downcase-first-letter");
		public static SymbolAtom PrivateSymbol=SymbolTable.getSymbol("&private");
		public static SymbolAtom S1Symbol=SymbolTable.getSymbol("s1");
		public static SymbolAtom S2Symbol=SymbolTable.getSymbol("s2");
		public static SymbolAtom PublicSymbol=SymbolTable.getSymbol("&public");
		public static SymbolAtom EnumDeclSymbol=SymbolTable.getSymbol("enum-decl");
		public static SymbolAtom RStringSymbol=SymbolTable.getSymbol("r-string");
		public static SymbolAtom FieldSymbol=SymbolTable.getSymbol("field");
		public static SymbolAtom StringDowncaseSymbol=SymbolTable.getSymbol("string-downcase");
		public static SymbolAtom ModuleSymbol=SymbolTable.getSymbol("module");
		public static SymbolAtom ClassSymbol=SymbolTable.getSymbol("class");
		public static SymbolAtom ModifiersSymbol=SymbolTable.getSymbol("modifiers");
		public static SymbolAtom RenamingTableSymbol=SymbolTable.getSymbol("*renaming-table*");
		public static SymbolAtom FormSymbol=SymbolTable.getSymbol("form");
		public static SymbolAtom EqualPSymbol=SymbolTable.getSymbol("equal?");
		public static SymbolAtom ContextSymbol=SymbolTable.getSymbol("context");
		public static SymbolAtom ProjectNameSymbol=SymbolTable.getSymbol("*project-name*");
		public static SymbolAtom NamespacesListSymbol=SymbolTable.getSymbol("*namespaces-list*");
		public static SymbolAtom PutHashSymbol=SymbolTable.getSymbol("puthash");
		public static SymbolAtom ActualNameSymbol=SymbolTable.getSymbol("actual-name");
		public static SymbolAtom UpcaseFirstLetterSymbol=SymbolTable.getSymbol("upcase-first-letter");
		public static SymbolAtom NewNameSymbol=SymbolTable.getSymbol("new-name");
		/// <summary>
		/// The variable name that most of the ConfigStep, RenamingSetup and DirectiveSetup objects
		/// in mainmethod are defined under; its spelling is the Lisp name as written and must match
		/// wherever Lisp code refers to it.
		/// </summary>
		public static SymbolAtom ExtensibilityRemainingSymbol=SymbolTable.getSymbol("extensibility-remaning");
		public static SymbolAtom SegmentSymbol=SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol=SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol=SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol=SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol=SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol=SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol=SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol=SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol=SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol=SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol=SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIdentationSymbol=SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// Shared string atoms, created once per process, so every reference points to the same
	/// StringAtom instance.
	/// </summary>
	[Serializable()]
	public class StringConstants
	{
		public static StringAtom InterfacePrefix=new StringAtom("I");
		public static StringAtom Underscore=new StringAtom("_");
		public static StringAtom MatchCaseBang=new StringAtom("match-case!");
		/// <summary>
		/// Used by BootstrapEnvironment as the starting value of *deff-identation*.
		/// </summary>
		public static StringAtom EmptyString=new StringAtom("");
	}
	/// <summary>
	/// Runnable program class: Main builds an instance, and mainmethod does the environment setup
	/// using the instance's globals and env.
	/// </summary>
	[Serializable()]
	public class mainclass: MainBase
	{
		/// <summary>
		/// Takes the argument segment and returns the forced result of the last definition. The
		/// setup order is fixed: environment, then bootstrap, then the config, renaming and
		/// directive steps, then the rule setups.
		/// </summary>
		public override Flowable mainmethod(SegmentAtom arguments)
		{
			// A new Globals and environment are made only when both fields are null. If either one
			// is already set, both are used as they stand, and the argument binding below is
			// skipped, so an earlier binding stays in place.
			if(((globals) == (null)) && ((env) == (null)))
			{
				globals = new Globals();
				globals.reinitializeKablok();
				env = globals.THE_USER_ENVIRONMENT;
				// Binds the arguments after env points at the user environment and before the
				// bootstrap, so code run during bootstrap can already see them.
				env.addBinding(new Binding(LispSymbols.CommandLineArgumentsSymbol,(Flowable)(arguments)));
			}
			// The bootstrap has to finish before any setup object is defined, because each later
			// step is built with and defined into the same env and globals.
			this.BootstrapEnvironment(env, globals).forceAllSolutions()
			;
			// Each setup object gets an integer selector plus the shared env and globals; the
			// selector is passed through as is.
			env.defineVariable(LispSymbols.ExtensibilityRemainingSymbol,(Flowable)(new ConfigStep(3, env, globals))).forceAllSolutions()
			;
			env.defineVariable(LispSymbols.ExtensibilityRemainingSymbol,(Flowable)(new RenamingSetup(0, env, globals))).forceAllSolutions()
			;
			env.defineVariable(LispSymbols.ExtensibilityRemainingSymbol,(Flowable)(new RenamingSetup(1, env, globals))).forceAllSolutions()
			;
			env.defineVariable(LispSymbols.ExtensibilityRemainingSymbol,(Flowable)(new RenamingSetup(2, env, globals))).forceAllSolutions()
			;
			env.defineVariable(LispSymbols.ExtensibilityRemainingSymbol,(Flowable)(new RenamingSetup(3, env, globals))).forceAllSolutions()
			;
			env.defineVariable(LispSymbols.ExtensibilityRemainingSymbol,(Flowable)(new DirectiveSetup(0, env, globals))).forceAllSolutions()
			;
			env.defineVariable(LispSymbols.ExtensibilityRemainingSymbol,(Flowable)(new DirectiveSetup(1, env, globals))).forceAllSolutions()
			;
			env.defineVariable(LispSymbols.ExtensibilityRemainingSymbol,(Flowable)(new DirectiveSetup(2, env, globals))).forceAllSolutions()
			;
			// The fourth DirectiveSetup is bound to extensibility-renaming-directives, not to the
			// name the three before it use.
			env.defineVariable(LispSymbols.RenamingDirectivesSymbol,(Flowable)(new DirectiveSetup(3, env, globals))).forceAllSolutions()
			;
			// The three RenamingRuleSetup objects each go to a different variable: local renaming,
			// interface renaming and the renaming namespace.
			env.defineVariable(LispSymbols.LocalRenamingSymbol,(Flowable)(new RenamingRuleSetup(0, env, globals))).forceAllSolutions()
			;
			env.defineVariable(LispSymbols.InterfaceRenamingSymbol,(Flowable)(new RenamingRuleSetup(1, env, globals))).forceAllSolutions()
			;
			// Main ignores this value and returns 0 no matter what it is.
			return env.defineVariable(LispSymbols.ExtensibilityRenamingNamespaceSymbol,(Flowable)(new RenamingRuleSetup(2, env, globals))).forceAllSolutions()
			;
		}
		/// <summary>
		/// Defines the indentation and eval-depth-first variables, then calls the Lisp function
		/// bound to segment with no arguments and returns what it gives back; mainmethod forces
		/// that result.
		/// </summary>
		public Flowable BootstrapEnvironment(Environment env, Globals globals)
		{
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			// Gives *deff-identation* a starting value before any later step reads or changes it.
			env.defineVariable(LispSymbols.DeffIdentationSymbol,(Flowable)(StringConstants.EmptyString)).forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			// eval-depth-first is defined twice in a row, first with ConfigStep 0 and then with
			// ConfigStep 1; each definition is forced before the next one.
			env.defineVariable(LispSymbols.EvalDepthFirstSymbol,(Flowable)(new ConfigStep(0, env, globals))).forceAllSolutions()
			;
			env.defineVariable(LispSymbols.EvalDepthFirstSymbol,(Flowable)(new ConfigStep(1, env, globals))).forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			Compound.nil.forceAllSolutions()
			;
			// Looks up segment in env at call time and applies it to an empty argument list, with
			// null as the second argument and the shared globals as the third.
			return env.lookupVariable(LispSymbols.SegmentSymbol).apply((Compound)(Compound.nil),(Flowable)(null),globals);
		}
		/// <summary>
		/// Converts args into a Lisp list, wraps it in a SegmentAtom with an empty second list, and
		/// runs mainmethod on a new instance.
		/// </summary>
		public static int Main(string[] args)
		{
			Compound cArgs=Compound.nil;
			// Prepending builds the list backwards: for args "a", "b" the loop gives (b a), and
			// the reverse below restores (a b). With no args the list stays Compound.nil.
			for (int i=0; i < args.Length; i++)
			{
				cArgs = new Compound(new StringAtom(args[i]), cArgs);
			}
			cArgs = cArgs.reverse();
			mainclass anInstance = new mainclass();
			anInstance.mainmethod(new SegmentAtom(cArgs, Compound.nil));
			// The exit code does not depend on what mainmethod returns.
			return 0;
		}}
}
