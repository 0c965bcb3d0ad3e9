/*
 * Runs four special forms through one closure, with closureid choosing which one. Each form first
 * matches its argument list into a frame of bindings. On a match, it evaluates a body in the
 * closure's environment extended with that frame, and the body works only through variables it
 * defines, sets or looks up in that environment. When called with Symbols.CallXOperator, forms 3
 * and 1 instead return the match stream flatmapped through GenericInternalFunction, which
 * re-enters call with label 2 or 0 to run the same body for each frame. A failed match returns the
 * empty stream, returns the operator symbol itself, or throws, depending on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	/// <summary>
	/// A serializable closure whose forms are selected by closureid; the environment passed to the
	/// base constructor is the one every body extends.
	/// </summary>
	[System.Serializable]
	public class SpecialFormClosure2 : ClosureAtom {
		/// <summary>
		/// Form 3 pattern: binds CompleteName to the first argument, then requires exactly one more
		/// argument. For example, (a (IdSymbol b)) matches, while (a) and (a x y) give the empty
		/// stream.
		/// </summary>
		public Flowable ParseOneArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if ((((System.Object) exp) != ((System.Object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(Symbols.CompleteName, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if ((((System.Object) exp) != ((System.Object) Compound.nil)) && (((System.Object) exp.cdr) == ((System.Object) Compound.nil))) {
				return EvaluateThenContinue(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the second argument, then flatmaps each resulting frame through label 1, which
		/// adds IdRef bound to this same, unmodified exp.
		/// </summary>
		public Flowable EvaluateThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable Environment;
			Environment = MatchAndEvaluateBody(exp, cframe, env, globals);
			return Environment.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
		}
		
		/// <summary>
		/// Label 1 step: the final frame of form 3 holds CompleteName, X and IdRef.
		/// </summary>
		public Flowable ExtendFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.IdRef, ((Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// Accepts exp only when the functor check against Symbols.IdSymbol returns non-null. The
		/// check's result is then treated as a Compound whose cdr holds the operands.
		/// </summary>
		public Flowable MatchAndEvaluateBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Symbols.IdSymbol)))) != null)) {
				return BindLastArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one operand and binds it to X; with zero or two or more operands, the
		/// whole form 3 match fails.
		/// </summary>
		public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((((System.Object) exp) != ((System.Object) Compound.nil)) && (((System.Object) exp.cdr) == ((System.Object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(Symbols.X, ((Flowable) exp.car)));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of form 3. It defines Module by running GetModule on the symbol table with IdRef,
		/// then defines DotRef from DotSymbol applied to (IdSymbol of Module, IdRef). Each
		/// definition is forced so the next lookup sees its value. The result is GetIfHasMap
		/// applied to CompleteName and DotRef.
		/// </summary>
		public Flowable ApplyDefinedProcedure(Environment env, Globals globals) {
			((Sexp) env.defineVariable(Symbols.Module, MUtils.the_sexecuting(Symbols.GetModule, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdRef).crossCons(((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.DotRef, env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.Module).crossCons(((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.IdRef).crossCons(((Flowable) Compound.nil))), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.GetIfHasMap).apply(env.lookupVariable(Symbols.CompleteName).crossCons(env.lookupVariable(Symbols.DotRef).crossCons(((Flowable) Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Form 2 pattern: needs exactly two arguments but binds only the first, as CompleteName;
		/// the second is skipped without being bound.
		/// </summary>
		public Flowable ParseTwoArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(Symbols.CompleteName, ((Flowable) exp.car)));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of form 2: returns TRUE when GetMapAllSources yields a non-null result for
		/// CompleteName, and FALSE when IsNull holds.
		/// </summary>
		public Flowable NegatePredicate(Environment env, Globals globals) {
			return ((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetMapAllSources).apply(env.lookupVariable(Symbols.CompleteName).crossCons(((Flowable) Compound.nil)), null, globals).crossCons(((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)) ? Globals.FALSE : Globals.TRUE;
		}
		
		/// <summary>
		/// Form 1 pattern: needs at least two arguments, bound to NativeLibName and NativeFuncName.
		/// Whatever follows, possibly nothing, becomes the Alias segment.
		/// </summary>
		public Flowable ParseTwoArgumentsWithRest(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if ((((System.Object) exp) != ((System.Object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(Symbols.NativeLibName, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if ((((System.Object) exp) != ((System.Object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(Symbols.NativeFuncName, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the remaining list in a SegmentAtom, so (lib fn) gives an empty Alias and (lib fn
		/// x) a one-element Alias.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Alias, ((Flowable) (new SegmentAtom(exp, ((Compound) Compound.nil))))));
		}
		
		/// <summary>
		/// Body of form 1. A non-empty Alias first goes through EvaluateAlternative, which may
		/// replace NativeFuncName. The name is then built as DeclareMarker, DotString, the native
		/// library name, DotString and NativeFuncName, and looked up with GetIfHasMap using an
		/// empty list as its second argument.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals) {
			((env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.Alias).crossCons(((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE) ? Globals.TRUE : EvaluateAlternative(env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.CompleteNativeFuncName, env.lookupVariable(Symbols.StringAppend).apply(((Sexp) UpgradeSymbols.DeclareMarker).crossCons(((Sexp) UpgradeSymbols.DotString).crossCons(env.lookupVariable(Symbols.GetNativeLibraryName).apply(env.lookupVariable(Symbols.NativeLibName).crossCons(((Flowable) Compound.nil)), null, globals).crossCons(((Sexp) UpgradeSymbols.DotString).crossCons(env.lookupVariable(Symbols.NativeFuncName).crossCons(((Flowable) Compound.nil)))))), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.GetIfHasMap).apply(env.lookupVariable(Symbols.CompleteNativeFuncName).crossCons(((Sexp) Compound.nil).crossCons(((Flowable) Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Reports an error to the console when the Alias segment is longer than
		/// UpgradeSymbols.Code1, but continues either way. NativeFuncName is then overwritten with
		/// the first Alias element, so in (lib fn x) the built name uses x, not fn.
		/// </summary>
		public Flowable EvaluateAlternative(Environment env, Globals globals) {
			((env.lookupVariable(Symbols.GtSymbol).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Alias).crossCons(((Flowable) Compound.nil)), null, globals).crossCons(((Sexp) UpgradeSymbols.Code1).crossCons(((Flowable) Compound.nil))), null, globals).getHead() != Globals.FALSE) ? env.lookupVariable(Symbols.ReportErrorToConsole).apply(((UpgradeSymbols.CompoundSlot64 != ((Compound) null)) ? UpgradeSymbols.CompoundSlot64 : (UpgradeSymbols.CompoundSlot64 = new Compound(((Sexp) UpgradeSymbols.BlankText), ((Compound) Compound.nil)))), null, globals) : Globals.TRUE).forceAllSolutions();
			return env.setVariable(Symbols.NativeFuncName, env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.Alias).crossCons(((Flowable) Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Form 0 pattern: exactly two arguments, bound to CompleteName and Name.
		/// </summary>
		public Flowable ParseTwoBindings(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(Symbols.CompleteName, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Name, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of form 0: returns TRUE at once when GetMapAllSources finds something for
		/// CompleteName; otherwise it falls back to looking at the name's left side.
		/// </summary>
		public Flowable EvaluateGuard(Environment env, Globals globals) {
			return ((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetMapAllSources).apply(env.lookupVariable(Symbols.CompleteName).crossCons(((Flowable) Compound.nil)), null, globals).crossCons(((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)) ? EvaluateWhenFalse(env, globals) : Globals.TRUE;
		}
		
		/// <summary>
		/// NewCompleteName is CompleteName's left side. If that equals CompleteName, nothing
		/// shorter is left to try, so the result is FALSE.
		/// </summary>
		public Flowable EvaluateWhenFalse(Environment env, Globals globals) {
			((Sexp) env.defineVariable(Symbols.NewCompleteName, env.lookupVariable(Symbols.GetLeftSide).apply(env.lookupVariable(Symbols.CompleteName).crossCons(((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			return ((env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.NewCompleteName).crossCons(env.lookupVariable(Symbols.CompleteName).crossCons(((Flowable) Compound.nil))), null, globals).getHead() == Globals.FALSE)) ? EvaluateSecondary(env, globals) : Globals.FALSE;
		}
		
		/// <summary>
		/// Finds an ancestor for the shortened name. If one exists, LookMapAtOtherLevels receives
		/// the ancestor's complete name joined to Name by DotString, along with Name itself; with
		/// no ancestor, the result is FALSE.
		/// </summary>
		public Flowable EvaluateSecondary(Environment env, Globals globals) {
			((Sexp) env.defineVariable(Symbols.Ancestor, env.lookupVariable(Symbols.GetAncestorAllSources).apply(env.lookupVariable(Symbols.NewCompleteName).crossCons(((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			return ((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Ancestor).crossCons(((Flowable) Compound.nil)), null, globals).getHead() == Globals.FALSE)) ? env.lookupVariable(Symbols.LookMapAtOtherLevels).apply(env.lookupVariable(Symbols.StringAppend).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ancestor).crossCons(((Flowable) Compound.nil)), null, globals).crossCons(((Sexp) UpgradeSymbols.DotString).crossCons(env.lookupVariable(Symbols.Name).crossCons(((Flowable) Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.Name).crossCons(((Flowable) Compound.nil))), null, globals) : Globals.FALSE;
		}
		

		/// <summary>
		/// Continuation entry used by GenericInternalFunction. The label names the step, and state
		/// holds the values captured when that function was built.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg) {
			Flowable __result__ = null;
			switch (label) {
							#region Label 2
						case 2:
							// Labels 2 and 0 take the frame from the head of arg and extend this
							// closure's environment with it. The shared static addjoinresult is
							// written and read straight away.
							InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				// For labels 2 and 0, state holds only globals, matching
				// GenericInternalFunction(this, label, globals) in apply.
				__result__ = ApplyDefinedProcedure(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			#endregion

			#region Label 1
						case 1:
							// For label 1, arg is the frame itself, and state carries exp, env and
							// globals in that order, as passed by EvaluateThenContinue.
							__result__ = ExtendFrame((Sexp) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
				break;
			#endregion

			#region Label 0
						case 0:
							InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				__result__ = EvaluateConditional(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			#endregion

			}
			return __result__;
		}

		/// <summary>
		/// Selects which form apply runs; it is kept by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; bodies get globals from each apply call instead.
		/// </summary>
		public SpecialFormClosure2(System.Int32 cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid. The first step of every case is a pattern match whose failure
		/// is signalled by the empty stream identity.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable __result__ = null;
			Flowable flow = null;
			switch (closureid) {
							#region Closure 3
						case 3:
							flow = ParseOneArgument(args, env, globals);
				if (((flow != KStream.theEmptyStream))) {
					// With CallXOperator, the match stream is returned flatmapped through label 2,
					// so the body runs lazily per frame instead of only on the head frame.
					__result__ = (((exp != Symbols.CallXOperator)) ? ApplyDefinedProcedure(env.adjoin(((Frame) flow.getHead())), globals) : flow.flatmap(new GenericInternalFunction(this, 2, globals)));
				}
				break;
			#endregion

			#region Closure 2
						case 2:
							flow = ParseTwoArguments(args, env, globals);
				if (((flow != KStream.theEmptyStream))) {
					__result__ = NegatePredicate(env.adjoin(((Frame) flow.getHead())), globals);
				}
				break;
			#endregion

			#region Closure 1
						case 1:
							flow = ParseTwoArgumentsWithRest(args, env, globals);
				if (((flow != KStream.theEmptyStream))) {
					// Same split as form 3, deferring to label 0 for the flatmapped case.
					__result__ = (((exp != Symbols.CallXOperator)) ? EvaluateConditional(env.adjoin(((Frame) flow.getHead())), globals) : flow.flatmap(new GenericInternalFunction(this, 0, globals)));
				}
				break;
			#endregion

			#region Closure 0
						case 0:
							flow = ParseTwoBindings(args, env, globals);
				if (((flow != KStream.theEmptyStream))) {
					__result__ = EvaluateGuard(env.adjoin(((Frame) flow.getHead())), globals);
				}
				break;
			#endregion

			}

			// On a failed match, a CallXOperator call gets the empty stream, and a symbol exp is
			// returned unchanged. Any other exp is outside the language and throws.
			if (((flow == KStream.theEmptyStream))) {
				if (((exp == Symbols.CallXOperator))) {
					__result__ = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom)) {
					__result__ = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return __result__;
		}
		
		/// <summary>
		/// Copies keep the form id but bind to the new environment; globals are not needed by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SpecialFormClosure2(closureid, env, null);
		}
	}
}
