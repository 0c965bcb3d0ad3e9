/*
 * Implements four pattern-matching special forms in one closure class, with closureid choosing
 * which one apply runs. apply matches the argument list against a pattern and gets either a stream
 * of binding frames or theEmptyStream. On a match it returns TRUE or FALSE, or passes the bound
 * function reference to the procedure bound to IsToActiveXSymbol. Matching uses
 * continuation-passing style: a step that can yield several frames creates a
 * GenericInternalFunction or GenericPromise holding this object, a label and a state array, and
 * call resumes the right method for that label. Segment variables are found by trying each split
 * point of a list, with later split points deferred behind promises and merged by interleave.
 */
using System;
using Zenletia.Kablok.Runtime;


namespace Zenletia.VBUpgrade.Closures26
{
	[Serializable]
	public class SpecialFormClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the form that apply implements (0 to 3); getcopy passes it to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored: only env goes to the base constructor, and cid is
		/// recorded.
		/// </summary>
		public SpecialFormClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction and GenericPromise objects
		/// built below. label names the step to resume, and state holds the values captured when
		/// that object was created, in the order indexed here. Labels 1 and 3 are promise
		/// continuations that resume a split search one element further on. Labels 2 and 4 are
		/// flatmap steps that continue matching in the frame passed as arg. Labels 0 and 5 finish
		/// the CallXOperator path for each frame. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label)
			{
				case 5: 
				{
					// Label 5, used by form 2: extends env with the frame taken from the head of
					// arg. The result goes through the static InternalFunction.addjoinresult and
					// is read back on the next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					retval = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 4: 
				{
					// Label 4: after the IdAmp argument has bound NameSymbol into the frame arg,
					// the remaining arguments in state[0] must be exactly one segment atom.
					retval = EvaluateOneOrEmpty((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 3: 
				{
					// Label 3: retries the outer segment search one element past the last match.
					// state[2] is the frame as it was before Args1Symbol was bound, so the retry
					// binds a fresh segment instead of adding to the old one.
					retval = EvaluateSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 2: 
				{
					// Label 2: an Arg form matched inside the segment. state[0] is the list after
					// the matching element, and it becomes the value of Args2Symbol.
					retval = EvaluateTailSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 1: 
				{
					// Label 1: retries the search inside an Arg form one element further on,
					// starting from the frame saved before ArgParts1Symbol was bound.
					retval = EvaluateArgRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 0: 
				{
					// Label 0, used by form 0: the same adjoin step as label 5, but the extended
					// environment is used to call the IsToActiveX procedure instead of returning
					// TRUE.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					retval = ApplyWithNilArgs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
			}
			return retval;
		}
		/// <summary>
		/// Matches args against the pattern of the form chosen by closureid, then acts on the
		/// frames. exp changes the result. When it is CallXOperatorSymbol, forms 0 and 2 map their
		/// action over every matching frame; otherwise they act on the first frame only. Forms 1
		/// and 3 ignore exp once they match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// Each case sets this to a matcher result, either a frame on success or theEmptyStream
			// on failure; the failure check after the switch reads it again.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			bool matched;
			Object[] callState;
			switch (closureid)
			{
				
				case 3: 
				{
					// Form 3: exactly two arguments, bound to RefSymbol and EventNameSymbol; a
					// match yields FALSE.
					frames = BuildPairFrame(args, env, globals);
					matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched)
					{
						// The frame is adjoined to env before the call, but ReturnFalse returns
						// Globals.FALSE without reading that environment.
						retval = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frames.getHead())), globals);
					}
					break;
				}
				
				case 2: 
				{
					// Form 2: expects an IdAmp form with one name, followed by one segment atom.
					// The segment's list must contain an Arg form whose arguments include an
					// element equalp to that name.
					frames = EvaluateSequence(args, env, globals);
					matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched)
					{
						// matched is reused here: it becomes false when exp is
						// CallXOperatorSymbol, which selects the flatmap branch.
						matched = (exp != WellKnownSymbols.CallXOperatorSymbol);
						if (!matched)
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = frames;
							SpecialFormClosure4 target = this;
							int label = 5;
							callState = new Object[1];
							callState[0] = globals;
							// Each frame resumes at label 5, so the result has one TRUE for each
							// matching frame.
							retval = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, callState)));
						}
						else
						{
							// Otherwise only the first frame is used, and a single TRUE is
							// returned.
							retval = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frames.getHead())), globals);
						}
					}
					break;
				}
				
				case 1: 
				{
					// Form 1: the same shape as form 3, but it binds XSymbol and YSymbol; a match
					// also yields FALSE.
					frames = BuildNamedPairFrame(args, env, globals);
					matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched)
					{
						retval = ReturnFalseAfterFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frames.getHead())), globals);
					}
					break;
				}
				
				case 0: 
				{
					// Form 0: expects exactly one argument shaped (CallAmp f rest...), binding
					// FunctionRefSymbol to f and RestSymbol to the remaining elements.
					frames = EvaluateHeadedArgs(args, env, globals);
					matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched)
					{
						matched = (exp != WellKnownSymbols.CallXOperatorSymbol);
						if (!matched)
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = frames;
							SpecialFormClosure4 target = this;
							int label = 0;
							callState = new Object[1];
							callState[0] = globals;
							// Each frame resumes at label 0, so the IsToActiveX procedure is
							// applied once per frame and the results are flattened into one
							// stream.
							retval = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, callState)));
						}
						else
						{
							// Without CallXOperatorSymbol only the first frame is used.
							retval = ApplyWithNilArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frames.getHead())), globals);
						}
					}
					break;
				}
				
			}
			// Recomputed from frames because the cases reuse matched for the exp test; this block
			// acts only when the pattern failed.
			matched = (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!matched)
			{
				// On failure with CallXOperatorSymbol, the result is an empty stream, meaning no
				// solutions. Otherwise a symbol exp is returned unchanged, and any other exp
				// raises OutOfTheLanguageException.
				matched = (exp != WellKnownSymbols.CallXOperatorSymbol);
				if (!matched)
				{
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					matched = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!matched)
					{
						retval = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		/// <summary>
		/// Binds the same form to another environment; globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure4(closureid, env, null);
		}
		/// <summary>
		/// When exp has exactly two elements, returns a frame binding RefSymbol to the first and
		/// EventNameSymbol to the second, so (a b) gives Ref=a and EventName=b. Any other length
		/// gives theEmptyStream. Frames and the empty stream share the Flowable return type, so
		/// callers test the result against theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame theenvframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				theenvframe = theenvframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				theenvframe = theenvframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.EventNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				return theenvframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Ignores both arguments, so the environment adjoined by the caller has no effect on the
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Matches the first element of exp with EvaluateCheckedArgs in a fresh frame and, for each
		/// resulting frame, continues at label 4 with the rest of exp. A nil exp has no first
		/// element and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateCheckedArgs(exp.car, cframe, env, globals);
				SpecialFormClosure4 target = this;
				int label = 4;
				Object[] callState = new Object[3];
				callState[0] = exp.cdr;
				callState[1] = env;
				callState[2] = globals;
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, callState)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains: (s) is passed on, while () or (s t)
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOneOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateSegmentAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A non-segment element fails; a segment atom is opened to its list of elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return EvaluateSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts the split search with the segment beginning and ending at the head of the
			// list, so Args1Symbol is first bound to an empty prefix.
			return EvaluateSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds each position in exp where EvaluateFirstThen matches, binding Args1Symbol to the
		/// elements before that position. iseg marks the start of the list and stays fixed; exp is
		/// the current candidate position. Example with list (p q r) where only q matches: p fails
		/// and the prefix grows to (p); q matches, and its frames are returned interleaved with a
		/// promise that will resume at r from the original frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame theenvframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The segment object is created before the loop and stretched by setEnd after each
			// failed position. The binding made next holds this same object, so the frame sees the
			// longer prefix without being rebuilt.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentresult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Args1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (segmentresult)));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = EvaluateFirstThen(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
					SpecialFormClosure4 target = this;
					int label = 3;
					Object[] callState = new Object[5];
					callState[0] = exp;
					callState[1] = iseg;
					// The frame saved for the retry is cframe as it was before the Args1Symbol
					// binding, since the retry adds its own binding.
					callState[2] = theenvframe;
					callState[3] = env;
					callState[4] = globals;
					// interleave alternates between these frames and the frames of later split
					// points, which the promise computes only when forced.
					return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, callState)));
				}
				exp = exp.cdr;
				segmentresult.setEnd(exp);
			}
			// exp is nil here, so this call returns theEmptyStream: a split point past the last
			// element never matches.
			return EvaluateFirstThen(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests the element at exp.car as an Arg form and, for each frame, binds the elements
		/// after it through label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstThen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateFunctorArgs(exp.car, cframe, env, globals);
				SpecialFormClosure4 target = this;
				int label = 2;
				Object[] callState = new Object[3];
				callState[0] = exp.cdr;
				callState[1] = env;
				callState[2] = globals;
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, callState)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Args2Symbol to every element from exp to the end of the list; this never
			// fails, and iseg is not read.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Args2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds when exp is a form headed by ArgSymbol. A null result from
			// wfeFunctorCheckExpression means no match; otherwise the form's arguments, its cdr,
			// are searched.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ArgSymbol)) != null)
			{
				return EvaluateArgSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateArgRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The same split search as EvaluateSegmentRest, applied to the arguments of an Arg form.
		/// It finds each element equal to the bound name, binds ArgParts1Symbol to the elements
		/// before it, and uses label 1 to resume after it. Example: name a with arguments (x a y a)
		/// gives two frames, first ArgParts1=(x) with ArgParts2=(y a), then ArgParts1=(x a y) with
		/// ArgParts2=().
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame theenvframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentresult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgParts1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (segmentresult)));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = EvaluateBodyExpression(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
					SpecialFormClosure4 target = this;
					int label = 1;
					Object[] callState = new Object[5];
					callState[0] = exp;
					callState[1] = iseg;
					callState[2] = theenvframe;
					callState[3] = env;
					callState[4] = globals;
					return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, callState)));
				}
				exp = exp.cdr;
				segmentresult.setEnd(exp);
			}
			// exp is nil here, so EvaluateBodyExpression returns theEmptyStream and the search
			// ends.
			return EvaluateBodyExpression(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reads NameSymbol from cframe, so it relies on EvaluateCheckedArgs having bound it
			// earlier in the same frame. The current element must be equalp to that value.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (cframe.getBinding(WellKnownSymbols.NameSymbol).firstValue().equalp(exp.car)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds ArgParts2Symbol to the elements after the matched one; this always succeeds.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgParts2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Checks for a form headed by IdAmpSymbol, then binds its single argument.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdAmpSymbol)) != null)
			{
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Needs exactly one argument: (IdAmp n) binds NameSymbol to n, while (IdAmp) or (IdAmp
			// n m) fail.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Ignores both arguments and returns Globals.TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// The same as BuildPairFrame, but it binds XSymbol and YSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNamedPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame theenvframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				theenvframe = theenvframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				theenvframe = theenvframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				return theenvframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseAfterFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Requires exactly one argument, which must be a CallAmp form; matching starts from an
		/// empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateHeadFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.CallAmpSymbol)) != null)
			{
				return BindHeadArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// (CallAmp) with no arguments fails. (CallAmp f) binds FunctionRefSymbol to f and
			// RestSymbol to an empty segment.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FunctionRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds RestSymbol to every element after the function reference; iseg is not read.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Looks up the procedure bound to IsToActiveXSymbol and applies it, with a null exp, to
		/// the list that crossCons builds from the FunctionRefSymbol value and nil. env must
		/// already hold the matched frame, which is why every caller adjoins the frame first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithNilArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(WellKnownSymbols.IsToActiveXSymbol).apply(((env.lookupVariable(WellKnownSymbols.FunctionRefSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		
	}
}
