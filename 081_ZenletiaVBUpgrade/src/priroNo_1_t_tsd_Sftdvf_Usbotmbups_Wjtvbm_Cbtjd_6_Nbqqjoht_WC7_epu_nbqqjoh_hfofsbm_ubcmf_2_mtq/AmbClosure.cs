/*
 * Rewrites matched expression trees for four members into new trees built from operators looked up
 * in the environment: a CheckedIndices count, reads and writes of Selected(i), Appearance mapped
 * to BorderStyle, and reads and writes of ColumnWidth. apply chooses one rewrite by closureid,
 * binds its single argument as Expression and runs the matching Eval method. Each Eval method
 * tries its pattern matchers in a fixed order and builds its output from the first one that
 * matches. A matcher returns a frame of bindings on success or KStream.theEmptyStream on failure.
 * Patterns with several parts hand the rest of their work to call through GenericInternalFunction
 * or GenericPromise objects, which carry a label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Lst=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Flowable=Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Compound=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals=Zenletia.Kablok.Runtime.evaluator.Globals;
using Frame=Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Binding=Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using KStream=Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Sexp=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using WfeHelper=Zenletia.Kablok.Runtime.matcher.WfeHelper;
using GenericInternalFunction=Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using GenericPromise=Zenletia.Kablok.Runtime.utils.GenericPromise;
using DelayedCallInterface=Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
using InternalFunction=Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Forzable=Zenletia.Kablok.Runtime.evaluator.streams.Forzable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
	/// <summary>
	/// The behaviour of this closure is fixed by closureid. It passes itself as the
	/// DelayedCallInterface of every deferred match step it creates, so each scheduled continuation
	/// comes back to its own call method.
	/// </summary>
	[Serializable()]
	public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// These are the labels that call dispatches on. The matcher that schedules a step stores
		/// the label in a GenericInternalFunction or GenericPromise, so each of the nine values
		/// must stay unique and must match a case in call.
		/// </summary>
		private const int SelectedCallRestLabel = 0;
		private const int SelectedAssignCallRestLabel = 1;
		private const int SelectedAssignValueLabel = 2;
		private const int AppearanceAssignValueLabel = 3;
		private const int FlatAppearanceAlternativeLabel = 4;
		private const int ThreeDAppearanceAlternativeLabel = 5;
		private const int NumericCheckLabel = 6;
		private const int ColumnWidthNumericAssignRestLabel = 7;
		private const int ColumnWidthAssignValueLabel = 8;

		/// <summary>
		/// Selects the rewrite in apply: 0 for the CheckedIndices count, 1 for Selected, 2 for
		/// Appearance and 3 for ColumnWidth; any other value runs no case of the switch.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// Only the id is kept here; env goes to the ClosureAtom base, whose env field apply later
		/// reads and extends.
		/// </summary>
		public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Binds the argument list, evaluates the chosen rewrite in env extended by the binding
		/// frame, and falls back only when binding fails. A binding that succeeds but whose pattern
		/// does not match returns Compound.nil from the Eval method, not the fallback below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 3:
					// Example: args holding one tree t gives a frame with Expression bound to t,
					// and its head is adjoined for the Eval call; args with zero or two elements
					// give KStream.theEmptyStream and skip evaluation.
					bindings = BindColumnWidthArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = EvalColumnWidth(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 2:
					bindings = BindAppearanceArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = EvalAppearance(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 1:
					bindings = BindSelectedArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = EvalSelected(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 0:
					bindings = BindCheckedIndicesArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = EvalCheckedIndices(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
			}
			// This fallback covers a wrong argument count. The CallXOperator marker yields an
			// empty result, a bare symbol is returned unchanged, and any other expression is
			// rejected with OutOfTheLanguageException.
			if (bindings == KStream.theEmptyStream)
			{
				if ((object)exp == UpgradeSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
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
		/// A copy keeps the same closureid but captures the given environment, so it performs the
		/// same rewrite against other bindings.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new AmbClosure(closureid, env, null);
		}

		/// <summary>
		/// Continuation entry for deferred match steps. For the flatmap labels, state holds the
		/// rest of the operand list, the environment and globals, and arg is the frame matched so
		/// far. For the two appearance alternatives, state holds the original expression, frame,
		/// environment and globals, and arg is not read.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case ColumnWidthAssignValueLabel:
					result = MatchColumnWidthAssignValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case ColumnWidthNumericAssignRestLabel:
					result = MatchColumnWidthNumericAssignRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Here arg is one value from the number test. Globals.FALSE drops the candidate;
				// any other value passes on the saved match frame from state[0].
				case NumericCheckLabel:
					if ((object)arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable)state[0];
					break;
				case ThreeDAppearanceAlternativeLabel:
					result = Match3DAppearanceDelayed((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case FlatAppearanceAlternativeLabel:
					result = MatchFlatAppearanceDelayed((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case AppearanceAssignValueLabel:
					result = MatchAppearanceAssignValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case SelectedAssignValueLabel:
					result = MatchSelectedAssignValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case SelectedAssignCallRestLabel:
					result = MatchSelectedAssignCallRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case SelectedCallRestLabel:
					result = MatchSelectedCallRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		// CheckedIndices.Count

		public Flowable BindCheckedIndicesArgs(Compound exp, Environment env, Globals globals)
		{
			// This is the one-argument rule shared by all four Bind methods: the frame is returned
			// only when args has exactly one element, and any other count yields the empty stream.
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvalCheckedIndices(Environment env, Globals globals)
		{
			return EvalCheckedIndicesBody(env, globals);
		}

		/// <summary>
		/// Rewrites a two-part dot expression (DotRef X Y) into ((X'.CheckedIndices).Count), where
		/// X' is the result of ResArrow applied to X. Y is bound by the matcher but not read here.
		/// </summary>
		public Flowable EvalCheckedIndicesBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Frame emptyFrame = PairFrame.nil;
			Flowable match = MatchCheckedIndicesDot(expression, emptyFrame, env, globals);
			// With no dot match, Compound.nil is returned, and apply passes it back as the result.
			if (match == KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			// The match is a frame; its head is adjoined so that X and Y can be looked up in the
			// steps below.
			env = env.adjoin((Frame)(object)match.getHead());
			Flowable outerDotOp = env.lookupVariable(UpgradeSymbols.DotOp);
			Flowable innerDotOp = env.lookupVariable(UpgradeSymbols.DotOp);
			// ResArrow is applied to the one-element list (X) and gives the receiver of the member
			// chain.
			Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Flowable checkedIndicesIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
			// The compound is built once and stored in a static slot, so later calls from any
			// AmbClosure instance reuse the same object.
			Compound checkedIndicesArgs = VbMemberAtoms.CompoundSlot103;
			if (checkedIndicesArgs == null)
			{
				checkedIndicesArgs = new Compound((Sexp)VbMemberAtoms.CheckedIndicesName, (Compound)Compound.nil);
				VbMemberAtoms.CompoundSlot103 = checkedIndicesArgs;
			}
			// The inner dot comes first: DotOp over (receiver, IdOp(CheckedIndicesName)) builds
			// the CheckedIndices member.
			Flowable checkedIndices = innerDotOp.apply(target.crossCons(checkedIndicesIdOp.apply(checkedIndicesArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable countIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
			Compound countArgs = VbMemberAtoms.CompoundSlot110;
			if (countArgs == null)
			{
				countArgs = new Compound((Sexp)VbMemberAtoms.CountName, (Compound)Compound.nil);
				VbMemberAtoms.CompoundSlot110 = countArgs;
			}
			// The outer DotOp wraps that member with IdOp(CountName), so the result is a two-level
			// member chain.
			return outerDotOp.apply(checkedIndices.crossCons(countIdOp.apply(countArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp carries the DotRef functor; a non-null
		/// result is used as a compound whose cdr is the argument list.
		/// </summary>
		public Flowable MatchCheckedIndicesDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp != null)
			{
				return MatchCheckedIndicesDotArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCheckedIndicesDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: (DotRef a b) binds SymbolX to a and SymbolY to b,
			// and any other length fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		// Selected(i) read and write

		public Flowable BindSelectedArgs(Compound exp, Environment env, Globals globals)
		{
			// Binds Expression only when args has exactly one element.
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvalSelected(Environment env, Globals globals)
		{
			return EvalSelectedBody(env, globals);
		}

		/// <summary>
		/// Tries the read form first and then the write form. The read form (CallRef (DotRef X Y)
		/// (ParamList Z)) becomes FuncallOp of X'.GetItemChecked with the single argument Z', where
		/// a prime marks a ResArrow result.
		/// </summary>
		public Flowable EvalSelectedBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Frame emptyFrame = PairFrame.nil;
			Flowable match = MatchSelectedCall(expression, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcallOp = env.lookupVariable(UpgradeSymbols.FuncallOp);
				Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound getItemCheckedArgs = VbMemberAtoms.CompoundSlot102;
				if (getItemCheckedArgs == null)
				{
					getItemCheckedArgs = new Compound((Sexp)VbMemberAtoms.GetItemCheckedName, (Compound)Compound.nil);
					VbMemberAtoms.CompoundSlot102 = getItemCheckedArgs;
				}
				Flowable method = dotOp.apply(target.crossCons(idOp.apply(getItemCheckedArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				Flowable index = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				return funcallOp.apply(method.crossCons(index.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			// The write form (AmpAssignOp (CallRef (DotRef X Y) (ParamList Index)) Selected)
			// becomes CallOp of X'.SetItemChecked with two arguments. It reuses the same
			// expression and emptyFrame, so bindings from the failed read attempt do not carry
			// over.
			match = MatchSelectedAssign(expression, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable callOp = env.lookupVariable(UpgradeSymbols.CallOp);
				Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
				Compound setItemCheckedArgs = VbMemberAtoms.CompoundSlot101;
				if (setItemCheckedArgs == null)
				{
					setItemCheckedArgs = new Compound((Sexp)VbMemberAtoms.SetItemCheckedName, (Compound)Compound.nil);
					VbMemberAtoms.CompoundSlot101 = setItemCheckedArgs;
				}
				Flowable method = dotOp.apply(target.crossCons(idOp.apply(setItemCheckedArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				// ForceType takes a two-element list: the type made by applying IntegerRefType to
				// an empty list, then Index as bound, without ResArrow.
				Flowable indexArgument = env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.IntegerRefType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Index).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				// Selected gets the same treatment, forced to the type from BooleanType.
				Flowable selectedArgument = env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.BooleanType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Selected).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				// The call's argument order is method, index, selected value.
				return callOp.apply(method.crossCons(indexArgument.crossCons(selectedArgument.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			}
			// Neither form matched, so Compound.nil is returned.
			return Compound.nil;
		}

		public Flowable MatchSelectedAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp);
			if (exp != null)
			{
				return MatchSelectedAssignArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first operand as the call form. For every frame that match yields, flatmap
		/// calls back with SelectedAssignValueLabel to match the remaining operands; the state
		/// array carries that rest, so the callback knows what is left.
		/// </summary>
		public Flowable MatchSelectedAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable firstMatch = MatchSelectedAssignCall(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return firstMatch.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, SelectedAssignValueLabel, state));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand may remain, so the whole assignment has two operands; that
			// operand binds as Selected on top of the frame from the call match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Selected, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedAssignCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.CallRef);
			if (exp != null)
			{
				return MatchSelectedAssignCallArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same flatmap chaining: the dot form first, then SelectedAssignCallRestLabel for
		/// the part after it.
		/// </summary>
		public Flowable MatchSelectedAssignCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable firstMatch = MatchSelectedAssignDot(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return firstMatch.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, SelectedAssignCallRestLabel, state));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedAssignCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element may follow the dot form, and it must be the parameter list.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSelectedAssignParamList(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedAssignParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.ParamList);
			if (exp != null)
			{
				return MatchSelectedAssignParamListArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedAssignParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The parameter list must have one element, which binds as Index. For example,
			// (ParamList i) binds Index to i, while (ParamList i j) or an empty list fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Index, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedAssignDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp != null)
			{
				return MatchSelectedAssignDotArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-argument rule as the other dot matchers; Y is bound but not checked against any
		/// member name.
		/// </summary>
		public Flowable MatchSelectedAssignDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// This read-form matcher mirrors the call part of the write form, but it binds the index
		/// as SymbolZ instead of Index.
		/// </summary>
		public Flowable MatchSelectedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.CallRef);
			if (exp != null)
			{
				return MatchSelectedCallArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable firstMatch = MatchSelectedCallDot(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				// SelectedCallRestLabel resumes in MatchSelectedCallRest with the elements after
				// the dot form.
				return firstMatch.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, SelectedCallRestLabel, state));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element must follow the dot form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSelectedParamList(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.ParamList);
			if (exp != null)
			{
				return MatchSelectedParamListArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds SymbolZ, which EvalSelectedBody passes through ResArrow before using it as the
			// index.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp != null)
			{
				return MatchSelectedCallDotArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedCallDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		// Appearance mapped to BorderStyle

		public Flowable BindAppearanceArgs(Compound exp, Environment env, Globals globals)
		{
			// Binds Expression only when args has exactly one element.
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvalAppearance(Environment env, Globals globals)
		{
			return EvalAppearanceBody(env, globals);
		}

		/// <summary>
		/// The read form (DotRef X Y) is tried before the write form (AmpAssignOp (DotRef X Y) Z).
		/// Each is rewritten only when IsDesignMode is bound to something other than Globals.FALSE;
		/// otherwise the Appearance member is handed to the not-upgraded logger.
		/// </summary>
		public Flowable EvalAppearanceBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Frame emptyFrame = PairFrame.nil;
			Flowable match = MatchAppearanceDot(expression, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// Only the Globals.FALSE object itself counts as false here; any other head value
				// selects the rewrite.
				if ((object)env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead() != Globals.FALSE)
				{
					Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
					Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
					Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
					Compound borderStyleArgs = VbMemberAtoms.CompoundSlot099;
					if (borderStyleArgs == null)
					{
						borderStyleArgs = new Compound((Sexp)VbMemberAtoms.BorderStyleName, (Compound)Compound.nil);
						VbMemberAtoms.CompoundSlot099 = borderStyleArgs;
					}
					// The read result is X'.BorderStyle, built from the cached BorderStyle
					// compound that EvalAppearanceAssign and BuildBorderStyleMember also use.
					return dotOp.apply(target.crossCons(idOp.apply(borderStyleArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				}
				return LogAppearanceNotUpgraded(env, globals);
			}
			match = MatchAppearanceAssign(expression, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				if ((object)env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead() != Globals.FALSE)
				{
					return EvalAppearanceAssign(env, globals);
				}
				return LogAppearanceNotUpgraded(env, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Applies LogWasNotUpgradedFunc to the Appearance name to get a logger, then applies that
		/// logger to a rebuilt (DotRef X (IdRef Appearance)) expression. X is used as bound,
		/// without ResArrow, and the Ref operators build it rather than the Op ones.
		/// </summary>
		private Flowable LogAppearanceNotUpgraded(Environment env, Globals globals)
		{
			Flowable logFunction = env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedFunc);
			Compound appearanceArgs = VbMemberAtoms.CompoundSlot100;
			if (appearanceArgs == null)
			{
				appearanceArgs = new Compound((Sexp)VbMemberAtoms.AppearanceName, (Compound)Compound.nil);
				VbMemberAtoms.CompoundSlot100 = appearanceArgs;
			}
			Flowable logger = logFunction.apply(appearanceArgs, (Flowable)null, globals);
			Flowable dotRef = env.lookupVariable(UpgradeSymbols.DotRef);
			Flowable receiver = env.lookupVariable(UpgradeSymbols.SymbolX);
			Flowable idRef = env.lookupVariable(UpgradeSymbols.IdRef);
			Flowable member = dotRef.apply(receiver.crossCons(idRef.apply(appearanceArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			return logger.apply(member.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Computes the new border style value first and defines it as Style in env, calling
		/// forceAllSolutions on the result of defineVariable. It then assigns Style to
		/// X'.BorderStyle.
		/// </summary>
		public Flowable EvalAppearanceAssign(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(UpgradeSymbols.Style, EvalBorderStyleValue(env, globals))).forceAllSolutions();
			Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
			Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
			Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
			Compound borderStyleArgs = VbMemberAtoms.CompoundSlot099;
			if (borderStyleArgs == null)
			{
				borderStyleArgs = new Compound((Sexp)VbMemberAtoms.BorderStyleName, (Compound)Compound.nil);
				VbMemberAtoms.CompoundSlot099 = borderStyleArgs;
			}
			Flowable member = dotOp.apply(target.crossCons(idOp.apply(borderStyleArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			// Style is read back from env here, so the definition above must run before this
			// lookup.
			return assignOp.apply(member.crossCons(env.lookupVariable(UpgradeSymbols.Style).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Maps the assigned value Z. ZeroValue or the VbTransparentName identifier gives the
		/// FixedSingle member, and OneValue or the VbBsSolidName identifier gives the Fixed3D
		/// member. Anything else yields ResArrow of Z unchanged. The flat test runs first, so a
		/// value matching both tests would take FixedSingle.
		/// </summary>
		public Flowable EvalBorderStyleValue(Environment env, Globals globals)
		{
			Sexp value = env.lookupVariable(UpgradeSymbols.SymbolZ).getHead();
			Frame emptyFrame = PairFrame.nil;
			Flowable match = MatchFlatAppearance(value, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				// Only the head of the match stream is used, so a single successful alternative is
				// enough.
				env = env.adjoin((Frame)(object)match.getHead());
				return BuildBorderStyleMember(env, globals, true);
			}
			match = Match3DAppearance(value, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				return BuildBorderStyleMember(env, globals, false);
			}
			// In the fallback, the head of the empty PairFrame.nil is adjoined before the lookup,
			// so Z still comes from the environment extended earlier.
			Flowable emptyMatch = PairFrame.nil;
			env = env.adjoin((Frame)(object)emptyMatch.getHead());
			return env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Builds the right-nested chain DotOp(SystemNamespace, DotOp(WindowsFormsNamespace,
		/// DotOp(BorderStyle, style))). The style is FixedSingleName when fixedSingle is true and
		/// Fixed3DName otherwise. Each level looks up its own DotOp and IdOp.
		/// </summary>
		private Flowable BuildBorderStyleMember(Environment env, Globals globals, bool fixedSingle)
		{
			Flowable systemDotOp = env.lookupVariable(UpgradeSymbols.DotOp);
			Flowable systemIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
			Compound systemArgs = VbMemberAtoms.CompoundSlot098;
			if (systemArgs == null)
			{
				systemArgs = new Compound((Sexp)VbMemberAtoms.SystemNamespaceName, (Compound)Compound.nil);
				VbMemberAtoms.CompoundSlot098 = systemArgs;
			}
			Flowable systemName = systemIdOp.apply(systemArgs, (Flowable)null, globals);
			Flowable formsDotOp = env.lookupVariable(UpgradeSymbols.DotOp);
			Flowable formsIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
			Compound formsArgs = VbMemberAtoms.CompoundSlot097;
			if (formsArgs == null)
			{
				formsArgs = new Compound((Sexp)VbMemberAtoms.WindowsFormsNamespaceName, (Compound)Compound.nil);
				VbMemberAtoms.CompoundSlot097 = formsArgs;
			}
			Flowable formsName = formsIdOp.apply(formsArgs, (Flowable)null, globals);
			Flowable borderStyleDotOp = env.lookupVariable(UpgradeSymbols.DotOp);
			Flowable borderStyleIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
			Compound borderStyleArgs = VbMemberAtoms.CompoundSlot099;
			if (borderStyleArgs == null)
			{
				borderStyleArgs = new Compound((Sexp)VbMemberAtoms.BorderStyleName, (Compound)Compound.nil);
				VbMemberAtoms.CompoundSlot099 = borderStyleArgs;
			}
			Flowable borderStyleName = borderStyleIdOp.apply(borderStyleArgs, (Flowable)null, globals);
			Flowable styleIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
			Compound styleArgs;
			// Each style compound has its own cache slot, CompoundSlot096 or CompoundSlot095.
			if (fixedSingle)
			{
				styleArgs = VbMemberAtoms.CompoundSlot096;
				if (styleArgs == null)
				{
					styleArgs = new Compound((Sexp)VbMemberAtoms.FixedSingleName, (Compound)Compound.nil);
					VbMemberAtoms.CompoundSlot096 = styleArgs;
				}
			}
			else
			{
				styleArgs = VbMemberAtoms.CompoundSlot095;
				if (styleArgs == null)
				{
					styleArgs = new Compound((Sexp)VbMemberAtoms.Fixed3DName, (Compound)Compound.nil);
					VbMemberAtoms.CompoundSlot095 = styleArgs;
				}
			}
			// The innermost member is built first: BorderStyle with the chosen style, which is
			// then wrapped by the forms name and the system name.
			Flowable styleMember = borderStyleDotOp.apply(borderStyleName.crossCons(styleIdOp.apply(styleArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable formsMember = formsDotOp.apply(formsName.crossCons(styleMember.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			return systemDotOp.apply(systemName.crossCons(formsMember.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Holds two alternatives: the OneValue test runs now, and the identifier test is wrapped
		/// in a GenericPromise with ThreeDAppearanceAlternativeLabel, so it runs only through call.
		/// interleave joins both result streams, so either alternative may supply a match.
		/// </summary>
		public Flowable Match3DAppearance(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable firstMatch = MatchOneValue(exp, cframe, env, globals);
			// The state order exp, cframe, env, globals must match the casts in call for this
			// label.
			object[] state = new object[] { exp, cframe, env, globals };
			return firstMatch.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, ThreeDAppearanceAlternativeLabel, state));
		}

		public Flowable Match3DAppearanceDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSolidId(exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares exp to the OneValue atom with equalp; on success the incoming frame is returned
		/// unchanged, with no binding added.
		/// </summary>
		public Flowable MatchOneValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)VbMemberAtoms.OneValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchSolidId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.IdRef);
			if (exp != null)
			{
				return MatchSolidIdArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSolidIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs one argument equal to the VbBsSolidName atom; an IdRef with a second argument,
			// or with no argument, fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)VbMemberAtoms.VbBsSolidName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same interleave scheme as Match3DAppearance, with ZeroValue tested now and the
		/// VbTransparentName identifier deferred under FlatAppearanceAlternativeLabel.
		/// </summary>
		public Flowable MatchFlatAppearance(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable firstMatch = MatchZeroValue(exp, cframe, env, globals);
			object[] state = new object[] { exp, cframe, env, globals };
			return firstMatch.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, FlatAppearanceAlternativeLabel, state));
		}

		public Flowable MatchFlatAppearanceDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTransparentId(exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares exp to the ZeroValue atom with equalp and returns the incoming frame unchanged
		/// on success.
		/// </summary>
		public Flowable MatchZeroValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)VbMemberAtoms.ZeroValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchTransparentId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.IdRef);
			if (exp != null)
			{
				return MatchTransparentIdArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTransparentIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs one argument equal to the VbTransparentName atom and binds nothing.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)VbMemberAtoms.VbTransparentName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchAppearanceAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp);
			if (exp != null)
			{
				return MatchAppearanceAssignArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first operand must be a DotRef; each frame from that match is extended through
		/// AppearanceAssignValueLabel with the remaining operand.
		/// </summary>
		public Flowable MatchAppearanceAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable firstMatch = MatchAppearanceAssignDot(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return firstMatch.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, AppearanceAssignValueLabel, state));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchAppearanceAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand may follow the target, so the assignment has exactly two
			// operands; that operand binds as SymbolZ, which EvalBorderStyleValue reads.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchAppearanceAssignDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp != null)
			{
				return MatchAppearanceAssignDotArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchAppearanceAssignDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Read-form matcher: any two-argument DotRef matches, because the member name in Y is not
		/// compared with anything.
		/// </summary>
		public Flowable MatchAppearanceDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp != null)
			{
				return MatchAppearanceDotArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchAppearanceDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		// ColumnWidth

		public Flowable BindColumnWidthArgs(Compound exp, Environment env, Globals globals)
		{
			// Binds Expression only when args has exactly one element.
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvalColumnWidth(Environment env, Globals globals)
		{
			return EvalColumnWidthBody(env, globals);
		}

		/// <summary>
		/// Tries three forms in order: a call of a dot expression, an assignment of a numeric
		/// value, and any other assignment. The numeric form must come before the general one,
		/// because the general matcher accepts every two-operand assignment, numbers included.
		/// </summary>
		public Flowable EvalColumnWidthBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Frame emptyFrame = PairFrame.nil;
			Flowable match = MatchColumnWidthCall(expression, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcallOp = env.lookupVariable(UpgradeSymbols.FuncallOp);
				Flowable member = BuildColumnWidthMember(env, globals);
				// In the call form, FuncallOp gets the one-element list holding X'.ColumnWidth, so
				// the resulting call carries no arguments.
				return funcallOp.apply(member.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			}
			match = MatchColumnWidthNumericAssign(expression, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
				Flowable member = BuildColumnWidthMember(env, globals);
				// A numeric value goes through MapHorizontalTwips with Z as bound, without
				// ResArrow.
				Flowable width = env.lookupVariable(UpgradeSymbols.MapHorizontalTwips).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				return assignOp.apply(member.crossCons(width.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			match = MatchColumnWidthAssign(expression, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
				Flowable member = BuildColumnWidthMember(env, globals);
				Flowable funcallOp = env.lookupVariable(UpgradeSymbols.FuncallOp);
				Flowable twipsIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
				// Any other value is wrapped in a call of the TwipsToPixelsYName identifier with
				// ResArrow of Z as its argument, and that call is what gets assigned.
				Compound twipsArgs = VbMemberAtoms.CompoundSlot092;
				if (twipsArgs == null)
				{
					twipsArgs = new Compound((Sexp)VbMemberAtoms.TwipsToPixelsYName, (Compound)Compound.nil);
					VbMemberAtoms.CompoundSlot092 = twipsArgs;
				}
				Flowable twipsFunction = twipsIdOp.apply(twipsArgs, (Flowable)null, globals);
				Flowable value = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				Flowable width = funcallOp.apply(twipsFunction.crossCons(value.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				return assignOp.apply(member.crossCons(width.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// All three forms share this builder, which returns DotOp over (ResArrow of X,
		/// IdOp(ColumnWidthName)) using the cached ColumnWidth compound.
		/// </summary>
		private Flowable BuildColumnWidthMember(Environment env, Globals globals)
		{
			Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
			Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
			Compound columnWidthArgs = VbMemberAtoms.CompoundSlot093;
			if (columnWidthArgs == null)
			{
				columnWidthArgs = new Compound((Sexp)VbMemberAtoms.ColumnWidthName, (Compound)Compound.nil);
				VbMemberAtoms.CompoundSlot093 = columnWidthArgs;
			}
			return dotOp.apply(target.crossCons(idOp.apply(columnWidthArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Matches the general assignment (AmpAssignOp (DotRef X Y) Z) for any Z.
		/// </summary>
		public Flowable MatchColumnWidthAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp);
			if (exp != null)
			{
				return MatchColumnWidthAssignArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable firstMatch = MatchColumnWidthAssignDot(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				// ColumnWidthAssignValueLabel resumes in MatchColumnWidthAssignValue with the
				// operands after the target.
				return firstMatch.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, ColumnWidthAssignValueLabel, state));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand may remain, and it binds as SymbolZ.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthAssignDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp != null)
			{
				return MatchColumnWidthAssignDotArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthAssignDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Has the same shape as MatchColumnWidthAssign, but the value operand must also pass
		/// NumberPredicate.
		/// </summary>
		public Flowable MatchColumnWidthNumericAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp);
			if (exp != null)
			{
				return MatchColumnWidthNumericAssignArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthNumericAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable firstMatch = MatchColumnWidthNumericAssignDot(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				// ColumnWidthNumericAssignRestLabel resumes in MatchColumnWidthNumericAssignRest,
				// which binds the value and tests it.
				return firstMatch.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, ColumnWidthNumericAssignRestLabel, state));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthNumericAssignRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The value is bound before it is tested, because IsNumericValue reads SymbolZ
				// from the frame.
				return FilterNumericValue(BindColumnWidthValue(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Keeps the match frame only if NumberPredicate of Z is not Globals.FALSE. An empty test
		/// result fails. A result with several values is filtered through flatmap under
		/// NumericCheckLabel, which yields the frame once for each non-false value. A singleton
		/// result is compared directly with Globals.FALSE.
		/// </summary>
		public Flowable FilterNumericValue(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// matchresult is cast to Frame and adjoined whole, so it must itself be a Frame
			// object.
			Flowable test = IsNumericValue(env.adjoin((Frame)(object)matchresult), globals);
			if (test == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			if (!test.isSingletonStream())
			{
				// The saved frame is what NumericCheckLabel returns for each passing test value.
				object[] state = new object[] { matchresult };
				return test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, NumericCheckLabel, state));
			}
			if ((object)test == Globals.FALSE)
			{
				return KStream.theEmptyStream;
			}
			return matchresult;
		}

		/// <summary>
		/// Applies NumberPredicate to the one-element list (Z); the result is handled by
		/// FilterNumericValue, whether it holds one value or several.
		/// </summary>
		public Flowable IsNumericValue(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.NumberPredicate).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds SymbolZ to the operand without any test and leaves filtering to
		/// FilterNumericValue.
		/// </summary>
		public Flowable BindColumnWidthValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, (Flowable)exp));
			return cframe;
		}

		public Flowable MatchColumnWidthNumericAssignDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp != null)
			{
				return MatchColumnWidthNumericAssignDotArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthNumericAssignDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the call form (CallRef (DotRef X Y)) with no parameter list.
		/// </summary>
		public Flowable MatchColumnWidthCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.CallRef);
			if (exp != null)
			{
				return MatchColumnWidthCallArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The CallRef must have exactly one argument, the dot expression; a second argument,
			// such as a parameter list, makes this form fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchColumnWidthCallDot(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp != null)
			{
				return MatchColumnWidthCallDotArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchColumnWidthCallDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same two-argument rule as the other dot matchers: SymbolX and SymbolY are bound and
			// the member name is not checked.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
