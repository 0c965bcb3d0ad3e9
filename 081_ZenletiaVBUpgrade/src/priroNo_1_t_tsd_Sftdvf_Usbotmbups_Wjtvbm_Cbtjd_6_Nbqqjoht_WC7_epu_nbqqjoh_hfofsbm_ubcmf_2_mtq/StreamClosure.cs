/*
 * Rewrites a one-argument call by matching that argument against fixed s-expression shapes and
 * building a replacement expression from the matched parts. The closureid chosen at construction
 * picks one of four rule sets in apply. Each rule set binds the argument to Expression, tries one
 * or two patterns in order, and builds its output by looking up operator closures in the
 * environment and applying them. Patterns with several list parts are matched as a chain of
 * streams: a stage flatmaps a GenericInternalFunction holding this closure, a label and the
 * remaining operands, and the stream calls back into call, which routes the label to the next
 * stage. Only the first frame of a successful match is used, and the one-name argument lists are
 * built lazily and cached in VbMemberAtoms.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq {
	/// <summary>
	/// Serializable marks the type for standard .NET serialization; its own state is only closureid
	/// plus the environment handed to the base class.
	/// </summary>
	[System.Serializable()]
	public class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule set in apply: 0, 1, 2 or 3. Any other value leaves apply with nothing
		/// matched, and it returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is kept besides the base environment; globals is not stored, which is why
		/// getcopy can pass null.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals)
			: 
			base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Continuation entry for the flatmap stages. label names the next stage, state holds the
		/// remaining operands, the environment and globals in the slot order packed by the
		/// FlatMapStage methods, and arg is one frame from the previous stage. Labels 5 and 3 match
		/// a ParamList and chain again; labels 4, 2, 1 and 0 end the chain; an unknown label yields
		/// null.
		/// </summary>
		public  override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable iresult = null;

			switch (label)
			{
				case 5:
					iresult = FlatMapStage4((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					iresult = BindWholeSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					iresult = FlatMapStage2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					iresult = BindRestSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					iresult = BindStageOneOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					iresult = BindStageZeroOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return iresult;
		}

		/// <summary>
		/// args must hold exactly one element, which is bound to Expression; the rule set named by
		/// closureid then runs in an environment extended with that frame. When the rule set finds
		/// no pattern it returns Compound.nil, and apply returns that value unchanged. The fallback
		/// below runs only when args itself did not have exactly one element.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable brary = null;
			bool fm = false;

			switch (closureid)
			{
				case 3:
					brary = BindSingleOperand(args, env, globals);
					// Every matcher in this class signals failure by returning the shared
					// empty-stream instance, so a reference comparison suffices. Any other value,
					// including a bare frame, counts as success.
					fm = System.Object.ReferenceEquals(brary, KStream.theEmptyStream);
					if (fm != true)
					{
						// getHead of the success value is cast to Frame and layered over the
						// closure's own environment, so the rule body can look up Expression.
						result = ApplyBindingRule(env.adjoin((Frame) brary.getHead()), globals);
					}
					break;
				case 2:
					brary = BindFirstOperand(args, env, globals);
					fm = System.Object.ReferenceEquals(brary, KStream.theEmptyStream);
					if (fm != true)
					{
						result = ApplyCompoundRule(env.adjoin((Frame) brary.getHead()), globals);
					}
					break;
				case 1:
					brary = BindLeadingOperand(args, env, globals);
					fm = System.Object.ReferenceEquals(brary, KStream.theEmptyStream);
					if (fm != true)
					{
						result = ApplyLeadingRule(env.adjoin((Frame) brary.getHead()), globals);
					}
					break;
				case 0:
					brary = BindOuterOperand(args, env, globals);
					fm = System.Object.ReferenceEquals(brary, KStream.theEmptyStream);
					if (fm != true)
					{
						result = ApplyOuterRule(env.adjoin((Frame) brary.getHead()), globals);
					}
					break;
				}

			// Example: for args of (a b) or an empty list the binder returns the empty stream, so
			// exp decides the result. The CallXOperator symbol itself gives an empty stream, any
			// other symbol is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			fm = System.Object.ReferenceEquals(brary, KStream.theEmptyStream);
			if (fm == true)
			{
				fm = System.Object.ReferenceEquals(exp, UpgradeSymbols.CallXOperator);
				if (fm == true)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps the closureid, so it runs the same rule set over the new environment.
		/// </summary>
		public  override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure(closureid, env, null);
		}

		/// <summary>
		/// Succeeds only on a one-element list: (e) yields a frame binding Expression to e, while
		/// () or (a b) yield the empty stream. The frame itself is returned as the success value.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyBindingRule(Environment env, Globals globals)
		{
			return ExpandBindingPattern(env, globals);
		}

		/// <summary>
		/// Rule set 3. For an Expression shaped (DotRef X Y), it returns a dot expression whose
		/// target is ResArrow applied to X and whose member is a second dot expression joining IdOp
		/// of ItemsName with IdOp of ClearName. Any other shape gives Compound.nil.
		/// </summary>
		public Flowable ExpandBindingPattern(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable lary = null;
			Frame cframe = PairFrame.nil;
			// lary is a stream of frames; only its first frame is adjoined.
			bool fm = System.Object.ReferenceEquals((lary = MatchBindingPattern(exp, cframe, env, globals)), KStream.theEmptyStream);
			if (fm != true)
			{
				env = env.adjoin((Frame) lary.getHead());
				Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
				// ResArrow is looked up as a closure and applied to the one-element list (X), so
				// the target is X after that closure's rewrite, not the raw operand.
				Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals);
				Flowable memberDotOp = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable itemsIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
				// The one-element argument list is built on first use and stored back in
				// VbMemberAtoms, so later calls reuse the same Compound.
				Compound itemsArgs = VbMemberAtoms.CompoundSlot091;
				if (System.Object.ReferenceEquals(itemsArgs, null))
				{
					itemsArgs = new Compound((Sexp) VbMemberAtoms.ItemsName, Compound.nil);
					VbMemberAtoms.CompoundSlot091 = itemsArgs;
				}
				Flowable items = itemsIdOp.apply(itemsArgs, null, globals);
				Flowable clearIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound clearArgs = VbMemberAtoms.CompoundSlot111;
				if (System.Object.ReferenceEquals(clearArgs, null))
				{
					clearArgs = new Compound((Sexp) VbMemberAtoms.ClearName, Compound.nil);
					VbMemberAtoms.CompoundSlot111 = clearArgs;
				}
				// Read from the inside out: (IdOp ItemsName) and (IdOp ClearName) are joined by
				// the inner DotOp, and that result becomes the member of the outer DotOp on the
				// target.
				return dotOp.apply(target.crossCons(memberDotOp.apply(items.crossCons(clearIdOp.apply(clearArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// WfeHelper returns null when exp does not have functor DotRef; otherwise the operand list
		/// after the functor is matched.
		/// </summary>
		public Flowable MatchBindingPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)), null) != true)
			{
				return BindPairOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The length must be exactly 2: (a b) binds SymbolX to a and SymbolY to b, while (a) or (a
		/// b c) fails.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable) exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable) exp.car));

				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-element check as BindSingleOperand, used by rule set 2.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyCompoundRule(Environment env, Globals globals)
		{
			return ExpandCompoundPattern(env, globals);
		}

		/// <summary>
		/// Rule set 2 tries two CallRef shapes in order, both with callee (DotRef X (IdRef
		/// AddItemName)). The first needs a ParamList of one element, the second a ParamList of two
		/// elements. Both are rewritten by applying the closure that MUtils.the_sexecuting returns
		/// for ExtensionMethodCall and the Helpers variable.
		/// </summary>
		public Flowable ExpandCompoundPattern(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable lary = null;
			Frame cframe = PairFrame.nil;
			// The first pattern needs exactly one ParamList element and the second exactly two, so
			// a call can match at most one of them.
			bool fm = System.Object.ReferenceEquals((lary = MatchLeadingForm(exp, cframe, env, globals)), KStream.theEmptyStream);
			if (fm != true)
			{
				env = env.adjoin((Frame) lary.getHead());
				// The extension call receives ListControlExtendersName, the rewritten X,
				// AddItemName, and Item wrapped by ForceTypeExtMethod with the StringType
				// closure's result as the type.
				return MUtils.the_sexecuting(UpgradeSymbols.ExtensionMethodCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Sexp) VbMemberAtoms.ListControlExtendersName).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VbMemberAtoms.AddItemName).crossCons(env.lookupVariable(UpgradeSymbols.ForceTypeExtMethod).apply(env.lookupVariable(UpgradeSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Item).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
			}

			// This is reached only when the first pattern failed, so cframe and env are still the
			// values from before the first attempt.
			fm = System.Object.ReferenceEquals((lary = MatchCompoundPattern(exp, cframe, env, globals)), KStream.theEmptyStream);
			if (fm != true)
			{
				env = env.adjoin((Frame) lary.getHead());
				// This is the same argument list as the one-parameter case plus a fifth element:
				// Idx wrapped by ForceTypeExtMethod with the IntegerRefType result.
				return MUtils.the_sexecuting(UpgradeSymbols.ExtensionMethodCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Sexp) VbMemberAtoms.ListControlExtendersName).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VbMemberAtoms.AddItemName).crossCons(env.lookupVariable(UpgradeSymbols.ForceTypeExtMethod).apply(env.lookupVariable(UpgradeSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Item).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceTypeExtMethod).apply(env.lookupVariable(UpgradeSymbols.IntegerRefType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Idx).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
			}
			// Neither call shape matched; apply passes this nil straight back.
			return Compound.nil;
		}

		/// <summary>
		/// Requires functor CallRef and hands the operands after it to the two-parameter chain.
		/// </summary>
		public Flowable MatchCompoundPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.CallRef)), null) != true)
			{
				return FlatMapStage5(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// First stage of the two-parameter chain. The callee, which is the first operand, must
		/// pass MatchFirstSegment. Each frame it yields goes to call under label 5, together with
		/// the operands after the callee, and continues in FlatMapStage4. An empty operand list
		/// fails at once.
		/// </summary>
		public Flowable FlatMapStage5(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true)
			{
				Flowable brary = MatchFirstSegment(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				int label = 5;
				// The slot order is fixed as remaining operands, environment, globals. call casts
				// the slots back in that order, so both places must change together.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return brary.flatmap((InternalFunction) new GenericInternalFunction(closure, label, state));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second stage: the next operand must be a ParamList of two elements, and each resulting
		/// frame goes to label 4 together with the operands that follow it.
		/// </summary>
		public Flowable FlatMapStage4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true)
			{
				Flowable brary = MatchSegmentForm(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				int label = 4;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return brary.flatmap((InternalFunction) new GenericInternalFunction(closure, label, state));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Rest over everything after the ParamList, so trailing operands, or none at all,
		/// still match; this stage always succeeds.
		/// </summary>
		public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Example: with remaining operands (c d), Rest is bound to a SegmentAtom built from (c d)
		/// and Compound.nil.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound Iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// ParamList functor check, then BindSegmentPair on its elements.
		/// </summary>
		public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ParamList)), null) != true)
			{
				return BindSegmentPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// There must be exactly two ParamList elements: the first binds Item and the second binds
		/// Idx.
		/// </summary>
		public Flowable BindSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Item, (Flowable) exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Idx, (Flowable) exp.car));

				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Callee check for the two-parameter pattern: a DotRef whose operands bind X and then name
		/// AddItemName.
		/// </summary>
		public Flowable MatchFirstSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)), null) != true)
			{
				return BindOperandAndTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first DotRef operand binds SymbolX, and exactly one more operand must follow in the
		/// IdRef form. Example: (x (IdRef AddItemName)) matches, while (x) or (x a b) fails.
		/// </summary>
		public Flowable BindOperandAndTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool fm = System.Object.ReferenceEquals(exp, Compound.nil);
			if (fm != true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable) exp.car));

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			// fm is true when nothing or more than one element follows X, so matching continues
			// only when a single element trails.
			fm = (System.Object.ReferenceEquals(exp, Compound.nil) == true || System.Object.ReferenceEquals(exp.cdr, Compound.nil) != true);
			if (fm != true)
			{
				return MatchTailForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires functor IdRef on the member part.
		/// </summary>
		public Flowable MatchTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdRef)), null) != true)
			{
				return ExtractTailOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The IdRef must hold exactly one element that equals AddItemName by equalp, not by
		/// reference. The frame passes through unchanged because nothing new is bound.
		/// </summary>
		public Flowable ExtractTailOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true && exp.car.equalp((Sexp) VbMemberAtoms.AddItemName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// One-parameter counterpart of MatchCompoundPattern, feeding FlatMapStage3.
		/// </summary>
		public Flowable MatchLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.CallRef)), null) != true)
			{
				return FlatMapStage3(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the callee with MatchThirdForm, then sends each frame under label 3 into
		/// FlatMapStage2.
		/// </summary>
		public Flowable FlatMapStage3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true)
			{
				Flowable brary = MatchThirdForm(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				int label = 3;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return brary.flatmap((InternalFunction) new GenericInternalFunction(closure, label, state));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The next operand must be a ParamList of one element; each frame goes to label 2 with the
		/// operands left after it.
		/// </summary>
		public Flowable FlatMapStage2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true)
			{
				Flowable brary = MatchRestForm(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				int label = 2;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return brary.flatmap((InternalFunction) new GenericInternalFunction(closure, label, state));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like BindWholeSegment, Rest takes all remaining operands and the stage always succeeds.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtomRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentAtomRest(Compound exp, Compound Iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// ParamList functor check, then BindRestOperand.
		/// </summary>
		public Flowable MatchRestForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ParamList)), null) != true)
			{
				return BindRestOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one ParamList element binds Item: (p) matches, while (p q) fails here and is
		/// left to the two-element pattern.
		/// </summary>
		public Flowable BindRestOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Item, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// DotRef check for the one-parameter callee.
		/// </summary>
		public Flowable MatchThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)), null) != true)
			{
				return BindHeadAndTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same shape check as BindOperandAndTail: X, then a single IdRef element.
		/// </summary>
		public Flowable BindHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool fm = System.Object.ReferenceEquals(exp, Compound.nil);
			if (fm != true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable) exp.car));

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			fm = (System.Object.ReferenceEquals(exp, Compound.nil) == true || System.Object.ReferenceEquals(exp.cdr, Compound.nil) != true);
			if (fm != true)
			{
				return MatchFourthForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// IdRef check feeding ExtractMarkerOperand.
		/// </summary>
		public Flowable MatchFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdRef)), null) != true)
			{
				return ExtractMarkerOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The IdRef must hold exactly one element equal to AddItemName; the frame is returned
		/// unchanged.
		/// </summary>
		public Flowable ExtractMarkerOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true && exp.car.equalp((Sexp) VbMemberAtoms.AddItemName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-element check as BindSingleOperand, used by rule set 1.
		/// </summary>
		public Flowable BindLeadingOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyLeadingRule(Environment env, Globals globals)
		{
			return ExpandLeadingPattern(env, globals);
		}

		/// <summary>
		/// Rule set 1. A bare (DotRef X (IdRef SmallChangeName)) becomes a dot of the rewritten X
		/// with IdOp of SmallChangeName. An AmpAssignOp whose target has that shape and whose
		/// second operand is N becomes an AssignOp of that dot expression to ResArrow applied to N.
		/// Any other shape gives Compound.nil.
		/// </summary>
		public Flowable ExpandLeadingPattern(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable lary = null;
			Frame cframe = PairFrame.nil;
			// The bare form is tried first; an AmpAssignOp expression fails its DotRef check and
			// falls through to the second pattern.
			bool fm = System.Object.ReferenceEquals((lary = MatchStageOneHead(exp, cframe, env, globals)), KStream.theEmptyStream);
			if (fm != true)
			{
				env = env.adjoin((Frame) lary.getHead());
				Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals);
				Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
				// Both branches share CompoundSlot010, so whichever branch runs first creates the
				// cached list.
				Compound memberArgs = VbMemberAtoms.CompoundSlot010;
				if (System.Object.ReferenceEquals(memberArgs, null))
				{
					memberArgs = new Compound((Sexp) VbMemberAtoms.SmallChangeName, Compound.nil);
					VbMemberAtoms.CompoundSlot010 = memberArgs;
				}
				return dotOp.apply(target.crossCons(idOp.apply(memberArgs, null, globals).crossCons(Compound.nil)), null, globals);
			}

			fm = System.Object.ReferenceEquals((lary = MatchLeadingRule(exp, cframe, env, globals)), KStream.theEmptyStream);
			if (fm != true)
			{
				env = env.adjoin((Frame) lary.getHead());
				Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
				Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals);
				Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound memberArgs = VbMemberAtoms.CompoundSlot010;
				if (System.Object.ReferenceEquals(memberArgs, null))
				{
					memberArgs = new Compound((Sexp) VbMemberAtoms.SmallChangeName, Compound.nil);
					VbMemberAtoms.CompoundSlot010 = memberArgs;
				}
				// AssignOp receives two operands: the member access and ResArrow applied to
				// (Number).
				return assignOp.apply(dotOp.apply(target.crossCons(idOp.apply(memberArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Number).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Requires functor AmpAssignOp, then matches its operands as target followed by value.
		/// </summary>
		public Flowable MatchLeadingRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp)), null) != true)
			{
				return FlatMapStage1(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first operand with MatchStageOneForm, then passes each frame, with the
		/// operands after it, to label 1, which binds Number.
		/// </summary>
		public Flowable FlatMapStage1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true)
			{
				Flowable brary = MatchStageOneForm(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				int label = 1;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return brary.flatmap((InternalFunction) new GenericInternalFunction(closure, label, state));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The value part must be exactly one operand, bound to Number: (n) matches, while () or (n
		/// m) fails.
		/// </summary>
		public Flowable BindStageOneOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Number, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// DotRef check on the assignment target.
		/// </summary>
		public Flowable MatchStageOneForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)), null) != true)
			{
				return BindStageOneTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds X, then requires a single IdRef element, as the other DotRef-with-member matchers
		/// do.
		/// </summary>
		public Flowable BindStageOneTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool fm = System.Object.ReferenceEquals(exp, Compound.nil);
			if (fm != true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable) exp.car));

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			fm = (System.Object.ReferenceEquals(exp, Compound.nil) == true || System.Object.ReferenceEquals(exp.cdr, Compound.nil) != true);
			if (fm != true)
			{
				return MatchStageOneTail(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// IdRef check feeding ExtractStageOneMarker.
		/// </summary>
		public Flowable MatchStageOneTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdRef)), null) != true)
			{
				return ExtractStageOneMarker(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The member must be exactly SmallChangeName by equalp.
		/// </summary>
		public Flowable ExtractStageOneMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true && exp.car.equalp((Sexp) VbMemberAtoms.SmallChangeName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the bare form with the same tests as the assignment target, written as a
		/// separate chain.
		/// </summary>
		public Flowable MatchStageOneHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)), null) != true)
			{
				return BindStageOneHead(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds X, then requires one trailing IdRef element.
		/// </summary>
		public Flowable BindStageOneHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool fm = System.Object.ReferenceEquals(exp, Compound.nil);
			if (fm != true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable) exp.car));

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			fm = (System.Object.ReferenceEquals(exp, Compound.nil) == true || System.Object.ReferenceEquals(exp.cdr, Compound.nil) != true);
			if (fm != true)
			{
				return MatchStageOneMarker(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// IdRef check feeding ExtractStageOneOperand.
		/// </summary>
		public Flowable MatchStageOneMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdRef)), null) != true)
			{
				return ExtractStageOneOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The IdRef must hold one element equal to SmallChangeName; the frame passes through
		/// unchanged.
		/// </summary>
		public Flowable ExtractStageOneOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true && exp.car.equalp((Sexp) VbMemberAtoms.SmallChangeName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-element check as BindSingleOperand, used by rule set 0.
		/// </summary>
		public Flowable BindOuterOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyOuterRule(Environment env, Globals globals)
		{
			return ExpandOuterPattern(env, globals);
		}

		/// <summary>
		/// Rule set 0. Any (DotRef X Y) becomes a dot of the rewritten X with IdOp of MinimumName,
		/// whatever Y holds. An AmpAssignOp whose target is any two-operand DotRef and whose value
		/// is one operand N becomes an AssignOp of that dot expression to N wrapped by ForceType
		/// with the IntegerRefType result.
		/// </summary>
		public Flowable ExpandOuterPattern(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable lary = null;
			Frame cframe = PairFrame.nil;
			// Like rule set 3, the bare pattern accepts any two-operand DotRef, so no member name
			// is checked here.
			bool fm = System.Object.ReferenceEquals((lary = MatchOuterPattern(exp, cframe, env, globals)), KStream.theEmptyStream);
			if (fm != true)
			{
				env = env.adjoin((Frame) lary.getHead());
				Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals);
				Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound memberArgs = VbMemberAtoms.CompoundSlot011;
				if (System.Object.ReferenceEquals(memberArgs, null))
				{
					memberArgs = new Compound((Sexp) VbMemberAtoms.MinimumName, Compound.nil);
					VbMemberAtoms.CompoundSlot011 = memberArgs;
				}
				// The shared CompoundSlot011 list holding MinimumName serves as the member in both
				// branches.
				return dotOp.apply(target.crossCons(idOp.apply(memberArgs, null, globals).crossCons(Compound.nil)), null, globals);
			}

			fm = System.Object.ReferenceEquals((lary = MatchOuterRule(exp, cframe, env, globals)), KStream.theEmptyStream);
			if (fm != true)
			{
				env = env.adjoin((Frame) lary.getHead());
				Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
				Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals);
				Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound memberArgs = VbMemberAtoms.CompoundSlot011;
				if (System.Object.ReferenceEquals(memberArgs, null))
				{
					memberArgs = new Compound((Sexp) VbMemberAtoms.MinimumName, Compound.nil);
					VbMemberAtoms.CompoundSlot011 = memberArgs;
				}
				// On the value side, ForceType is applied to (IntegerRefType result, Number), so
				// the assigned value is N forced to that type.
				return assignOp.apply(dotOp.apply(target.crossCons(idOp.apply(memberArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.IntegerRefType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Number).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// AmpAssignOp check, then FlatMapStage0 on the operands.
		/// </summary>
		public Flowable MatchOuterRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAssignOp)), null) != true)
			{
				return FlatMapStage0(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first operand must be a two-operand DotRef; each frame continues under label 0 to
		/// bind Number.
		/// </summary>
		public Flowable FlatMapStage0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true)
			{
				Flowable brary = MatchStageZeroForm(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				int label = 0;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return brary.flatmap((InternalFunction) new GenericInternalFunction(closure, label, state));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one value operand, bound to Number; any other count fails.
		/// </summary>
		public Flowable BindStageZeroOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil) != true && System.Object.ReferenceEquals(exp.cdr, Compound.nil) == true)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Number, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// DotRef check on the assignment target.
		/// </summary>
		public Flowable MatchStageZeroForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)), null) != true)
			{
				return BindStageZeroTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The length must be exactly 2, binding SymbolX and SymbolY as BindPairOperands does.
		/// </summary>
		public Flowable BindStageZeroTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable) exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable) exp.car));

				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// DotRef check for the bare form, then BindStageZeroPair.
		/// </summary>
		public Flowable MatchOuterPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)), null) != true)
			{
				return BindStageZeroPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two operands are required, bound to SymbolX and SymbolY; (a) or (a b c) fails.
		/// </summary>
		public Flowable BindStageZeroPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable) exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable) exp.car));

				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
