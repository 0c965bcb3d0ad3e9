/*
 * Defines two zero-argument constructors for the Kablok runtime, the closures behind one
 * constructor's methods, and a property that checks a value's type. Building either constructor
 * binds it in the given environment under its type symbol, and Define also binds it under a
 * caller-chosen functor. execbody then installs GetStr and ToRes methods while the environment is
 * uninitialized. match succeeds, and apply runs a body, only for an empty argument list. Success
 * is signalled by the empty PairFrame and failure by KStream.theEmptyStream.
 * ExpressionLoaderClosure picks its body by closure id, and ClosureChain's smatch succeeds only
 * for values of the type MacroDefiner sets.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms2 {
	[System.Serializable()]
		public class MacroDefiner : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Returns what defineVariable returns. Building the instance already bound it under
		/// VbNoSupportedFontSymbol, so the same object ends up reachable under both that symbol and
		/// functor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return env.defineVariable(functor, new MacroDefiner(env, globals));
			
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// The IsInitialized guard installs the two methods only while the environment reports
			// itself uninitialized; later calls leave existing bindings untouched.
			if (!env.IsInitialized()) {
				env.defineMethod(SymbolCatalog.GetStrSymbol, new MacroDefinerClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ToResSymbol, new MacroDefinerClosure(1, env, globals));
			}
			
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// With no arguments the result is the empty frame, meaning success with no bindings.
			// Any argument at all returns theEmptyStream, the no-match result, so a one-element
			// list fails.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return localenv;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public MacroDefiner(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
				base(SymbolCatalog.UnsupportedFontSymbol) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.VbNoSupportedFontSymbol;
			// Registration happens inside the constructor, so merely constructing an instance
			// changes e. The registration key is the type symbol, not the base name
			// UnsupportedFontSymbol.
			e.defineVariable(SymbolCatalog.VbNoSupportedFontSymbol, this);
		}
	}
	
	[System.Serializable()]
		public class ExpressionLoaderClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Looks up the value bound to IdKeywordSymbol and applies it to a one-element list holding
		/// DefaultFontNameKey, passing null as the expression. Whatever that application yields is
		/// the method's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @__eclispObject = env.lookupVariable(SymbolCatalog.IdKeywordSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpArg;
			// The list is built on the first call and cached in
			// SerializedPropertyTable.ReservedCompound11, so later calls reuse the same Compound.
			// The object cast makes the null test a reference comparison, bypassing any overloaded
			// operator.
			if ((object)SerializedPropertyTable.ReservedCompound11 != null) {
				tmpArg = SerializedPropertyTable.ReservedCompound11;
			}
			else {
				tmpArg = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.DefaultFontNameKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				SerializedPropertyTable.ReservedCompound11 = tmpArg;
			}
			return @__eclispObject.apply(tmpArg, null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The GetStr method yields SerializedPropertyTable.EmptyName whatever the environment
			// holds.
			return SerializedPropertyTable.EmptyName;
		}
		
		/// <summary>
		/// Selects the body apply runs: 0 for GetStrBody, 1 for ToResBody. getcopy carries the id
		/// over.
		/// </summary>
		public int closureid = 0;
		
		public ExpressionLoaderClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
				base(env) {
			this.closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __lcTemp0 = false;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __lcTempRes0 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __lcTemp1 = null;
			// For ids 0 and 1, an empty args list runs the body in the captured environment
			// adjoined with the head of the empty frame, and __lcTemp1 stays that frame. A
			// non-empty list sets __lcTemp1 to theEmptyStream to mark no match.
			switch (this.closureid) {
			case 1:
				if((
				__lcTemp0=args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					__lcTemp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__lcTempRes0 = ToResBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)__lcTemp1.getHead()), globals);
				}
				else
				{
					__lcTemp1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 0:
				if((
				__lcTemp0=args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					__lcTemp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__lcTempRes0 = GetStrBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)__lcTemp1.getHead()), globals);
				}
				else
				{
					__lcTemp1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			// On no match there are three outcomes. If exp is CallXOperatorSymbol the result is
			// theEmptyStream, and any other SymbolAtom is returned unchanged. Anything else raises
			// OutOfTheLanguageException, including a null exp, since null is not a SymbolAtom.
			if((
			__lcTemp0=__lcTemp1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if((
				__lcTemp0=exp == SymbolCatalog.CallXOperatorSymbol))
				{
					__lcTempRes0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if((
					__lcTemp0=exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						__lcTempRes0 = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return __lcTempRes0;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			// The constructor keeps only the id and the environment, so passing null for globals
			// loses nothing.
			return new ExpressionLoaderClosure(this.closureid, env, null);
		}
	}
	
	[System.Serializable()]
		public class ExpressionLoader : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return env.defineVariable(functor, new ExpressionLoader(env, globals));
			
		}
		
		/// <summary>
		/// Uses the same guarded installation as MacroDefiner, but installs ExpressionLoaderClosure
		/// instances. Called with no arguments, GetStr yields EmptyName and ToRes runs ToResBody.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (!env.IsInitialized()) {
				env.defineMethod(SymbolCatalog.GetStrSymbol, new ExpressionLoaderClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.ToResSymbol, new ExpressionLoaderClosure(1, env, globals));
			}
			
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// As in MacroDefiner, an empty argument list matches with no bindings and anything
			// else yields theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return localenv;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public ExpressionLoader(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
				base(SymbolCatalog.DefaultFontNameSymbol) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.DefaultFontSymbol;
			// As in MacroDefiner, constructing the object binds it under its type symbol, here
			// DefaultFontSymbol, before Define binds it under the functor.
			e.defineVariable(SymbolCatalog.DefaultFontSymbol, this);
		}
	}
	
	[System.Serializable()]
		public class ClosureChain : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		public ClosureChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.VbPropertySymbol;
			// ClosureChain has no Define; constructing it is what publishes it under
			// VbPropertySymbol.
			this.env.defineVariable(SymbolCatalog.VbPropertySymbol, this);
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localenv = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nilEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test uses VbNoSupportedFontSymbol, the type symbol MacroDefiner sets on its
			// instances. Success returns the empty frame with no bindings, and failure returns
			// theEmptyStream.
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbNoSupportedFontSymbol, exp, env, globals))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			localenv = nilEnv;
			return localenv;
		}
	}
}
