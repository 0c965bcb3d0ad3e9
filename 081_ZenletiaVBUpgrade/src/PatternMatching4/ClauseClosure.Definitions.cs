/*
 * Implements the clause bodies of a Kablok closure atom. A numeric closure id picks which clause
 * apply runs, and a numeric label picks which continuation call resumes. apply first matches the
 * argument list into a frame, layers that frame onto the closure's environment and evaluates the
 * clause body; a failed match falls back to returning the call expression, an empty stream or an
 * exception. Stream results with several elements are threaded through flatmap and interleave
 * using GenericInternalFunction and GenericPromise objects that carry this closure, a label and a
 * state array, so each label's argument layout in call must match the array built where that label
 * is created.
 */
using System;
namespace Zenletia.VBUpgrade.PatternMatching4
{
	public partial class ClauseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom   
	{
		/// <summary>
		/// Walks the list exp element by element, narrowing the frame through ResolveFrame. While
		/// each step yields a singleton stream, its head becomes the frame for the next element and
		/// no continuation is built. When a step yields several frames, the rest of the list goes
		/// to flatmap under label 0, so call re-enters this method once per frame, with that frame
		/// as cframe. An empty result stops the walk through FinishArguments, which gives the empty
		/// stream because exp is still non-nil at that point.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame current=cframe;
			while (! object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The assignment inside the condition keeps the result in v, so the singleton
				// check and getHead below can use it.
				if (object.ReferenceEquals(v=ResolveFrame(exp.car,current,env,globals),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return FinishArguments(exp,cframe,env,globals);
				}
				// exp moves past the current element before the flatmap, so the captured state
				// holds only the elements not yet resolved and a resumed walk does not handle the
				// same element twice.
				exp=exp.cdr;
				if (! v.isSingletonStream())
				{
					// The state layout {exp, iseg, env, globals} matches what label 0 in call
					// unpacks; the frame comes in as arg.
					return v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{exp,iseg,env,globals}));
				}
				// A singleton stream's head is cast to Frame, so ResolveFrame must yield frames
				// for this step to hold.
				current=(Zenletia.Kablok.Runtime.evaluator.environments.Frame) v.getHead();
			}
			// exp is nil when the loop ends normally, so FinishArguments returns a frame rather
			// than the empty stream.
			return FinishArguments(exp,cframe,env,globals);
		}
		/// <summary>
		/// Returns the incoming frame unchanged and ignores exp, env and globals, so with this body
		/// each element leaves the frame as it was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The double negation is true only when exp is nil. Example: with nil it returns
			// cframe; with (a) still pending it returns theEmptyStream, which callers treat as a
			// failed match.
			if(! (! object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 1 in apply; it only forwards to EvaluateDefinitions with the environment
		/// that apply already extended.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateDefinitions(env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the function bound to ResArrowName with a one-element argument list holding
			// the value of ObjectType (crossCons onto nil builds the list). The first element of
			// the resulting stream is the expression checked for a directive below.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp envelopes = env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.ObjectType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable intermediateResult=null;
			// Matching starts from an empty frame, so after a match the frame holds only the
			// binding that AddDefinition adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The condition reads as "if CollectDefinitions matched", meaning the result is
			// not theEmptyStream.
			if(! object.ReferenceEquals(intermediateResult=CollectDefinitions(envelopes,frame,env,globals),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The matched frame becomes a new environment layer, which makes TypeNameField
				// resolve to the directive's argument on the next line.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) intermediateResult.getHead());

				// Example: if the envelope is (UserTypeDirective Foo), the match binds
				// TypeNameField to Foo and Foo is returned.
				return env.lookupVariable(SymbolCatalog.TypeNameField);
			}
			else
			{
				intermediateResult=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) intermediateResult.getHead());
				// With no directive found, the function bound to GetStringRes is applied to a
				// one-element list holding the value of IdsUnknownType, and its stream is
				// returned.
				return env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsUnknownType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectDefinitions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is replaced by the result of the functor check, and a null result is treated as
			// no match. Otherwise the checked form is cast to Compound below.
			if(! ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.UserTypeDirective)) == null))
			{
				// cdr drops the functor, so AddDefinition sees only the directive's argument list.
				return AddDefinition(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts exactly one argument: the condition fails when the list is empty or when it
			// has a second element. Example: (Foo) binds Foo, while () and (Foo Bar) both give the
			// empty stream.
			if(! ((object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(! object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// The frame returned by addBinding is the one that gets returned, so the result
				// does not depend on addBinding changing the frame passed in.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeNameField,exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes a suspended step. label picks the target method, and state holds the values
		/// captured when the GenericInternalFunction or GenericPromise was built. arg is the stream
		/// element being mapped, cast to Frame for most labels. Labels 21, 17, 11 and 4 take
		/// state[0].cdr, so they resume with the list after the element already handled. A label
		/// with no case leaves v null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v=null;
			switch (label)
			{
			case 21:
				v=InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 20:
				v=BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 19:
				// Labels 19 and 18 pass arg on uncast as an Sexp, because the mapped element there
				// is a value rather than a frame.
				v=MapResult(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 18:
				v=MapElement(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 17:
				v=ContinueItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 16:
				v=MatchTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 15:
				v=MatchPrefixItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 14:
				v=BindPairSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 13:
				v=MatchElement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 12:
				// Labels 12, 8 and 7 ignore arg and read their frame from state[1].
				v=MatchAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 11:
				v=ContinuePairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 10:
				v=BindPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 9:
				v=ProcessPairItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 8:
				// The results of MatchFirstAlternative are interleaved with a GenericPromise under
				// label 7. That promise carries the same pattern, frame, environment and globals,
				// so MatchSecondAlternative sees exactly the inputs of the first alternative.
				v=MatchFirstAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
				break;
			case 7:
				v=MatchSecondAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 6:
				v=ProcessSecondPairs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 5:
				v=BindWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 4:
				v=BuildInterleaved(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 3:
				v=ProcessPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 2:
				// Labels 2 and 3 resume the same method with the same state layout.
				v=ProcessPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 1:
				v=ProcessFunctorItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 0:
				v=EvaluateArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			return v;
		}
		/// <summary>
		/// Selects which clause apply runs; getcopy carries it over to the copy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// env is handed to the ClosureAtom base, and cid fixes the clause for the closure's
		/// lifetime.
		/// </summary>
		public ClauseClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Each clause id pairs a matcher with a body. The matcher turns args into a stream whose
		/// head is a frame, or into theEmptyStream on mismatch. On a match, the body runs in the
		/// closure's env adjoined with that frame. On a mismatch, the fallback after the switch
		/// decides the result from exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
			switch (closureid)
			{
			case 8:
				// The matcher's result is kept in frame so the fallback check after the switch can
				// see whether the match failed.
				if(! object.ReferenceEquals((frame=ExtractHead(args,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					v=BuildConstraints(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()),globals);
				}
				break;
			case 6:
				if(! object.ReferenceEquals((frame=BindFirstArgument(args,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					v=EvaluateDispatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()),globals);
				}
				break;
			case 5:
				if(! object.ReferenceEquals((frame=BindHeadSymbol(args,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					v=ApplyToEmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()),globals);
				}
				break;
			case 4:
				if(! object.ReferenceEquals((frame=BindFirstSymbol(args,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					v=InstallBuiltins(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()),globals);
				}
				break;
			case 3:
				if(! object.ReferenceEquals((frame=BindArguments(args,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					v=ApplyRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()),globals);
				}
				break;
			case 2:
				if(! object.ReferenceEquals((frame=BindPairArguments(args,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					v=ProcessPairs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()),globals);
				}
				break;
			case 1:
				// Clauses 1 and 7 take no arguments: they match only when args is nil, and then
				// bind nothing by adjoining an empty frame.
				if(! ((! object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					v=ApplyBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()),globals);
				}
				else
				{
					// Setting frame to theEmptyStream, instead of leaving it null, is what sends a
					// non-empty argument list to the fallback below.
					frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 7:
				if(! ((! object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					v=TrySolve(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()),globals);
				}
				else
				{
					frame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 0:
				if(! object.ReferenceEquals((frame=BindPuzzleFields(args,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					v=Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()),globals);
				}
				break;
			}
			// Reached with v still null, because the body did not run. If exp is Callxoperator,
			// the result is the empty stream. A symbol expression is returned as the result
			// itself. Anything else throws OutOfTheLanguageException carrying exp.
			if(object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if(! object.ReferenceEquals(exp,SymbolCatalog.Callxoperator))
				{
					if(! (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
					else
					{
						v=exp;
					}
				}
				else
				{
					v=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return v;
		}
		/// <summary>
		/// The copy keeps the clause id but binds to the given environment, and it passes null for
		/// globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ClauseClosure(closureid,env,null);
		}
	}
}
