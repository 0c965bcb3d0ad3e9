/*
 * Implements a family of evaluator closures whose behaviour is chosen by closureid inside apply.
 * Ids 0, 1 and 4 accept no arguments and return fixed tokens. Id 2 sets the module's deftypes flag
 * and passes a new id-3 closure, together with the Letters value, to IterSegment. Id 3 accepts a
 * one-character string, binds it as Letter, and hands the upcased character, DeftypesTable and
 * TypeAtom to puthash. Failed argument checks come back as theEmptyStream, which apply turns into
 * an empty stream, the expression itself, or an exception.
 */
namespace Zenletia.VBUpgrade.Closures23 {
	
	[System.Serializable]
	public class FrameClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return VbTokens.EmptyString;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// The stream returned by setVariable is forced so the flag is stored before
			// IterSegment runs.
			env.setVariable(KeywordSymbols.HasCurrentModuleDeftypes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
			// The argument list is built right to left by crossCons ending in nil, giving
			// (closure-3 Letters); the new closure captures this call's environment.
			return env.lookupVariable(KeywordSymbols.IterSegment).apply(new FrameClosure(3, env, globals).crossCons(env.lookupVariable(KeywordSymbols.Letters).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// Starting from the empty frame means a successful bind yields a frame holding only
			// the Letter binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bind = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test passes only for a list of exactly one element: nil fails on the first
			// check, and two or more elements fail because cdr is not nil.
			if ( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ( ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				
				// For args ("a") the car is the string atom "a" and is handed on with the empty
				// frame; args () or ("a" "b") give theEmptyStream instead.
				return BindStringArgument(exp.car, bind, env, globals);
				
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// Any non-string argument, such as a symbol or a number, is rejected with
			// theEmptyStream rather than an exception.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
				
				return AddSymbolBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) (exp)).toCharList(), cframe, env, globals);
				
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSymbolBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// The same one-element test as ProcessArguments, here applied to characters: "a"
			// becomes a one-character list and passes, while "" and "ab" fail.
			if ( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ( ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				
				// The frame returned by addBinding replaces cframe, and that frame is the value
				// returned, so apply reads it back through getHead.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Letter, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return cframe;
				
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// Looks up Letter in the adjoined environment, so it only works after a frame binding
			// Letter has been adjoined. The arguments go to puthash in the order: upcased letter,
			// DeftypesTable, TypeAtom.
			return env.lookupVariable(KeywordSymbols.Puthash).apply(env.lookupVariable(KeywordSymbols.CharUpcase).apply(env.lookupVariable(KeywordSymbols.Letter).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(KeywordSymbols.DeftypesTable).crossCons(env.lookupVariable(KeywordSymbols.TypeAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return VbTokens.DeftypeKeyword;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return VbTokens.EmptyString;
		}
		
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction built in apply; label 0 is the
		/// only label handled, and any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
				case 0:
					// Each stream element is a frame whose head is adjoined to the captured
					// environment. The result goes through a static field, so every call
					// overwrites it before reading it back.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					// state[0] holds the globals packed into the object array when the flatmap was
					// set up.
					result = ApplyWithBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects the branch apply runs; the switch handles only 0 to 4, and any other id leaves
		/// result null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null.
		/// </summary>
		public FrameClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable holderObj__environment__ = null;
			switch (closureid) {
				case 3:
					// A successful result is the single frame binding Letter; a failed one is
					// theEmptyStream, handled after the switch.
					holderObj__environment__ = ProcessArguments(args, env, globals);
					if ( ! (holderObj__environment__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// Unless called through CallXOperator, only the first frame is used. With
						// CallXOperator, each frame in the stream goes through call with label 0.
						if ( ! (exp == KeywordSymbols.CallXOperator)) {
							result = ApplyWithBindings(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (holderObj__environment__.getHead()))), globals);
						}
						else {
							result = holderObj__environment__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {globals}));
						}
						
					}
					break;
				case 4:
					// Ids 4, 2, 1 and 0 share one pattern: an empty argument list runs the body in
					// an environment extended with the empty frame, and any argument fails.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						holderObj__environment__ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (holderObj__environment__.getHead()))), globals);
					}
					else {
						holderObj__environment__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						holderObj__environment__ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateApplication(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (holderObj__environment__.getHead()))), globals);
					}
					else {
						holderObj__environment__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						holderObj__environment__ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateAlternate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (holderObj__environment__.getHead()))), globals);
					}
					else {
						holderObj__environment__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						holderObj__environment__ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateDefault(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (holderObj__environment__.getHead()))), globals);
					}
					else {
						holderObj__environment__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Failure handling: a CallXOperator call yields an empty stream, a symbol expression
			// is returned unchanged, and any other expression raises OutOfTheLanguageException.
			if (holderObj__environment__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == KeywordSymbols.CallXOperator) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						result = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			// The copy keeps the id but binds to the given environment, so the same behaviour runs
			// against new variable lookups.
			return new FrameClosure(this.closureid, env, null);
		}
	}
}
