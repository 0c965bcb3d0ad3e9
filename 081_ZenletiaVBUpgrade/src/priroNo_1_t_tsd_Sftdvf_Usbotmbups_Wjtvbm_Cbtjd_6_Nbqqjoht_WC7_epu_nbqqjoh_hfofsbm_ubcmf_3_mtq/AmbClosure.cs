/*
 * Implements four closure bodies, chosen by closureid in apply. Each body takes exactly one
 * argument, matches it against nested functor patterns and, on a match, computes its result by
 * applying procedures it looks up in the environment. apply binds the argument to z1228431 in a
 * fresh frame, adjoins that frame to the closure's environment and runs the body for the chosen
 * id; a wrong argument count falls back on the exp parameter instead. Patterns are checked by
 * chains of Match, Chain and Bind methods. Chain steps continue through flatmap and re-enter the
 * class through call, so each label passed to GenericInternalFunction must stay paired with its
 * case in call. Only the first frame a pattern yields is used, and its bindings become the
 * variables that the result-building code reads by symbol.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
	/// <summary>
	/// Closure whose behaviour depends only on closureid. The pattern-matching helpers are public
	/// so that call can route flatmap continuations back into them.
	/// </summary>
	[System.Serializable()]
	public class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Entry binder for closure id 3. It turns the argument list into a one-binding frame, or
		/// into the empty stream when the list does not hold exactly one element.
		/// </summary>
		public Flowable MakeSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The test passes only when exp is non-nil and its cdr is nil. For args (e) the result
			// is the frame {z1228431 = e}; for () or (e f) the empty stream is returned.
			if (!((object) exp == (object) Compound.nil || ! ((object) exp.cdr == (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, exp.car));
				return frame;
			}
			else
			{
				// The empty stream makes apply skip the body and use its fallback on exp.
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body for closure id 3. It takes the environment that already holds the argument under
		/// z1228431.
		/// </summary>
		public Flowable EvaluateBranchOne(Environment env, Globals globals)
		{
			return EvaluateBranchOneBody(env, globals);
		}
		
		
		/// <summary>
		/// Tries two patterns in turn on the argument. The first pattern (MatchFunctorSixth) needs
		/// exactly one trailing operand after the operand pair. The second (MatchFunctorFirst)
		/// needs at least two, so each argument shape reaches one builder.
		/// </summary>
		public Flowable EvaluateBranchOneBody(Environment env, Globals globals)
		{
			// getHead takes the first value bound to z1228431, which is the single argument apply
			// bound.
			Sexp i1 = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Flowable i2 = null;
			Frame i3 = PairFrame.nil;
			// Shape accepted: (z1228845 (z1228417 X (z1228619 CircleMemberName)) (m228842 (m229154
			// A B) C) rest...). This binds X to z1228985, A to m229150, B to z1229151, C to
			// z1229155 and rest to z1229159.
			i2 = MatchFunctorSixth(i1, i3, env, globals);
			if ((object) i2 != (object) KStream.theEmptyStream)
			{
				// Only the first solution frame is adjoined. Any further matches in i2 are
				// ignored.
				env = env.adjoin((Frame) (object) i2.getHead());
				// Applies the procedure obtained from the_sexecuting for m229162 to a
				// seven-element list: ControlHelperTypeName, CircleMemberName, z1228401 of X, then
				// three m228476 pairs (TwipsToPixelsX with A, TwipsToPixelsY with B,
				// TwipsToPixelsX with C) and finally m228402 of BlackColorName. The
				// ReservedCompound fields are built on first use and then reused by every later
				// call.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.CircleMemberName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228985).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound50 != null)?VbPropertyNames.ReservedCompound50:(VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229163).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229150).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound49 != null)?VbPropertyNames.ReservedCompound49:(VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229163).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229151).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound50 != null)?VbPropertyNames.ReservedCompound50:(VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229163).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229155).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound55 != null)?VbPropertyNames.ReservedCompound55:(VbPropertyNames.ReservedCompound55 = new Compound(VbPropertyNames.BlackColorName, Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil))))))), (Flowable) null, globals);
			}
			// Reached only when the first pattern failed. env has not been adjoined yet, so no
			// bindings from the failed attempt are visible here.
			i2 = MatchFunctorFirst(i1, i3, env, globals);
			if ((object) i2 != (object) KStream.theEmptyStream)
			{
				// Adjoins the first frame of the second pattern. That frame also binds z1229091
				// and m229174, which EvaluateBranchTwo reads.
				env = env.adjoin((Frame) (object) i2.getHead());
				return EvaluateBranchTwo(env, globals);
			}
			else
			{
				i2 = PairFrame.nil;
				// A well-formed call whose argument matches neither pattern yields Compound.nil.
				// apply's fallback applies only to a wrong argument count, not to a failed match.
				return Compound.nil;
			}
		}
		
		
		/// <summary>
		/// Builder for the second pattern of closure id 3. It runs one side-effecting call for its
		/// outcome, then builds the same seven-element list as the first pattern except for the
		/// last element.
		/// </summary>
		public Flowable EvaluateBranchTwo(Environment env, Globals globals)
		{
			Flowable i1;
			// i1 holds the negation of m229182 applied to the m229174 segment. The unnumbered
			// statement below applies m228976 to (z1229181 CircleMemberName) only when i1 is not
			// FALSE, that is when the m229182 test returned FALSE, and forces every solution so
			// the call actually runs.
			if ((object) env.lookupVariable(SymbolRegistry.m229182).apply(env.lookupVariable(SymbolRegistry.m229174).crossCons(Compound.nil), (Flowable) null, globals).getHead() != (object) Globals.FALSE)
			{
				Flowable i2 = Globals.FALSE;
				i1 = i2;
			}
			else
				i1 = Globals.TRUE;
			(((object) i1.getHead() == (object) Globals.FALSE)?(Flowable) Globals.TRUE:env.lookupVariable(SymbolRegistry.m228976).apply(env.lookupVariable(SymbolRegistry.z1229181).crossCons(((Sexp) VbPropertyNames.CircleMemberName).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			// The last list element is z1228501 applied to (z1229183() z1229091) in place of
			// BlackColorName. Here z1229091 is the second trailing operand bound by BindPairArgs.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.CircleMemberName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228985).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound50 != null)?VbPropertyNames.ReservedCompound50:(VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229163).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229150).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound49 != null)?VbPropertyNames.ReservedCompound49:(VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229163).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229151).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound50 != null)?VbPropertyNames.ReservedCompound50:(VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229163).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229155).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.z1229183).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229091).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil))))))), (Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Top of the second pattern for closure id 3: the functor must be z1228845, and its
		/// operand list goes to ChainFunctorFirst.
		/// </summary>
		public Flowable MatchFunctorFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null for a mismatch. A non-null result is cast to
			// Compound, and its cdr is taken as the operand list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228845)) != null)
			{
				return ChainFunctorFirst(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the first operand with MatchFunctorFourth, then continues with label 9
		/// (ChainFunctorSecond) on the remaining operands for each frame produced.
		/// </summary>
		public Flowable ChainFunctorFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				// flatmap calls back into call with label 9. The state array carries the rest
				// list, env and globals; the frame from the first operand arrives as arg.
				return MatchFunctorFourth(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the second operand with MatchFunctorSecond, then continues with label 8
		/// (SegmentFirstArgs), which collects whatever operands remain.
		/// </summary>
		public Flowable ChainFunctorSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchFunctorSecond(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation for label 8. It passes the rest list twice, as the list and as the segment
		/// start.
		/// </summary>
		public Flowable SegmentFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFirst(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds every remaining operand, possibly none, to z1229159 as one segment that runs to
		/// the end of the list, so this step never rejects a frame itself.
		/// </summary>
		public Flowable BindSegmentFirst(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolRegistry.z1229159, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Matches (m228842 ...) and hands its operands to ChainFunctorThird.
		/// </summary>
		public Flowable MatchFunctorSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228842)) != null)
			{
				return ChainFunctorThird(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The first operand must be an (m229154 A B) pair. Each resulting frame goes through label
		/// 7 (BindPairArgs) with the operands after it.
		/// </summary>
		public Flowable ChainFunctorThird(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchFunctorThird(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Needs at least two operands after the pair. For (m228842 (m229154 a b) c d e) it binds c
		/// to z1229155, d to z1229091 and the segment (e) to m229174.
		/// </summary>
		public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1229155, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// A single trailing operand fails here. That shape is the one the first pattern's
			// BindSingleSymbol accepts.
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1229091, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The remainder, possibly empty, becomes the m229174 segment that EvaluateBranchTwo
			// tests.
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds the rest list as a segment ending at nil under m229174.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolRegistry.m229174, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Matches (m229154 ...) and requires exactly two operands through BindOperandPair.
		/// </summary>
		public Flowable MatchFunctorThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m229154)) != null)
			{
				return BindOperandPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Length must be exactly 2. For (p q), p is bound to m229150 and q to z1229151; any other
		/// count gives the empty stream.
		/// </summary>
		public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m229150, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1229151, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the first operand form (z1228417 ...) of the second pattern.
		/// </summary>
		public Flowable MatchFunctorFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
			{
				return BindOperandList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds the first operand to z1228985. Exactly one more operand must follow, and it is
		/// checked by MatchFunctorFifth.
		/// </summary>
		public Flowable BindOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228985, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Rejects both a missing second operand and a third operand. For (x (z1228619
			// CircleMemberName)) the match continues; for (x y z) it fails.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchFunctorFifth(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches (z1228619 ...) and checks its content with CheckSingleSymbol.
		/// </summary>
		public Flowable MatchFunctorFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null)
			{
				return CheckSingleSymbol(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Succeeds only for exactly one operand that is equalp to CircleMemberName. The frame is
		/// returned unchanged, since this step binds nothing.
		/// </summary>
		public Flowable CheckSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil || ! exp.car.equalp(VbPropertyNames.CircleMemberName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Top of the first pattern for closure id 3. The functor is the same z1228845 as in
		/// MatchFunctorFirst; the two patterns differ only further down.
		/// </summary>
		public Flowable MatchFunctorSixth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228845)) != null)
			{
				return ChainFunctorSixth(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the first operand with MatchFunctorNinth, then continues through label 6
		/// (ChainFunctorFifth) with the remaining operands.
		/// </summary>
		public Flowable ChainFunctorSixth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				// Each frame from MatchFunctorNinth is passed as arg to call, with the rest list,
				// env and globals taken from the state array.
				return MatchFunctorNinth(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the second operand with MatchFunctorSeventh, then continues through label 5
		/// (SegmentSecondArgs) for any operands left over.
		/// </summary>
		public Flowable ChainFunctorFifth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchFunctorSeventh(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation for label 5. It collects the remaining operands.
		/// </summary>
		public Flowable SegmentSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentSecond(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds all remaining operands to z1229159 as a segment, the same symbol SegmentFirstArgs
		/// uses. An empty remainder still succeeds.
		/// </summary>
		public Flowable BindSegmentSecond(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolRegistry.z1229159, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Matches (m228842 ...) for the first pattern and passes its operands to
		/// ChainFunctorSeventh.
		/// </summary>
		public Flowable MatchFunctorSeventh(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228842)) != null)
			{
				return ChainFunctorSeventh(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The first operand must be an (m229154 A B) pair. The rest goes through label 4
		/// (BindSingleSymbol).
		/// </summary>
		public Flowable ChainFunctorSeventh(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchFunctorEighth(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Accepts exactly one operand after the pair and binds it to z1229155. For (c) it binds c;
		/// for () or (c d) it fails, which leaves those shapes to the second pattern.
		/// </summary>
		public Flowable BindSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1229155, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches (m229154 ...) for the first pattern, with exactly two operands.
		/// </summary>
		public Flowable MatchFunctorEighth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m229154)) != null)
			{
				return BindOperandPairSecond(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Same two-operand rule as BindOperandPair: the first operand goes to m229150 and the
		/// second to z1229151.
		/// </summary>
		public Flowable BindOperandPairSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m229150, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1229151, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the first operand form (z1228417 ...) of the first pattern.
		/// </summary>
		public Flowable MatchFunctorNinth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
			{
				return BindOperandListSecond(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds the first operand to z1228985, then requires exactly one more operand.
		/// </summary>
		public Flowable BindOperandListSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228985, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The single remaining operand must be a (z1228619 CircleMemberName) form, checked by
			// MatchFunctorTenth.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchFunctorTenth(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches (z1228619 ...) and delegates to CheckSingleSymbolSecond.
		/// </summary>
		public Flowable MatchFunctorTenth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null)
			{
				return CheckSingleSymbolSecond(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Passes the frame through unchanged only when the sole operand is equalp to
		/// CircleMemberName.
		/// </summary>
		public Flowable CheckSingleSymbolSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil || ! exp.car.equalp(VbPropertyNames.CircleMemberName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Entry binder for closure id 2. It has the same one-argument rule as MakeSingleBinding
		/// and binds the argument to z1228431.
		/// </summary>
		public Flowable MakeSingleBindingSecond(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || ! ((object) exp.cdr == (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body for closure id 2.
		/// </summary>
		public Flowable EvaluateSequenceBody(Environment env, Globals globals)
		{
			return EvaluateSequence(env, globals);
		}
		
		
		/// <summary>
		/// One pattern with no alternative. On a match, two definitions are made and then the
		/// result is built; otherwise Compound.nil is returned.
		/// </summary>
		public Flowable EvaluateSequence(Environment env, Globals globals)
		{
			Sexp i1 = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Flowable i2 = null;
			Frame i3 = PairFrame.nil;
			// Shape accepted: (z1228845 (z1228417 O M) (m228842 (m229090 X Y) opt...) rest...). O
			// goes to z1228365, M to m228414, X to m229086, Y to z1229087 and rest to z1229101;
			// opt is handled by ChooseAlternatives.
			if ((i2 = MatchFunctorEleventh(i1, i3, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) i2.getHead());
				// Runs with the first solution frame adjoined, so z1229097 and z1229091 reflect
				// whichever ChooseAlternatives solution came first.
				return EvaluateDefinitions(env, globals);
			}
			else
			{
				i2 = PairFrame.nil;
				// No match gives Compound.nil. apply's fallback does not apply here.
				return Compound.nil;
			}
		}
		
		
		/// <summary>
		/// Defines z1229105 and z1229109 in env, in that order. It then builds the result, which
		/// reads both symbols back, so the definitions must come before the final expression.
		/// </summary>
		public Flowable EvaluateDefinitions(Environment env, Globals globals)
		{
			Environment i0 = env;
			SymbolAtom i3 = SymbolRegistry.z1229105;
			// The value defined for z1229105 is m229106 applied to (GKey). forceAllSolutions on
			// the defineVariable result makes the definition take effect before the next step.
			Flowable i2 = env.lookupVariable(SymbolRegistry.m229106).apply((VbPropertyNames.ReservedCompound57 != null)?VbPropertyNames.ReservedCompound57:(VbPropertyNames.ReservedCompound57 = new Compound(VbPropertyNames.GKey, Compound.nil)), (Flowable) null, globals);
			((Sexp) i0.defineVariable(i3, i2)).forceAllSolutions();
			Environment i4 = env;
			SymbolAtom i7 = SymbolRegistry.z1229109;
			// z1229109 is m229110 applied to (z1228623 of SolidBrushTypeName, z1229113 of V). V is
			// z1228501 of (m228572 of OleColorTypeName, z1229091) when z1229097 is not FALSE, and
			// m228402 of BlackColorName otherwise. So the optional operand, when present, replaces
			// the default.
			Flowable i6 = env.lookupVariable(SymbolRegistry.m229110).apply(env.lookupVariable(SymbolRegistry.z1228623).apply((VbPropertyNames.ReservedCompound56 != null)?VbPropertyNames.ReservedCompound56:(VbPropertyNames.ReservedCompound56 = new Compound(VbPropertyNames.SolidBrushTypeName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229113).apply((((object) env.lookupVariable(SymbolRegistry.z1229097).getHead() != (object) Globals.FALSE)?env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m228572).apply((VbPropertyNames.ReservedCompound54 != null)?VbPropertyNames.ReservedCompound54:(VbPropertyNames.ReservedCompound54 = new Compound(VbPropertyNames.OleColorTypeName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229091).crossCons(Compound.nil)), (Flowable) null, globals):env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound55 != null)?VbPropertyNames.ReservedCompound55:(VbPropertyNames.ReservedCompound55 = new Compound(VbPropertyNames.BlackColorName, Compound.nil)), (Flowable) null, globals)).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			((Sexp) i4.defineVariable(i7, i6)).forceAllSolutions();
			// Applies m229118 to two elements. The first is z1229119 of (z1229105, z1228623 of
			// GraphicsTypeName, an m228476 call on O's CreateGraphicsMemberName access). The
			// second is z1228505 of an m228476 call on z1229105's FillRectangleMemberName access,
			// whose argument list is z1229109, the coordinate list from m228388, then OneValue
			// twice. When m229132 is FALSE, each coordinate is first wrapped by m228622 together
			// with z1229129().
			return env.lookupVariable(SymbolRegistry.m229118).apply(env.lookupVariable(SymbolRegistry.z1229119).apply(env.lookupVariable(SymbolRegistry.z1229105).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply((VbPropertyNames.ReservedCompound53 != null)?VbPropertyNames.ReservedCompound53:(VbPropertyNames.ReservedCompound53 = new Compound(VbPropertyNames.GraphicsTypeName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound52 != null)?VbPropertyNames.ReservedCompound52:(VbPropertyNames.ReservedCompound52 = new Compound(VbPropertyNames.CreateGraphicsMemberName, Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228505).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply(env.lookupVariable(SymbolRegistry.z1229105).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound51 != null)?VbPropertyNames.ReservedCompound51:(VbPropertyNames.ReservedCompound51 = new Compound(VbPropertyNames.FillRectangleMemberName, Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229109).crossCons((((object) env.lookupVariable(SymbolRegistry.m229132).getHead() != (object) Globals.FALSE)?env.lookupVariable(SymbolRegistry.m228388).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound50 != null)?VbPropertyNames.ReservedCompound50:(VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229086).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound49 != null)?VbPropertyNames.ReservedCompound49:(VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229087).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals):env.lookupVariable(SymbolRegistry.m228388).apply(env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound50 != null)?VbPropertyNames.ReservedCompound50:(VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229086).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound49 != null)?VbPropertyNames.ReservedCompound49:(VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229087).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals)).crossAppend(((Sexp) VbPropertyNames.OneValue).crossCons(((Sexp) VbPropertyNames.OneValue).crossCons(Compound.nil))))), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Top of the closure id 2 pattern: the functor must be z1228845, and the operands go to
		/// ChainFunctorEleventh.
		/// </summary>
		public Flowable MatchFunctorEleventh(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228845)) != null)
			{
				return ChainFunctorEleventh(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The first operand must match MatchFunctorFifteenth. Each frame continues through label 3
		/// (ChainFunctorTwelfth).
		/// </summary>
		public Flowable ChainFunctorEleventh(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchFunctorFifteenth(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The second operand must match MatchFunctorTwelfth. Frames then go to label 2
		/// (SegmentThirdArgs) with the remaining operands.
		/// </summary>
		public Flowable ChainFunctorTwelfth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchFunctorTwelfth(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation for label 2. It collects the operands after the second one.
		/// </summary>
		public Flowable SegmentThirdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentThird(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds the remaining operands to z1229101 as a segment running to the end of the list. An
		/// empty rest still succeeds.
		/// </summary>
		public Flowable BindSegmentThird(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolRegistry.z1229101, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Matches (m228842 ...) for closure id 2 and passes its operands on to
		/// ChainFunctorThirteenth.
		/// </summary>
		public Flowable MatchFunctorTwelfth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228842)) != null)
			{
				return ChainFunctorThirteenth(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The first operand must be an (m229090 X Y) pair. The operands after it go through label
		/// 1 (ApplyAmbChoices).
		/// </summary>
		public Flowable ChainFunctorThirteenth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchFunctorFourteenth(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation for label 1. It delegates to ChooseAlternatives.
		/// </summary>
		public Flowable ApplyAmbChoices(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ChooseAlternatives(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Produces up to two solutions for an optional leading element. For (p q), one solution
		/// has z1229097 = TRUE, z1229091 = p and m228374 = (q); the other has z1229097 = FALSE and
		/// m228374 = (p q).
		/// </summary>
		public Flowable ChooseAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable i1;
			// With no operands left, only the "absent" solution exists: z1229097 = FALSE and
			// m228374 is an empty segment.
			if (Compound.nil == (object) exp)
			{
				return BindAlternativeList(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
			// Binds the first element to z1229091 in a separate frame. cframe itself is still used
			// for the "absent" branch.
			if ((i1 = BindAlternative(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Interleaves the "present" solution with the "absent" solution. Because
				// EvaluateSequence keeps only the head, the order interleave produces decides
				// which solution is used.
				return BindAlternativeList(new Compound((Sexp) Globals.TRUE, exp.cdr), (Frame) (object) i1, env, globals).interleave((Forzable)(object) BindAlternativeList(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				// Gives the "absent" solution only, when binding the first element yields the
				// empty stream.
				return BindAlternativeList(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
		}
		
		
		/// <summary>
		/// Adds z1229091 = exp to the frame and returns the extended frame.
		/// </summary>
		public Flowable BindAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.z1229091, exp));
			return cframe;
		}
		
		
		/// <summary>
		/// Reads a flag list: its car is the TRUE or FALSE marker, bound to z1229097, and the rest
		/// becomes the m228374 segment.
		/// </summary>
		public Flowable BindAlternativeList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1229097, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds the remaining elements under m228374 as a segment ending at nil.
		/// </summary>
		public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolRegistry.m228374, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Matches (m229090 ...), which must have exactly two operands.
		/// </summary>
		public Flowable MatchFunctorFourteenth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m229090)) != null)
			{
				return BindOperandPairThird(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// For (x y) it binds x to m229086 and y to z1229087, the values EvaluateDefinitions feeds
		/// into its coordinate calls.
		/// </summary>
		public Flowable BindOperandPairThird(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m229086, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1229087, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the first operand form (z1228417 ...) for closure id 2, with exactly two
		/// operands.
		/// </summary>
		public Flowable MatchFunctorFifteenth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
			{
				return BindOperandPairFourth(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds the first operand to z1228365 and the second to m228414. A list of any other
		/// length fails.
		/// </summary>
		public Flowable BindOperandPairFourth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Entry binder for closure id 1. It has the same one-argument rule as MakeSingleBinding.
		/// </summary>
		public Flowable BindSingleOperandSecond(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || ! ((object) exp.cdr == (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body for closure id 1.
		/// </summary>
		public Flowable EvaluateAssignment(Environment env, Globals globals)
		{
			return EvaluateAssignmentBody(env, globals);
		}
		
		
		/// <summary>
		/// Accepts only (z1228417 O M). On a match it applies m229062 to (O) and ignores M;
		/// otherwise it returns Compound.nil.
		/// </summary>
		public Flowable EvaluateAssignmentBody(Environment env, Globals globals)
		{
			Sexp i1 = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Flowable i2 = null;
			Frame i3 = PairFrame.nil;
			if ((i2 = MatchAssignmentFunctor(i1, i3, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) i2.getHead());
				// O is read back through the z1228365 binding made by BindAssignmentPair.
				return env.lookupVariable(SymbolRegistry.m229062).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable) null, globals);
			}
			else
			{
				i2 = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		
		/// <summary>
		/// Matches (z1228417 ...) and requires two operands through BindAssignmentPair.
		/// </summary>
		public Flowable MatchAssignmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
			{
				return BindAssignmentPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Length must be exactly 2. The first operand goes to z1228365 and the second to m228414.
		/// </summary>
		public Flowable BindAssignmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Entry binder for closure id 0. It has the same one-argument rule as MakeSingleBinding.
		/// </summary>
		public Flowable BindSingleOperandThird(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || ! ((object) exp.cdr == (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body for closure id 0.
		/// </summary>
		public Flowable EvaluateDefinition(Environment env, Globals globals)
		{
			return EvaluateDefinitionBody(env, globals);
		}
		
		
		/// <summary>
		/// Tries a plain (z1228417 O M) form first, then an (m228438 (z1228417 O M) D) form. Both
		/// build O's DockMemberName access; the second also adds D.
		/// </summary>
		public Flowable EvaluateDefinitionBody(Environment env, Globals globals)
		{
			Sexp i1 = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Flowable i2 = null;
			Frame i3 = PairFrame.nil;
			// A match returns at once. On failure env is left unadjoined, so the second pattern
			// starts clean.
			if ((i2 = MatchDefinitionSymbol(i1, i3, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) i2.getHead());
				// Result is m228400 applied to (z1228401 of O, m228402 of DockMemberName).
				return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound62 != null)?VbPropertyNames.ReservedCompound62:(VbPropertyNames.ReservedCompound62 = new Compound(VbPropertyNames.DockMemberName, Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			// Reached only when the plain form failed to match.
			if ((i2 = MatchDefinitionFunctor(i1, i3, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) i2.getHead());
				// Wraps the same Dock access together with z1229053 of D in a call to z1228439.
				return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound62 != null)?VbPropertyNames.ReservedCompound62:(VbPropertyNames.ReservedCompound62 = new Compound(VbPropertyNames.DockMemberName, Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229053).apply(env.lookupVariable(SymbolRegistry.m229034).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			else
			{
				i2 = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		
		/// <summary>
		/// Matches (m228438 ...) and hands its operands to BindDefinitionList.
		/// </summary>
		public Flowable MatchDefinitionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null)
			{
				return BindDefinitionList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The first operand must match MatchDefinitionOperand. Each frame continues through label
		/// 0 (BindDefinitionSingle).
		/// </summary>
		public Flowable BindDefinitionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchDefinitionOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Accepts exactly one operand after the first and binds it to m229034. Zero or two or more
		/// fail.
		/// </summary>
		public Flowable BindDefinitionSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m229034, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the inner (z1228417 ...) form, with exactly two operands.
		/// </summary>
		public Flowable MatchDefinitionOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
			{
				return BindDefinitionPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds O to z1228365 and M to m228414 when the operand list has length 2.
		/// </summary>
		public Flowable BindDefinitionPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the plain (z1228417 ...) form tried first by EvaluateDefinitionBody.
		/// </summary>
		public Flowable MatchDefinitionSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
			{
				return BindDefinitionPairSecond(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Same two-operand binding as BindDefinitionPair.
		/// </summary>
		public Flowable BindDefinitionPairSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation dispatcher for the flatmap steps. state is always {rest list, env,
		/// globals}, and arg is the frame produced by the previous matcher.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// Labels 0 to 9 each name one continuation method, and must match the numbers given to
			// GenericInternalFunction above. Any other label returns null.
			switch(label)
			{
				case 9:
					result = ChainFunctorSecond(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 8:
					result = SegmentFirstArgs(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 7:
					result = BindPairArgs(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 6:
					result = ChainFunctorFifth(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 5:
					result = SegmentSecondArgs(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 4:
					result = BindSingleSymbol(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 3:
					result = ChainFunctorTwelfth(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 2:
					result = SegmentThirdArgs(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 1:
					result = ApplyAmbChoices(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 0:
					result = BindDefinitionSingle(((Compound) (object) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
			}
			return result;
		}
		
		
		/// <summary>
		/// Selects which of the four bodies apply runs. getcopy carries it over into each copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Passes env to the base closure, where apply reads it as env. The globals argument is not
		/// stored.
		/// </summary>
		public AmbClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Binds args with the binder for closureid, adjoins the resulting frame to env and runs
		/// the matching body. When args has the wrong count, the stream is the empty stream and the
		/// fallback below decides the outcome.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null; ;
			Flowable stream = null;
			// Ids 0 to 3 are handled. For any other id, stream stays null, so the fallback is
			// skipped and null is returned.
			switch (this.closureid)
			{
				// Closure id 3: the pattern pair built around CircleMemberName and BlackColorName.
				case 3:
					stream = MakeSingleBinding(args, env, globals);
					if ((object) stream != (object) KStream.theEmptyStream)
					{
						result = EvaluateBranchOne(env.adjoin((Frame) (object) stream.getHead()), globals);
					}
					break;
				// Closure id 2: the definitions of z1229105 and z1229109 followed by the final
				// call.
				case 2:
					stream = MakeSingleBindingSecond(args, env, globals);
					if ((object) stream != (object) KStream.theEmptyStream)
					{
						result = EvaluateSequenceBody(env.adjoin((Frame) (object) stream.getHead()), globals);
					}
					break;
				// Closure id 1: m229062 applied to the first operand of a (z1228417 O M) form.
				case 1:
					stream = BindSingleOperandSecond(args, env, globals);
					if ((object) stream != (object) KStream.theEmptyStream)
					{
						result = EvaluateAssignment(env.adjoin((Frame) (object) stream.getHead()), globals);
					}
					break;
				// Closure id 0: the DockMemberName access builders.
				case 0:
					stream = BindSingleOperandThird(args, env, globals);
					if ((object) stream != (object) KStream.theEmptyStream)
					{
						result = EvaluateDefinition(env.adjoin((Frame) (object) stream.getHead()), globals);
					}
					break;
			}
			// Taken only when the argument count was wrong. A body that failed to match has
			// already returned Compound.nil as its result.
			if ((object) stream == (object) KStream.theEmptyStream)
			{
				// An exp identical to z1228387 turns the failure into the empty stream.
				if ((object) exp == (object)SymbolRegistry.z1228387)
				{
					return KStream.theEmptyStream;
				}
				else if ((object) exp is SymbolAtom)
				{
					// Any other symbol passed as exp is returned as the result.
					return exp;
				}
				else
				{
					// Any non-symbol exp raises OutOfTheLanguageException carrying exp.
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			// Result of the chosen body, which may be Compound.nil when no pattern matched.
			return result;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid bound to another environment. null is passed for
		/// globals because the constructor does not keep that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AmbClosure(this.closureid, env, null);
		}
	}
}
