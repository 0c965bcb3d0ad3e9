/*
 * Matches s-expression patterns for a binding form and builds the goal it evaluates to, using
 * runtime streams in which a match result is a stream of frames and theEmptyStream means failure.
 * Functor checks go through WfeHelper.wfeFunctorCheckExpression: DefaultValueType forms with no
 * arguments pass the frame through unchanged, while ParamListType forms bind StrRef, Start and
 * LenOpt from their arguments. List matchers walk elements and carry a single resulting frame
 * forward directly. When a step yields several frames, they defer through flatmap to
 * GenericInternalFunction continuations bound to this object. EvaluateGoal first tests LenOpt with
 * these matchers and may overwrite it, then builds its result from the StrRef, Start and LenOpt
 * variables, so the order of those two phases matters.
 */
using System;

namespace Zenletia.VBUpgrade.Closures11
{
	public partial class BindingForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
      /// <summary>
      /// Runs in two phases against env. If TestSucceeds reports a match, LenOpt is overwritten
      /// with the result of applying the Segment variable to an empty argument list. Otherwise the
      /// conditional yields Globals.TRUE and env is left alone. forceAllSolutions makes that
      /// conditional run to completion before the construction below reads LenOpt, so the built
      /// call sees the updated value.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoal( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
		
			((TestSucceeds(env, globals))
	.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
	? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
	: env.setVariable(KeywordSymbols.LenOpt, env.lookupVariable(KeywordSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _hl1218633;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _hl1218637;
		// Holds the single read of MinuteCompound, so the static field is checked for null once
		// per call.
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _hl1218640;
			// Applies the CallKeyword variable to one list. The list starts with the IdKeyword
			// variable applied to MinuteCompound, a compound of VbMidFunctionName with no
			// arguments that is created on first use and stored back for reuse. Next come
			// ForceType applied to (StringType() StrRef) and to (IntegerType() Start). Last, the
			// ForceTypes result for (IntegerType() LenOpt) is joined by crossAppend, so its
			// elements form the tail of the argument list instead of being nested as one item.
			return (_hl1218633 = env.lookupVariable(KeywordSymbols.CallKeyword))
	.apply((_hl1218637 = env.lookupVariable(KeywordSymbols.IdKeyword))
			.apply( ((_hl1218640 = VisualBasicAliasTable.MinuteCompound)==null) ? VisualBasicAliasTable.MinuteCompound = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicAliasTable.VbMidFunctionName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : _hl1218640, null, globals)
				.crossCons(env.lookupVariable(KeywordSymbols.ForceType)
					.apply(env.lookupVariable(KeywordSymbols.StringType)
						.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
						.crossCons(env.lookupVariable(KeywordSymbols.StrRef)
							.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(KeywordSymbols.ForceType)
						.apply(env.lookupVariable(KeywordSymbols.IntegerType)
							.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
							.crossCons(env.lookupVariable(KeywordSymbols.Start)
								.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(KeywordSymbols.ForceTypes)
							.apply(env.lookupVariable(KeywordSymbols.IntegerType)
								.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
								.crossCons(env.lookupVariable(KeywordSymbols.LenOpt)
									.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
							.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Reports through Globals.TRUE or Globals.FALSE whether the head of the LenOpt variable
		/// matches the segment pattern. Matching starts from the empty PairFrame.nil, so no earlier
		/// bindings take part. Only emptiness of the match stream is tested; the frames it would
		/// yield are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSucceeds( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _hl1218629;
			// getHead takes the first value of LenOpt; if that value is not a SegmentAtom,
			// MatchExpression fails and the result is FALSE.
			_hl1218629 = env.lookupVariable(KeywordSymbols.LenOpt).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _hl1218633;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _hl1218637;
			if(((_hl1218633 = (_hl1218637 = MatchExpression(_hl1218629, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Only a SegmentAtom can match: its element list is handed to MatchList, and every other
		/// kind of expression yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
				? MatchList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals)
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// An empty list fails. The first element must satisfy MatchHead, that is, be a
		/// DefaultValueType form with no arguments. For each frame that yields, flatmap calls the
		/// GenericInternalFunction bound to this object with code 26, carrying exp.cdr and exp, so
		/// the remaining elements are handled there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				? MatchHead(exp.car, cframe, env, globals)
				    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,26,exp.cdr,exp,env,globals))
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// Walks exp element by element with MatchItem, carrying the frame forward. While each step
		/// yields a singleton stream, its one frame is taken directly and the loop goes on, with no
		/// flatmap per element. When a step yields several frames, the remaining elements go to the
		/// code-25 continuation through flatmap. A failing step calls FinishMatch with a non-empty
		/// exp, which gives theEmptyStream. For elements (a b) where b fails, the whole match fails
		/// even though a succeeded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _hl1218633;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _hl1218637;
			for(Zenletia.Kablok.Runtime.evaluator.environments.Frame _hl1218640 = cframe; exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; )
			{
				if((((_hl1218633 = (_hl1218637 = MatchItem(exp.car, _hl1218640, env, globals)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// exp advances before the branch, so the continuation at the flatmap receives
					// only the elements after the one just matched.
					exp = exp.cdr;
					if(_hl1218637.isSingletonStream())
					{
						_hl1218640 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)_hl1218637.getHead();
					}
					else
					{
						return _hl1218637.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,25,exp,iseg,env,globals));
					}
				}
				else
				{
					return FinishMatch(exp, cframe, env, globals);
				}
			}
			// Reached only when the list is exhausted, so FinishMatch sees nil and succeeds.
			return FinishMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts an element only if it is a DefaultValueType form with no arguments, checked
		/// through MatchFunctorTail; the frame is passed on unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return MatchFunctorTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Applies the same DefaultValueType test as MatchItem, reached through MatchFunctorArgs;
		/// MatchList uses it for the first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return MatchFunctorArgs(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when nothing is left to match: nil returns the frame itself as the result,
		/// and any remaining elements give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				? cframe
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// A null from wfeFunctorCheckExpression fails the match. Otherwise the cdr of the compound
		/// it returns, the form's arguments, must be nil. For example, a DefaultValueType form
		/// carrying one argument fails in FinishFunctorTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType))!=null
				? FinishFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals)
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// Accepts only an empty argument list and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				? cframe
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// Applies the same DefaultValueType check and empty-argument rule as MatchFunctorTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType))!=null
				? FinishFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals)
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				? cframe
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// Combines two alternatives: the frames from MatchDeclaration, and those from a
		/// GenericPromise bound to this object with code 24 over the same exp and cframe.
		/// interleave merges the two streams, and the second alternative is passed as a promise
		/// rather than as an evaluated stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return MatchDeclaration(exp, cframe, env, globals)
				.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,24,exp,cframe,env,globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return MatchCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// A CallType form passes its argument list to MatchRest; any other expression fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType))!=null
				? MatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals)
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// Needs at least two arguments. The first is skipped without being examined. The second
		/// must be a ParamListType form, matched by MatchHeadCall, and the arguments after it go to
		/// the code-23 continuation for each resulting frame. For example, (Call f (ParamList s i))
		/// reaches MatchHeadCall with (ParamList s i), while (Call f) fails at the second nil
		/// check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// Drops the first argument.
				exp = exp.cdr;
			}
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchHeadCall(exp.car, cframe, env, globals)
				.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,23,exp.cdr,env,globals));
		}
		/// <summary>
		/// Passes the full list as both the cursor and iseg, so MatchEachElement starts at the
		/// first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromStart( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return MatchEachElement(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Follows the same loop shape as MatchSequence, but each element is checked by MatchEmpty,
		/// which hands back the current frame. When exp reaches nil, FinishEachElement returns the
		/// frame. The code-22 continuation is used only if a step yields more than one frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachElement( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _hl1218633;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _hl1218637;
			for(Zenletia.Kablok.Runtime.evaluator.environments.Frame _hl1218640 = cframe; exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; )
			{
				if((((_hl1218633 = (_hl1218637 = MatchEmpty(exp.car, _hl1218640, env, globals)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if(_hl1218637.isSingletonStream())
					{
						_hl1218640 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)_hl1218637.getHead();
					}
					else
					{
						return _hl1218637.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,22,exp,iseg,env,globals));
					}
				}
				else
				{
					return FinishEachElement(exp, cframe, env, globals);
				}
			}
			return FinishEachElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Ignores exp and returns cframe, so the element's content is never inspected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmpty( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishEachElement( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				? cframe
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// Accepts a ParamListType form and binds its arguments through BindPairHead; any other
		/// expression fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadCall( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))!=null
				? BindPairHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals)
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// Needs at least two arguments. It binds StrRef to the first and Start to the second, then
		/// LenOpt to a SegmentAtom holding whatever is left. For example, (ParamList s i n m) gives
		/// StrRef=s, Start=i and LenOpt=segment (n m); (ParamList s i) gives an empty segment;
		/// (ParamList s) fails. Each element is cast to Flowable, so an element of another type
		/// throws InvalidCastException instead of failing the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairHead( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The frame returned by addBinding replaces cframe, so each later binding is added
				// on top of the earlier ones.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.StrRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Start,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining arguments, possibly nil, in a SegmentAtom with a nil tail and binds
		/// it to LenOpt. A SegmentAtom is the only kind of value MatchExpression accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.LenOpt,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Performs the same ParamListType binding as MatchHeadCall. BindPairRest and
		/// BindSegmentTail bind StrRef, Start and LenOpt exactly as BindPairHead and
		/// BindSegmentRest do, including failure with fewer than two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclaration( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))!=null
				? BindPairRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals)
				: Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.StrRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Start,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.LenOpt,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Succeeds only for a one-element list, returning a fresh frame built from PairFrame.nil
		/// with Expression bound to that element. An empty list fails, and so does a list with a
		/// second element: (x) binds Expression=x, while (x y) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleItem( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame _hl1218600;
			_hl1218600 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test reads: the list is not empty and has no second element.
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				_hl1218600 = _hl1218600.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return _hl1218600;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRoot( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return Evaluate(env, globals);
		}
	}
}
