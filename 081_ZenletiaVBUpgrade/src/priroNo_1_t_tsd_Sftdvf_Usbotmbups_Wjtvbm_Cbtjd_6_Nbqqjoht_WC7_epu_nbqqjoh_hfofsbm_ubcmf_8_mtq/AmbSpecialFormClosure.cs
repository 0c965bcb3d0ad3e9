/*
 * Builds closures for a Lisp-style term-rewriting runtime, where each instance's id picks the
 * argument binder and body that apply runs. Most bodies match a term held in Expression or Expr
 * against nested functor shapes such as CallAmp, DotAmp, AssignAmp and ParamListAmp. The matched
 * parts go into frames, which are adjoined to the environment, and the result is built by calling
 * functions looked up by symbol there. Multi-step matchers pass each partial frame to the next
 * step by flatmap over a GenericInternalFunction that calls back into call with a label and a
 * state array, so the labels and call's switch must agree. A failed step returns
 * KStream.theEmptyStream, and apply turns a failed argument binding into an empty stream, the
 * symbol itself, or an OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	/// <summary>
	/// A closure atom whose behavior is fixed by closureid. Ids 0, 1, 2 and 5 take one argument and
	/// run a body on it. Ids 3 and 4 take none; they are created inside EvaluateConditional and
	/// capture its environment so they can build a result later. Instances are marked serializable,
	/// and getcopy rebinds one to another environment while keeping its id.
	/// </summary>
	[Serializable()]
	public class AmbSpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Binder for closure id 5. The argument list must hold exactly one element: it must be
		/// non-nil and its cdr must be nil. For args (a) the result is a fresh frame {X = a}. For
		/// () or (a b) it returns theEmptyStream, which apply treats as an argument mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Starts from the empty PairFrame, so the returned frame holds only the X binding and
			// nothing from any caller.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returnValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				returnValue = returnValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return returnValue;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure id 5. It calls the function bound to MapTagProperty with a one-element
		/// list holding X, which BindFirstArgument bound through the adjoined frame. The exp
		/// argument of that apply is passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return env.lookupVariable(LispSymbols.MapTagProperty).apply(env.lookupVariable(LispSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Binder for closure id 2, with the same one-element rule as BindFirstArgument but binding
		/// Expression. EvaluateConditional later reads that binding, so the symbol name must stay
		/// in step with it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returnValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				returnValue = returnValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return returnValue;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure id 2. It forwards unchanged to EvaluateConditional with the environment
		/// that apply built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return EvaluateConditional(env, globals);
		}
		/// <summary>
		/// Takes the first value of Expression and tries three shapes in a fixed order: (CallAmp
		/// (DotAmp X Y) (ParamListAmp Width Height) rest...), then (DotAmp X Y), then (AssignAmp
		/// (DotAmp X Y) Z). The first matcher that does not return theEmptyStream decides the
		/// result. Only the head of its stream, the first frame, is used, so any other frames it
		/// could yield are ignored.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// The term to classify is the head of whatever Expression is bound to, not the binding
			// itself.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp initializeByConditionalVar_2 = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_5 = null;
			// Every shape test starts from this same empty frame, so a failed attempt leaves no
			// bindings behind for the next one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initializeByConditionalVar_4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Shape one is the CallAmp form. On success the frame holds X, Y, Width, Height and
			// Rest, bound by the chain MatchIfTail, MatchOperandList and EvaluateOperands.
			if (!(((object) (initializeByConditionalVar_5 = MatchIfForm(initializeByConditionalVar_2, initializeByConditionalVar_4, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Adjoining the matched frame is what lets EvaluateDefinitions, and the
				// ResolveDefinition calls it makes, look up Width, Height and X.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializeByConditionalVar_5.getHead()));
				return EvaluateDefinitions(env, globals);
			}
			else if (!(((object) (initializeByConditionalVar_5 = MatchTwoArgumentForm(initializeByConditionalVar_2, initializeByConditionalVar_4, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Shape two is a bare (DotAmp X Y) with exactly two operands. Its frame, holding X
				// and Y, is adjoined before any lookup below.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializeByConditionalVar_5.getHead()));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_17 = null;
				// Inverts IsDesignMode. Any head other than Globals.FALSE yields FALSE, and FALSE
				// yields TRUE. The next test therefore takes its first branch exactly when
				// IsDesignMode is FALSE.
				if (((object) env.lookupVariable(LispSymbols.IsDesignMode).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_19 = null;
					initializeByConditionalVar_19 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					initializeByConditionalVar_17 = initializeByConditionalVar_19;
				}
				else
				{
					initializeByConditionalVar_17 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_16 = null;
				// Picks between logging the form and building its replacement directly, based on
				// the inverted flag computed just above.
				if (((object) initializeByConditionalVar_17.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					// Used when IsDesignMode is FALSE. It calls LogWasNotUpgraded with three
					// arguments: the cached atom z1233795, a rebuilt DotAmp(X, Y) term, and a new
					// closure with id 3 capturing this environment. Applying that closure to no
					// arguments runs EvaluateSingleOperand, which builds the same term as the
					// other branch. The logger thus receives the replacement as a deferred
					// computation.
					initializeByConditionalVar_16 = env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233795).crossCons(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.AmbSpecialFormClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else
				{
					// Used when IsDesignMode is not FALSE. It builds DotKeyword(ResArrow(X),
					// IdKeyword(m233796)) at once. m233796 is a static field on CachedLists,
					// filled on first use with a one-element list holding z1233795 and reused
					// afterwards. EvaluateSingleOperand and the shape-three code read the same
					// field.
					initializeByConditionalVar_16 = env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233795), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				// Returns whichever of the two results was built. No further shape is tried once
				// shape two has matched.
				return initializeByConditionalVar_16;
			}
			else if (!(((object) (initializeByConditionalVar_5 = MatchAssertionForm(initializeByConditionalVar_2, initializeByConditionalVar_4, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Shape three is (AssignAmp (DotAmp X Y) Z): the DotAmp part has exactly two
				// operands and it is followed by exactly one operand, which is bound to Z.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializeByConditionalVar_5.getHead()));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_32 = null;
				// Same inversion as for shape two, so the logging branch runs only when
				// IsDesignMode is FALSE.
				if (((object) env.lookupVariable(LispSymbols.IsDesignMode).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_34 = null;
					initializeByConditionalVar_34 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					initializeByConditionalVar_32 = initializeByConditionalVar_34;
				}
				else
				{
					initializeByConditionalVar_32 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_15 = null;
				if (((object) initializeByConditionalVar_32.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					// Logging branch for shape three. LogWasNotUpgraded receives the z1233795
					// atom, a rebuilt AssignAmp(DotAmp(X, Y), Z) term, and a new closure with id
					// 4. That closure's body, EvaluateSequenceTail, produces the same assignment
					// term as the branch below.
					initializeByConditionalVar_15 = env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233795).crossCons(env.lookupVariable(LispSymbols.AssignAmp).apply(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Z).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.AmbSpecialFormClosure(4, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else
				{
					// Builds AssignKeyword(DotKeyword(ResArrow(X), IdKeyword(m233796)),
					// ResArrow(Z)). The left side is the same term shape two produces, and the
					// right side is ResArrow applied to Z.
					initializeByConditionalVar_15 = env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233795), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Z).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				return initializeByConditionalVar_15;
			}
			else
			{
				// No shape matched. The result is the empty list Compound.nil, not theEmptyStream,
				// so callers see an ordinary empty value rather than a failed match.
				initializeByConditionalVar_5 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Body of closure id 4, created during shape three. It reads X and Z from the environment
		/// captured when that closure was constructed, and builds the same assignment term as the
		/// design-mode branch of EvaluateConditional.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233795), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Z).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Matches a term whose functor is AssignAmp. wfeFunctorCheckExpression returns null for
		/// any other term, and in that case this returns theEmptyStream. On a match, only the
		/// operands (the cdr) are passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp)) != null)
			{
				return MatchAssertionArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty operand list fails. Otherwise the first operand must match (DotAmp X Y), and
		/// each frame that produces is passed through call with label 6 to BindSecondArgument on
		/// the operands left over.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The state array order {rest, env, globals} must match the casts of state[0],
				// state[1] and state[2] in call. The frame produced by MatchSecondForm arrives
				// there as arg.
				return MatchSecondForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new System.Object [] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 6. Exactly one operand must remain, and it is bound to Z. The
		/// binding is added to the incoming frame rather than a fresh one, so X and Y from the
		/// DotAmp match are kept. For leftovers (z) the frame gains Z = z. For () or (z w) it
		/// returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Z, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Functor test for the inner DotAmp of the AssignAmp shape. It hands the DotAmp's operands
		/// to BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands and binds the first to X and the second to Y on the given
		/// frame. For (DotAmp a b), operands (a b) give {X = a, Y = b}. One operand or three give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure id 3, created during shape two of EvaluateConditional. It builds
		/// DotKeyword(ResArrow(X), IdKeyword(m233796)) from the X in the captured environment,
		/// filling the shared m233796 list on first use.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233795), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233796), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Shape-two test in EvaluateConditional. The term's functor must be DotAmp, and its
		/// operands go to BindPairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgumentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return BindPairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-operand rule as BindPairArguments: the first operand is bound to X and the
		/// second to Y. Any other count returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs after shape one matched, with X, Width and Height in env. It first defines W from
		/// ResolveSecondDefinition, which uses Width, and then H from ResolveDefinition, which uses
		/// Height, forcing all solutions of each definition in turn. The two definitions must exist
		/// before the final call, which looks up W and H by name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.W, ResolveSecondDefinition(env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(LispSymbols.H, ResolveDefinition(env, globals))).forceAllSolutions();
			// Calls the function bound to CallKeyword with five arguments: DotKeyword(ResArrow(X),
			// IdKeyword(m233792)), IdKeyword over the cached list z1233689, IdKeyword over the
			// cached list z1233665, then the values of W and H. Each cached list is built lazily
			// on first use, from its paired atom, as a one-element list.
			return env.lookupVariable(LispSymbols.CallKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233792 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233792 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233791), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233792), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1233689 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1233689 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m233688), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1233689), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1233665 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1233665 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m233664), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1233665), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.W).crossCons(env.lookupVariable(LispSymbols.H).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Evaluates ResArrow on Height and matches the first value against (FuncallKeyword
		/// (IdKeyword z1233785) X). On a match it returns that inner X. If the first test fails, it
		/// builds a FuncallKeyword term around Height instead. An OutOfTheLanguageException is
		/// thrown only if the second step also yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// The match runs on the evaluated form of Height, not on its raw binding. Only the
			// head, the first value, is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp initializeByConditionalVar_36 = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Height).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_43 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initializeByConditionalVar_42 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object) (initializeByConditionalVar_43 = MatchDefinitionForm(initializeByConditionalVar_36, initializeByConditionalVar_42, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// The matched frame is adjoined so that the lookup of X below returns the operand
				// bound by BindDefinitionName, not an X from the surrounding shape-one match.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializeByConditionalVar_43.getHead()));
				return env.lookupVariable(LispSymbols.X);
			}
			else if (!(((object) (initializeByConditionalVar_43 = ExtendFrameWithExpression(initializeByConditionalVar_36, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Fallback step. ExtendFrameWithExpression binds Else to the evaluated term
				// without testing it, so any term that failed the first pattern reaches this
				// branch.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializeByConditionalVar_43.getHead()));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_39 = null;
				// Builds FuncallKeyword(IdKeyword(z1232637), ForceType(SingleAmp(), Height)).
				// SingleAmp is applied to an empty argument list, and ForceType receives its
				// result followed by the raw Height value, not the ResArrow result examined above.
				initializeByConditionalVar_39 = env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1232637 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1232637 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m232636), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1232637), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.SingleAmp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Height).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				return initializeByConditionalVar_39;
			}
			else
			{
				// Thrown with the cached value m232740 as its payload when neither step produced a
				// frame.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CachedLists.m232740));
			}
		}
		/// <summary>
		/// Adds a single Else binding for the given term to the incoming frame. It performs no test
		/// on the term and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Else, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr)));
			return cframe;
		}
		/// <summary>
		/// Requires the functor FuncallKeyword, then checks the operands with MatchDefinitionTail.
		/// Any other term returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.FuncallKeyword)) != null)
			{
				return MatchDefinitionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty operand list fails. Otherwise the first operand must be an accepted IdKeyword
		/// form, and each resulting frame goes through call with label 5 to BindDefinitionName on
		/// the remaining operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchNameForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object [] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 5. Exactly one operand must remain, and it is bound to X on the
		/// incoming frame. Zero or two remaining operands give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the functor IdKeyword and passes its operands to CheckEmptyDefinition. It adds
		/// no bindings of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdKeyword)) != null)
			{
				return CheckEmptyDefinition(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one operand that is equalp to the cached value z1233785, and returns the
		/// frame unchanged. Thus (IdKeyword v) passes only when v equals that value, and an empty
		/// list or a second operand fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(CachedLists.z1233785)))))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Mirror of ResolveDefinition for Width. It evaluates ResArrow on Width and matches
		/// (FuncallKeyword (IdKeyword z1233775) X), returning X on a match. Otherwise it builds
		/// FuncallKeyword(IdKeyword(z1232633), ForceType(SingleAmp(), Width)), and throws only if
		/// that fallback frame is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Only the first value of the evaluated Width is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp initializeByConditionalVar_52 = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Width).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_59 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initializeByConditionalVar_58 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object) (initializeByConditionalVar_59 = MatchBodyForm(initializeByConditionalVar_52, initializeByConditionalVar_58, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializeByConditionalVar_59.getHead()));
				// Returns the X bound by BindBodyName from the adjoined frame.
				return env.lookupVariable(LispSymbols.X);
			}
			else if (!(((object) (initializeByConditionalVar_59 = ExtendFrameWithExpr(initializeByConditionalVar_52, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Reached for any term that fails the first pattern, since ExtendFrameWithExpr
				// performs no test on it.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializeByConditionalVar_59.getHead()));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_55 = null;
				// The fallback wraps the raw Width value, not the ResArrow result, with SingleAmp
				// applied to no arguments.
				initializeByConditionalVar_55 = env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1232633 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1232633 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m232632), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.z1232633), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.SingleAmp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.Width).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				return initializeByConditionalVar_55;
			}
			else
			{
				// Same exception and payload as in ResolveDefinition.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CachedLists.m232740));
			}
		}
		/// <summary>
		/// Identical in effect to ExtendFrameWithExpression: it binds Else to the term on the
		/// incoming frame and returns that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Else, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr)));
			return cframe;
		}
		/// <summary>
		/// Requires the functor FuncallKeyword and passes the operands to MatchBodyTail. Other
		/// terms return theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.FuncallKeyword)) != null)
			{
				return MatchBodyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty operand list fails. Otherwise the first operand must pass MatchBodyNameForm,
		/// and each resulting frame continues through call with label 4 to BindBodyName on the
		/// remaining operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchBodyNameForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object [] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 4. Exactly one operand must remain, and it is bound to X on the
		/// incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodyName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the functor IdKeyword, with CheckEmptyBody as the operand test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyNameForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdKeyword)) != null)
			{
				return CheckEmptyBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one operand equalp to the cached value z1233775, without adding
		/// bindings. Any other operand list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(CachedLists.z1233775)))))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// First shape in EvaluateConditional: the functor must be CallAmp, and MatchIfTail checks
		/// the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAmp)) != null)
			{
				return MatchIfTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first operand must be (DotAmp X Y). Each frame from that match continues through
		/// call with label 3 to MatchOperandList on the remaining operands. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchQuoteForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object [] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 3. The next operand must be (ParamListAmp Width Height), and each
		/// resulting frame continues through call with label 2 to EvaluateOperands on whatever is
		/// left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchLeadingForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object [] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 2. It passes the remaining operands as both arguments to
		/// BindSegmentAtom. It never fails, so any number of trailing operands, including none,
		/// completes shape one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Binds Rest to a SegmentAtom that spans from the first remaining operand to the end
			// of the list. Given leftovers (p q), Rest covers p and q. With no leftovers, the
			// segment is built from Compound.nil.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		/// <summary>
		/// Requires the functor ParamListAmp and hands its operands to BindTwoSymbols.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAmp)) != null)
			{
				return BindTwoSymbols(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two operands are required, bound in order to Width and then Height. These two
		/// names are the ones ResolveSecondDefinition and ResolveDefinition later look up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoSymbols(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Width, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Height, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// DotAmp test for the first operand of the CallAmp shape, with BindQuotedPair binding its
		/// two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuoteForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return BindQuotedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-operand rule again: the first is bound to X and the second to Y on the incoming
		/// frame. Any other count returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuotedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binder for closure id 1. The argument list must have exactly one element, which is bound
		/// to Expression in a fresh frame. Any other argument count returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLambdaFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returnValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				returnValue = returnValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return returnValue;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure id 1. It forwards to EvaluateLetBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLetForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return EvaluateLetBody(env, globals);
		}
		/// <summary>
		/// Matches the first value of Expression against the single shape (CallAmp (DotAmp X Y)
		/// (ParamListAmp) TRUE). On a match it calls the CallKeyword function with one argument,
		/// DotKeyword(ResArrow(X), IdKeyword(m233752)). Otherwise it returns Compound.nil. Only the
		/// first frame of the match is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLetBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp initializeByConditionalVar_62 = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_65 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initializeByConditionalVar_64 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object) (initializeByConditionalVar_65 = MatchLetForm(initializeByConditionalVar_62, initializeByConditionalVar_64, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Adjoining the frame exposes the X bound by BindLetPair to the lookups in the
				// call below.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializeByConditionalVar_65.getHead()));
				return env.lookupVariable(LispSymbols.CallKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233752 == null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233752 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233751), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.CachedLists.m233752), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// On no match, the result is the empty list Compound.nil rather than
				// theEmptyStream.
				initializeByConditionalVar_65 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Requires the functor CallAmp and checks the operands with MatchLetTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAmp)) != null)
			{
				return MatchLetTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty list fails. Otherwise the first operand must be (DotAmp X Y), and each
		/// resulting frame continues through call with label 1 to MatchLetOperands on the remaining
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchLetName(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object [] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 1. The next operand must be a ParamListAmp form with no operands,
		/// and each resulting frame continues through call with label 0 to CheckEmptyLet on the
		/// remaining operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchFailureForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object [] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 0. Exactly one operand must remain, and it must be equalp to
		/// Globals.TRUE. The frame passes unchanged, so the whole let shape binds only X and Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyLet(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the functor ParamListAmp and delegates the operand check to CheckEmptyFailure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFailureForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAmp)) != null)
			{
				return CheckEmptyFailure(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when there are no operands: (ParamListAmp) passes and (ParamListAmp a)
		/// fails. The frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyFailure(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the functor DotAmp for the first operand of the let shape, with BindLetPair
		/// binding its operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return BindLetPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two operands, bound to X and then Y. Any other count returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binder for closure id 0. The argument list must have exactly one element, which is bound
		/// to Expr in a fresh frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returnValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				returnValue = returnValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return returnValue;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure id 0. It calls the MapScale function with two arguments: the value of
		/// Expr and the cached atom z1233735.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisplayForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return env.lookupVariable(LispSymbols.MapScale).apply(env.lookupVariable(LispSymbols.Expr).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233735).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Continuation entry used by the flatmap steps of the matchers. label selects the next
		/// step, state[0] is the operand list still to match, state[1] and state[2] are the env and
		/// globals captured when the step was built, and arg is the frame produced by the previous
		/// step. Each label here must equal the number passed to the GenericInternalFunction in the
		/// matcher that schedules it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retPorcompiler = null;
			// Labels 6, 5 and 4 finish the AssignAmp shape and the two FuncallKeyword shapes.
			// Labels 3 and 2 continue the CallAmp shape of EvaluateConditional, and labels 1 and 0
			// continue the let shape.
			switch(label)
			{
			case 6:
				retPorcompiler = BindSecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				 break;
			case 5:
				retPorcompiler = BindDefinitionName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				 break;
			case 4:
				retPorcompiler = BindBodyName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				 break;
			case 3:
				retPorcompiler = MatchOperandList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				 break;
			case 2:
				retPorcompiler = EvaluateOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				 break;
			case 1:
				retPorcompiler = MatchLetOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				 break;
			case 0:
				retPorcompiler = CheckEmptyLet((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				 break;
			default:
				break;
			}
			return retPorcompiler;
		}
		
		/// <summary>
		/// Selects the body apply runs. Id 0 runs EvaluateDisplayForm, 1 runs EvaluateLetForm, 2
		/// runs EvaluateDispatch and 5 runs ApplyToEmptyArguments. Ids 3 and 4 are the no-argument
		/// closures made in EvaluateConditional for the logging branches.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored. Only env reaches the base class, and apply later adjoins frames
		/// to that env.
		/// </summary>
		public AmbSpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{ closureid = cid;}
		
		/// <summary>
		/// Runs the binder for this closure's id on args and, if it yields a frame, evaluates the
		/// matching body in env extended by that frame. The exp parameter is used only when the
		/// arguments do not fit.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializeByConditionalVar_100 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch(closureid)
			{
			case 4:
				
				// Ids 4 and 3 accept only an empty argument list. Any argument leaves bindings
				// equal to theEmptyStream, which sends control to the fallback below.
				if (((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Adjoins the empty PairFrame, so the body sees the captured environment with
					// nothing added. X and Z there come from the EvaluateConditional call that
					// created this closure.
					initializeByConditionalVar_100 = EvaluateSequenceTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
				}
				else
				{
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 3:
				
				if (((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					initializeByConditionalVar_100 = EvaluateSingleOperand(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
				}
				else
				{
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 5:
				
				// Ids 5, 2, 1 and 0 each need exactly one argument. A binder result of
				// theEmptyStream skips the body and leads to the fallback below.
				bindings = BindFirstArgument(args, env, globals);
				if (!(((object) bindings == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					initializeByConditionalVar_100 = ApplyToEmptyArguments(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
				}
				break;
			case 2:
				
				bindings = BindFirstOperand(args, env, globals);
				if (!(((object) bindings == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					initializeByConditionalVar_100 = EvaluateDispatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
				}
				break;
			case 1:
				
				bindings = BindLambdaFirst(args, env, globals);
				if (!(((object) bindings == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					initializeByConditionalVar_100 = EvaluateLetForm(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
				}
				break;
			case 0:
				
				bindings = BindFirstSymbol(args, env, globals);
				if (!(((object) bindings == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					initializeByConditionalVar_100 = EvaluateDisplayForm(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
				}
				break;
			default:
				break;
			}
			// Fallback for arguments that did not fit the binder. If exp is the CallXOperator
			// symbol, the result is theEmptyStream. If exp is any other symbol atom, that symbol
			// is returned as the result. Anything else raises OutOfTheLanguageException carrying
			// exp.
			if (((object) bindings == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (((object) exp == (object) LispSymbols.CallXOperator))
				{
					initializeByConditionalVar_100 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						return exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Holds the body's result, or theEmptyStream when the fallback chose it.
			return initializeByConditionalVar_100;
		}
		
		/// <summary>
		/// Makes a closure with the same id bound to the given environment. Passing null for
		/// globals has no effect, because the constructor does not keep that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq.AmbSpecialFormClosure(closureid, env, null);
		}
		
	}
}
