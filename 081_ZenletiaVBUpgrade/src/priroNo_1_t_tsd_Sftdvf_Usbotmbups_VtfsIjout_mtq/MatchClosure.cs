/*
 * Implements a closure whose apply runs one of four pattern-and-body pairs, chosen by closureid.
 * The pairs do the following: pass one argument with SemicolonChar to the function bound to
 * SplitStringSymbol; find each occurrence of a given character in a string; bind a whole string;
 * or test whether one string's characters start another's. Each pair first matches the argument
 * list into a fresh Frame, yielding KStream.theEmptyStream when the shape does not fit. It then
 * evaluates its body by looking up functions in the environment adjoined with that frame. Matches
 * that can produce further frames are resumed lazily through promise and function objects carrying
 * an integer label that call dispatches on.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_VtfsIjout_mtq
{
/// <summary>
/// Closure whose behaviour is fixed by closureid; env is the captured environment inherited from
/// ClosureAtom, and call is the shared continuation entry used by every deferred match step.
/// </summary>
[System.Serializable]
public class MatchClosure : ClosureAtom
{
	/// <summary>
	/// Pattern for a single argument: only a list of exactly one element matches, binding it to
	/// StringSymbol; an empty list or a longer one yields the empty stream.
	/// </summary>
	public Flowable BindOnlyElement(Compound exp, Environment env, Globals globals )
			{
        					Frame nframe = PairFrame.nil;
        					if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) )
        					{ 
							nframe = nframe.addBinding(new Binding(Symbols.StringSymbol, (Flowable)exp.car ) );
							return nframe;
							
						}
						else
						{
							return KStream.theEmptyStream;
						}}

				public Flowable ApplyMatchedTail(Environment env, Globals globals )
			{
        					// Calls the function bound to SplitStringSymbol with the two-element
        					// list (SemicolonChar, value of StringSymbol).
        					return env.lookupVariable(Symbols.SplitStringSymbol ).apply((((Sexp)HintConstants.SemicolonChar ).crossCons(env.lookupVariable(Symbols.StringSymbol ).crossCons(Compound.nil ) ) ) , null ,globals );
						}

				/// <summary>
				/// Pattern for two arguments: the first is bound to SplitCharSymbol and the second
				/// must be a StringAtom, whose characters are then searched for that split
				/// character.
				/// </summary>
				public Flowable BindFirstElement(Compound exp, Environment env, Globals globals )
			{
        					Frame cframe = PairFrame.nil;
        					bool b4 = exp == Compound.nil;
        					if ( !b4 )
        					{ 
							cframe = cframe.addBinding(new Binding(Symbols.SplitCharSymbol, (Flowable)exp.car ) );
							
							exp = exp.cdr;					
						}
						else
						{
							return KStream.theEmptyStream;
						}					b4 = exp == Compound.nil || exp.cdr != Compound.nil;
					// After dropping the first element exactly one must remain, so a one-element
					// or three-element list fails here.
					if ( !b4 )
					{ 
						return MatchStringLiteral( exp.car,  cframe,  env,  globals );
						
					}
					else
					{
						return KStream.theEmptyStream;
					}}

				public Flowable MatchStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( exp is StringAtom )
					{
						return MatchStringChars(((StringAtom)exp).toCharList() , cframe,  env,  globals );
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}

				/// <summary>
				/// Starts the search with the segment start and the cursor both at the first
				/// character, so Before is initially empty.
				/// </summary>
				public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					return MatchSegmentLoop( exp,  exp ,  cframe,  env,  globals );
						}

				/// <summary>
				/// Walks the characters looking for the split character. seg is bound to
				/// BeforeSymbol before the loop, and seg.setEnd mutates that same object, so the
				/// bound Before segment grows to cover every character skipped. For "a;b" with
				/// split ';', Before ends up as [a] and Rest as [b]. On a hit, the frame is
				/// returned interleaved with a promise (label 3) that resumes one character later
				/// from tframe, the frame without this Before binding. That way each later
				/// occurrence yields its own frame, with Before then including the earlier split
				/// characters.
				/// </summary>
				public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
        					Frame tframe = cframe;
        					Flowable results = null;
        					SegmentAtom seg = new SegmentAtom(iseg, exp);
        					cframe = cframe.addBinding(new Binding(Symbols.BeforeSymbol, (Flowable)seg ) );
        					
        					while( exp != Compound.nil )
        					{ 
							if ( !( ( results = MatchSegmentHead( exp,  cframe,  env,  globals ) ) == KStream.theEmptyStream ) )
							{ 
								var pthis = this;
								var args = new object[] { exp , iseg , tframe , env , globals };	             
								return results.interleave(new GenericPromise(pthis,3,args) );
								
							}
							else
							{
								exp = exp.cdr;
								seg.setEnd(exp);
								
							}						}
					// Reached only when the list is exhausted; with exp nil, MatchSegmentHead
					// returns the empty stream, so no occurrence means no match.
					return MatchSegmentHead( exp,  cframe,  env,  globals );
					
				}

				/// <summary>
				/// Succeeds only if the current character equals the split character (compared with
				/// equalp), then binds Rest to everything after it.
				/// </summary>
				public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( !( exp == Compound.nil || ! cframe.getBinding(Symbols.SplitCharSymbol ).firstValue().equalp(exp.car) ) )
					{
						exp = exp.cdr;				
					}
					else
					{
						return KStream.theEmptyStream;
					}					return BindSegmentRest( exp,  exp ,  cframe,  env,  globals );
					
				}

				public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
        					// The extended frame itself is the match result that callers read back
        					// through getHead.
        					return cframe = cframe.addBinding(new Binding(Symbols.RestSymbol, (Flowable)new SegmentAtom(exp, Compound.nil ) ) );
						}

				public Flowable BuildSegmentResult(Environment env, Globals globals )
			{
        					// Builds the body value: the function bound to StringSymbol is applied
        					// to the Before characters and, separately, to the Rest characters.
        					// SplitString is applied to (SplitChar, string of Rest), and
        					// ConsSegment is applied to the Before string and that SplitString
        					// result.
        					return env.lookupVariable(Symbols.ConsSegmentSymbol ).apply((env.lookupVariable(Symbols.StringSymbol ).apply((env.lookupVariable(Symbols.BeforeSymbol ).crossAppend(Compound.nil ) ) , null ,globals ).crossCons(env.lookupVariable(Symbols.SplitStringSymbol ).apply((env.lookupVariable(Symbols.SplitCharSymbol ).crossCons(env.lookupVariable(Symbols.StringSymbol ).apply((env.lookupVariable(Symbols.RestSymbol ).crossAppend(Compound.nil ) ) , null ,globals ).crossCons(Compound.nil ) ) ) , null ,globals ).crossCons(Compound.nil ) ) ) , null ,globals );
						}

				/// <summary>
				/// Same argument shape as BindFirstElement, but the string is not searched; its
				/// whole character list is bound to RestSymbol, so any string second argument
				/// matches.
				/// </summary>
				public Flowable BindLeadingElement(Compound exp, Environment env, Globals globals )
			{
        					Frame cframe = PairFrame.nil;
        					bool b4 = exp == Compound.nil;
        					if ( !b4 )
        					{ 
							cframe = cframe.addBinding(new Binding(Symbols.SplitCharSymbol, (Flowable)exp.car ) );
							
							exp = exp.cdr;					
						}
						else
						{
							return KStream.theEmptyStream;
						}					b4 = exp == Compound.nil || exp.cdr != Compound.nil;
					if ( !b4 )
					{ 
						return MatchStringTail( exp.car,  cframe,  env,  globals );
						
					}
					else
					{
						return KStream.theEmptyStream;
					}}

				public Flowable MatchStringTail(Sexp exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( exp is StringAtom )
					{
						return MatchTailChars(((StringAtom)exp).toCharList() , cframe,  env,  globals );
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}

				public Flowable MatchTailChars(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					return BindTailSegment( exp,  exp ,  cframe,  env,  globals );
						}

				public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
        					return cframe = cframe.addBinding(new Binding(Symbols.RestSymbol, (Flowable)new SegmentAtom(exp, Compound.nil ) ) );
						}

				/// <summary>
				/// Applies the function bound to SegmentSymbol to a one-element list holding the
				/// string made from the Rest characters.
				/// </summary>
				public Flowable ApplyConsSequence(Environment env, Globals globals )
			{
        					return env.lookupVariable(Symbols.SegmentSymbol ).apply((env.lookupVariable(Symbols.StringSymbol ).apply((env.lookupVariable(Symbols.RestSymbol ).crossAppend(Compound.nil ) ) , null ,globals ).crossCons(Compound.nil ) ) , null ,globals );
						}

				/// <summary>
				/// Matches only a list of length 2, binding PrefixSymbol and TextSymbol without
				/// checking their types.
				/// </summary>
				public Flowable BindPairElements(Compound exp, Environment env, Globals globals )
			{
        					Frame nframe = PairFrame.nil;
        					if ( exp.Length() == 2 )
					{ 
						nframe = nframe.addBinding(new Binding(Symbols.PrefixSymbol, (Flowable)exp.car ) );
						exp = exp.cdr;
						nframe = nframe.addBinding(new Binding(Symbols.TextSymbol, (Flowable)exp.car ) );
						exp = exp.cdr;
						
						return nframe;
						
					}
					else
					{
						return KStream.theEmptyStream;
					}}

				public Flowable ExpandPairMatch(Environment env, Globals globals )
			{
        					return SolvePairMatch( env,  globals );
						}

				/// <summary>
				/// Applies the function bound to EpairSymbol to (Prefix, Text) and keeps only the
				/// first value. If that value is an Epair term whose first string starts its
				/// second, the result is the string of the remaining characters. Otherwise, if it
				/// is an Epair term with two string arguments, the result is the string of the
				/// second. Any other shape yields HintConstants.EmptyString.
				/// </summary>
				public Flowable SolvePairMatch(Environment env, Globals globals )
			{
        					Sexp exp = env.lookupVariable(Symbols.EpairSymbol ).apply((env.lookupVariable(Symbols.PrefixSymbol ).crossCons(env.lookupVariable(Symbols.TextSymbol ).crossCons(Compound.nil ) ) ) , null ,globals ).getHead();
					Flowable result = null;
					Frame cframe = PairFrame.nil;
					// Both tries start from an empty frame, so bindings from apply's frame reach
					// the body only through env.
					if ( !( ( result = MatchFunctorTail( exp,  cframe,  env,  globals ) ) == KStream.theEmptyStream ) )
					{ 
						env = env.adjoin((Frame)result.getHead() );
						return env.lookupVariable(Symbols.StringSymbol ).apply((env.lookupVariable(Symbols.SourceSymbol ).crossAppend(Compound.nil ) ) , null ,globals );
						
					}
					else
					if ( !( ( result = MatchFunctorHead( exp,  cframe,  env,  globals ) ) == KStream.theEmptyStream ) )
					{ 
						env = env.adjoin((Frame)result.getHead() );
						return env.lookupVariable(Symbols.StringSymbol ).apply((env.lookupVariable(Symbols.OperandBSymbol ).crossAppend(Compound.nil ) ) , null ,globals );
						
					}
					else
					{
						return HintConstants.EmptyString;
					}}

				/// <summary>
				/// Fallback shape: the first string goes to OperandA, then label 1 requires exactly
				/// one more string argument, bound whole to OperandB.
				/// </summary>
				public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,  Symbols.EpairSymbol ) ) != null )
					{
						return MatchFunctorArgs(((Compound)exp).cdr , cframe,  env,  globals );
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}

				public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( exp != Compound.nil )
					{ 			            
						var result = MatchSequenceHead(exp.car, cframe, env, globals);
						var pthis = this;
                                         	var args = new object[] { exp . cdr , env , globals };
						// Label 1 routes each frame from the first argument to MatchFirstArgument
						// with the remaining arguments.
						return result.flatmap(new GenericInternalFunction(pthis,1,args) );
						
					}
					else
					{
						return KStream.theEmptyStream;
					}}

				public Flowable MatchFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					// Requires exactly one remaining argument.
        					if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) )
					{
						return MatchStringArgument(((Compound)exp).car,  cframe,  env,  globals );

						
					}
					else
					{
						return KStream.theEmptyStream;
					}}

				public Flowable MatchStringArgument(Sexp exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( exp is StringAtom )
					{
						return MatchArgumentChars(((StringAtom)exp).toCharList() , cframe,  env,  globals );
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}

				public Flowable MatchArgumentChars(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					return BindArgumentSegment( exp,  exp ,  cframe,  env,  globals );
						}

				public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
        					return cframe = cframe.addBinding(new Binding(Symbols.OperandBSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil ) ) );
						}

				public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( exp is StringAtom )
					{
						return MatchSequenceChars(((StringAtom)exp).toCharList() , cframe,  env,  globals );
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}

				public Flowable MatchSequenceChars(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					return BindSequenceSegment( exp,  exp ,  cframe,  env,  globals );
						}

				public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
        					return cframe = cframe.addBinding(new Binding(Symbols.OperandASymbol, (Flowable)new SegmentAtom(exp, Compound.nil ) ) );
						}



				/// <summary>
				/// Prefix-test shape: the first argument string's characters are bound to
				/// PrefixSymbol, then label 0 compares them against the second argument.
				/// </summary>
				public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,  Symbols.EpairSymbol ) ) != null )
					{
						return MatchFunctorRest(((Compound)exp).cdr , cframe,  env,  globals );
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}

				public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( exp != Compound.nil )
					{ 			            
						var result = MatchTrailingString(exp.car, cframe, env, globals);
						var pthis = this;
                                         	var args = new object[] { exp . cdr , env , globals };
						// Label 0 routes each frame to MatchFirstSequence with the remaining
						// arguments.
						return result.flatmap(new GenericInternalFunction(pthis,0,args) );
						
					}
					else
					{
						return KStream.theEmptyStream;
					}}

				public Flowable MatchFirstSequence(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) )
					{
						return MatchLeadingString(((Compound)exp).car,  cframe,  env,  globals );

						
					}
					else
					{
						return KStream.theEmptyStream;
					}}

				public Flowable MatchLeadingString(Sexp exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( exp is StringAtom )
					{
						return MatchLeadingChars(((StringAtom)exp).toCharList() , cframe,  env,  globals );
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}

				public Flowable MatchLeadingChars(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					return MatchSegmentElements( exp,  cframe,  env,  globals );
						}

				/// <summary>
				/// Reads the Prefix segment from cframe, the frame built by BindTrailingSegment,
				/// not from apply's outer Prefix binding. It then compares it character by
				/// character against exp. For prefix "ab" and text "abcd", a and b match, and
				/// Source is bound to [c, d]. Text shorter than the prefix, or any differing
				/// character, gives the empty stream.
				/// </summary>
				public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					Compound end = null;
					Compound start = null;			
					var seg = (Sexp)cframe.getBinding(Symbols.PrefixSymbol).firstValue();
					if ( seg is SegmentAtom )
					{
						var aux = (SegmentAtom)seg;
						end = aux.getEnd();
						start = aux.getStart();				
					}
					else
						throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
					// The segment's start is walked by reference until it reaches its end; a
					// segment ending at Compound.nil compares its whole list.
					while (start != end)
					{
						if (exp == Compound.nil || !exp.car.equalp(start.car))
							return KStream.theEmptyStream;
						start = start.cdr;
						exp = exp.cdr;
					}				
					return BindMatchedRest( exp,  cframe,  env,  globals );					
				}

				public Flowable BindMatchedRest(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					return BindRestSegment( exp,  exp ,  cframe,  env,  globals );
						}

				public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
        					return cframe = cframe.addBinding(new Binding(Symbols.SourceSymbol, (Flowable)new SegmentAtom(exp, Compound.nil ) ) );
						}

				public Flowable MatchTrailingString(Sexp exp, Frame cframe, Environment env, Globals globals )
			{
        					if ( exp is StringAtom )
					{
						return MatchTrailingChars(((StringAtom)exp).toCharList() , cframe,  env,  globals );
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}

				public Flowable MatchTrailingChars(Compound exp, Frame cframe, Environment env, Globals globals )
			{
        					return BindTrailingSegment( exp,  exp ,  cframe,  env,  globals );
						}

				public Flowable BindTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
        					return cframe = cframe.addBinding(new Binding(Symbols.PrefixSymbol, (Flowable)new SegmentAtom(exp, Compound.nil ) ) );
						}

		/// <summary>
		/// Resumes deferred matching: the label selects the step, state holds the arguments saved
		/// when the promise or function was created, and arg is the frame produced so far.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			switch(label) {
			case 4 : 
				// Labels 4 and 2 adjoin the frame to the closure's own env field, not to an
				// environment passed in state; state[0] is only the Globals.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			 				return 
				BuildSegmentResult( InternalFunction.addjoinresult, (Globals)state[0] );
			case 3 : 
			 				return 
				MatchSegmentLoop( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
			case 2 : 
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			 				return 
				ApplyConsSequence( InternalFunction.addjoinresult, (Globals)state[0] );
			case 1 : 
			 				return 
				MatchFirstArgument( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] );
			case 0 : 
			 				return 
				MatchFirstSequence( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] );

			}
			// Any other label produces null.
			return null; 
		}
/// <summary>
/// Selects which pattern-and-body pair apply runs; set once by the constructor and carried over by
/// getcopy.
/// </summary>
public int closureid = 0;

		/// <summary>
		/// The globals argument is not read here.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : base (env)
		{ 			
				closureid = cid;
						}

		/// <summary>
		/// exp acts as a mode switch. When it equals CallXOperatorSymbol, ids 2 and 1 return a
		/// stream over every matching frame, and a failed match returns the empty stream. Otherwise
		/// only the first frame is used, and a failed match returns exp if it is a symbol, else
		/// throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
		Flowable result = null;
					Flowable results = null;
			switch(closureid)
			{
			case 3 : 
			results = BindOnlyElement( args, env,  globals );
			
			if ( !( results == KStream.theEmptyStream ) )
			{
				result = ApplyMatchedTail( env.adjoin((Frame)results.getHead()), globals  );
				
				
			}
			break;
			case 2 : 
			results = BindFirstElement( args, env,  globals );
			
			if ( !( results == KStream.theEmptyStream ) )
			{
				// In the default mode only the first frame of the search, the first occurrence of
				// the split character, is evaluated.
				if ( exp != Symbols.CallXOperatorSymbol )
				{
					result = BuildSegmentResult( env.adjoin((Frame)results.getHead()), globals  );
					
				}
				else
				{
		var pthisSegment = this;
               var argsSegment = new object[] { globals };
		// Label 4 evaluates BuildSegmentResult once per frame, so every occurrence contributes a
		// result.
		var promiseSegment = results.flatmap(new GenericInternalFunction(pthisSegment,4,argsSegment));
					result = promiseSegment;
					
				}
				
				
			}
			break;
			case 1 : 
			results = BindLeadingElement( args, env,  globals );
			
			if ( !( results == KStream.theEmptyStream ) )
			{
				if ( exp != Symbols.CallXOperatorSymbol )
				{
					result = ApplyConsSequence( env.adjoin((Frame)results.getHead()), globals  );
					
				}
				else
				{
		var pthisCons = this;
               var argsCons = new object[] { globals };
		// Label 2 evaluates ApplyConsSequence for each frame of the match.
		var promiseCons = results.flatmap(new GenericInternalFunction(pthisCons,2,argsCons));
					result = promiseCons;
					
				}
				
				
			}
			break;
			case 0 : 
			results = BindPairElements( args, env,  globals );
			
			if ( !( results == KStream.theEmptyStream ) )
			{
				result = ExpandPairMatch( env.adjoin((Frame)results.getHead()), globals  );
				
				
			}
			break;
				}
			// Checks only the stream from the chosen pattern; a body that itself yields nothing is
			// returned as is.
			if ( results == KStream.theEmptyStream )
			{
				if ( exp != Symbols.CallXOperatorSymbol )
				{
					if ( exp is SymbolAtom )
					{
						result = exp;
						
					}
					else
					{throw new OutOfTheLanguageException(exp);
						
					}
					
				}
				else
				{result = KStream.theEmptyStream;
					
				}
				
				
			}
			return result;
		}
public override ClosureAtom getcopy(Environment env) 
				{ 
					// Rebinds the same behaviour to a new environment; passing null globals is
					// fine because the constructor does not read them.
					return new MatchClosure(closureid, env, null);
				}
}
}
