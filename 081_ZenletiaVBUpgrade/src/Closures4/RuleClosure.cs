/*
 * Implements four rule bodies, chosen by closureid, that each match their argument list against a
 * list pattern and then apply closures looked up in the captured environment. apply runs one
 * matcher, which returns either the empty stream or frames of bindings. The Interleave methods try
 * each split of a list into a prefix segment and a remainder, and join each success with a
 * GenericPromise that resumes the split one element later. Continuations are
 * GenericInternalFunction or GenericPromise objects that call back into call with a numeric label
 * and a saved state array, so each label in call must match the state layout of the code that
 * created it. Body steps store the adjoined environment in the static
 * InternalFunction.addjoinresult before using it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using System;

namespace Zenletia.VBUpgrade.Closures4
{
	[Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Pattern for closureid 3. It needs at least one argument, binds m161170 to the first, and
		/// through BindRestSegment binds m161220 to a segment of all remaining arguments, so (a b
		/// c) gives m161170 = a and m161220 = (b c); an empty list gives the empty stream.
		/// </summary>
		public Flowable SplitArguments ( Compound exp , Environment env , Globals globals ) {
		    Frame frame = PairFrame.nil;
		    if ( exp != Compound.nil ) {
		        frame = frame.addBinding( new Binding( ScopeSymbols.m161170 , exp.car ) );
		        exp = exp.cdr;
		    } else { return KStream.theEmptyStream; }
		    return BindRestSegment( exp , exp , frame, env , globals );
		}
		/// <summary>
		/// The segment runs from exp to the end of the list, and the returned frame serves as the
		/// single match result that apply reads back with getHead.
		/// </summary>
		public Flowable BindRestSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
		                            return cframe = cframe.addBinding( new Binding( ScopeSymbols.m161220 , new SegmentAtom( exp, Compound.nil ) ) );
		}
		/// <summary>
		/// Body for closureid 3: applies z1160981 to the three-element list of
		/// MismatchedKeysErrorAtom, the m161170 value and the m161220 value, forces all of its
		/// solutions for their effects, discards them, and returns the m161170 value.
		/// </summary>
		public Flowable ApplyAndReturnFirst ( Environment env , Globals globals ) {
		    env.lookupVariable( ScopeSymbols.z1160981 ).apply( ((Sexp) ScopeMessages.MismatchedKeysErrorAtom).crossCons( env.lookupVariable( ScopeSymbols.m161170 ).crossCons( env.lookupVariable( ScopeSymbols.m161220 ).crossCons( Compound.nil) ) ) , null , globals ).forceAllSolutions(  );
		    return env.lookupVariable( ScopeSymbols.m161170 );
		}
		/// <summary>
		/// Pattern for closureid 2: only a list of exactly two arguments matches, binding m161170
		/// to the first and z1161113 to the second; any other length gives the empty stream.
		/// </summary>
		public Flowable BindPairArguments ( Compound exp , Environment env , Globals globals ) {
		    Frame frame = PairFrame.nil;
		    if ( exp.Length(  ) == 2 ) {
		        frame = frame.addBinding( new Binding( ScopeSymbols.m161170 , exp.car ) );
		        exp = exp.cdr;
		        frame = (Frame)frame.addBinding( new Binding( ScopeSymbols.z1161113 , exp.car ) );
		        exp = exp.cdr;
		        return frame;
		    } else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// Body for closureid 2: applies z1161071 to the elements of the m161170 value followed by
		/// the z1161113 value as one more element.
		/// </summary>
		public Flowable ApplyConsPair ( Environment env , Globals globals ) {
		    return env.lookupVariable( ScopeSymbols.z1161071 ).apply( env.lookupVariable( ScopeSymbols.m161170 ).crossAppend( env.lookupVariable( ScopeSymbols.z1161113 ).crossCons( Compound.nil ) ) , null , globals );
		}
		/// <summary>
		/// Pattern for closureid 1: the first argument must be a segment, and each functor goal
		/// picked out of it is chained by label 5 to MatchFirstThenRest on the remaining arguments;
		/// an empty argument list gives no match.
		/// </summary>
		public Flowable ExpandFirstGoal ( Compound exp , Environment env , Globals globals ) {
		    Frame frame = PairFrame.nil;
		    if ( exp != Compound.nil ) {
		        return EvaluateSegmentExpression( exp.car , frame , env , globals ).flatmap( new GenericInternalFunction( this , 5 , exp.cdr , env , globals ) );
		    } else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// Continuation label 5: the first remaining argument must be equalp to the m161134 value
		/// bound from the functor goal, then the rest is split into the m161136 segment and a final
		/// z1161113 element.
		/// </summary>
		public Flowable MatchFirstThenRest ( Compound exp , Frame cframe , Environment env , Globals globals ) {
		    if ( exp != Compound.nil && cframe.getBinding( ScopeSymbols.m161134 ).firstValue(  ).equalp( exp.car ) ) {
		        exp = exp.cdr;
		    } else { return KStream.theEmptyStream; }
		    return InterleaveRestGoals( exp , exp , cframe , env , globals );
		}
		/// <summary>
		/// Tries each end for the m161136 segment starting at iseg, from empty upward: for (a b c)
		/// the first two tries fail because more than one element follows, and the third binds
		/// m161136 = (a b) and z1161113 = c. It returns at once on success so the mutable segvar
		/// keeps that frame's end, and the label 4 promise resumes from exp.cdr with the original
		/// frame cf so the retry binds a fresh segment.
		/// </summary>
		public Flowable InterleaveRestGoals ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
		    Frame cf = cframe;
		    Flowable succ_out = null;
		    SegmentAtom segvar = new SegmentAtom( iseg, exp );
		    cframe = cframe.addBinding( new Binding( ScopeSymbols.m161136 , segvar ) );
		    while ( exp != Compound.nil ) {
		        if ( ( succ_out = LastRestFrame( exp , cframe , env , globals ) ) != KStream.theEmptyStream ) {
		            return succ_out.interleave( new GenericPromise( this , 4 , exp , iseg , cf , env , globals ) );
		        }
		        // setEnd changes the segment already bound in cframe, so the binding grows with
		        // exp without adding another frame entry.
		        exp = exp.cdr;segvar.setEnd( exp );
		    }
		    // With exp at nil, LastRestFrame fails, so this fall-through gives the empty stream.
		    return LastRestFrame( exp , cframe , env , globals );
		}
		/// <summary>
		/// Succeeds only when exactly one element is left, binding that element to z1161113.
		/// </summary>
		public Flowable LastRestFrame ( Compound exp , Frame cframe , Environment env , Globals globals ) {
		    if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
		        cframe = cframe.addBinding( new Binding( ScopeSymbols.z1161113 , exp.car ) );
		        return cframe;
		    } else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// A first argument that is not a segment means no match.
		/// </summary>
		public Flowable EvaluateSegmentExpression ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
		    if ( exp is SegmentAtom ) {
		        return EvaluateSegmentGoals( ((SegmentAtom)exp).segmentValue(  ) , cframe , env , globals );
		    } else { return KStream.theEmptyStream; }
		}
		public Flowable EvaluateSegmentGoals ( Compound exp , Frame cframe , Environment env , Globals globals ) {
		    return InterleaveSegmentGoals( exp , exp , cframe , env , globals );
		}
		/// <summary>
		/// Splits the segment into a prefix m161166 and a remainder whose first element must be a
		/// functor goal. Unlike InterleaveRestGoals, any position may match, so a segment with two
		/// goals of the right shape yields two frames, the second produced through the label 3
		/// promise.
		/// </summary>
		public Flowable InterleaveSegmentGoals ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
		    Frame cf = cframe;
		    Flowable succ_out = null;
		    SegmentAtom segvar = new SegmentAtom( iseg, exp );
		    cframe = cframe.addBinding( new Binding( ScopeSymbols.m161166 , segvar ) );
		    while ( exp != Compound.nil ) {
		        if ( ( succ_out = EvaluateRestGoals( exp , cframe , env , globals ) ) != KStream.theEmptyStream ) {
		            return succ_out.interleave( new GenericPromise( this , 3 , exp , iseg , cf , env , globals ) );
		        }
		        exp = exp.cdr;segvar.setEnd( exp );
		    }
		    return EvaluateRestGoals( exp , cframe , env , globals );
		}
		/// <summary>
		/// Matches the first remaining element as a functor goal, then label 2 binds everything
		/// after it to m161156; an empty remainder gives no match.
		/// </summary>
		public Flowable EvaluateRestGoals ( Compound exp , Frame cframe , Environment env , Globals globals ) {
		    if ( exp != Compound.nil ) {
		        return EvaluateFunctorGoal( exp.car , cframe , env , globals ).flatmap( new GenericInternalFunction( this , 2 , exp.cdr , env , globals ) );
		    } else { return KStream.theEmptyStream; }
		}
		public Flowable EvaluateAllGoals ( Compound exp , Frame cframe , Environment env , Globals globals ) {
		    return BindWholeSegment( exp , exp , cframe , env , globals );
		}
		/// <summary>
		/// m161156 runs from exp to the end of the list, so the prefix m161166, the matched goal
		/// and m161156 together cover the whole segment.
		/// </summary>
		public Flowable BindWholeSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
		                            return cframe = cframe.addBinding( new Binding( ScopeSymbols.m161156 , new SegmentAtom( exp, Compound.nil ) ) );
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not accepted for functor m161154;
		/// otherwise the cdr of its result holds the goal's arguments.
		/// </summary>
		public Flowable EvaluateFunctorGoal ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
		    if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , ScopeSymbols.m161154 ) ) != null ) {
		        return BindFunctorArguments( ((Compound)exp).cdr , cframe , env , globals );
		    } else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// The goal must have exactly two arguments, bound in order to m161134 and m161170.
		/// </summary>
		public Flowable BindFunctorArguments ( Compound exp , Frame cframe , Environment env , Globals globals ) {
		    if ( exp.Length(  ) == 2 ) {
		        cframe = cframe.addBinding( new Binding( ScopeSymbols.m161134 , exp.car ) );
		        exp = exp.cdr;
		        cframe = cframe.addBinding( new Binding( ScopeSymbols.m161170 , exp.car ) );
		        exp = exp.cdr;
		        return cframe;
		    } else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// Body for closureid 1 rebuilds the segment with the matched goal replaced: m161104 is
		/// applied to the old m161170 value followed by the m161136 elements and z1161113, m161154
		/// is applied to m161134 and that result, and z1161071 receives the m161166 elements, that
		/// new element and the m161156 elements.
		/// </summary>
		public Flowable ApplyNestedLookup ( Environment env , Globals globals ) {
		    return env.lookupVariable( ScopeSymbols.z1161071 ).apply( env.lookupVariable( ScopeSymbols.m161166 ).crossAppend( env.lookupVariable( ScopeSymbols.m161154 ).apply( env.lookupVariable( ScopeSymbols.m161134 ).crossCons( env.lookupVariable( ScopeSymbols.m161104 ).apply( env.lookupVariable( ScopeSymbols.m161170 ).crossCons( env.lookupVariable( ScopeSymbols.m161136 ).crossAppend( env.lookupVariable( ScopeSymbols.z1161113 ).crossCons( Compound.nil ) ) ) , null , globals ).crossCons( Compound.nil ) ) , null , globals ).crossCons( env.lookupVariable( ScopeSymbols.m161156 ).crossAppend( Compound.nil ) ) ) , null , globals );
		}
		/// <summary>
		/// Pattern for closureid 0: needs at least three arguments, binding the first to m161170
		/// and the second to m161134, then splitting the rest so z1161113 is the last element and
		/// m161136 holds those before it; (x k a b) gives m161136 = (a) and z1161113 = b.
		/// </summary>
		public Flowable BindLeadingArguments ( Compound exp , Environment env , Globals globals ) {
		    Frame frame = PairFrame.nil;
		    if ( exp != Compound.nil ) {
		        frame = frame.addBinding( new Binding( ScopeSymbols.m161170 , exp.car ) );
		        exp = exp.cdr;
		    } else { return KStream.theEmptyStream; }
		    if ( exp != Compound.nil ) {
		        frame = frame.addBinding( new Binding( ScopeSymbols.m161134 , exp.car ) );
		        exp = exp.cdr;
		    } else { return KStream.theEmptyStream; }
		    return InterleaveLeadingGoals( exp , exp , frame , env , globals );
		}
		/// <summary>
		/// Same split as InterleaveRestGoals, with resumption through label 0.
		/// </summary>
		public Flowable InterleaveLeadingGoals ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
		    Frame cf = cframe;
		    Flowable succ_out = null;
		    SegmentAtom segvar = new SegmentAtom( iseg, exp );
		    cframe = cframe.addBinding( new Binding( ScopeSymbols.m161136 , segvar ) );
		    while ( exp != Compound.nil ) {
		        if ( ( succ_out = LastLeadingFrame( exp , cframe , env , globals ) ) != KStream.theEmptyStream ) {
		            return succ_out.interleave( new GenericPromise( this , 0 , exp , iseg , cf , env , globals ) );
		        }
		        exp = exp.cdr;segvar.setEnd( exp );
		    }
		    return LastLeadingFrame( exp , cframe , env , globals );
		}
		public Flowable LastLeadingFrame ( Compound exp , Frame cframe , Environment env , Globals globals ) {
		    if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
		        cframe = cframe.addBinding( new Binding( ScopeSymbols.z1161113 , exp.car ) );
		        return cframe;
		    } else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// Body for closureid 0: m161104 is applied to an empty list followed by the m161136
		/// elements and z1161113, m161154 to m161134 and that result, and z1161071 to the m161170
		/// elements followed by that one new element.
		/// </summary>
		public Flowable ApplyLeadingCons ( Environment env , Globals globals ) {
		    return env.lookupVariable( ScopeSymbols.z1161071 ).apply( env.lookupVariable( ScopeSymbols.m161170 ).crossAppend( env.lookupVariable( ScopeSymbols.m161154 ).apply( env.lookupVariable( ScopeSymbols.m161134 ).crossCons( env.lookupVariable( ScopeSymbols.m161104 ).apply( Compound.nil.crossCons( env.lookupVariable( ScopeSymbols.m161136 ).crossAppend( env.lookupVariable( ScopeSymbols.z1161113 ).crossCons( Compound.nil ) ) ) , null , globals ).crossCons( Compound.nil ) ) , null , globals ).crossCons( Compound.nil ) ) , null , globals );
		}

		/// <summary>
		/// Labels 7, 6 and 1 carry only globals; each adjoins the frame at the head of arg to the
		/// closure's own env and runs its body. Labels 5 and 2 carry the rest of the list, env and
		/// globals and take arg itself as the frame. Labels 4, 3 and 0 carry the list, iseg, frame,
		/// env and globals and retry the split one element further.
		/// </summary>
		public override Flowable call ( int label , object[] state , Sexp arg ) {
		    Flowable succ_out = null;
		    switch ( label ) {
		    case 7:
		        InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead(  ) );
		        succ_out = ApplyAndReturnFirst( InternalFunction.addjoinresult , (Globals)state[ 0 ] );
		        break;
		    case 6:
		        InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead(  ) );
		        succ_out = ApplyNestedLookup( InternalFunction.addjoinresult , (Globals)state[ 0 ] );
		        break;
		    case 5:
		        succ_out = MatchFirstThenRest( (Compound)state[ 0 ] , (Frame)arg , (Environment)state[ 1 ] , (Globals)state[ 2 ] );
		        break;
		    case 4:
		        succ_out = InterleaveRestGoals( ((Compound)state[ 0 ]).cdr , (Compound)state[ 1 ] , (Frame)state[ 2 ] , (Environment)state[ 3 ] , (Globals)state[ 4 ] );
		        break;
		    case 3:
		        succ_out = InterleaveSegmentGoals( ((Compound)state[ 0 ]).cdr , (Compound)state[ 1 ] , (Frame)state[ 2 ] , (Environment)state[ 3 ] , (Globals)state[ 4 ] );
		        break;
		    case 2:
		        succ_out = EvaluateAllGoals( (Compound)state[ 0 ] , (Frame)arg , (Environment)state[ 1 ] , (Globals)state[ 2 ] );
		        break;
		    case 1:
		        InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead(  ) );
		        succ_out = ApplyLeadingCons( InternalFunction.addjoinresult , (Globals)state[ 0 ] );
		        break;
		    case 0:
		        succ_out = InterleaveLeadingGoals( ((Compound)state[ 0 ]).cdr , (Compound)state[ 1 ] , (Frame)state[ 2 ] , (Environment)state[ 3 ] , (Globals)state[ 4 ] );
		        break;
		    }
		    return succ_out;
		}
		/// <summary>
		/// When the matcher succeeds, ScopeSymbols.m160996 as exp asks for every frame through
		/// flatmap, and any other exp runs the body once on the first frame; case 2 has no flatmap
		/// branch and always uses the first frame.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals ) {
		    Flowable pn_out = null , succ_out = null;
		    switch ( closureid ) {
		    case 3:
		        succ_out = SplitArguments( args , env , globals );
		        if ( succ_out != KStream.theEmptyStream ) {
		            if ( exp != ScopeSymbols.m160996 ) {
		                pn_out = ApplyAndReturnFirst( env.adjoin( (Frame)succ_out.getHead(  ) ) , globals );
		            } else {
		                pn_out = succ_out.flatmap( new GenericInternalFunction( this , 7 , globals ) );
		            }
		        }
		        break;
		    case 2:
		        succ_out = BindPairArguments( args , env , globals );
		        if ( succ_out != KStream.theEmptyStream ) {
		            pn_out = ApplyConsPair( env.adjoin( (Frame)succ_out.getHead(  ) ) , globals );
		        }
		        break;
		    case 1:
		        succ_out = ExpandFirstGoal( args , env , globals );
		        if ( succ_out != KStream.theEmptyStream ) {
		            if ( exp != ScopeSymbols.m160996 ) {
		                pn_out = ApplyNestedLookup( env.adjoin( (Frame)succ_out.getHead(  ) ) , globals );
		            } else {
		                pn_out = succ_out.flatmap( new GenericInternalFunction( this , 6 , globals ) );
		            }
		        }
		        break;
		    case 0:
		        succ_out = BindLeadingArguments( args , env , globals );
		        if ( succ_out != KStream.theEmptyStream ) {
		            if ( exp != ScopeSymbols.m160996 ) {
		                pn_out = ApplyLeadingCons( env.adjoin( (Frame)succ_out.getHead(  ) ) , globals );
		            } else {
		                pn_out = succ_out.flatmap( new GenericInternalFunction( this , 1 , globals ) );
		            }
		        }
		        break;
		    }
		    // On a failed match, m160996 gives the empty stream, any other symbol is returned as
		    // the result, and any other exp raises OutOfTheLanguageException.
		    if ( succ_out == KStream.theEmptyStream ) {
		        if ( exp == ScopeSymbols.m160996 ) {
		            pn_out = KStream.theEmptyStream;
		        } else if ( exp is SymbolAtom ) {
		            pn_out = exp;
		        } else {
		            throw new OutOfTheLanguageException( exp );
		        }
		    }
		    return pn_out;
		}
		/// <summary>
		/// The copy keeps closureid but captures the given environment; null globals suffice
		/// because the constructor does not store them.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env ) {
		                            return new RuleClosure( closureid , env , null );
		}
		/// <summary>
		/// Selects which of the four pattern and body pairs apply runs.
		/// </summary>
		public int closureid = 0;
		public RuleClosure( int cid, Environment env, Globals globals ) : base( env )
		{
		                            closureid = cid;
		}
	}
}
