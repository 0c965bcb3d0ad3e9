/*
 * Rewrites variable-declaration forms by pattern matching. apply runs one of six matchers, chosen
 * by closureid, over its argument list, and each match yields frames of bindings that a builder
 * turns into a new form using functions looked up in the environment. Each matcher chains small
 * checks that return either a frame or KStream.theEmptyStream. Where a step can give several
 * frames, it continues through flatmap or interleave with a GenericInternalFunction or
 * GenericPromise that carries a numeric label and a state array, and these come back through call.
 * Ids 0, 2 and 4 are full rewrite rules, and their builders create closures with ids 5, 3 and 1 on
 * the matched environment. BuildAssertQuery and AppendAssertion share state through the InitValues
 * variable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// A ClosureAtom whose whole behaviour, both matcher and builder, is picked by closureid;
	/// getcopy keeps the id, so a copy bound to another environment runs the same code.
	/// </summary>
	[Serializable()]
	public class VariableDeclarationClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the case in apply: 0, 2 and 4 are rules, while 1, 3 and 5 are helpers built by
		/// those rules; any other value matches no case, so the switch sets neither cond nor
		/// outExp.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only the environment goes to the base and the id to closureid,
		/// which is why getcopy can pass null for it.
		/// </summary>
		public VariableDeclarationClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the pattern for closureid. On a match with any exp other than
		/// CallXOperator, only the first frame is used: env is extended with its bindings and the
		/// builder runs in that environment. For ids 0, 2 and 4 with exp equal to CallXOperator,
		/// every frame is rebuilt through flatmap with labels 5, 10 and 17. When nothing matches,
		/// the fallback after the switch decides the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable outExp = null;
			Flowable cond = null;
			switch(closureid)
			{
				// Helper made by BuildRuleQuery: a single argument, bound to VarName, becomes
				// Var(VarName, Initializations...), reading Initializations from the closure's own
				// environment.
				case 5:
					cond = CollectSingleAtom(args, env, globals);
					if(cond != KStream.theEmptyStream)
					{
						outExp = BuildMatchQuery(env.adjoin((Frame)cond.getHead()), globals);
					}
					break;;

				// Helper made by BuildTopLevelQuery: the single argument is bound to XSymbol, but
				// BuildTrueQuery ignores it and returns Id applied to the cached one-element list
				// holding KnownAtoms.EmptyString.
				case 3:
					cond = CollectXSymbol(args, env, globals);
					if(cond != KStream.theEmptyStream)
					{
						outExp = BuildTrueQuery(env.adjoin((Frame)cond.getHead()), globals);
					}
					break;;

				// Helper made by BuildAssertQuery and handed to IterN: each call with one argument
				// appends one New(TheUserType, ParamMarker()) to InitValues.
				case 1:
					cond = CollectAtomList(args, env, globals);
					if(cond != KStream.theEmptyStream)
					{
						outExp = AppendAssertion(env.adjoin((Frame)cond.getHead()), globals);
					}
					break;;

				// Finds a Var element carrying several names within the list and rebuilds the list
				// with one Var for the first name, keeping the elements before and after it.
				case 4:
					cond = StartSequenceQuery(args, env, globals);
					if(cond != KStream.theEmptyStream)
					{
						// This is a reference comparison with the CallXOperator symbol; for that
						// marker every match is rebuilt, not just the first.
						if(exp != TransformationSymbols.CallXOperator)
						{
							outExp = BuildRuleQuery(env.adjoin((Frame)cond.getHead()), globals);
						}
						else
						{
							Flowable condition = cond;
							outExp = condition.flatmap(new GenericInternalFunction(this, 17, globals));
						}
					}
					break;;

				// Matches Var(name) followed by Array(DimensionValue(dims...), type), and moves
				// the dims into a New initializer.
				case 2:
					cond = CollectSubgoals(args, env, globals);
					if(cond != KStream.theEmptyStream)
					{
						if(exp != TransformationSymbols.CallXOperator)
						{
							outExp = BuildTopLevelQuery(env.adjoin((Frame)cond.getHead()), globals);
						}
						else
						{
							Flowable condition = cond;
							outExp = condition.flatmap(new GenericInternalFunction(this, 10, globals));
						}
					}
					break;;

				// Matches Var(name, InitValue(New(Array(dims1, New(UserType(T), rest...)))))
				// followed by Array(DimensionValue(d), New(UserType(T), rest2...)), then rebuilds
				// the initializer from what IterN collects.
				case 0:
					cond = CollectAlternatives(args, env, globals);
					if(cond != KStream.theEmptyStream)
					{
						if(exp != TransformationSymbols.CallXOperator)
						{
							outExp = BuildAssertQuery(env.adjoin((Frame)cond.getHead()), globals);
						}
						else
						{
							Flowable condition = cond;
							outExp = condition.flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;;

			}
			// Reached when the matcher found nothing. Under CallXOperator the caller gets an empty
			// stream; otherwise a bare symbol passes through unchanged, and any other unmatched
			// form is rejected with OutOfTheLanguageException.
			if(cond == KStream.theEmptyStream)
			{
				if(exp == TransformationSymbols.CallXOperator)
				{
					outExp = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						outExp = exp;
					}
					else 
						throw new OutOfTheLanguageException(exp);
				}
			}
			return outExp;
		}
		/// <summary>
		/// Starts the prefix scan with an empty frame, with the segment start and the current
		/// position both at the head of the list, so SOne begins empty.
		/// </summary>
		public Flowable StartSequenceQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ContinueSequenceQuery(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the list to find the first element that EvaluateClauses accepts, binding SOne to
		/// the elements skipped so far. On the first hit, the results are interleaved with a
		/// promise (label 16) that resumes after that element, so later Var elements are also
		/// found, lazily. Example: for (A V B) where only V is a matching Var, A fails, SOne
		/// becomes [A], and V succeeds with STwo bound to [B].
		/// </summary>
		public Flowable ContinueSequenceQuery(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// initial keeps the frame from before the SOne binding, so the resumed scan can add
			// its own SOne.
			Frame initial = cframe;
			Flowable lastexp = null;
			SegmentAtom nextExp = new SegmentAtom(iseg, exp);
			// The binding holds nextExp itself, so each setEnd in the loop also moves the end of
			// SOne in cframe.
			cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, nextExp));
			while(exp!=Compound.nil)
			{
				if((lastexp = EvaluateClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return lastexp.interleave(new GenericPromise(this, 16, exp, iseg, initial, env, globals));
				exp = exp.cdr;
				nextExp.setEnd(exp);
			}
			// exp is nil here, and EvaluateClauses gives the empty stream for nil, so a list with
			// no matching element yields nothing.
			return EvaluateClauses(exp, cframe, env, globals);
		}
		/// <summary>
		/// The current element must be a Var form; for each frame it yields, label 15 binds STwo to
		/// the elements after it.
		/// </summary>
		public Flowable EvaluateClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable lastexp = EvaluateHeadFunctor(exp.car, cframe, env, globals);
				return lastexp.flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable StartSegmentQuery(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// STwo covers the list from exp to its end, possibly empty, so this step never fails.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.STwo, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression against Var is treated as a Compound
		/// whose cdr holds the arguments; null means no match.
		/// </summary>
		public Flowable EvaluateHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Var))!=null)
			{
				return EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument is bound to VarName1 without any check, and a second argument must
		/// pass CheckTypeRight. For each frame that passes, label 14 starts RestVarNames at that
		/// second argument; state holds the list after it and the list starting at it. Fewer than
		/// two arguments means no match.
		/// </summary>
		public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.VarName1, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp!=Compound.nil)
			{
				Flowable lastexp = CheckTypeRight(exp.car, cframe, env, globals);
				return lastexp.flatmap(new GenericInternalFunction(this, 14, exp.cdr, exp, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Extends RestVarNames from iseg over each following element that passes CheckTypeLeft and
		/// stops at the first that fails; that element and the rest go to EvaluateRemainder. The
		/// run is greedy, and a shorter RestVarNames is never tried. If every element passes,
		/// EvaluateRemainder gets nil and nothing matches, so at least one element must remain for
		/// Initializations. Example: Var(x, p, q, 5) with p and q passing and 5 failing gives
		/// VarName1 x, RestVarNames [p q] and Initializations [5].
		/// </summary>
		public Flowable EvaluateRestSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable lastexp = null;
			Frame current = cframe;
			SegmentAtom nextExp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.RestVarNames, nextExp));
			while(exp!=Compound.nil)
			{
				if((lastexp = CheckTypeLeft(exp.car, current, env, globals)) == KStream.theEmptyStream)
					return EvaluateRemainder(exp, cframe, env, globals);
				exp = exp.cdr;
				// A single result frame is carried on in the loop; a stream of several frames
				// continues each one through label 13 from the next element, with the same iseg.
				if(lastexp.isSingletonStream())
					current = (Frame)lastexp.getHead();
				else
					return lastexp.flatmap(new GenericInternalFunction(this, 13, exp, iseg, env, globals));
				nextExp.setEnd(exp);
			}
			return EvaluateRemainder(exp, cframe, env, globals);
		}
		/// <summary>
		/// Gives back the frame unchanged when AMHelper.isType accepts exp as RString, and the
		/// empty stream otherwise; this decides where RestVarNames ends.
		/// </summary>
		public Flowable CheckTypeLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!AMHelper.isType(TransformationSymbols.RString, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Same RString check, applied to the argument after VarName1; rejecting it fails the whole
		/// Var match.
		/// </summary>
		public Flowable CheckTypeRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!AMHelper.isType(TransformationSymbols.RString, exp, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Needs at least one element. The first is accepted as it is, and label 12 then binds
		/// Initializations from it to the end of the list.
		/// </summary>
		public Flowable EvaluateRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable lastexp = PassSexpThrough(exp.car, cframe, env, globals);
				return lastexp.flatmap(new GenericInternalFunction(this, 12, exp.cdr, exp, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Has the same scan shape as EvaluateRestSegments, but PassFrameThrough accepts every
		/// element, so the loop reaches nil, Initializations spans from iseg to the end, and
		/// FinishEmptyTail succeeds.
		/// </summary>
		public Flowable EvaluateTailSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable lastexp = null;
			Frame current = cframe;
			SegmentAtom nextExp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Initializations, nextExp));
			while(exp!=Compound.nil)
			{
				if((lastexp = PassFrameThrough(exp.car, current, env, globals)) == KStream.theEmptyStream)
					return FinishEmptyTail(exp, cframe, env, globals);
				exp = exp.cdr;
				if(lastexp.isSingletonStream())
					current = (Frame)lastexp.getHead();
				else
					return lastexp.flatmap(new GenericInternalFunction(this, 11, exp, iseg, env, globals));
				nextExp.setEnd(exp);
			}
			return FinishEmptyTail(exp, cframe, env, globals);
		}
		public Flowable PassFrameThrough(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable PassSexpThrough(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the whole list has been consumed.
		/// </summary>
		public Flowable FinishEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds Variable(SOne..., Var(VarName1, Initializations...), MapSegment result...,
		/// STwo...), where MapSegment gets closure 5 and RestVarNames. crossAppend splices a
		/// segment's elements into the argument list, and crossCons adds one value. Closure 5 is
		/// created on this environment, so the Var forms it builds reuse the same Initializations.
		/// Example: (A Var(x, p, q, 5) B) becomes Variable(A, Var(x, 5), MapSegment's elements for
		/// closure 5 and [p q], B).
		/// </summary>
		public Flowable BuildRuleQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.VarName1).crossCons(env.lookupVariable(TransformationSymbols.Initializations).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.MapSegment).apply(new VariableDeclarationClosure(5, env, globals).crossCons(env.lookupVariable(TransformationSymbols.RestVarNames).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(TransformationSymbols.STwo).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Requires exactly one argument, which is bound to VarName in a fresh frame.
		/// </summary>
		public Flowable CollectSingleAtom(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.VarName, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds Var(VarName, Initializations...), with Initializations taken from the rule
		/// environment that the closure was created in.
		/// </summary>
		public Flowable BuildMatchQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.VarName).crossCons(env.lookupVariable(TransformationSymbols.Initializations).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// The first argument must be Var with exactly one argument, bound to NameValue; label 9
		/// then requires exactly one more argument, an Array form.
		/// </summary>
		public Flowable CollectSubgoals(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp!=Compound.nil)
			{
				Flowable lastexp = MatchSubgoalFunctor(exp.car, cframe, env, globals);
				return lastexp.flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable CheckSingleSubgoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must follow the Var, and it must be an Array form.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchHeadFunctor(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Array))!=null)
			{
				return EvaluateDisjuncts(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first Array argument must be a DimensionValue form whose dims pass
		/// EvaluateConjuncts; label 8 then binds the remaining Array argument to TypeKeyword.
		/// </summary>
		public Flowable EvaluateDisjuncts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable lastexp = MatchAlternateFunctor(exp.car, cframe, env, globals);
				return lastexp.flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Array must have exactly one argument after DimensionValue; zero or several give no
		/// match.
		/// </summary>
		public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.TypeKeyword, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchAlternateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DimensionValue))!=null)
			{
				return EvaluateConjuncts(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first dim must pass CheckNegationRight, so a DimensionValue with no dims does not
		/// match; label 7 then builds Dims starting from that first dim.
		/// </summary>
		public Flowable EvaluateConjuncts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable lastexp = CheckNegationRight(exp.car, cframe, env, globals);
				return lastexp.flatmap(new GenericInternalFunction(this, 7, exp.cdr, exp, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Dims from iseg over each following dim that CheckNegationLeft accepts. The first
		/// rejected dim stops the loop, and FinishNegation then fails because the list is not
		/// empty, so every dim must pass, not just a prefix. Example: dims (3 4) give Dims [3 4];
		/// dims (3, an Id form holding only KnownAtoms.EmptyString) give no match.
		/// </summary>
		public Flowable EvaluateNegation(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable lastexp = null;
			Frame current = cframe;
			SegmentAtom nextExp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Dims, nextExp));
			while(exp!=Compound.nil)
			{
				if((lastexp = CheckNegationLeft(exp.car, current, env, globals)) == KStream.theEmptyStream)
					return FinishNegation(exp, cframe, env, globals);
				exp = exp.cdr;
				if(lastexp.isSingletonStream())
					current = (Frame)lastexp.getHead();
				else
					return lastexp.flatmap(new GenericInternalFunction(this, 6, exp, iseg, env, globals));
				nextExp.setEnd(exp);
			}
			return FinishNegation(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts the match: the frame comes back when exp is not an Id form whose single argument
		/// equals KnownAtoms.EmptyString, and the empty stream comes back when it is.
		/// </summary>
		public Flowable CheckNegationLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if((MatchNegatedFunctor(exp, cframe, env, globals) == KStream.theEmptyStream)) return cframe;		else
			return KStream.theEmptyStream;
		}
		public Flowable CheckNegationRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if((MatchEqualityFunctor(exp, cframe, env, globals) == KStream.theEmptyStream)) return cframe;		else
			return KStream.theEmptyStream;
		}
		public Flowable FinishNegation(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only an Id form whose argument list is exactly one element, equalp to
		/// KnownAtoms.EmptyString; callers test the result only for emptiness.
		/// </summary>
		public Flowable MatchNegatedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id))!=null)
			{
				return CheckEqualityAtom(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable CheckEqualityAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KnownAtoms.EmptyString))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same test as MatchNegatedFunctor, used for the first dim rather than the ones after it.
		/// </summary>
		public Flowable MatchEqualityFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id))!=null)
			{
				return CheckEqualityAtomAlt(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable CheckEqualityAtomAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KnownAtoms.EmptyString))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Here the Var form must carry exactly one argument, the name, bound to NameValue; a Var
		/// that already has further arguments does not match case 2.
		/// </summary>
		public Flowable MatchSubgoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Var))!=null)
			{
				return ProcessSubgoalRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ProcessSubgoalRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.NameValue, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds Variable(Var(NameValue, InitValue(New(Array(DimensionValue(Dims...),
		/// TypeKeyword)))), Array(DimensionValue(MapSegment result...), TypeKeyword)). The dims
		/// move into the New initializer, and in the declared type MapSegment gets closure 3 with
		/// Dims; closure 3 ignores its argument and returns Id applied to KnownAtoms.EmptyString.
		/// Example: Var(a) with Array(DimensionValue(3, 4), T) gets New(Array(DimensionValue(3, 4),
		/// T)) as its initializer.
		/// </summary>
		public Flowable BuildTopLevelQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.NameValue).crossCons(env.lookupVariable(TransformationSymbols.InitValue).apply(env.lookupVariable(TransformationSymbols.New).apply(env.lookupVariable(TransformationSymbols.Array).apply(env.lookupVariable(TransformationSymbols.DimensionValue).apply(env.lookupVariable(TransformationSymbols.Dims).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Array).apply(env.lookupVariable(TransformationSymbols.DimensionValue).apply(env.lookupVariable(TransformationSymbols.MapSegment).apply(new VariableDeclarationClosure(3, env, globals).crossCons(env.lookupVariable(TransformationSymbols.Dims).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Requires exactly one argument, bound to XSymbol; BuildTrueQuery does not read it.
		/// </summary>
		public Flowable CollectXSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.XSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The argument list is created on first use and kept in the static
		/// KnownAtoms.CompoundSlot5; later calls reuse whatever Compound is already in that slot.
		/// </summary>
		public Flowable BuildTrueQuery(Environment env, Globals globals)
		{
		Flowable iftest = env.lookupVariable(TransformationSymbols.Id);
		Compound iftest_args;
		if(KnownAtoms.CompoundSlot5 != null)
		iftest_args = KnownAtoms.CompoundSlot5;
		else {
			iftest_args = new Compound(KnownAtoms.EmptyString, Compound.nil);
			KnownAtoms.CompoundSlot5 = iftest_args;
		}
		Flowable c1 = iftest.apply(iftest_args, null, globals);
		return c1;
		}
		/// <summary>
		/// The first argument must be Var(name, InitValue(New(Array(dims1, New(UserType(T),
		/// rest...))))); label 4 then requires exactly one more argument, an Array form.
		/// </summary>
		public Flowable CollectAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp!=Compound.nil)
			{
				Flowable lastexp = MatchGoalStep(exp.car, cframe, env, globals);
				return lastexp.flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable CheckAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAlternativeFunctor(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Array))!=null)
			{
				return EvaluateAlternativeRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first Array argument must be a DimensionValue with a single dim, which is bound to
		/// Dims while the whole form is bound to DimsTwo; label 3 then requires exactly one more
		/// argument.
		/// </summary>
		public Flowable EvaluateAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable lastexp = EvaluateGoalResult(exp.car, cframe, env, globals);
				return lastexp.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Array must end with exactly one argument after DimensionValue, and it must be a New
		/// form.
		/// </summary>
		public Flowable CollectSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSingleGoalFunctor(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSingleGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.New))!=null)
			{
				return EvaluateGoalHead(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Ties the type to the initializer: the first argument of New must be equalp to
		/// TheUserType, which was bound while the first declaration argument was matched, so this
		/// runs only after AddFirstBinding. The remaining arguments become Rest2.
		/// </summary>
		public Flowable EvaluateGoalHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && cframe.getBinding(TransformationSymbols.TheUserType).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindGoalSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Rest2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// MatchGoalResult changes only its own copy of exp, so label 2 receives the whole
		/// DimensionValue form and binds it to DimsTwo.
		/// </summary>
		public Flowable EvaluateGoalResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable lastexp = null;
			lastexp = MatchGoalResult(exp, cframe, env, globals);
			return lastexp.flatmap(new GenericInternalFunction(this, 2, exp, env, globals));
		}
		public Flowable AddSexpBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.DimsTwo, exp));
			return cframe;
		}
		public Flowable MatchGoalResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DimensionValue))!=null)
			{
				return BindGoalFirst(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// DimensionValue must hold exactly one dim here, unlike case 2, where any nonzero number
		/// is allowed.
		/// </summary>
		public Flowable BindGoalFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.Dims, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchGoalStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Var))!=null)
			{
				return ProcessGoalStep(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first Var argument is the name, bound to NameValue; exactly one more argument must
		/// follow, the InitValue form.
		/// </summary>
		public Flowable ProcessGoalStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.NameValue, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchGoalStepB(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Each link in this chain checks one functor and requires exactly one argument, except
		/// Array, which binds its first argument to DimsOne and requires exactly one more.
		/// </summary>
		public Flowable MatchGoalStepB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.InitValue))!=null)
			{
				return ProcessGoalStepB(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ProcessGoalStepB(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchGoalStepC(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchGoalStepC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.New))!=null)
			{
				return ProcessGoalStepC(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ProcessGoalStepC(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchGoalStepD(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchGoalStepD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Array))!=null)
			{
				return ProcessGoalStepD(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// DimsOne is the first Array argument, and the second must be a New form.
		/// </summary>
		public Flowable ProcessGoalStepD(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.DimsOne, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchGoalStepE(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchGoalStepE(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.New))!=null)
			{
				return EvaluateGoalTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument of the inner New is bound to TheUserType and must itself be UserType
		/// with one argument, TypeName, checked through label 0; label 1 binds the remaining
		/// arguments to Rest.
		/// </summary>
		public Flowable EvaluateGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable lastexp = AddFirstBinding(exp.car, cframe, env, globals);
				return lastexp.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateClauseSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddClauseSegment(exp, exp, cframe, env, globals);
		}
		public Flowable AddClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Binds before checking, so EvaluateGoalSexp gets the same exp that is now TheUserType; if
		/// the check fails, the frame is dropped.
		/// </summary>
		public Flowable AddFirstBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable lastexp = null;
			cframe = cframe.addBinding(new Binding(TransformationSymbols.TheUserType, exp));
			lastexp = cframe;
			return lastexp.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
		}
		public Flowable EvaluateGoalSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateGoalSexpMatch(exp, cframe, env, globals);
		}
		public Flowable EvaluateGoalSexpMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.UserType))!=null)
			{
				return BindGoalValue(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// UserType must have exactly one argument, bound to TypeName, which BuildAssertQuery uses
		/// only when InitValues is not empty.
		/// </summary>
		public Flowable BindGoalValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.TypeName, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs in an order that matters: InitValues is defined as empty in env, IterN runs with
		/// Dims and a closure 1 created on this env, whose calls append to InitValues, and then
		/// EmptySegmentP tests the result. forceAllSolutions is called on each step before the next
		/// one reads InitValues. The final form is Variable(Var(NameValue, InitValue(InitValues)),
		/// Array(DimsTwo, TheUserType)).
		/// </summary>
		public Flowable BuildAssertQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(TransformationSymbols.InitValues, env.lookupVariable(TransformationSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			// Closure 1 shares env with this method, so its setVariable on InitValues changes the
			// variable defined just above.
			env.lookupVariable(TransformationSymbols.IterN).apply(env.lookupVariable(TransformationSymbols.Dims).crossCons(new VariableDeclarationClosure(1, env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			Flowable isEmpty = env.lookupVariable(TransformationSymbols.EmptySegmentP).apply(env.lookupVariable(TransformationSymbols.InitValues).crossCons(Compound.nil), null, globals);
			Flowable assigned;
			// If no values were collected, the initializer becomes New(Array(DimsOne,
			// TheUserType)). Otherwise it becomes New(UserType(TypeName followed by an
			// empty-brackets string), Curly(values...)). With TypeName Foo and three dims, that is
			// a bracketed Foo type with three entries in the braces.
			if(isEmpty.getHead() != Globals.FALSE)
			{
				// Any head other than Globals.FALSE counts as empty.
				assigned = env.setVariable(TransformationSymbols.InitValues, env.lookupVariable(TransformationSymbols.New).apply(env.lookupVariable(TransformationSymbols.Array).apply(env.lookupVariable(TransformationSymbols.DimsOne).crossCons(env.lookupVariable(TransformationSymbols.TheUserType).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
			}
			else
			{
				Flowable typeName = env.lookupVariable(TransformationSymbols.UserType).apply(env.lookupVariable(TransformationSymbols.StringAppend).apply(env.lookupVariable(TransformationSymbols.TypeName).crossCons(KnownAtoms.EmptyBracketsString.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				Flowable values = env.lookupVariable(TransformationSymbols.Curly).apply(env.lookupVariable(TransformationSymbols.InitValues).crossAppend(Compound.nil), null, globals);
				assigned = env.setVariable(TransformationSymbols.InitValues, env.lookupVariable(TransformationSymbols.New).apply(typeName.crossCons(values.crossCons(Compound.nil)), null, globals));
			}
			// Forced before the final form below reads InitValues.
			assigned.forceAllSolutions();
			return env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.NameValue).crossCons(env.lookupVariable(TransformationSymbols.InitValue).apply(env.lookupVariable(TransformationSymbols.InitValues).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Array).apply(env.lookupVariable(TransformationSymbols.DimsTwo).crossCons(env.lookupVariable(TransformationSymbols.TheUserType).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Requires exactly one argument, bound to IndexSymbol; AppendAssertion does not read it,
		/// so every IterN step appends the same element.
		/// </summary>
		public Flowable CollectAtomList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.IndexSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Sets InitValues to Segment(InitValues..., New(TheUserType, ParamMarker())), adding one
		/// element at the end on each call, and reads and writes the variable in the environment
		/// that closure 1 was created with.
		/// </summary>
		public Flowable AppendAssertion(Environment env, Globals globals)
		{
		Flowable primitive27 = env.lookupVariable(TransformationSymbols.Segment);
		Flowable primitive25_2 = env.lookupVariable(TransformationSymbols.InitValues);
		primitive25_2 = primitive25_2.crossAppend(env.lookupVariable(TransformationSymbols.New).apply(env.lookupVariable(TransformationSymbols.TheUserType).crossCons(env.lookupVariable(TransformationSymbols.ParamMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil));
		primitive27 = primitive27.apply(primitive25_2 , null, globals);
		Flowable c2 = primitive27;
		Flowable primitive28 = env.setVariable(TransformationSymbols.InitValues, c2);
		return primitive28;
		}
		/// <summary>
		/// Continuation entry for the labels given to GenericInternalFunction and GenericPromise
		/// above; state holds the values passed after the label, in the same order, and arg is what
		/// the previous step produced. Labels 14 and 13, 12 and 11, and 7 and 6 reach the same
		/// method from the first step and from the several-frames resume. Labels 17, 10 and 5
		/// rebuild one match under CallXOperator using arg's head, storing the extended environment
		/// in the static InternalFunction.addjoinresult before using it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable outExp = null;
			switch(label)
			{
				case 17:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					outExp = BuildRuleQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 16:
					// Resumes the prefix scan one element after the one that matched, with the
					// original iseg and the frame from before SOne was bound.
					outExp = ContinueSequenceQuery(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 15:
					outExp = StartSegmentQuery((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					outExp = EvaluateRestSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 13:
					outExp = EvaluateRestSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 12:
					outExp = EvaluateTailSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					outExp = EvaluateTailSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					outExp = BuildTopLevelQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 9:
					outExp = CheckSingleSubgoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					outExp = BindSingleFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					outExp = EvaluateNegation((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 6:
					outExp = EvaluateNegation((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					outExp = BuildAssertQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 4:
					outExp = CheckAlternatives((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					outExp = CollectSingleGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					outExp = AddSexpBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					outExp = EvaluateClauseSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					outExp = EvaluateGoalSexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return outExp;
		}
		/// <summary>
		/// Keeps closureid so the copy behaves the same in the new environment; the constructor
		/// does not use globals, so passing null is harmless.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new VariableDeclarationClosure(closureid, env, null);
		}
	}
}
