/*
 * Implements one compiled closure whose behaviour is picked by an integer id: ids 0 to 3 each name
 * a one-argument clause that binds the argument, may test a guard, and then evaluates a body
 * against the closure's environment. apply sends the argument list to the matcher for the id; a
 * matcher returns a frame of bindings or the shared empty stream, and the body runs in the
 * environment adjoined with that frame. When a guard or the caller may yield several solutions,
 * work is deferred through flatmap with a GenericInternalFunction whose integer label is
 * dispatched back into call. The exp argument also acts as a mode marker: the CallX operator
 * symbol asks for a stream of all results, and anything else takes the first result or falls back
 * to exp itself.
 */
namespace Zenletia.VBUpgrade.Closures26 {
    /// <summary>
    /// Each instance serves one clause id; getcopy rebinds an instance to another environment and
    /// keeps the id.
    /// </summary>
    [System.Serializable]
	public class SearchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Selects the clause in apply; only ids 0 to 3 are handled, and any other value matches no
		/// case.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals parameter is not stored; only the id and the environment, which goes to the
		/// base, are kept. This is why getcopy can pass null for it.
		/// </summary>
		public SearchClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}

		
		/// <summary>
		/// Returns the body's result for the matched clause. Example: id 2 with args (x) matches
		/// and gives FALSE; id 2 with args () leaves matchresult as the empty stream, and the
		/// fallback below decides.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			// Stays null when closureid is not 0 to 3, so the fallback block below is skipped and
			// apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			switch (closureid) {
				// Clause 3 binds the argument to the library-name symbol, requires it to pass the
				// IsString guard, then runs CheckNotProvable.
				case 3:
					matchresult = this.TryFirstMatch(args, this.env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Outside CallX mode only the first frame is used. In CallX mode each
						// frame in the match stream goes through label 3 of call, which runs the
						// same body, so all solutions come back.
						if (exp!=WellKnownSymbols.CallXOperatorSymbol)
							result = this.CheckNotProvable(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						else
							result = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)3, new object[] { globals }));
					}
					break;
				// Clause 2 has no bindings and no guard; any single argument yields FALSE.
				case 2:
					matchresult = this.CheckArgumentsPresent(args, this.env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = this.ReturnFalse(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
					}
					break;
				// Clause 1 mirrors clause 3 but binds the complete-name symbol and runs
				// CheckAlternative; its per-frame continuation is label 1.
				case 1:
					matchresult = this.TryFirstAlternative(args, this.env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp!=WellKnownSymbols.CallXOperatorSymbol)
							result = this.CheckAlternative(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						else
							result = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)1, new object[] { globals }));
					}
					break;
				// Clause 0 binds the ref symbol with no guard and runs CheckHeadCondition on the
				// first frame only, even in CallX mode.
				case 0:
					matchresult = this.ExtractHeadArgument(args, this.env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = this.CheckHeadCondition(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
					}
					break;
			}
			
			// Reached when the matcher rejected the arguments, either through a wrong count or a
			// failed guard. In CallX mode failure is the empty stream; otherwise a symbol exp is
			// returned unchanged and any other expression is reported as outside the language.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == WellKnownSymbols.CallXOperatorSymbol) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					result = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			
			return result;
		}
		
		
		/// <summary>
		/// Matcher for clause 3 that accepts exactly one argument. Example: (x) is a non-nil pair
		/// whose cdr is nil, so x is bound; () and (x y) both yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstMatch (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts from the empty frame, so the only binding is the one BindArgument adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.ContinueWithMatch(this.BindArgument(exp.car, result, env, globals), env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the clause-3 guard on a candidate frame and keeps the frame only if the guard can
		/// be true.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			
			
			// Passes a rejected match straight through without evaluating the guard.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			result = null;
			// The guard sees the closure environment extended with the candidate bindings, so the
			// library-name symbol resolves to the argument.
			result = this.StartEmptySearch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (result.isSingletonStream()) {
				if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					result = matchresult;
				} else {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			} else {
				// A multi-solution guard is filtered lazily. Label 2 of call maps each non-FALSE
				// answer to the frame and each FALSE to the empty stream, so the frame appears
				// once per true answer.
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)2, new object[] { matchresult }));
			}
			
			return result;
		}
		
		/// <summary>
		/// Guard for clause 3: calls the function bound to the IsString symbol with the
		/// library-name value as its argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartEmptySearch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// crossCons onto Compound.nil builds the one-element argument list passed to apply.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.IsStringSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.LibraryNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Returns whatever frame addBinding produces; env and globals are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.LibraryNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			
			return cframe;
		}
		
		
		/// <summary>
		/// Body of clause 3. It defines the temp-library-name symbol as the library name appended
		/// with the library suffix, then defines the foo symbol as the extensibility map for that
		/// name. It returns TRUE when the Null test on that map gives FALSE, and FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotProvable (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.TempLibNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.LibraryNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.LibrarySuffix).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.FooSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.GetExtensibilityMapSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.TempLibNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			// The two definitions must come first because this line reads the foo symbol, and
			// forceAllSolutions is called on each defineVariable result beforehand. Only the head
			// of the Null result is inspected, so any further solutions are ignored.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.NullSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.FooSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;			
		}
		
		
		/// <summary>
		/// Matcher for clause 2. It uses the same one-argument check as the others but binds
		/// nothing, so the body sees only the closure environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgumentsPresent (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return result;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of clause 2; it ignores its environment and returns FALSE in every case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		
		/// <summary>
		/// Matcher for clause 1: binds the single argument to the complete-name symbol, then
		/// applies the IsString guard through ContinueWithAlternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.ContinueWithAlternative(this.BindAlternativeArgument(exp.car, result, env, globals), env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Follows the same guard steps as ContinueWithMatch but for the complete-name binding; its
		/// lazy filter uses label 0 of call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithAlternative (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			
			
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			result = null;
			result = this.StartAlternativeSearch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (result.isSingletonStream()) {
				if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					result = matchresult;
				} else {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			} else {
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)0, new object[] { matchresult }));
			}
			
			return result;
		}
		
		/// <summary>
		/// Guard for clause 1: IsString applied to the complete-name value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartAlternativeSearch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.IsStringSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Adds the complete-name binding to the given frame; env and globals are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.CompleteNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			
			return cframe;
		}
		
		
		/// <summary>
		/// Body of clause 1. If IsLibraryMapped on the complete name has FALSE as its head, the
		/// answer is FALSE. Otherwise the full stream from IsCompleteNameFromActiveX is returned
		/// rather than its head, so it can carry several answers.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternative (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.IsLibraryMappedSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.IsCompleteNameFromActiveXSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		
		
		/// <summary>
		/// Body of clause 0: TRUE only when IsFromActiveX on the ref value is not FALSE and
		/// IsToActiveX on it is FALSE. Example: from true and to false gives TRUE; from true and to
		/// true gives FALSE; from false gives FALSE without calling IsToActiveX.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadCondition (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.IsFromActiveXSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.IsToActiveXSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;			
		}
		
		
		/// <summary>
		/// Matcher for clause 0; it binds the ref symbol inline rather than through a helper and
		/// has no guard step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractHeadArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The cast needs the argument to be a Flowable; any other argument fails with
				// InvalidCastException.
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps the clause id and attaches the given environment; globals is null because the
		/// constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SearchClosure(closureid, env, null);
		}
		
		
		/// <summary>
		/// Continuation entry for the flatmap calls above: label picks the step, and state holds
		/// what was captured when the function was created. Labels 3 and 1 receive a match result
		/// whose head is the frame and run the clause-3 or clause-1 body; labels 2 and 0 receive a
		/// guard answer and return the captured frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch(label) {
				case 3:
					// The adjoined environment is stored in a static field on InternalFunction and
					// read back at once; that field is shared by all instances.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// state[0] is the Globals captured in apply when the flatmap was set up.
					result = this.CheckNotProvable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// state[0] is the candidate frame captured in ContinueWithMatch; a FALSE answer
				// drops it.
				case 2:
					if (arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				// Same as label 3 but for clause 1, running CheckAlternative on the adjoined
				// environment.
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = this.CheckAlternative(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// state[0] is the candidate frame captured in ContinueWithAlternative; a FALSE
				// answer drops it.
				case 0:
					if (arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
			}
			// Labels outside 0 to 3 leave result null.
			return result;
		}			
	}
}
