/*
 * Continuation steps and pattern tests for a closure that works over parsed s-expressions and an
 * evaluator environment. The condition methods reject symbolic values, return any non-FALSE
 * constant unchanged, and on FALSE either return FALSE or look up a variable and pass it to
 * numbered continuations of this closure through flatmap. The pattern methods match an expression
 * against functor shapes from an empty frame, yielding that frame as a single solution or the
 * empty stream; wrapper methods reduce this to TRUE or FALSE. DefineVariablesPair and
 * InstallPrimitiveBindings save and restore one shared set of environment variables, and the rest
 * build or select expressions from bindings.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	
	public partial class AmbClosure:ClosureAtom {
		/// <summary>
		/// On FALSE, reads the head of NotSupportedClassMap and inverts it: FALSE becomes TRUE and
		/// any other value becomes FALSE. That result flows through continuation 44 and then
		/// continuation 45, each carrying env and globals; any other constant arg is returned as
		/// is.
		/// </summary>
		public Flowable ReduceAndFirst(Sexp arg, Environment env, Globals globals) {
			// A symbolic condition cannot be branched on, so it raises UnknownErrorException;
			// every condition method in this group starts with the same check.
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			// The test is by reference against the shared Globals.FALSE atom, so only that exact
			// object takes this branch.
			if (arg == Globals.FALSE) { return (((Flowable) env.lookupVariable(SymbolAtoms.NotSupportedClassMap)).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 44, new Object[]{env, globals})).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 45, new Object[]{env, globals}));			}
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// On FALSE, the value bound to IsGlobalInst goes to continuation 43; otherwise arg is
		/// returned.
		/// </summary>
		public Flowable ReduceAndSecond(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) (env.lookupVariable(SymbolAtoms.IsGlobalInst)).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 43, new Object[]{env, globals}));			}
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// Since arg must be the very Globals.FALSE object to take the first branch, both branches
		/// return the same object, so a constant input comes back unchanged.
		/// </summary>
		public Flowable ReturnFalseOrArg(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) Globals.FALSE; }
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// Behaves the same as ReturnFalseOrArg: a constant arg is returned unchanged, FALSE
		/// included.
		/// </summary>
		public Flowable CoerceFalseOrArg(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) Globals.FALSE; }
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// On FALSE, the value bound to IsExplicitCallEvent goes to continuation 41.
		/// </summary>
		public Flowable ReduceOrSecond(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) (env.lookupVariable(SymbolAtoms.IsExplicitCallEvent)).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 41, new Object[]{env, globals}));			}
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// On FALSE, the value bound to NotUseInstance goes to continuation 40.
		/// </summary>
		public Flowable ReduceOrFirst(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) (env.lookupVariable(SymbolAtoms.NotUseInstance)).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 40, new Object[]{env, globals}));			}
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// On FALSE, the value bound to IsGlobalInst goes to continuation 39.
		/// </summary>
		public Flowable ReduceOrTail(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) (env.lookupVariable(SymbolAtoms.IsGlobalInst)).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 39, new Object[]{env, globals}));			}
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// Same pass-through as ReturnFalseOrArg.
		/// </summary>
		public Flowable ReturnFalseElseArg(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) Globals.FALSE; }
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// On FALSE, the value bound to IsExplicitCallEvent goes to continuation 37.
		/// </summary>
		public Flowable ReduceAssertFirst(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) (env.lookupVariable(SymbolAtoms.IsExplicitCallEvent)).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 37, new Object[]{env, globals}));			}
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// On FALSE, the value bound to NotUseInstance goes to continuation 36.
		/// </summary>
		public Flowable ReduceAssertSecond(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) (env.lookupVariable(SymbolAtoms.NotUseInstance)).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 36, new Object[]{env, globals}));			}
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// On FALSE, the value bound to IsGlobalInst goes to continuation 35.
		/// </summary>
		public Flowable ReduceAssertThird(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) (env.lookupVariable(SymbolAtoms.IsGlobalInst)).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 35, new Object[]{env, globals}));			}
			
			 else {
				return (Flowable) arg;
			}
		}
		/// <summary>
		/// Same pass-through as ReturnFalseOrArg.
		/// </summary>
		public Flowable CheckFalseArg(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) { throw new UnknownErrorException("Condition not reducible to constant"); }
			
			if (arg == Globals.FALSE) { return (Flowable) Globals.FALSE; }
			
			 else {
				return (Flowable) arg;
			}
		}
		
		/// <summary>
		/// Returns TRUE when the head of ReturnValue matches the shape tested by FindSolutions,
		/// FALSE otherwise.
		/// </summary>
		public Flowable HasAnySolution(Environment env, Globals globals) {
			Sexp seqQ = ((Flowable) env.lookupVariable(SymbolAtoms.ReturnValue)).getHead();
			Flowable resultObj = null;
			Frame f = PairFrame.nil;
			// Only emptiness matters: the result is compared by reference with the shared empty
			// stream, and the frame found is not used.
			if ((resultObj = FindSolutions(seqQ, f, env, globals)) != KStream.theEmptyStream) { return Globals.TRUE; } else { return Globals.FALSE; }
		}
		
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a compound whose cdr
		/// holds the arguments after the PercentNew functor.
		/// </summary>
		public Flowable FindSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentNew)) != null) {
				return FindSolutionsInList(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty argument list gives no solutions. Otherwise the first element must match
		/// FindSolutionsOfHead, and each frame it yields goes to continuation 34 along with the
		/// remaining elements.
		/// </summary>
		public Flowable FindSolutionsInList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return (FindSolutionsOfHead(exp.car, cframe, env, globals)).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 34, new Object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element. Nil, or a list with a second element,
		/// yields the empty stream.
		/// </summary>
		public Flowable FindSolutionsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil || (exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			} else {
				return FindSolutionsOfFunctor(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// The element must be a PercentParam form with no arguments, checked by EmptyListOrStream.
		/// </summary>
		public Flowable FindSolutionsOfFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentParam)) != null) {
				return EmptyListOrStream(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A Frame is itself a Flowable, so returning cframe yields it as the single solution.
		/// </summary>
		public Flowable EmptyListOrStream(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The element must be a PercentString form with no arguments, checked by EmptyListFrame.
		/// </summary>
		public Flowable FindSolutionsOfHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PercentString)) != null) {
				return EmptyListFrame(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EmptyListFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Mirror of DefineVariablesPair: flips the two flags back (StubImportNamespacesQ FALSE,
		/// EnableLogEwis TRUE) and copies the saved statements stack, local scope, local renames
		/// and sub name back to the names they came from. Each assignment is forced before the next
		/// runs, and the last one's result is returned.
		/// </summary>
		public Flowable InstallPrimitiveBindings(Environment env, Globals globals) {
			(env.setVariable(SymbolAtoms.StubImportNamespacesQ, (Flowable) Globals.FALSE)).forceAllSolutions();(env.setVariable(SymbolAtoms.EnableLogEwis, (Flowable) Globals.TRUE)).forceAllSolutions();(env.setVariable(SymbolAtoms.StatementsStack, (Flowable) env.lookupVariable(SymbolAtoms.CurrentStatementsStack))).forceAllSolutions();(env.setVariable(SymbolAtoms.CurrentLocalScope, (Flowable) env.lookupVariable(SymbolAtoms.LocalScope))).forceAllSolutions();(env.setVariable(SymbolAtoms.CurrentLocalRenames, (Flowable) env.lookupVariable(SymbolAtoms.LocalRenames))).forceAllSolutions();
			return env.setVariable(SymbolAtoms.CurrentSubName, (Flowable) env.lookupVariable(SymbolAtoms.OldSubName));
		}
		
		/// <summary>
		/// Returns TRUE only if the head of OriginalType is an AmpType form whose single argument
		/// equals MousePointerConstantsName.
		/// </summary>
		public Flowable HasFailedSolution(Environment env, Globals globals) {
			Sexp seqQ = ((Flowable) env.lookupVariable(SymbolAtoms.OriginalType)).getHead();
			Flowable resultObj = null;
			Frame f = PairFrame.nil;
			if ((resultObj = FailureSolutionsOf(seqQ, f, env, globals)) != KStream.theEmptyStream) { return Globals.TRUE; } else { return Globals.FALSE; }
		}
		
		public Flowable FailureSolutionsOf(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.AmpType)) != null) {
				return MatchFailureFrame(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFailureFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Rejects an empty argument list, more than one argument, or one argument that is not
			// equalp to MousePointerConstantsName.
			if ((exp == Compound.nil || (exp.cdr != Compound.nil || (!exp.car.equalp((Sexp) UpgradeConstants.MousePointerConstantsName))))) {
				return KStream.theEmptyStream;
			} else {
				return cframe;
			}
		}
		
		/// <summary>
		/// Applies the GetCompleteName procedure, obtained from the_sexecuting with the SymbolTable
		/// binding, to a one-element argument list holding OriginalType. It returns TRUE when the
		/// first result is equalp to TabDlgMousePointerConstantsName.
		/// </summary>
		public Flowable EvaluateSexecute(Environment env, Globals globals) {
			Sexp seqQ = MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, ((Flowable) env.lookupVariable(SymbolAtoms.SymbolTable))).apply(((Flowable) env.lookupVariable(SymbolAtoms.OriginalType)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead();
			Flowable resultObj = null;
			Frame f = PairFrame.nil;
			if ((resultObj = MatchEquality(seqQ, f, env, globals)) != KStream.theEmptyStream) { return Globals.TRUE; } else { return Globals.FALSE; }
		}
		
		/// <summary>
		/// Matches by structural equality, not by binding variables, so cframe is returned
		/// untouched on success.
		/// </summary>
		public Flowable MatchEquality(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!(expr.equalp((Sexp) UpgradeConstants.TabDlgMousePointerConstantsName))) {
				return KStream.theEmptyStream;
			}

			return cframe;
		}
		
		/// <summary>
		/// Defines StubEnumElem as StubCheckInternalNames applied to a PercentDot of the PercentId
		/// forms of FullEnumTypeName and MemberName. In each call, crossCons with nil builds the
		/// argument list, so a.crossCons(b.crossCons(nil)) passes (a b).
		/// </summary>
		public Flowable EvaluateCondition(Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolAtoms.StubEnumElem, ((Flowable) env.lookupVariable(SymbolAtoms.StubCheckInternalNames)).apply(((Flowable) env.lookupVariable(SymbolAtoms.PercentDot)).apply(((Flowable) env.lookupVariable(SymbolAtoms.PercentId)).apply(((Flowable) env.lookupVariable(SymbolAtoms.FullEnumTypeName)).crossCons((Flowable) Compound.nil),(Flowable) null,globals).crossCons(((Flowable) env.lookupVariable(SymbolAtoms.PercentId)).apply(((Flowable) env.lookupVariable(SymbolAtoms.MemberName)).crossCons((Flowable) Compound.nil),(Flowable) null,globals).crossCons((Flowable) Compound.nil)),(Flowable) null,globals).crossCons((Flowable) Compound.nil),(Flowable) null,globals))).forceAllSolutions();
			// If StubType does not equal the PercentUserType of EnumTypeName, the element is
			// wrapped as PercentCast(StubType, StubEnumElem); if it does, StubEnumElem is returned
			// bare.
			return (((Flowable) env.lookupVariable(SymbolAtoms.EqualQ)).apply(((Flowable) env.lookupVariable(SymbolAtoms.StubType)).crossCons(((Flowable) env.lookupVariable(SymbolAtoms.PercentUserType)).apply(((Flowable) env.lookupVariable(SymbolAtoms.EnumTypeName)).crossCons((Flowable) Compound.nil),(Flowable) null,globals).crossCons((Flowable) Compound.nil)),(Flowable) null,globals).getHead() == Globals.FALSE ? ((Flowable) env.lookupVariable(SymbolAtoms.PercentCast)).apply(((Flowable) env.lookupVariable(SymbolAtoms.StubType)).crossCons(((Flowable) env.lookupVariable(SymbolAtoms.StubEnumElem)).crossCons((Flowable) Compound.nil)),(Flowable) null,globals) : env.lookupVariable(SymbolAtoms.StubEnumElem));
		}
		
		/// <summary>
		/// Saves the current statements stack, local scope, local renames and sub name under new
		/// bindings and sets StubImportNamespacesQ TRUE and EnableLogEwis FALSE.
		/// InstallPrimitiveBindings reads these saved names to restore the state.
		/// </summary>
		public Flowable DefineVariablesPair(Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolAtoms.CurrentStatementsStack, ((Flowable) env.lookupVariable(SymbolAtoms.StatementsStack)))).forceAllSolutions();(env.setVariable(SymbolAtoms.EnableLogEwis, (Flowable) Globals.FALSE)).forceAllSolutions();((Sexp) env.defineVariable(SymbolAtoms.LocalScope, ((Flowable) env.lookupVariable(SymbolAtoms.CurrentLocalScope)))).forceAllSolutions();((Sexp) env.defineVariable(SymbolAtoms.LocalRenames, ((Flowable) env.lookupVariable(SymbolAtoms.CurrentLocalRenames)))).forceAllSolutions();(env.setVariable(SymbolAtoms.StubImportNamespacesQ, (Flowable) Globals.TRUE)).forceAllSolutions();
			return env.defineVariable(SymbolAtoms.OldSubName, ((Flowable) env.lookupVariable(SymbolAtoms.CurrentSubName)));
		}
		
		/// <summary>
		/// Matches the head of Expr with MatchWithPromise from an empty frame. On a match it runs
		/// RunRule in an environment extended with the bindings; with no match it returns nil.
		/// </summary>
		public Flowable RunCompoundBody(Environment env, Globals globals) {
			Sexp seqQ = ((Flowable) env.lookupVariable(SymbolAtoms.Expr)).getHead();
			Flowable resultObj = null;
			Frame f = PairFrame.nil;
			if ((resultObj = MatchWithPromise(seqQ, f, env, globals)) != KStream.theEmptyStream) {
			// Only the first matching frame is adjoined, so bindings from any later solutions are
			// not used.
			env = env.adjoin((Frame) resultObj.getHead());
			return RunRule(env, globals);
			} else { return Compound.nil; }
		}
	}
}
