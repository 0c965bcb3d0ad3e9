/*
 * Rewrites a single-argument expression by matching it against fixed form shapes and building a
 * replacement form from operators looked up in the environment. The closureid set at construction
 * picks one of four rules in apply. Each rule binds the lone argument into a fresh frame, adjoins
 * it to the captured environment, and runs a body that tries two shapes in order. The matchers go
 * down a shape one level per method, adding bindings to the frame and returning either that frame
 * or the empty stream on any mismatch. When a form has more than one operand, the first is matched
 * and the result is flatmapped through a GenericInternalFunction, and call resumes matching on the
 * rest using the label and state saved there.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
	using Zenletia.Kablok.Runtime;
	
	#pragma warning disable 108
	
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	#pragma warning restore 108
	
	/// <summary>
	/// A ClosureAtom whose behavior is fixed by closureid; getcopy keeps that id while rebinding
	/// the environment, so every copy runs the same rule.
	/// </summary>
	[Serializable]
	public class StreamExpansionClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule run by apply: 3 builds member access on EnabledName, 2 calls
		/// MapTagProperty, 1 builds access on ShortcutKeysName, 0 builds Owner then Parent access.
		/// Any other value leaves the result null.
		/// </summary>
		public int closureid = 0;
	
		/// <summary>
		/// globals is not stored; only env goes to the base class, and apply later reads it as the
		/// inherited env field.
		/// </summary>
		public StreamExpansionClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
	
		/// <summary>
		/// Succeeds only for an argument list of exactly one element. For (a) it yields a frame
		/// binding Expression to a, while () or (a b) yields the empty stream, which apply treats
		/// as no match.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Entry point used by apply for closureid 3; env already holds the Expression binding made
		/// by BindSingleOperand.
		/// </summary>
		public Flowable ExpandHeadForm(Environment env, Globals globals)
		{
			return ExpandHeadFormBody(env, globals);
		}
	
		public Flowable ExpandHeadFormBody(Environment env, Globals globals)
		{
			// getHead takes the first element of the bound value, and that element is the
			// expression the shapes below are matched against.
			Sexp t0729mp = (env.lookupVariable(UpgradeSymbols.Expression).getHead());
			Flowable ending = null;
			Frame cframe = PairFrame.nil;
			// Shapes are tried in order and the first non-empty result wins. The head of that
			// result is the frame with the bindings, so adjoining it makes SymbolX (and SymbolY)
			// visible to the lookups that build the output.
			if (!((ending = MatchLeadingForm(t0729mp, cframe, env, globals)) == (KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame)(ending.getHead())));
				// Builds DotOp(ResArrow(X), IdOp(EnabledName)). Each operator takes its operands
				// as a list built with crossCons, and CompoundSlot077 caches the one-element list
				// (EnabledName) on first use.
				return env.lookupVariable(UpgradeSymbols.DotOp).apply((env.lookupVariable(UpgradeSymbols.ResArrow).apply((env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil)), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot077 ?? (VbMemberAtoms.CompoundSlot077 = new Compound((Sexp)VbMemberAtoms.EnabledName, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)))), null, globals);
			}
			else if (!((ending = MatchOptionalForm(t0729mp, cframe, env, globals)) == (KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame)(ending.getHead())));
				// Matched (AmpAssignOp (DotRef X (IdRef DefaultName)) Y): builds AssignOp from the
				// same member access as above and ForceType(BooleanType(), Y).
				return env.lookupVariable(UpgradeSymbols.AssignOp).apply((env.lookupVariable(UpgradeSymbols.DotOp).apply((env.lookupVariable(UpgradeSymbols.ResArrow).apply((env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil)), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot077 ?? (VbMemberAtoms.CompoundSlot077 = new Compound((Sexp)VbMemberAtoms.EnabledName, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)))), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.ForceType).apply((env.lookupVariable(UpgradeSymbols.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons((env.lookupVariable(UpgradeSymbols.SymbolY).crossCons((Flowable)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)))), null, globals);
			}
			else
			{
				// No shape matched: the empty list is returned rather than the empty stream, so
				// apply passes nil back instead of taking its fallback path.
				ending = PairFrame.nil;
				return Compound.nil;
			}
		}
	
		/// <summary>
		/// Accepts a form headed by AmpAssignOp. wfeFunctorCheckExpression gives null for anything
		/// else; otherwise its result is treated as a Compound whose cdr is the operand list.
		/// </summary>
		public Flowable MatchOptionalForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp)) == null))
			{
				return MatchFormTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// The first operand must match (DotRef X (IdRef DefaultName)). flatmap then hands each
		/// frame it yields to call with label 2, and BindFirstOperand finishes the match on the
		/// operands left over.
		/// </summary>
		public Flowable MatchFormTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t1730md = MatchFirstForm(exp.car, cframe, env, globals);
				StreamExpansionClosure t1730an = this;
				int t1730mp = 2;
				// State slots are read back by index in call: 0 the remaining operands, 1 env, 2
				// globals; the order must match the casts there.
				object[] t1730cr = new object[3];
				t1730cr[0] = exp.cdr;
				t1730cr[1] = env;
				t1730cr[2] = globals;
				return t1730md.flatmap(new GenericInternalFunction(t1730an, t1730mp, t1730cr));
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Continuation for label 2: exactly one operand must remain, and it is bound as SymbolY on
		/// the frame from the first operand. (AmpAssignOp a b) fits this, but (AmpAssignOp a b c)
		/// does not.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Matches the DotRef inside the assignment shape with the same checks as MatchLeadingForm,
		/// through a separate chain of methods.
		/// </summary>
		public Flowable MatchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef)) == null))
			{
				return MatchPairOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Binds the first operand as SymbolX, then requires exactly one more operand. A DotRef
		/// with zero, one or three operands fails.
		/// </summary>
		public Flowable MatchPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// True only when exactly one element remains, which here is the member reference.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchTrailingForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchTrailingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.IdRef)) == null))
			{
				return CheckNoOperandsLeft(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Accepts only an IdRef whose operand list is a single element equal to DefaultName under
		/// equalp. (IdRef) with no operands and (IdRef DefaultName b) both fail.
		/// </summary>
		public Flowable CheckNoOperandsLeft(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbMemberAtoms.DefaultName))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Head of the first shape in ExpandHeadFormBody, a bare (DotRef X (IdRef DefaultName)).
		/// </summary>
		public Flowable MatchLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef)) == null))
			{
				return MatchBindingPair(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchClosingForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchClosingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.IdRef)) == null))
			{
				return CheckClosingEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Same test as CheckNoOperandsLeft, used by the leading-form chain.
		/// </summary>
		public Flowable CheckClosingEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbMemberAtoms.DefaultName))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Rule for closureid 2: binds SymbolX to the single argument, or yields the empty stream
		/// for any other argument count.
		/// </summary>
		public Flowable BindFirstSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Applies MapTagProperty to the one-element list (X), so the argument list it gets is not
		/// empty. The result is returned without any further matching.
		/// </summary>
		public Flowable InvokeWithEmptyArgs(Environment env, Globals globals)
		{
			return (env.lookupVariable(UpgradeSymbols.MapTagProperty).apply((env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil)), null, globals));
		}
	
		/// <summary>
		/// Rule for closureid 1: binds Expression to the single argument in the same way as
		/// BindSingleOperand.
		/// </summary>
		public Flowable BindHeadOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable ExpandSecondBranch(Environment env, Globals globals)
		{
			return ExpandSecondBranchBody(env, globals);
		}
	
		public Flowable ExpandSecondBranchBody(Environment env, Globals globals)
		{
			// Tries the bare shortcut access first and then the AmpAssignOp form. Both require the
			// member name to be ShortcutName.
			Sexp t1730mp = (env.lookupVariable(UpgradeSymbols.Expression).getHead());
			Flowable ending = null;
			Frame cframe = PairFrame.nil;
			if (!((ending = MatchAltHead(t1730mp, cframe, env, globals)) == (KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame)(ending.getHead())));
				// Builds FuncallOp applied to a one-element list holding
				// DotOp(ConvertMenuItemInstanceForMap(X), IdOp(ShortcutKeysName)). CompoundSlot081
				// caches (ShortcutKeysName).
				return env.lookupVariable(UpgradeSymbols.FuncallOp).apply((env.lookupVariable(UpgradeSymbols.DotOp).apply((env.lookupVariable(UpgradeSymbols.ConvertMenuItemInstanceForMap).apply((env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil)), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot081 ?? (VbMemberAtoms.CompoundSlot081 = new Compound((Sexp)VbMemberAtoms.ShortcutKeysName, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
			else if (!((ending = MatchAltTail(t1730mp, cframe, env, globals)) == (KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame)(ending.getHead())));
				// Builds AssignOp of the ShortcutKeysName access on converted X and
				// FuncallOp(IdOp(CTypeName), V, IdOp(WindowsFormsKeysValue)). V depends on
				// StringPredicate applied to (Value): when its head is Globals.FALSE, V is
				// ResArrow(Value), and for any other head V is IdOp(Value).
				return env.lookupVariable(UpgradeSymbols.AssignOp).apply(env.lookupVariable(UpgradeSymbols.DotOp).apply((env.lookupVariable(UpgradeSymbols.ConvertMenuItemInstanceForMap).apply((env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil)), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot081 ?? (VbMemberAtoms.CompoundSlot081 = new Compound((Sexp)VbMemberAtoms.ShortcutKeysName, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.FuncallOp).apply(env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot080 ?? (VbMemberAtoms.CompoundSlot080 = new Compound((Sexp)VbMemberAtoms.CTypeName, (Compound)Compound.nil))), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.StringPredicate).apply((env.lookupVariable(UpgradeSymbols.Value).crossCons((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable)(env.lookupVariable(UpgradeSymbols.ResArrow).apply((env.lookupVariable(UpgradeSymbols.Value).crossCons((Flowable)Compound.nil)), null, globals)) : (Flowable)(env.lookupVariable(UpgradeSymbols.IdOp).apply((env.lookupVariable(UpgradeSymbols.Value).crossCons((Flowable)Compound.nil)), null, globals))).crossCons(env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot079 ?? (VbMemberAtoms.CompoundSlot079 = new Compound((Sexp)VbMemberAtoms.WindowsFormsKeysValue, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
			else
			{
				ending = PairFrame.nil;
				return Compound.nil;
			}
		}
	
		/// <summary>
		/// Head of the shortcut assignment shape; a form headed by anything other than AmpAssignOp
		/// fails here.
		/// </summary>
		public Flowable MatchAltTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp)) == null))
			{
				return MatchAltTailBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchAltTailBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t1730md = MatchAltFirst(exp.car, cframe, env, globals);
				StreamExpansionClosure t1730an = this;
				// Label 1 makes call resume with BindAltSymbol on the operands after the first.
				int t1730mp = 1;
				object[] t1730cr = new object[3];
				t1730cr[0] = exp.cdr;
				t1730cr[1] = env;
				t1730cr[2] = globals;
				return t1730md.flatmap(new GenericInternalFunction(t1730an, t1730mp, t1730cr));
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Binds the lone right-hand operand as Value; more or fewer remaining operands give the
		/// empty stream.
		/// </summary>
		public Flowable BindAltSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchAltFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef)) == null))
			{
				return MatchAltPair(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Binds SymbolX and requires exactly one more operand, which MatchAltClose then checks.
		/// </summary>
		public Flowable MatchAltPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchAltClose(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchAltClose(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.IdRef)) == null))
			{
				return CheckAltEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Accepts only a single operand equal to ShortcutName under equalp.
		/// </summary>
		public Flowable CheckAltEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbMemberAtoms.ShortcutName))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Head of the bare shortcut shape (DotRef X (IdRef ShortcutName)).
		/// </summary>
		public Flowable MatchAltHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef)) == null))
			{
				return MatchAltOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchAltOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchAltTrailing(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchAltTrailing(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.IdRef)) == null))
			{
				return CheckAltTrailingEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Same check as CheckAltEnd, used by the bare-shape chain.
		/// </summary>
		public Flowable CheckAltTrailingEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbMemberAtoms.ShortcutName))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Rule for closureid 0: binds Expression to the single argument.
		/// </summary>
		public Flowable BindThirdSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable ExpandThirdBranch(Environment env, Globals globals)
		{
			return ExpandThirdBranchBody(env, globals);
		}
	
		/// <summary>
		/// The plain DotRef form is tried before the CallRef form. BindSixthPair accepts a
		/// two-operand DotRef only when the member reference is Parent.
		/// </summary>
		public Flowable ExpandThirdBranchBody(Environment env, Globals globals)
		{
			Sexp t1730mp = (env.lookupVariable(UpgradeSymbols.Expression).getHead());
			Flowable ending = null;
			Frame cframe = PairFrame.nil;
			// A match returns either a frame or a flatmapped stream; in both cases only the first
			// frame, taken with getHead, is adjoined.
			if (!((ending = MatchSixthHead(t1730mp, cframe, env, globals)) == (KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame)(ending.getHead())));
				// Builds DotOp(DotOp(ResArrow(X), IdOp(OwnerName)), IdOp(ParentName)); slots 083
				// and 082 cache the one-element name lists.
				return env.lookupVariable(UpgradeSymbols.DotOp).apply(env.lookupVariable(UpgradeSymbols.DotOp).apply((env.lookupVariable(UpgradeSymbols.ResArrow).apply((env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil)), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot083 ?? (VbMemberAtoms.CompoundSlot083 = new Compound((Sexp)VbMemberAtoms.OwnerName, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot082 ?? (VbMemberAtoms.CompoundSlot082 = new Compound((Sexp)VbMemberAtoms.ParentName, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
			else if (!((ending = MatchThirdHead(t1730mp, cframe, env, globals)) == (KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame)(ending.getHead())));
				// Wraps the same nested Owner and Parent access in FuncallOp, passing it as a
				// one-element argument list.
				return env.lookupVariable(UpgradeSymbols.FuncallOp).apply(env.lookupVariable(UpgradeSymbols.DotOp).apply(env.lookupVariable(UpgradeSymbols.DotOp).apply((env.lookupVariable(UpgradeSymbols.ResArrow).apply((env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil)), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot083 ?? (VbMemberAtoms.CompoundSlot083 = new Compound((Sexp)VbMemberAtoms.OwnerName, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdOp).apply((VbMemberAtoms.CompoundSlot082 ?? (VbMemberAtoms.CompoundSlot082 = new Compound((Sexp)VbMemberAtoms.ParentName, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			else
			{
				ending = PairFrame.nil;
				return Compound.nil;
			}
		}
	
		/// <summary>
		/// Head of (CallRef (DotRef X (IdRef ParentName)) (ParamList N)).
		/// </summary>
		public Flowable MatchThirdHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.CallRef)) == null))
			{
				return MatchThirdTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchThirdTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t1730md = MatchFifthHead(exp.car, cframe, env, globals);
				StreamExpansionClosure t1730an = this;
				// Label 0 makes call resume with BindFourthOperand on the operands after the
				// DotRef.
				int t1730mp = 0;
				object[] t1730cr = new object[3];
				t1730cr[0] = exp.cdr;
				t1730cr[1] = env;
				t1730cr[2] = globals;
				return t1730md.flatmap(new GenericInternalFunction(t1730an, t1730mp, t1730cr));
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Requires exactly one operand after the DotRef and passes it on to the ParamList check.
		/// </summary>
		public Flowable BindFourthOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchFourthHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchFourthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.ParamList)) == null))
			{
				return BindFourthSymbol(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// The ParamList must hold exactly one element, which is bound as Number; (ParamList) and
		/// (ParamList a b) both fail.
		/// </summary>
		public Flowable BindFourthSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Number, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchFifthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef)) == null))
			{
				return MatchFifthOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Binds SymbolX and requires exactly one further operand, the IdRef checked next.
		/// </summary>
		public Flowable MatchFifthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchFifthTrailing(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchFifthTrailing(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.IdRef)) == null))
			{
				return CheckFifthEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Only ParentName passes. BindSixthPair also reaches this check through
		/// MatchFifthTrailing.
		/// </summary>
		public Flowable CheckFifthEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbMemberAtoms.ParentName))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchSixthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef)) == null))
			{
				return BindSixthPair(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Requires exactly two operands. For (DotRef a (IdRef ParentName)), a is bound as SymbolX
		/// and the whole (IdRef ParentName) form as SymbolZ before MatchFifthTrailing checks it.
		/// </summary>
		public Flowable BindSixthPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, (Flowable)(exp.car)));
				// The frame already carries both bindings, so when the check succeeds it is the
				// frame that is returned.
				Flowable matched = MatchFifthTrailing(exp.car, cframe, env, globals);
				exp = exp.cdr;
				return matched;
			}
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Continuation target for flatmap. label picks which remaining-operand matcher runs, state
		/// holds the remaining operands, env and globals saved before flatmap, and arg is a frame
		/// from the first-operand match. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
		 switch(label) {
		 case 2:
		result = BindFirstOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		 break;
		 case 1:
		result = BindAltSymbol((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		 break;
		 case 0:
		result = BindFourthOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		 break;
		 }
		 return result;
		}
	
		/// <summary>
		/// Runs the rule selected by closureid on args, using the environment captured at
		/// construction; exp is used only when args does not bind.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
		 switch(closureid) {
		 case 3:
		frame = BindSingleOperand(args, env, globals);
		if(!(frame == KStream.theEmptyStream)) {
			result = ExpandHeadForm(env.adjoin((Frame)frame.getHead()), globals);
		}
		 break;
		 case 2:
		frame = BindFirstSymbol(args, env, globals);
		if(!(frame == KStream.theEmptyStream)) {
			result = InvokeWithEmptyArgs(env.adjoin((Frame)frame.getHead()), globals);
		}
		 break;
		 case 1:
		frame = BindHeadOperand(args, env, globals);
		if(!(frame == KStream.theEmptyStream)) {
			result = ExpandSecondBranch(env.adjoin((Frame)frame.getHead()), globals);
		}
		 break;
		 case 0:
		frame = BindThirdSymbol(args, env, globals);
		if(!(frame == KStream.theEmptyStream)) {
			result = ExpandThirdBranch(env.adjoin((Frame)frame.getHead()), globals);
		}
		 break;
		 }
		 // Fallback when args was not a one-element list. CallXOperator yields the empty stream,
		 // any other SymbolAtom is returned unchanged, and anything else throws
		 // OutOfTheLanguageException. A closureid outside 0 to 3 leaves frame null, so this block
		 // is skipped and null is returned.
		 if(frame == KStream.theEmptyStream) {
		if(exp == UpgradeSymbols.CallXOperator) {
			result = KStream.theEmptyStream;
		} else if(exp is SymbolAtom) {
			result = exp;
		} else {
			throw new OutOfTheLanguageException(exp);
		}
		 }
			return result;
		}
	
	
		/// <summary>
		/// The copy keeps closureid but takes the given env; passing null for globals has no effect
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamExpansionClosure(closureid, env, null);
		}
	
	}
}
