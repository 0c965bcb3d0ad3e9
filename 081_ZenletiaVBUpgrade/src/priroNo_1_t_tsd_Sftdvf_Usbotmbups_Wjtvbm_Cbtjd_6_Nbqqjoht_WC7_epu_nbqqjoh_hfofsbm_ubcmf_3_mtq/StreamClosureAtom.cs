/*
 * Four one-argument closure bodies, selected by closureid, that rewrite their argument by matching
 * its head against a few compound patterns. apply first binds the single argument to z1228431 in a
 * fresh frame and adjoins that frame to the closure's environment. It then runs one Evaluate…Body
 * method, which tries its patterns in order through chains of Match/Bind steps; each step threads
 * a Frame of pattern variables and returns theEmptyStream at the first mismatch. Patterns whose
 * arguments form a list use flatmap with a GenericInternalFunction that routes back into call by
 * an integer label. The first matching frame is adjoined to the environment and the result is
 * built by applying functions looked up there; if nothing matches, the body returns Compound.nil.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
	/// <summary>
	/// A ClosureAtom whose behaviour is fixed by closureid (0 to 3) and whose environment is the
	/// one handed to the base constructor. Apart from apply, call and getcopy, every method is one
	/// step of one of the four bodies and writes no instance field, so the same instance can be
	/// applied repeatedly.
	/// </summary>
	[System.Serializable]
	public class StreamClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Argument binder for closureid 3. It accepts an argument list of exactly one element and
		/// returns a frame binding z1228431 to it. For example, (S) yields {z1228431 = S}, while ()
		/// or (S T) yields theEmptyStream, which apply treats as a wrong-arity call and answers
		/// through its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts from the shared empty frame; the frame returned by addBinding is the one kept
			// and returned.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is non-empty and its cdr is nil, that is, exactly one argument.
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The argument is cast to Flowable so it can be stored in a Binding;
				// EvaluateFirstBody reads it back through z1228431.
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} else {
				// Wrong arity: the empty stream tells apply to use its fallback on exp.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for closureid 3 once z1228431 is bound; it only delegates, so the
		/// environment it receives must already hold that binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateFirstBody(env, globals);
		}
		/// <summary>
		/// Matches the head of the bound argument against z1228417(X, z1228619(CountMemberName)),
		/// where X is any expression. On success it returns the function from
		/// the_sexecuting(z1228863, z1228561) applied to the three-element list
		/// ControlHelperTypeName, z1228401(X), ControlCountMemberName. Any other shape returns
		/// Compound.nil rather than the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first value of the z1228431 binding, which apply set to the single
			// call argument.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject=env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match=null;
			// The match starts from an empty frame, so the adjoined frame holds only this
			// pattern's variables.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A matcher returns theEmptyStream on failure and a frame otherwise; the reference
			// comparison is how failure is detected.
			if(!((match=MatchFirstFunctor(subject, emptyFrame, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Adjoining the match frame makes X visible to lookupVariable as z1228365 for the
				// call below.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// Built inside out. z1228401 is applied to the one-element list (X), and its
				// result is placed between ControlHelperTypeName and ControlCountMemberName with
				// crossCons. The resulting list goes to the function that the_sexecuting returns
				// for z1228863 and the value of z1228561.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.z1228863, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(VbPropertyNames.ControlCountMemberName.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			} else {
				match=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No pattern matched. The body yields Compound.nil, which is distinct from the
				// empty stream that apply uses to signal a wrong arity.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// First step of the closureid 3 pattern: the expression must have functor z1228417, and
		/// its argument list is handed to BindSecondArgument with the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression gives null on a mismatch; a non-null result is treated as
			// a Compound whose cdr is the argument list.
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417))) {
				return BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches an argument list of exactly two elements. The first is bound to z1228365
		/// whatever it is, and the second must satisfy MatchSecondFunctor. For (A
		/// z1228619(CountMemberName)) the frame gains z1228365 = A; (A) fails the second test, and
		/// (A B C) fails the cdr check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An empty list cannot supply the first element.
			bool failed=exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!failed) {
				// The binding is added before the rest is checked; on a later failure the extended
				// frame is dropped, because theEmptyStream is returned instead.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Exactly one element must remain after the first.
			failed= exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!failed) {
				// Passes the element itself, not the list, so the next step can check its functor.
				return MatchSecondFunctor(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second argument must have functor z1228619; its argument list goes to
		/// MatchNilLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228619))) {
				// The frame passes through untouched, because this step binds nothing.
				return MatchNilLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Last step of the closureid 3 pattern: the list must hold exactly one element that is
		/// equalp to VbPropertyNames.CountMemberName. It binds nothing and returns the frame built
		/// so far.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// All three conditions must hold: the list is non-empty, there is nothing after the
			// first element, and that element is equalp to CountMemberName. The || short-circuits,
			// so exp.car is only read on a non-empty list.
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !(exp.car.equalp(VbPropertyNames.CountMemberName)))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closureid 2, with the same rule as BindFirstArgument: exactly one
		/// argument, bound to z1228431.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for closureid 2; delegates to EvaluateOperandBody with the environment that
		/// apply extended.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateOperandBody(env, globals);
		}
		/// <summary>
		/// Tries two patterns on the bound argument's head, in order: z1228845(z1228417(X,
		/// z1228619(IndexMemberName)), m228842(Q)), then z1228417(X, Y). Both branches build the
		/// same call: m228476 applied to m228402(ReservedCompound71), z1228401(X) and m228506().
		/// The result therefore depends only on X, whichever pattern matched. If neither pattern
		/// matches, the body returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject=env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchOperandFunctor returns the stream produced by flatmap; only its head frame is
			// adjoined below.
			if(!((match=MatchOperandFunctor(subject, emptyFrame, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// ReservedCompound71 is created on first use as the one-element Compound
				// (ArrayIndexOfName) and cached in a static field of VbPropertyNames, so later
				// calls reuse the same instance. The three values passed to m228476 are m228402
				// applied to that list, z1228401 applied to (X), and m228506 applied to an empty
				// list.
				return env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound71!=null?VbPropertyNames.ReservedCompound71:(VbPropertyNames.ReservedCompound71=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.ArrayIndexOfName,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228506).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals);
			} else if(!((match=MatchAlternateFunctor(subject, emptyFrame, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Fallback pattern z1228417(X, Y). Its frame binds z1228365 and m228414, and the
				// call below reads X from z1228365.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// Same expression as the first branch; keep the two in step so both patterns
				// produce the same result.
				return env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound71!=null?VbPropertyNames.ReservedCompound71:(VbPropertyNames.ReservedCompound71=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.ArrayIndexOfName,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228506).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals);
			} else {
				match=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Neither pattern matched.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Alternate closureid 2 pattern: the expression must have functor z1228417, and its
		/// argument list is handed to MatchOperandPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417))) {
				return MatchOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the elements of a list of exactly two: the first to z1228365, the second to
		/// m228414. For (A B) the frame gains z1228365 = A and m228414 = B; any other length yields
		/// theEmptyStream. Unlike BindSecondArgument, neither element is checked further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// One length test rejects every list whose length is not two.
			if(2==exp.Length()) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First closureid 2 pattern: the expression must have functor z1228845, and its argument
		/// list is matched element by element in FlatMapOperandList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228845))) {
				return FlatMapOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first list element with MatchHeadFunctor. Each resulting frame then
		/// continues on the rest of the list through call label 2 (MatchSingleOperand). The state
		/// array order (exp.cdr, env, globals) is the order in which call unpacks it as state[0],
		/// state[1] and state[2]. An empty list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The frame from MatchHeadFunctor is not in the state array; it arrives in call as
				// arg.
				return MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for label 2: the remaining list must hold exactly one element, which must
		/// match MatchQuotedFunctor with the frame carried over from the head match. A rest of
		/// (m228842(Q)) reaches BindQuotedValue; an empty rest or two leftover elements fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The frame from the head match is passed on so the next binding extends it.
				return MatchQuotedFunctor(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element must have functor m228842; its argument list goes to BindQuotedValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.m228842))) {
				return BindQuotedValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to z1228567. The returned frame then holds
		/// z1228365 from the head match as well as z1228567.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuotedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Head element of the z1228845 argument list: it must have functor z1228417, followed by
		/// MatchHeadPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417))) {
				return MatchHeadPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-step shape as BindSecondArgument: the first element is bound to z1228365, and
		/// exactly one more element must pass MatchTailFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool failed=exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!failed) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			failed= exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!failed) {
				return MatchTailFunctor(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element must have functor z1228619; its arguments go to MatchEmptyRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228619))) {
				return MatchEmptyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument that is equalp to VbPropertyNames.IndexMemberName. This is
		/// where the closureid 2 pattern differs from closureid 3, which expects CountMemberName in
		/// the same position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)|| !(exp.car.equalp(VbPropertyNames.IndexMemberName)))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closureid 1: exactly one argument, bound to z1228431, as in
		/// BindFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for closureid 1; delegates to EvaluateClosureOneBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosureOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateClosureOneBody(env, globals);
		}
		/// <summary>
		/// Tries z1228417(X, Y) first, which returns m228400 applied to z1228401(X) and
		/// m228402(ReservedCompound73). It then tries m228438(z1228417(X, Y), V), whose result
		/// comes from EvaluateConditionalTail. Any other shape returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosureOneBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject=env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((match=MatchSecondaryFunctor(subject, emptyFrame, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// ReservedCompound73 is cached like ReservedCompound71 and holds
				// DropDownStyleMemberName. m228400 receives two entries: z1228401 applied to (X),
				// and m228402 applied to that cached list.
				return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound73!=null?VbPropertyNames.ReservedCompound73:(VbPropertyNames.ReservedCompound73=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.DropDownStyleMemberName,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
			} else if(!((match=MatchConditionalFunctor(subject, emptyFrame, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// The conditional pattern's frame binds z1228365, m228414 and m228732, which
				// EvaluateConditionalTail reads through env.
				return EvaluateConditionalTail(env, globals);
			} else {
				match=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Runs one of two calls for effect, chosen by the head of m228460's value, then returns a
		/// value built from X and V, where V is the value of m228732. m228460, z1228395, z1228517,
		/// z1228823 and the applied functions are all read from env; no frame built in this class
		/// binds them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// negated holds the inverse of m228460's head: FALSE when that head is anything but
			// Globals.FALSE, otherwise TRUE. The statement after the if/else tests negated's head
			// against FALSE. On a match it applies m228822 to the list made of
			// the_sexecuting(m228394, z1228395) applied to (X), then the values of z1228823 and
			// m228732; otherwise it applies z1228517 to an empty list. forceAllSolutions drives
			// that stream and its value is discarded.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated;
			if((env.lookupVariable(SymbolRegistry.m228460).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				negated=falseValue;
			} else {
				negated=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			(negated.getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(SymbolRegistry.m228822).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m228394, env.lookupVariable(SymbolRegistry.z1228395)).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228823).crossCons(env.lookupVariable(SymbolRegistry.m228732).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals) : env.lookupVariable(SymbolRegistry.z1228517).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals)).forceAllSolutions();
			// z1228439 receives two entries. The first is the same m228400 expression that
			// EvaluateClosureOneBody builds for its first pattern; the second is m228824 applied
			// to (V). This expression is evaluated only after the chosen call has been forced.
			return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound73!=null?VbPropertyNames.ReservedCompound73:(VbPropertyNames.ReservedCompound73=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.DropDownStyleMemberName,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228824).apply(env.lookupVariable(SymbolRegistry.m228732).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Conditional pattern for closureid 1: the expression must have functor m228438, and its
		/// argument list goes to FlatMapConditionalList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.m228438))) {
				return FlatMapConditionalList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first list element with MatchConditionFunctor, then continues each resulting
		/// frame on the rest of the list through call label 1 (BindConditionalValue). An empty list
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapConditionalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The state array layout (rest, env, globals) must match the casts in call's label
				// 1 case.
				return MatchConditionFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for label 1: the rest must be exactly one element, bound to m228732 with no
		/// further check. For a rest of (V), the frame gains m228732 = V.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionalValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228732,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First element of the m228438 list: it must have functor z1228417, followed by
		/// MatchConditionPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417))) {
				return MatchConditionPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments, bound to z1228365 and m228414, as in MatchOperandPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(2==exp.Length()) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First closureid 1 pattern: functor z1228417 with exactly two arguments, checked through
		/// MatchSecondaryPair. Because it is tried before MatchConditionalFunctor, a subject that
		/// passes here never reaches the conditional branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417))) {
				return MatchSecondaryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds z1228365 and m228414 from a list of exactly two, like MatchOperandPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(2==exp.Length()) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closureid 0: exactly one argument, bound to z1228431.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for closureid 0; delegates to EvaluateClosureZeroBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosureZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateClosureZeroBody(env, globals);
		}
		/// <summary>
		/// Tries z1228417(X, Y) first, which gives m228400 applied to z1228401(X) and
		/// m228402(ReservedCompound76). It then tries m228438(z1228417(X, Y), Q), which places that
		/// same expression and z1228401(Q) inside a z1228439 call. Other shapes return
		/// Compound.nil. The structure mirrors closureid 1, with SelectionStartMemberName in place
		/// of DropDownStyleMemberName and no conditional step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosureZeroBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject=env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((match=MatchZeroListFunctor(subject, emptyFrame, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// ReservedCompound76 is cached on first use as the one-element list
				// (SelectionStartMemberName).
				return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound76!=null?VbPropertyNames.ReservedCompound76:(VbPropertyNames.ReservedCompound76=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.SelectionStartMemberName,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
			} else if(!((match=MatchZeroAlternate(subject, emptyFrame, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The alternate pattern's frame binds z1228365, m228414 and z1228567.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				// z1228439 receives two entries: the same m228400 expression as the first branch,
				// and z1228401 applied to (Q), where Q is the value bound to z1228567.
				return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound76!=null?VbPropertyNames.ReservedCompound76:(VbPropertyNames.ReservedCompound76=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.SelectionStartMemberName,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228567).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
			} else {
				match=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Neither pattern matched.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Alternate closureid 0 pattern: the expression must have functor m228438, and its
		/// argument list goes to FlatMapZeroList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.m228438))) {
				return FlatMapZeroList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first element with MatchZeroFunctor, then continues each frame on the rest
		/// of the list through call label 0 (BindZeroValue). An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapZeroList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The state array layout (rest, env, globals) must match the casts in call's label
				// 0 case.
				return MatchZeroFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for label 0: the rest must be exactly one element, bound to z1228567. For a
		/// rest of (Q) the frame gains z1228567 = Q; () or (Q R) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindZeroValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First element of the m228438 list: it must have functor z1228417, followed by
		/// MatchZeroPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417))) {
				return MatchZeroPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds z1228365 and m228414 from a list of exactly two.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(2==exp.Length()) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First closureid 0 pattern: functor z1228417 with exactly two arguments, checked through
		/// MatchZeroListPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1228417))) {
				return MatchZeroListPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same binding rule as MatchZeroPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroListPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(2==exp.Length()) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation dispatcher for the flatmap steps. Each GenericInternalFunction created in
		/// this class carries a label and the state array {rest of list, env, globals}, and arg is
		/// the frame produced by the previous match. Label 2 resumes the closureid 2 pattern, label
		/// 1 the closureid 1 pattern and label 0 the closureid 0 pattern. A label outside 0 to 2
		/// leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// The casts must match the state layout built in FlatMapOperandList,
			// FlatMapConditionalList and FlatMapZeroList.
			switch(label) {
			case 2:
			result=MatchSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			case 1:
			result=BindConditionalValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			case 0:
			result=BindZeroValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			}
			return result;
		}
		/// <summary>
		/// Selects which of the four bodies apply runs. It is set by the constructor and carried
		/// over by getcopy; values other than 0 to 3 match no case.
		/// </summary>
		public int closureid;
		/// <summary>
		/// The environment goes to the ClosureAtom base, where apply reads it as env; globals is
		/// not stored.
		/// </summary>
		public StreamClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid=cid;
		}
		/// <summary>
		/// Runs the body chosen by closureid. Its binder checks that args has exactly one element
		/// and builds a frame binding z1228431; that frame is adjoined to the closure's environment
		/// and the body's result is returned. When the binder returns theEmptyStream, exp decides
		/// instead: z1228387 gives the empty stream, any other SymbolAtom is returned as is, and
		/// anything else throws OutOfTheLanguageException. For a closureid outside 0 to 3, bindings
		/// stays null, the fallback is skipped and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=null;
			switch(closureid) {
			case 3:
			// env here is the environment held by the base class, not a parameter.
			bindings=BindFirstArgument(args, env, globals);
			if(!(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Reached only when the binder succeeded; on failure, result stays null until the
				// fallback below.
				result=EvaluateFirstBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
			}
			break;
			case 2:
			bindings=BindOperandArgument(args, env, globals);
			if(!(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				result=EvaluateOperandBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
			}
			break;
			case 1:
			bindings=BindFirstOnly(args, env, globals);
			if(!(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				result=EvaluateClosureOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
			}
			break;
			case 0:
			bindings=BindHeadOnly(args, env, globals);
			if(!(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				result=EvaluateClosureZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
			}
			break;
			}
			// Tested after the switch so one fallback covers all four bodies. A body's own
			// no-match result, Compound.nil, does not trigger it.
			if(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Reference comparison against the registered symbol z1228387.
				if(exp==SymbolRegistry.z1228387) {
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					// Any other symbol is passed through unchanged as the result.
					result=exp;
				} else {
					// A non-symbol exp on a wrong-arity call is rejected by exception rather than
					// returned.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a new atom with the same closureid bound to the given environment, so the copy
		/// runs the same body against env. null is passed for globals, which the constructor does
		/// not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq.StreamClosureAtom(closureid, env, null);
		}
	}
}
