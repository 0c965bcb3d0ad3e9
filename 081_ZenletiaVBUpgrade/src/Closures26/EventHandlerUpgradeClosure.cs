/*
 * Implements four rewrite rules as one closure atom, and apply picks the rule by closureid. The
 * rules are: 3 for rename, 2 for renaming calls, 1 for replacing calls, and 0 for turning a
 * matching Sub declaration into a declaration with sender and paint-event-args parameters. Each
 * rule first runs a matcher that binds argument parts into a Frame, or yields
 * KStream.theEmptyStream on failure. On success the rule's body runs in env adjoined with that
 * frame. With the CallX operator, rules 2 and 0 flatmap over every match and re-enter through call
 * with labels 2 and 1. Label 0 of call continues the Sub-declaration match once the Void part has
 * matched.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures26
{
	[Serializable]
	public class EventHandlerUpgradeClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the rule that apply runs; getcopy keeps it, so a copy bound to another
		/// environment runs the same rule.
		/// </summary>
		public int closureid = 0;
		public EventHandlerUpgradeClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable marg = null;
			switch(this.closureid)
			{
				// Rule 3 binds the three arguments and then simply returns the third one, the
				// expression, as it was given.
				case 3:
					marg = MatchRenameArgs(args, this.env, globals);
					if (marg != KStream.theEmptyStream)
					{
						result = RenameBody((this.env.adjoin((Frame)marg.getHead())),globals);
					}
					break;
				case 2:
					marg = MatchCallRenameArgs(args, this.env, globals);
					if (marg != KStream.theEmptyStream)
					{
						// Under the CallX operator every match in the stream is rewritten through
						// call label 2; otherwise only the head of the match result is used.
						if (exp == WellKnownSymbols.CallXOperatorSymbol)
						{
							result = marg.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
						else
						{
							result = CallRenameBody((this.env.adjoin((Frame)marg.getHead())),globals);
						}
					}
					break;
				case 1:
					marg = MatchCallReplaceArgs(args, this.env, globals);
					if (marg != KStream.theEmptyStream)
					{
						result = CallReplaceBody((this.env.adjoin((Frame)marg.getHead())),globals);
					}
					break;
				case 0:
					marg = MatchSubDeclArgs(args, this.env, globals);
					if (marg != KStream.theEmptyStream)
					{
						// Same split as rule 2: flatmap through call label 1 under CallX, or the
						// head of the match result otherwise.
						if (exp == WellKnownSymbols.CallXOperatorSymbol)
						{
							result = marg.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
						else
						{
							result = BuildPaintHandlerDecl((this.env.adjoin((Frame)marg.getHead())),globals);
						}
					}
					break;
			}
			// A closureid outside 0–3 leaves marg and result null, so null is returned. Otherwise
			// a failed match yields the empty stream under CallX, hands a bare symbol back
			// unchanged, and rejects any other expression by throwing.
			if (marg == KStream.theEmptyStream)
			{
				if (exp == WellKnownSymbols.CallXOperatorSymbol)
				{
					return (KStream.theEmptyStream);
				}
				if (exp is SymbolAtom)
				{
					return (exp);
				}
				throw (new OutOfTheLanguageException(exp));
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new EventHandlerUpgradeClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction. Labels 2 and 1 expect state[0] to be
		/// Globals and store the adjoined environment in the static InternalFunction.addjoinresult
		/// before running the body. Label 0 expects the remaining declaration list, the environment
		/// and Globals, in that order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = CallRenameBody(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildPaintHandlerDecl(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 0:
					result = MatchSubDeclRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}			
			return result;
		}

		/// <summary>
		/// Succeeds only on exactly three arguments, bound in order to OldName, NewName and
		/// Expression; any other length fails with the empty stream.
		/// </summary>
		public Flowable MatchRenameArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 3))
			{
				cframe = cframe.addBinding((new Binding(WellKnownSymbols.OldNameSymbol, (Flowable) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding((new Binding(WellKnownSymbols.NewNameSymbol, (Flowable) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding((new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		public Flowable RenameBody(Environment env, Globals globals)
		{
			return (env.lookupVariable(WellKnownSymbols.ExpressionSymbol));
		}
		/// <summary>
		/// Needs exactly three elements. The first two are bound to OldCall and NewCall, and the
		/// third is matched by an OldCallMatcher, which compares against the OldCall binding made
		/// here. A separate matcher list is passed as the pending matchers for the flatmapped
		/// continuation.
		/// </summary>
		public Flowable MatchCallRenameArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return (KStream.theEmptyStream);
			}
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.OldCallSymbol, (Flowable)(exp.car)));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return (KStream.theEmptyStream);
			}
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.NewCallSymbol, (Flowable)(exp.car)));
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return (KStream.theEmptyStream);
			}
			// The two lists are built from separate OldCallMatcher instances rather than one
			// shared list.
			SchMatcherFuncList matchers = new SchMatcherFuncList(new OldCallMatcher(env), (SchMatcherFuncList)null);
			SchMatcherFuncList pendingMatchers = new SchMatcherFuncList(new OldCallMatcher(env), (SchMatcherFuncList)null);
			return new MatchSchArgs().apply(matchers, exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(WellKnownSymbols.SchSymbol, pendingMatchers, exp.car, env));
		}
		public Flowable CallRenameBody(Environment env, Globals globals)
		{
			// Builds IdKeyword(NewCall), wraps it as Call(...), and returns Caret applied to the
			// list (Sch value, call). For a new name N, the result is the Caret form over the Sch
			// value and Call(IdKeyword(N)).
			Flowable newCall = env.lookupVariable(WellKnownSymbols.IdKeywordSymbol).apply(env.lookupVariable(WellKnownSymbols.NewCallSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Flowable call = env.lookupVariable(WellKnownSymbols.CallSymbol).apply(newCall.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			return env.lookupVariable(WellKnownSymbols.CaretSymbol).apply(env.lookupVariable(WellKnownSymbols.SchSymbol).crossCons(call.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Same shape as MatchRenameArgs, but binds OldCall and NewCall; CallReplaceBody then
		/// returns the Expression binding unchanged.
		/// </summary>
		public Flowable MatchCallReplaceArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 3))
			{
				cframe = cframe.addBinding((new Binding(WellKnownSymbols.OldCallSymbol, (Flowable) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding((new Binding(WellKnownSymbols.NewCallSymbol, (Flowable) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding((new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		public Flowable CallReplaceBody(Environment env, Globals globals)
		{
			return (env.lookupVariable(WellKnownSymbols.ExpressionSymbol));
		}
		/// <summary>
		/// Accepts exactly one argument, which must be a VbSubDecl functor form; zero or several
		/// arguments fail.
		/// </summary>
		public Flowable MatchSubDeclArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchSubDeclFunctor(exp.car, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		public Flowable MatchSubDeclFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.VbSubDeclSymbol)) != null)
			{
				return (MatchSubDeclModifiers(((Compound)exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// The first element is bound as the modifiers, and the second must be a Void form with no
		/// arguments. The rest of the list is carried in state, and each frame from the Void match
		/// is passed through call label 0 to MatchSubDeclRest.
		/// </summary>
		public Flowable MatchSubDeclModifiers(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return (KStream.theEmptyStream);
			}
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ModifiersSymbol, (Flowable)(exp.car)));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return (KStream.theEmptyStream);
			}
			// MatchVoidArgs returns the frame itself on success, so the flatmap's label 0
			// continuation receives that frame as its argument.
			Flowable voidMatch = MatchVoidFunctor(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return voidMatch.flatmap(new GenericInternalFunction(this, 0, state));
		}
		/// <summary>
		/// Needs exactly five remaining elements: the method name, an empty SegmentAtom as the
		/// parameter list, and then the imps, code and handles-name parts. For example, name, an
		/// empty segment, imps, code, handles matches, but a non-empty parameter segment fails.
		/// </summary>
		public Flowable MatchSubDeclRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 5)
			{
				return (KStream.theEmptyStream);
			}
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.MethodNameSymbol, (Flowable)(exp.car)));
			exp = exp.cdr;
			// Only declarations without parameters match, so a Sub that already has parameters is
			// left alone.
			if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
			{
				return (KStream.theEmptyStream);
			}
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ImpsSymbol, (Flowable)(exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.CodeSymbol, (Flowable)(exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.HandlesNameSymbol, (Flowable)(exp.car)));
			exp = exp.cdr;
			return cframe;
		}
		public Flowable MatchVoidFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.VoidSymbol)) != null)
			{
				return (MatchVoidArgs(((Compound)exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		public Flowable MatchVoidArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Rebuilds the Sub declaration with the same modifiers, a fresh Void type, the same method
		/// name and the original imps, code and handles parts. The empty parameter list is replaced
		/// by a segment of two arguments.
		/// </summary>
		public Flowable BuildPaintHandlerDecl(Environment env, Globals globals)
		{
			Flowable subDecl = env.lookupVariable(WellKnownSymbols.VbSubDeclSymbol);
			Flowable modifiers = env.lookupVariable(WellKnownSymbols.ModifiersSymbol);
			Flowable voidType = env.lookupVariable(WellKnownSymbols.VoidSymbol).apply((Compound)Compound.nil, (Flowable)null, globals);
			Flowable methodName = env.lookupVariable(WellKnownSymbols.MethodNameSymbol);
			Flowable segment = env.lookupVariable(WellKnownSymbols.SegmentSymbol);

			Flowable senderArg = env.lookupVariable(WellKnownSymbols.VbArgSymbol);
			BooleanAtom senderFlag = Globals.FALSE;
			Flowable senderConstructor = env.lookupVariable(WellKnownSymbols.ConstructorSymbol);
			// The one-element type lists live in static fields on VbUpgradeNameAtoms; they are
			// created on first use and reused by later calls.
			if (VbUpgradeNameAtoms.CachedCompound04 == null)
				VbUpgradeNameAtoms.CachedCompound04 = new Compound((Sexp)VbUpgradeNameAtoms.ObjectTypeName, Compound.nil);
			// First parameter: a VbArg form built from the FALSE flag, a constructor over
			// ObjectTypeName and EventSenderName.
			Flowable senderDecl = senderArg.apply(((Sexp)senderFlag).crossCons(senderConstructor.apply(VbUpgradeNameAtoms.CachedCompound04, (Flowable)null, globals).crossCons(((Sexp)VbUpgradeNameAtoms.EventSenderName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);

			Flowable eventArgsArg = env.lookupVariable(WellKnownSymbols.VbArgSymbol);
			BooleanAtom eventArgsFlag = Globals.FALSE;
			Flowable eventArgsConstructor = env.lookupVariable(WellKnownSymbols.ConstructorSymbol);
			if (VbUpgradeNameAtoms.CachedCompound03 == null)
				VbUpgradeNameAtoms.CachedCompound03 = new Compound((Sexp)VbUpgradeNameAtoms.PaintEventArgsTypeName, Compound.nil);
			// Second parameter: built the same way from PaintEventArgsTypeName and EventArgsName.
			Flowable eventArgsDecl = eventArgsArg.apply(((Sexp)eventArgsFlag).crossCons(eventArgsConstructor.apply(VbUpgradeNameAtoms.CachedCompound03, (Flowable)null, globals).crossCons(((Sexp)VbUpgradeNameAtoms.EventArgsName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);

			Flowable parameters = segment.apply(senderDecl.crossCons(eventArgsDecl.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Compound tail = env.lookupVariable(WellKnownSymbols.ImpsSymbol).crossCons(env.lookupVariable(WellKnownSymbols.CodeSymbol).crossCons(env.lookupVariable(WellKnownSymbols.HandlesNameSymbol).crossCons((Flowable)Compound.nil)));
			// The argument order must match what MatchSubDeclModifiers and MatchSubDeclRest read:
			// modifiers, type, name, parameters, imps, code, handles.
			return subDecl.apply(modifiers.crossCons(voidType.crossCons(methodName.crossCons(parameters.crossCons(tail)))), (Flowable)null, globals);
		}

		/// <summary>
		/// Matches Call(IdKeyword(name)), where name must be equalp to the OldCall value already
		/// bound in the frame. It returns that frame unchanged on success and the empty stream
		/// otherwise.
		/// </summary>
		[Serializable]
		public class OldCallMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public OldCallMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.CallSymbol)) != null)
				{
					return (MatchCallArgs(((Compound)exp).cdr, cframe, env, globals));
				}
				return (KStream.theEmptyStream);
			}
			public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return MatchIdKeywordFunctor(exp.car, cframe, env, globals);
				}
				return (KStream.theEmptyStream);
			}
			public Flowable MatchIdKeywordFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.IdKeywordSymbol)) != null)
				{
					return (MatchOldCallName(((Compound)exp).cdr, cframe, env, globals));
				}
				return (KStream.theEmptyStream);
			}
			public Flowable MatchOldCallName(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Fails unless there is exactly one argument and it equals the OldCall binding;
				// getBinding is read without a null check, so the frame must already hold OldCall.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(WellKnownSymbols.OldCallSymbol).firstValue().equalp(exp.car)))
				{
					return cframe;
				}
				return (KStream.theEmptyStream);
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchCallFunctor(exp, cframe, env, globals);
			}
		}
	}
}
