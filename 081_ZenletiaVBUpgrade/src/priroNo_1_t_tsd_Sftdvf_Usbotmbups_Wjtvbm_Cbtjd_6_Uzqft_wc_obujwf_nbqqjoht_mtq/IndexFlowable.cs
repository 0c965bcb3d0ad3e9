/*
 * Matches a single argument expression against one of four fixed patterns and builds a result from
 * the variables the match binds. The pattern is chosen by closureid. Matching uses lazy streams of
 * Frames. Segment loops try each split point and hand the remaining splits to GenericPromise
 * objects. Continuations run through GenericInternalFunction objects that call back into call with
 * a numeric label, so each label in call must keep the argument order that its creator packs into
 * state. A failed match yields KStream.theEmptyStream, and apply then decides whether to return
 * empty, echo a symbol, or throw.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	
	/// <summary>
	/// Closure whose behaviour is selected by closureid. Its match helpers are instance methods so
	/// that continuations can call back into it through call.
	/// </summary>
	[Serializable()]
	public class IndexFlowable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Resumes a suspended matching step: label picks the step and state carries the values
		/// packed when the continuation was created. Labels 15, 9 and 3 take the frame as
		/// arg.getHead(), while the rest cast arg itself to a Frame. Labels 10, 4 and 0 filter a
		/// predicate result instead of matching.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable RetVal = null;
			switch (label)
			{
				// Used by apply for closureid 2 under CallXOperatorAtom: extends the closure
				// environment with one match frame and builds that match's result.
				case 15: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					
					RetVal = BuildRuleResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				// Resumes the closureid 2 segment loop one position further, from state[0].cdr,
				// with the frame saved before the S binding.
				case 14: 
					RetVal = MatchSegmentLoop((((Compound) state[0]).cdr), ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				// The optional attribute-list element matched, so it is skipped and TRUE is
				// recorded as the flag for MatchPairTail.
				case 13: 
					RetVal = MatchPairTail(new Compound((Sexp) Globals.TRUE, (((Compound) state[0]).cdr)), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 12: 
					RetVal = MatchVariableHead(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 11: 
					RetVal = MatchSegmentWithVariable(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				// Keeps the saved frame for each non-FALSE predicate value and drops it for FALSE;
				// labels 4 and 0 do the same.
				case 10: 
					if ((arg != Globals.FALSE))
					{
						RetVal = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// closureid 1 counterpart of label 15.
				case 9: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					
					RetVal = BuildStartRuleResult(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				// closureid 1 counterpart of label 14, binding S1 instead of S.
				case 8: 
					RetVal = MatchStartSegmentLoop((((Compound) state[0]).cdr), ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				// The generic-id element matched, so matching continues with the elements after
				// it.
				case 7: 
					RetVal = MatchStartPairTail(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 6: 
					RetVal = BindStartSegment(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 5: 
					RetVal = BindStartWrappedSegment(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 4: 
					if ((arg != Globals.FALSE))
					{
						RetVal = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// closureid 0 counterpart of label 15; the result is just the bound name.
				case 3: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					
					RetVal = LookupSegmentValue(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				// closureid 0 counterpart of label 14.
				case 2: 
					RetVal = MatchEndSegmentLoop((((Compound) state[0]).cdr), ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				case 1: 
					RetVal = BindEndSegment(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 0: 
					if ((arg != Globals.FALSE))
					{
						RetVal = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			return RetVal;
		}
		
		/// <summary>
		/// Selects the pattern in apply: 3 takes any single argument, 2 a method form, 1 a method
		/// form with a generic-id element, and 0 a property form.
		/// </summary>
		public int closureid = 0;
		
		
		/// <summary>
		/// The globals argument is not stored; only the environment (through base) and the closure
		/// id are kept.
		/// </summary>
		public IndexFlowable(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the pattern for closureid, then builds a result in the closure
		/// environment extended with the match frame. With exp equal to CallXOperatorAtom, every
		/// match is flatmapped into a result. Otherwise only the first match is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable RetVal = null;
			Flowable mr = null;
			switch (closureid)
			{
				case 3: 
					// closureid 3 has no CallXOperatorAtom branch, so it always returns the single
					// argument itself.
					mr = MatchSingleElement(args, env, globals);
					if (mr != KStream.theEmptyStream)
					{
						RetVal = LookupSingleVariable(env.adjoin((Frame) mr.getHead()), globals);
					}
					break;
				case 2: 
					mr = MatchFirstElement(args, env, globals);
					if (mr != KStream.theEmptyStream)
					{
						// Without CallXOperatorAtom, alternative matches are never forced; only
						// the head frame is used.
						if ((exp != Symbols.CallXOperatorAtom))
						{
							RetVal = BuildRuleResult(env.adjoin((Frame) mr.getHead()), globals);
						}
						else
						{
							RetVal = mr.flatmap(new GenericInternalFunction(this, 15, new object[] {globals}));
						}
					}
					break;
				case 1: 
					mr = MatchStartElement(args, env, globals);
					if (mr != KStream.theEmptyStream)
					{
						if ((exp != Symbols.CallXOperatorAtom))
						{
							RetVal = BuildStartRuleResult(env.adjoin((Frame) mr.getHead()), globals);
						}
						else
						{
							RetVal = mr.flatmap(new GenericInternalFunction(this, 9, new object[] {globals}));
						}
					}
					break;
				case 0: 
					mr = MatchEndFirst(args, env, globals);
					if (mr != KStream.theEmptyStream)
					{
						if ((exp != Symbols.CallXOperatorAtom))
						{
							RetVal = LookupSegmentValue(env.adjoin((Frame) mr.getHead()), globals);
						}
						else
						{
							RetVal = mr.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));
						}
					}
					break;
			}
			
			// No match: under CallXOperatorAtom failure is an empty stream, a symbol exp is
			// returned unchanged, and anything else raises OutOfTheLanguageException.
			if (mr == KStream.theEmptyStream)
			{
				if ((exp == Symbols.CallXOperatorAtom))
				{
					RetVal = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						RetVal = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return RetVal;
		}
		
		/// <summary>
		/// Rebinds the same pattern to another environment; null globals is fine because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new IndexFlowable(closureid, env, null);
		}
		/// <summary>
		/// Accepts exactly one argument: for args (x) it binds AnythingAtom to x, while () or (x y)
		/// give the empty stream.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(Symbols.AnythingAtom, (Flowable) exp.car));
				return frame;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable LookupSingleVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.AnythingAtom);
		}
		/// <summary>
		/// Same one-argument rule as MatchSingleElement, but the argument must also be a
		/// PercentMethodAtom form.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchFunctorTail(exp.car, frame, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns the form when its functor matches, or null. Its cdr
		/// holds the form's arguments.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentMethodAtom)) != null))
			{
				return MatchSegmentTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of exp into a prefix bound to S and a remainder that MatchRestPattern
		/// must match. For (a b c), S is first empty and the remainder starts at a. Next S is (a)
		/// and the remainder starts at b, and so on. On the first split that matches, its stream is
		/// returned, interleaved with a promise for the later splits.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without S is saved so that a resumed loop adds its own fresh S binding.
			Frame mframe = cframe;
			Flowable submatch = null;
			// One mutable SegmentAtom is shared by every try in this call; setEnd widens it after
			// each failed split.
			SegmentAtom insert_segmentarg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(Symbols.SAtom, (Flowable) insert_segmentarg));
			while ((exp != Compound.nil))
			{
				
				if ((submatch = MatchRestPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					// Return at once so that the segment bound in the returned frames is not
					// widened further; the promise restarts from exp.cdr with a new SegmentAtom.
					return submatch.interleave(new GenericPromise(this, 14, new object[] {exp, iseg, mframe, env, globals}));
				}
				
				exp = exp.cdr;
				insert_segmentarg.setEnd(exp);
			}
			return MatchRestPattern(exp, cframe, env, globals);
		}
		public Flowable MatchRestPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElementList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Treats the head element as an optional PercentAttributeListAtom form. Frames that
		/// consume it continue through label 13 with flag TRUE. They are interleaved with frames
		/// that skip it and pass flag FALSE with the element left in place.
		/// </summary>
		public Flowable MatchElementList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult;
			if ((Compound.nil != exp))
			{
				matchresult = MatchSingleExpression(exp.car, cframe, env, globals);
				if ((matchresult != KStream.theEmptyStream))
				{
					return matchresult.flatmap(new GenericInternalFunction(this, 13, new object[] {exp, env, globals})).interleave((Forzable) MatchPairTail(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return MatchPairTail(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
				}
				
			}
			else
			{
				return MatchPairTail(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
			
		}
		public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchWrappedExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// exp is (flag name returnType args ...): binds AttrListAtom to the flag, then binds the
		/// next element as NameAtom. That element must pass the IsStringAtom check in
		/// ResolveMatchResult. A missing flag or name gives the empty stream.
		/// </summary>
		public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.AttrListAtom, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((exp != Compound.nil))
			{
				// Label 12 receives the elements after the name.
				return ResolveMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Binds ReturnTypeAtom to the next element. The element after it must be a PercentArgsAtom
		/// form, and label 11 then gets whatever follows.
		/// </summary>
		public Flowable MatchVariableHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ReturnTypeAtom, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((exp != Compound.nil))
			{
				return MatchFunctorElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentWithVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest2Atom to all remaining elements, so the match never fails at this point.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.Rest2Atom, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchFunctorElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentArgsAtom)) != null))
			{
				return MatchFunctorArgsTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable MatchFunctorArgsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAll(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ArgumentsAtom to the whole argument list of the PercentArgsAtom form.
		/// </summary>
		public Flowable BindSegmentAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.ArgumentsAtom, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Checks the bound name by calling the IsStringAtom function on it in the environment
		/// extended with the frame. A single non-FALSE value keeps the frame, and FALSE or an empty
		/// result drops it. A result with several values is filtered value by value through label
		/// 10, so one frame copy is kept per non-FALSE value.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream))
			{
				
				return KStream.theEmptyStream;
			}
			
			Flowable matchresult1 = null;
			matchresult1 = CollectMatchesFromEnv(env.adjoin(((Frame) matchresult)), globals);
			if ((matchresult1 == KStream.theEmptyStream))
			{
				
				matchresult1 = KStream.theEmptyStream;
			}
			else
			{
				if (matchresult1.isSingletonStream())
				{
					if ((matchresult1 != Globals.FALSE))
					{
						matchresult1 = matchresult;
					}
					else
					{
						matchresult1 = KStream.theEmptyStream;
					}
					
				}
				else
				{
					
					return matchresult1.flatmap(new GenericInternalFunction(this, 10, new object[] {matchresult}));
				}
				
			}
			
			return matchresult1;
		}
		/// <summary>
		/// Looks up both the predicate and the name through env, so the frame from BindExpression
		/// must already be adjoined.
		/// </summary>
		public Flowable CollectMatchesFromEnv(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.NameAtom).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.NameAtom, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The attribute-list form is accepted only with a PercentAttributeListAtom functor; its
		/// arguments become AnythingAtom.
		/// </summary>
		public Flowable MatchWrappedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentAttributeListAtom)) != null))
			{
				return MatchWrappedTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable MatchWrappedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindWrappedSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindWrappedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.AnythingAtom, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Result for closureid 2: string-append of the name and a formatted string. Format is
		/// called with nil destination, the FormatAtom control, and the GetPinvokeArgsSignAtom
		/// result for the spliced ArgumentsAtom segment.
		/// </summary>
		public Flowable BuildRuleResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.NameAtom).crossCons(env.lookupVariable(Symbols.FormatAtom).apply(((Sexp) Compound.nil).crossCons(((Sexp) NativeDeclarationAtoms.FormatAtom).crossCons(env.lookupVariable(Symbols.GetPinvokeArgsSignAtom).apply(env.lookupVariable(Symbols.ArgumentsAtom).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry for closureid 1: exactly one argument, which must be a PercentMethodAtom form.
		/// </summary>
		public Flowable MatchStartElement(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchStartFunctor(exp.car, frame, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable MatchStartFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentMethodAtom)) != null))
			{
				return MatchStartTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable MatchStartTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStartSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as MatchSegmentLoop, but the prefix is bound to S1Atom and the
		/// remainder starts with a generic-id element; resumed through label 8.
		/// </summary>
		public Flowable MatchStartSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame mframe = cframe;
			Flowable submatch = null;
			SegmentAtom insert_segmentarg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(Symbols.S1Atom, (Flowable) insert_segmentarg));
			while ((exp != Compound.nil))
			{
				
				if ((submatch = MatchStartRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					return submatch.interleave(new GenericPromise(this, 8, new object[] {exp, iseg, mframe, env, globals}));
				}
				
				exp = exp.cdr;
				insert_segmentarg.setEnd(exp);
			}
			return MatchStartRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// An empty remainder fails; otherwise the head must match MatchStartWrapped, and label 7
		/// goes on with the elements after it.
		/// </summary>
		public Flowable MatchStartRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchStartWrapped(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ReturnTypeAtom to the next element, then requires a PercentArgsAtom form whose
		/// arguments become ArgumentsAtom. Label 6 binds what follows.
		/// </summary>
		public Flowable MatchStartPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ReturnTypeAtom, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((exp != Compound.nil))
			{
				return MatchStartSingle(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindStartSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStartAll(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2Atom to every element after the PercentArgsAtom form.
		/// </summary>
		public Flowable BindStartAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2Atom, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchStartSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentArgsAtom)) != null))
			{
				return MatchStartSingleTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable MatchStartSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStartSingleSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindStartSingleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.ArgumentsAtom, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The head must be a PercentGenericIdAtom form; its first argument is the name and the
		/// rest are type arguments.
		/// </summary>
		public Flowable MatchStartWrapped(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentGenericIdAtom)) != null))
			{
				return MatchStartWrappedTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Binds and checks the name like MatchPairTail. Label 5 then binds TypeArgsAtom to the
		/// remaining arguments of the generic-id form, so that segment may be empty.
		/// </summary>
		public Flowable MatchStartWrappedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return CollectStartMatches(BindStartExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindStartWrappedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStartWrapped(exp, exp, cframe, env, globals);
		}
		public Flowable BindStartWrapped(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.TypeArgsAtom, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same filtering as ResolveMatchResult, with label 4 for results that have several values.
		/// </summary>
		public Flowable CollectStartMatches(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream))
			{
				
				return KStream.theEmptyStream;
			}
			
			Flowable matchresult1 = null;
			matchresult1 = LookupStartRule(env.adjoin(((Frame) matchresult)), globals);
			if ((matchresult1 == KStream.theEmptyStream))
			{
				
				matchresult1 = KStream.theEmptyStream;
			}
			else
			{
				if (matchresult1.isSingletonStream())
				{
					if ((matchresult1 != Globals.FALSE))
					{
						matchresult1 = matchresult;
					}
					else
					{
						matchresult1 = KStream.theEmptyStream;
					}
					
				}
				else
				{
					
					return matchresult1.flatmap(new GenericInternalFunction(this, 4, new object[] {matchresult}));
				}
				
			}
			
			return matchresult1;
		}
		public Flowable LookupStartRule(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.NameAtom).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindStartExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.NameAtom, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Result for closureid 1: string-append of the name, PlusAtom, and the segment length of
		/// TypeArgsAtom as a number string. The last part is the format of the argument signature
		/// with SpaceFormatAtom. For example, two type arguments contribute the string of 2.
		/// </summary>
		public Flowable BuildStartRuleResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.NameAtom).crossCons(((Sexp) NativeDeclarationAtoms.PlusAtom).crossCons(env.lookupVariable(Symbols.NumberToStringAtom).apply(env.lookupVariable(Symbols.SegmentLengthAtom).apply(env.lookupVariable(Symbols.TypeArgsAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.FormatAtom).apply(((Sexp) Compound.nil).crossCons(((Sexp) NativeDeclarationAtoms.SpaceFormatAtom).crossCons(env.lookupVariable(Symbols.GetPinvokeArgsSignAtom).apply(env.lookupVariable(Symbols.ArgumentsAtom).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry for closureid 0: exactly one argument, which must be a PercentPropertyAtom form.
		/// </summary>
		public Flowable MatchEndFirst(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchEndFunctor(exp.car, frame, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable MatchEndFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentPropertyAtom)) != null))
			{
				return MatchEndTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable MatchEndTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchEndSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search over the property form's arguments: S1Atom gets the prefix before the first
		/// element that passes the IsStringAtom check, and later splits are deferred through label
		/// 2.
		/// </summary>
		public Flowable MatchEndSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame mframe = cframe;
			Flowable submatch = null;
			SegmentAtom insert_segmentarg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(Symbols.S1Atom, (Flowable) insert_segmentarg));
			while ((exp != Compound.nil))
			{
				
				if ((submatch = MatchEndRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					return submatch.interleave(new GenericPromise(this, 2, new object[] {exp, iseg, mframe, env, globals}));
				}
				
				exp = exp.cdr;
				insert_segmentarg.setEnd(exp);
			}
			return MatchEndRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the head element as NameAtom and checks it. Label 1 then binds S2Atom to
		/// everything after it, so only the head is tested.
		/// </summary>
		public Flowable MatchEndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return CollectEndMatches(BindEndExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindEndSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindEndAll(exp, exp, cframe, env, globals);
		}
		public Flowable BindEndAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2Atom, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same filtering as ResolveMatchResult, with label 0 for results that have several values.
		/// </summary>
		public Flowable CollectEndMatches(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream))
			{
				
				return KStream.theEmptyStream;
			}
			
			Flowable matchresult1 = null;
			matchresult1 = LookupEndRule(env.adjoin(((Frame) matchresult)), globals);
			if ((matchresult1 == KStream.theEmptyStream))
			{
				
				matchresult1 = KStream.theEmptyStream;
			}
			else
			{
				if (matchresult1.isSingletonStream())
				{
					if ((matchresult1 != Globals.FALSE))
					{
						matchresult1 = matchresult;
					}
					else
					{
						matchresult1 = KStream.theEmptyStream;
					}
					
				}
				else
				{
					
					return matchresult1.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
				}
				
			}
			
			return matchresult1;
		}
		public Flowable LookupEndRule(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.NameAtom).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindEndExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.NameAtom, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Result for closureid 0 is just the value bound to NameAtom by the match.
		/// </summary>
		public Flowable LookupSegmentValue(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.NameAtom);
		}
		
	}
}
