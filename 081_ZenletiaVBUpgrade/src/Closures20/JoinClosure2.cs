/*
 * Implements one Kablok closure whose integer id picks one of four clauses: all arguments pass a
 * type test (3), a two-argument call of the bound Equal function (2), a pairwise type check over a
 * segment (1), or acceptance of any single segment (0). For each clause, apply runs a matcher that
 * turns the argument list into a binding frame, adjoins that frame to the closure's environment
 * and evaluates the clause body. When the caller passes Callxoperator as the mode, every frame is
 * instead streamed through flatmap into call, which dispatches on a label back to the same bodies.
 * A failed match falls through to a shared rule that yields an empty stream, returns the symbol,
 * or throws.
 */
using System;
namespace Zenletia.VBUpgrade.Closures20
{
	[Serializable()]
	public class JoinClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Starts the clause-3 matcher over the whole argument list with an empty frame; the list
		/// is passed twice so JoinLoop also receives the untouched list as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The walk adds no bindings, so a successful join only ever carries this empty frame
			// forward.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
			{
				return JoinLoop(exp, exp, cframe, env, globals);
			}
			
		}
		
		
		/// <summary>
		/// Walks the argument list one element at a time, stopping at the first element whose test
		/// yields the empty stream. When a test yields more than one frame, the loop stops and
		/// hands the rest of the list to flatmap, so each frame resumes the walk through call label
		/// 2. The result is either a frame or theEmptyStream, as FinishJoin decides.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable jres = null;
			// nframe tracks the frame passed to the next element's test; FinishJoin is still
			// handed the incoming cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			while(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The assignment inside the condition keeps the test result in jres for the
				// singleton and flatmap branches below.
				if(!object.ReferenceEquals(jres = MatchSegmentHead(exp.car, nframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The list advances before the branch, so a flatmap continuation resumes at
					// the next element rather than retesting this one.
					exp = exp.cdr;
					// A single result frame is unwrapped and reused directly, which avoids a
					// flatmap per element in the common case.
					if(jres.isSingletonStream())
						nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) jres.getHead();
					else
					{
						// State order { exp, iseg, env, globals } must match the casts in call
						// label 2, where the flowing frame arrives as arg and becomes the new
						// cframe.
						return jres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
					}
				}
				else
					return FinishJoin(exp, cframe, env, globals);
			}
			// Reached only when the list is exhausted, so FinishJoin returns the frame; an empty
			// argument list therefore matches.
			return FinishJoin(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Tests one argument against VbTypeToObject through AMHelper.isType. On success the frame
		/// comes back unchanged, because a Frame is itself a Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbTypeToObject, exp, env, globals))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		
		/// <summary>
		/// Turns the loop's stopping point into a result. Nil means every element passed and the
		/// frame is returned; any remaining element means failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishJoin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of clause 3; once the join matched, the answer is always Globals.TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		
		/// <summary>
		/// Clause-2 matcher: accepts exactly two arguments and binds them to Type1 and Type2 in a
		/// new frame. For example (a b) yields Type1=a and Type2=b, while (a) or (a b c) yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
			// The length check comes first, so the car and cdr steps below cannot run past the end
			// of the list.
			if((0 + exp.Length()) == 2)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Clause-2 body: looks up Equal in the adjoined environment and applies it to the
		/// two-element list (Type1 Type2), built by consing each value onto nil from the right.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(UpgradeSymbols.Equal).apply(
				env.lookupVariable(UpgradeSymbols.Type1).crossCons(
					env.lookupVariable(UpgradeSymbols.Type2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Clause-1 matcher: the argument list must hold exactly one element, which is then
		/// required to be a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
			// The negated OR accepts only a list whose first cell exists and whose cdr is nil, so
			// () and (x y) both fail.
			if(!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchSegmentAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Only a SegmentAtom goes on to binding; its segmentValue is the list it wraps. Any other
		/// atom fails the clause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return BindSegmentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Splits the segment's list into FirstType, SecondType and the remainder. For the list (A
		/// B C) this binds FirstType=A, SecondType=B and then TypesRest to a segment of (C); a list
		/// shorter than two elements gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Each nil check comes before its car, so a one-element list fails at the second check
			// rather than binding a missing value.
			bool __C1VBU_temp_00000001 = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!__C1VBU_temp_00000001)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FirstType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			bool __C1VBU_temp_00000002 = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!__C1VBU_temp_00000002)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SecondType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// exp now points past the two bound elements and may be nil, which produces an empty
			// TypesRest segment.
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Wraps whatever list is left in a new SegmentAtom with a nil tail and binds it as
		/// TypesRest; this step never fails, and the updated frame is the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TypesRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		
		/// <summary>
		/// Clause-1 body: if EqualType applied to (FirstType SecondType) has FALSE as its head, the
		/// answer is FALSE at once. Otherwise EqualTypes receives one argument: the result of
		/// Segment applied to SecondType consed onto TypesRest appended to nil. For (A B C), a
		/// false EqualType(A, B) stops here; a true one passes a segment built from B and (C) on to
		/// EqualTypes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMemberSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (object.ReferenceEquals(env.lookupVariable(UpgradeSymbols.EqualType).apply(env.lookupVariable(UpgradeSymbols.FirstType).crossCons(env.lookupVariable(UpgradeSymbols.SecondType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(UpgradeSymbols.EqualTypes).apply((env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.SecondType).crossCons(env.lookupVariable(UpgradeSymbols.TypesRest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Clause-0 matcher: like MatchSegmentPair, it needs exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil as Zenletia.Kablok.Runtime.evaluator.environments.Frame;
			if(!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchSingleAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Accepts only a SegmentAtom and forwards its list for binding; every other argument
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return BindSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The list is passed as both exp and iseg, matching the parameter shape of the other
			// tail binders.
			return BindSingleTail(exp, exp, cframe, env, globals);
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Binds the whole list, of any length including empty, as UniqueType, so every single
			// segment argument matches clause 0.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.UniqueType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldTrueCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Body of clause 0, reached only after the single-segment match succeeds.
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		
		/// <summary>
		/// Continuation entry used by the flatmap calls built in apply and JoinLoop. The label says
		/// which clause or loop step to resume, and state holds the values captured when that
		/// flatmap was set up.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				
				case 3 : 
				{
					// Labels 3, 1 and 0 adjoin the head frame onto the closure's own env and store
					// the result in the shared static InternalFunction.addjoinresult, which the
					// body then reads as its environment.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					result = YieldTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
					break;
				}
				
				case 2 : 
				{
					// Label 2 resumes the join walk; arg is one of the frames from the multi-frame
					// result and becomes the walk's current frame.
					result = JoinLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					
					break;
				}
				
				case 1 : 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					result = CheckMemberSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
					break;
				}
				
				case 0 : 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					result = YieldTrueCase(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
					break;
				}
				
			}
			return result;
		}
		
		
	
		/// <summary>
		/// Chooses the clause that apply runs; getcopy passes it on so copies keep the same
		/// behaviour.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; globals reach the clause code only through apply's
		/// parameter.
		/// </summary>
		public JoinClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the clause named by closureid. exp acts as a mode: with Callxoperator every
		/// matching frame is streamed lazily through call; otherwise only the first frame (getHead)
		/// is adjoined and the body is evaluated once. An id outside 0 to 3 matches no case,
		/// leaving both result and jres null, so null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable jres = null;
			switch(closureid)
			{
				
				case 3 : 
				{
					jres = JoinSegments(args, env, globals);
					if(!object.ReferenceEquals(jres, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Outside Callxoperator mode the join's first frame is used directly and
						// its body returns TRUE.
						if(!object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
						{
							result = YieldTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) jres.getHead()), globals);
						}
						else
						{
							// Only globals is captured, because call rebuilds the environment from
							// the closure's env and each streamed frame.
							return jres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					
					break;
				}
				
				case 2 : 
				{
					// Clause 2 has no streaming branch; it always adjoins the first frame and
					// calls Equal, in either mode.
					jres = BindPairFrame(args, env, globals);
					if(!object.ReferenceEquals(jres, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyPairCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) jres.getHead()), globals);
					}
					
					break;
				}
				
				case 1 : 
				{
					// A segment that matches with at least two elements runs CheckMemberSegment,
					// directly or once per streamed frame.
					jres = MatchSegmentPair(args, env, globals);
					if(!object.ReferenceEquals(jres, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(!object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
						{
							result = CheckMemberSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) jres.getHead()), globals);
						}
						else
						{
							return jres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					
					break;
				}
				
				case 0 : 
				{
					// Any single segment argument matches here, so in the direct mode this clause
					// answers TRUE.
					jres = MatchSingleSegment(args, env, globals);
					if(!object.ReferenceEquals(jres, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(!object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
						{
							result = YieldTrueCase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) jres.getHead()), globals);
						}
						else
						{
							return jres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					
					break;
				}
				
			}
			// Common failure handling for every clause: Callxoperator mode yields an empty stream,
			// a symbol passed as exp is returned as the value, and any other exp raises
			// OutOfTheLanguageException.
			if(object.ReferenceEquals(jres, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if(object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Builds a fresh closure over the given environment with the same closureid; null is
		/// passed for globals because the constructor does not keep them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new JoinClosure2(closureid, env, null);
		}
	}
}
