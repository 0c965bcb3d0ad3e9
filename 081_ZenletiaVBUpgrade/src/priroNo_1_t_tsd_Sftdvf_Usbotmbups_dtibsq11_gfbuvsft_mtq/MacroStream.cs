/*
 * Rewrites matched syntax trees into new forms, and closureid picks one of four rules: a sequence
 * wrapped in empty colon markers, a bare sequence, a guarded property with a get or set accessor,
 * or a one-item segment. apply matches its argument list against the chosen rule's pattern, which
 * yields frames that bind pattern variables. The rule's builder then looks those variables up in
 * env adjoined with a frame, and applies the values bound to constructor symbols. Pattern steps
 * that can succeed in several ways return streams joined by flatmap and interleave. Their
 * continuations re-enter through call, where an integer label names the next step and a state
 * array carries its saved arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	/// <summary>
	/// closureid is a plain public field, so it is serialized with the instance and picks the same
	/// rule after a round trip.
	/// </summary>
	[System.Serializable()]
	public class MacroStream:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Picks the rule apply uses: 3 for a colon-wrapped sequence, 2 for a bare sequence, 1 for
		/// a property with an accessor, 0 for a one-item segment. Any other value matches no case
		/// in apply. werdy then stays null, neither fallback branch runs, and apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; the base constructor keeps only env, which every
		/// builder later adjoins with a match frame.
		/// </summary>
		public MacroStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// exp is the form being rewritten, and it decides how many matches are used. When it is
		/// CallXOperator, every matching frame is rewritten and the results are joined by flatmap.
		/// Otherwise only the head frame of the match stream is used, which gives a single rewrite.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable werdy = null; 
			// Each case runs its rule's matcher on args starting from an empty frame. Each case's
			// flatmap label (10, 7, 6) leads back through call to that same case's builder.
			switch(closureid) {
			
				// Matches a single item shaped (SeqKeyword (Colon) items... (Colon)) and binds
				// Stats to the items between the two markers.
				case 3:
					werdy = EvalSingleForm(args, env, globals);
					if(KStream.theEmptyStream != werdy) {
						if(ParserSymbols.CallXOperator != exp) {
							// Only the first frame is used here; env.adjoin makes its bindings
							// visible to the builder's lookups.
							retval = ApplyCrossConsAppend(env.adjoin((Frame)(object)werdy.getHead()), globals);
						} else {
							retval = werdy.flatmap(new GenericInternalFunction(this, 10, new object[]{globals})); 
						}
					}
					break;
						
				// Matches a single item shaped (SeqKeyword items...) and binds Stats to every item
				// after the functor; this gives exactly one frame.
				case 2:
					werdy = EvalSingleOperand(args, env, globals);
					if(KStream.theEmptyStream != werdy) {
						if(ParserSymbols.CallXOperator != exp) {
							retval = ApplyCrossAppend(env.adjoin((Frame)(object)werdy.getHead()), globals);
						} else {
							retval = werdy.flatmap(new GenericInternalFunction(this, 7, new object[]{globals})); 
						}
					}
					break;
						
				// Matches args as modifiers, then a name, type, args and accessor form; a feature
				// guard on the name decides whether a split is kept.
				case 1:
					werdy = StartSegmentInterleave(args, env, globals);
					if(KStream.theEmptyStream != werdy) {
						if(ParserSymbols.CallXOperator != exp) {
							retval = BuildCombinedPattern(env.adjoin((Frame)(object)werdy.getHead()), globals);
						} else {
							retval = werdy.flatmap(new GenericInternalFunction(this, 6, new object[]{globals})); 
						}
					}
					break;
						
				// MatchSegmentArgument returns either one frame or the empty stream, so this rule
				// has no CallXOperator branch and always builds from that frame.
				case 0:
					werdy = MatchSegmentArgument(args, env, globals);
					if(KStream.theEmptyStream != werdy) {
						retval = BuildSegmentList(env.adjoin((Frame)(object)werdy.getHead()), globals);
					}
					break;
						
			}

			// No match: a CallXOperator call yields no results, a symbol is handed back unchanged,
			// and any other form is outside the language and throws.
			if(KStream.theEmptyStream == werdy) {
				if(ParserSymbols.CallXOperator == exp) {
					retval = KStream.theEmptyStream;
				} else if(exp is SymbolAtom) {
					retval = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return retval;
		}

		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects this
		/// class creates. arg is the frame or value produced by the previous step, and state holds
		/// the arguments captured when the continuation was built, in the same order the creating
		/// method listed them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Flowable retval = null;
			switch (label) {
				
				// Labels 10, 7 and 6 do per frame what apply does for the head frame. The adjoined
				// environment is stored in InternalFunction.addjoinresult and then passed to the
				// rule's builder.
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					retval = ApplyCrossConsAppend(InternalFunction.addjoinresult, (Globals)state[0]);  
					break;
					
				// Resumes rule 3 once the leading (Colon) has matched; state[0] holds the items
				// after it, and arg is the frame from that match.
				case 9:
					retval = EvalSegmentsFrom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);  
					break;
					
				// Tries the next split point of rule 3. state[2] is the frame saved before Stats
				// was bound, so the retry creates its own SegmentAtom and leaves the frame already
				// returned untouched.
				case 8:
					retval = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);  
					break;
					
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					retval = ApplyCrossAppend(InternalFunction.addjoinresult, (Globals)state[0]);  
					break;
					
				case 6:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					retval = BuildCombinedPattern(InternalFunction.addjoinresult, (Globals)state[0]);  
					break;
					
				// Same retry as label 8, for the Modifiers split of rule 1.
				case 5:
					retval = InterleaveWithSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);  
					break;
					
				// Runs after the name passed the guard; state[0] holds the items after the name,
				// which must be exactly type, args and accessor.
				case 4:
					retval = BindThreeArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);  
					break;
					
				// Runs after the accessor's leading literal matched; state[0] holds the rest of
				// the accessor form, which must be one SeqSimple form.
				case 3:
					retval = EvalSingleCar((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);  
					break;
					
				// Runs after the SeqSimple form matched; state[0] is that whole form, which is
				// bound as SimpleStatement.
				case 2:
					retval = BindSingleValue((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);  
					break;
					
				// The deferred alternative for the accessor literal: SetProperty is tried from the
				// saved frame and interleaved with the GetProperty result.
				case 1:
					retval = MatchFirstLiteral((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);  
					break;
					
				// Guard filter used by ResolveMatchResult: each non-FALSE guard value keeps the
				// saved match frame, and FALSE drops it.
				case 0:
					if(Globals.FALSE != arg) {
						retval = (Flowable)state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break;
					
				}
			return retval;
		}

		/// <summary>
		/// args must hold exactly one item; an empty or longer list gives the empty stream.
		/// Matching starts from the empty PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return CheckFunctorAndEval(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means the form is not headed by SeqKeyword.
		/// Otherwise the result is treated as a Compound, and matching goes on with the items after
		/// the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorAndEval(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword))) {
				return EvalFirstThenFlatmap(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first item must be a bare colon form. Each frame that produces continues at label 9
		/// with the remaining items, and an empty tail gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstThenFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Compound.nil) {
				return EvalFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The segment starts and is first tested at the same item, so at first Stats covers
		/// nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point left to right. doVars covers iseg up to exp and is bound as
		/// Stats; setEnd moves its end as exp advances, so the binding covers the items before the
		/// one tested. On the first success the match is interleaved with a promise for later
		/// splits, which start from savCframe, without Stats. Because EvalSingleElement needs a
		/// one-item list, only the last item can close the split. For (a b (Colon)), (a b (Colon))
		/// and (b (Colon)) fail and ((Colon)) succeeds, so Stats covers a b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable werdy = null;
			SegmentAtom doVars = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Stats, doVars));
			while(Compound.nil != exp) {
				if(KStream.theEmptyStream != (werdy = EvalSingleElement(exp, cframe, env, globals))) {
					return werdy.interleave(new GenericPromise(this, 8, new object[]{exp, iseg, savCframe, env, globals}));
				}
				exp = exp.cdr;
				doVars.setEnd(exp);
			}
			// exp is nil here, so EvalSingleElement returns the empty stream; this is the result
			// when no split matched.
			return EvalSingleElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only a one-item list, which makes the closing marker the last item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchListFunctor(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// The closing marker must be a compound headed by Colon.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Colon))) {
				return EndOfArgsFrame(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The marker takes no arguments: (Colon) matches and (Colon x) does not. On success the
		/// frame itself is returned as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfArgsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same check as MatchListFunctor, used for the leading marker of rule 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Colon))) {
				return EndOfOperandsFrame(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Like EndOfArgsFrame, this accepts only a marker with nothing after Colon.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfOperandsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds rule 3's result. crossAppend splices the Stats items into a list, the value bound
		/// to SeqKeyword is applied to it, and crossCons wraps that result as the only argument to
		/// the value bound to CreateNewSeq. The colon markers are not passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossConsAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ParserSymbols.CreateNewSeq).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.Stats).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Rule 2 needs exactly one item in args, starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Frame)PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchOperandFunctor(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The single item must be a compound headed by SeqKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword))) {
				return BindOperandSegment(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Stats covers everything from exp to the end of the list (end Compound.nil), so no
		/// splitting is done and exactly one frame results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {			
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Stats, new SegmentAtom(exp, Compound.nil)));		
		}

		/// <summary>
		/// Builds rule 2's result: the value bound to SeqSimple is applied to the Stats items, so
		/// (SeqKeyword x y) becomes a SeqSimple application on x and y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ParserSymbols.SeqSimple).apply(env.lookupVariable(ParserSymbols.Stats).crossAppend((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Unlike rules 2 and 3, rule 1 scans args itself rather than a single wrapped item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Frame)PairFrame.nil;
			return InterleaveWithSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The same split loop as InterleaveSegments, but it binds Modifiers and treats the item at
		/// exp as the name. Since exactly three items must follow the name, (m1 m2 N T A acc) can
		/// only succeed with N as the name and Modifiers covering m1 m2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable werdy = null;
			SegmentAtom doVars = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Modifiers, doVars));
			while(Compound.nil != exp) {
				if(KStream.theEmptyStream != (werdy = EvalAndFlatmapRest(exp, cframe, env, globals))) {
					return werdy.interleave(new GenericPromise(this, 5, new object[]{exp, iseg, savCframe, env, globals}));
				}
				exp = exp.cdr;
				doVars.setEnd(exp);
			}
			// Reached with exp nil; EvalAndFlatmapRest returns the empty stream, so a list with no
			// successful split gives no result.
			return EvalAndFlatmapRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Name to the current item and runs the feature guard. Frames that survive continue
		/// at label 4 with the items after the name, so the guard is checked before type and args
		/// are matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalAndFlatmapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			return ResolveMatchResult(BindOperandValue(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
		}
		
		/// <summary>
		/// Binds Type and Args in that order. The third item must also be the last, so fewer or
		/// more than three items give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(Compound.nil != exp) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if(Compound.nil != exp) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Args, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if(Compound.nil != exp && Compound.nil == exp.cdr) {
				return CheckExpressionThenEval(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The accessor must pass wfeCheckExpression; null gives the empty stream, and otherwise
		/// the form is treated as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpressionThenEval(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null != (exp = WfeHelper.wfeCheckExpression(exp))) {
				return EvalChainFlatmap((Compound)exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tests the accessor's first element as a literal. Each frame continues at label 3 with
		/// the remaining elements, and an empty accessor gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalChainFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Compound.nil) {
				return EvalTestThenInterleave(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The accessor must hold exactly one element after its literal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleCar(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return EvalThenFlatmap(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// exp itself, not its tail, is captured for label 2, so SimpleStatement holds the complete
		/// SeqSimple form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalThenFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempStream = null;
			tempStream = MatchOperatorFunctor(exp, cframe, env, globals);
			return tempStream.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}

		/// <summary>
		/// Binds the whole body form under SimpleStatement and returns the frame as the single
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.SimpleStatement, exp));
			return cframe;		
		}

		/// <summary>
		/// The body must be a compound headed by SeqSimple.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqSimple))) {
				return BindOperatorSegment(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return AddOperatorSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Statements covers every item after the SeqSimple functor, up to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOperatorSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {			
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Statements, new SegmentAtom(exp, Compound.nil)));		
		}

		/// <summary>
		/// Tries GetProperty now and defers SetProperty through label 1. The deferred test starts
		/// from the frame saved before this step, so the results of both tests are interleaved.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTestThenInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempStream = null;
			tempStream = MatchSecondLiteral(exp, cframe, env, globals);
			return tempStream.interleave(new GenericPromise(this, 1, new object[]{exp, savCframe, env, globals}));
		}

		/// <summary>
		/// Matches SetProperty itself, or a typed expression whose inner expression is SetProperty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.equalp(ParserSymbols.SetProperty) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.SetProperty))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches GetProperty itself, or a typed expression whose inner expression is GetProperty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.equalp(ParserSymbols.GetProperty) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.GetProperty))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs the guard with the candidate frame visible. An empty guard result drops the match.
		/// A singleton keeps the frame unless it is FALSE. A multi-valued result keeps the frame
		/// once for each non-FALSE value, through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditional;
			if(KStream.theEmptyStream == matchresult) {
				return KStream.theEmptyStream;
			} else {
				conditional = null;
				conditional = ApplyGuardedCall(env.adjoin((Frame)(object)matchresult), globals);
				if(KStream.theEmptyStream == conditional) {
					conditional = KStream.theEmptyStream;
				} else if(conditional.isSingletonStream()) {
					if(Globals.FALSE != conditional) {
						conditional = matchresult;
					} else {
						conditional = KStream.theEmptyStream;
					}
				} else {
					conditional = conditional.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
				}
				return conditional;
			}
		}
		
		/// <summary>
		/// If IsFeatureOn, run through the SwitchableFeatureManager value for
		/// ExpressionBodiedMembersFeature, yields FALSE at its head, the guard is FALSE and
		/// IsString is not called. Otherwise the result is IsString applied to the bound Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGuardedCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (((Sexp)MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.ExpressionBodiedMembersFeature).crossCons((Flowable)Compound.nil), null, globals).getHead()) == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.Name).crossCons((Flowable)Compound.nil), null, globals);

		}
		
		/// <summary>
		/// Binds the candidate name; the guard in ResolveMatchResult reads it through
		/// env.lookupVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp));
			return cframe;		
		}

		/// <summary>
		/// Builds rule 1's result: the value bound to Property is applied to the Modifiers items,
		/// then Name, Type, Args and SimpleStatement. With Modifiers m1 m2, it gets m1 m2 N T A S.
		/// The accessor literal is not passed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCombinedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ParserSymbols.Property).apply(env.lookupVariable(ParserSymbols.Modifiers).crossAppend(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Args).crossCons(env.lookupVariable(ParserSymbols.SimpleStatement).crossCons((Flowable)Compound.nil))))), null, globals);
		}

		/// <summary>
		/// args must hold exactly one SegmentAtom, and its segment value must contain exactly one
		/// item; any other shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Frame)PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable werdy;
			if(exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			if(exp.car is SegmentAtom) {
				werdy = BindSegmentElement(((Sexp)(SegmentAtom)exp.car).segmentValue(), cframe, env, globals);
				if(werdy == KStream.theEmptyStream) {
					return KStream.theEmptyStream;
				} else {
					cframe = (Frame) werdy;
				} 
			} else {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Binds the segment's only item as Body; an empty segment or one with more items gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			} else {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Body, exp.car));		
				return cframe;
			}
		}

		/// <summary>
		/// Builds rule 0's result: ConvertToExpressionBodiedMember is applied to Body, and its
		/// result becomes the only argument to the value bound to Segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.ConvertToExpressionBodiedMember).apply(env.lookupVariable(ParserSymbols.Body).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// The copy keeps closureid, so it applies the same rule, but it is bound to the given env;
		/// null is passed for globals, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new MacroStream(closureid, env, null);
		}
	}


}
