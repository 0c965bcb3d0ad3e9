/*
 * Rewrites s-expressions that represent VB code, using one of four rules chosen by closureid. Each
 * rule first matches the argument list against a fixed shape. A match collects its bindings in a
 * Frame; a mismatch yields KStream.theEmptyStream. On a match, apply adjoins the frame to the
 * captured environment, and a builder method looks up helper closures and symbols there to
 * construct the replacement expression. On a mismatch, apply returns the empty stream for
 * CallXOperator, returns a SymbolAtom unchanged, and throws OutOfTheLanguageException for anything
 * else. Rule 2 rebuilds a sub declaration with sender and event-args parameters, rule 1 wraps a
 * body with cancel handling, and rules 0 and 3 pass a newly constructed ColArgs object to
 * ChangeCallEventParams.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	[Serializable]
	public class JoinClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs; getcopy carries it into each copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The constructor ignores globals, so getcopy can pass null.
		/// </summary>
		public JoinClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable arguments = null;
			bool testanswer;
			switch(closureid)
			{
				// Rule 3 needs a one-element argument list, whose element is bound to Exp.
				case 3:
					arguments = BindUnaryArgument(args, this.env, globals);
					testanswer = arguments == KStream.theEmptyStream;
					if (! testanswer)
					{
						result = DefineAndApply(env.adjoin((Frame)arguments.getHead()), globals);
					}
					break;
				case 2:
					arguments = EvaluateHead(args, this.env, globals);
					testanswer = arguments == KStream.theEmptyStream;
					if (! testanswer)
					{
						// For CallXOperator, every frame in the arguments stream is rewritten
						// through flatmap; otherwise only the first frame is used.
						testanswer = exp == SymbolTable2.CallXOperator;
						if (! testanswer)
						{
							result = SolveAndForce(env.adjoin((Frame)arguments.getHead()), globals);
						}
						else
						{
							// Label 0 and globals in the state array match the call override
							// below, which adjoins each frame and runs SolveAndForce.
							result = arguments.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{globals})));
						}
					}
					break;
				// Rule 1 needs exactly three arguments: EventParamName, Args and Body.
				case 1:
					arguments = BindThreeArguments(args, this.env, globals);
					testanswer = arguments == KStream.theEmptyStream;
					if (! testanswer)
					{
						result = ContinueSolve(env.adjoin((Frame)arguments.getHead()), globals);
					}
					break;
				// Rule 0 matches and builds exactly as rule 3 does.
				case 0:
					arguments = BindSingleSymbol(args, this.env, globals);
					testanswer = arguments == KStream.theEmptyStream;
					if (! testanswer)
					{
						result = DefineSymbolValue(env.adjoin((Frame)arguments.getHead()), globals);
					}
					break;
				// Any other id leaves arguments null, so the fallback below is skipped and null is
				// returned.
				default: break;

			}
			// Reached with the empty stream only when the selected rule's pattern did not match.
			testanswer = arguments == KStream.theEmptyStream;
			if (testanswer)
			{
				testanswer = exp == SymbolTable2.CallXOperator;
				if (testanswer)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					testanswer = exp is SymbolAtom;
					if (testanswer)
					{
						result = exp;
					}
					else
					{
						// Anything that is neither CallXOperator nor a symbol cannot be left
						// unrewritten.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public Flowable BindUnaryArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The test passes only for a list of exactly one element: (a) binds Exp to a, while ()
			// and (a b) give the empty stream.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ColArgs to a new object built from the constructor of the cached type compound
		/// plus a Param call, then passes Exp and ColArgs to ChangeCallEventParams.
		/// </summary>
		public Flowable DefineAndApply(Environment env, Globals globals)
		{
			Environment target = env;
			SymbolAtom _trigger_trans = SymbolTable2.ColArgs;
			Flowable newKeyword = env.lookupVariable(SymbolTable2.NewKeyword);
			Flowable constructorKeyword = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound typeCompound;
			// The one-element type compound is built on first use and kept in a static slot shared
			// by every instance and by DefineSymbolValue.
			if (CachedCompounds.EventCompoundSlot52 != null) typeCompound = CachedCompounds.EventCompoundSlot52; else
			{
				typeCompound = new Compound(CachedCompounds.CellMouseEventArgsTypeName, Compound.nil);
				CachedCompounds.EventCompoundSlot52 = typeCompound;
			}
			((Sexp)target.defineVariable(_trigger_trans, newKeyword.apply(constructorKeyword.apply(typeCompound, null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons(Compound.nil)), null, globals);
		}
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Same one-element test as BindUnaryArgument; the single element must then be a
			// VbSubDeclKeyword call.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckFunctorCall(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from WfeHelper counts as a match; it is cast to Compound and its
			// cdr is taken as the call's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return BindSevenArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly seven arguments are bound in order to Modifiers, Type, MethodName, Args,
			// Imps, Body and HandlesName; any other count fails the match.
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Modifiers, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.MethodName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Imps, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.HandlesName, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable SolveAndForce(Environment env, Globals globals)
		{
			// Body is replaced first by a Seq of RubyEventSelChangeParameterCorrection applied to
			// EventArgsName, Args and the old Body, and is forced. This must come first because
			// the next line reads Body back.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventSelChangeParameterCorrection).apply(CachedCompounds.EventArgsName.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			// The result is a Seq holding ChangeRubyEventParamsToWfcEvents applied to two items: a
			// Segment of two VbArg parameters (sender and event args, each with FALSE and a
			// constructor), and the VbSubDeclKeyword call rebuilt from the seven bindings.
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(Compound.nil), null, globals).crossCons(CachedCompounds.EventSenderName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(Compound.nil), null, globals).crossCons(CachedCompounds.EventArgsName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Three elements are bound in order; a list such as (p a b c) gives the empty stream.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.EventParamName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ContinueSolve(Environment env, Globals globals)
		{
			return ExpandSegments(env, globals);
		}
		public Flowable ExpandSegments(Environment env, Globals globals)
		{
			// Only the head of the Args value is inspected, for a cancel parameter.
			Sexp p = env.lookupVariable(SymbolTable2.Args).getHead();
			Flowable current_stream = null;
			Frame found = PairFrame.nil;
			// On a match, the F1, Type1 and Cancel bindings are added to the environment before
			// the wrapper is built.
			if ((current_stream = MatchSegmentAtom(p, found, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)current_stream.getHead());
				// Builds a Segment made of a DeclareCancelParam for Cancel, then Body, then a
				// CallCancelEditIfCancelParam for Cancel.
				return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.DeclareCancelParam).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.CallCancelEditIfCancelParam).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
			}
			// Without a cancel parameter, the head of PairFrame.nil is adjoined instead, and Body
			// alone is wrapped in a Segment.
			current_stream = PairFrame.nil;
			env = env.adjoin((Frame)current_stream.getHead());
			return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.Body).crossCons(Compound.nil), null, globals);
		}
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom can match; its segment value is then checked as a list.
			if (exp is SegmentAtom)
			{
				return MatchFirstSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment must hold exactly one element, and that element must be a VbArgKeyword
			// call.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchSegmentFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// As in CheckFunctorCall, a non-null check result is cast to Compound and its cdr is
			// taken as the VbArg arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.VbArgKeyword)) != null)
			{
				return BindSegmentArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A VbArg with exactly three arguments binds F1, Type1 and Cancel in that order.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F1, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type1, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Cancel, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Performs the same steps as DefineAndApply and uses the same cached type compound, so
		/// both rules yield the same rewrite for a matched Exp.
		/// </summary>
		public Flowable DefineSymbolValue(Environment env, Globals globals)
		{
			Environment target = env;
			SymbolAtom _trigger_trans = SymbolTable2.ColArgs;
			Flowable newKeyword = env.lookupVariable(SymbolTable2.NewKeyword);
			Flowable constructorKeyword = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound typeCompound;
			if (CachedCompounds.EventCompoundSlot52 != null) typeCompound = CachedCompounds.EventCompoundSlot52; else
			{
				typeCompound = new Compound(CachedCompounds.CellMouseEventArgsTypeName, Compound.nil);
				CachedCompounds.EventCompoundSlot52 = typeCompound;
			}
			((Sexp)target.defineVariable(_trigger_trans, newKeyword.apply(constructorKeyword.apply(typeCompound, null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons(Compound.nil)), null, globals);
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			if (label == 0)
			{
				// Each frame from rule 2's flatmap is adjoined to the captured environment, and
				// the result is stored in the static InternalFunction.addjoinresult before use.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				// state[0] holds the Globals passed when the function was created in apply; any
				// label other than 0 returns null.
				result = SolveAndForce(InternalFunction.addjoinresult, (Globals)state[0]);
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule id but uses the given environment; null globals is enough
			// because the constructor does not read them.
			return new JoinClosure(closureid, env, null);
		}
	}
}
