/*
 * Implements several Kablok relations in one closure, with closureid choosing the behaviour in
 * apply. Id 0 unwraps a single functor form headed by SeqKeyword into its argument segment. Id 1
 * scans a segment argument for an element headed by Segment or SeqKeyword and splices it into its
 * neighbours before flattening. Id 2 rewrites Declarations and builds an object record from
 * environment variables, and id 3 applies ConvertSubOptionalArgs to its single argument. Matching
 * produces streams of frames that bind S1, S2, S3, Code or X, and deferred alternatives come back
 * through call with a numeric label and saved state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.PatternMatching4
{
	[Serializable()]
	public class RelationClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the relation that apply runs. Only 0 to 3 are handled; any other value leaves
		/// both locals null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored and only env reaches the base class, so getcopy can
		/// pass null for it.
		/// </summary>
		public RelationClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Runs in env extended by apply's empty frame. Each statement ends with
			// forceAllSolutions before the next starts. Declarations is replaced by FlattenCode
			// over it, then GetConstDecl runs over the new value, then Declarations is replaced
			// again by MapSegment given a fresh id-3 closure and Decls.
			env.setVariable(SymbolCatalog.Declarations, env.lookupVariable(SymbolCatalog.FlattenCode).apply(env.lookupVariable(SymbolCatalog.Declarations).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.GetConstDecl).apply(env.lookupVariable(SymbolCatalog.Declarations).crossAppend(Compound.nil), null, globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.Declarations, env.lookupVariable(SymbolCatalog.MapSegment).apply(new RelationClosure(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Decls).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Result is WfcObjectArrowKeyword applied to twelve arguments in fixed order. The
			// ninth is Segment applied to Options appended to ConstDecl, and Declarations is read
			// only after the rewrites above.
			return env.lookupVariable(SymbolCatalog.WfcObjectArrowKeyword).apply(env.lookupVariable(SymbolCatalog.Attributes).crossCons(env.lookupVariable(SymbolCatalog.IsActivexQuery).crossCons(env.lookupVariable(SymbolCatalog.ObjectType).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.DataBindings).crossCons(env.lookupVariable(SymbolCatalog.ObjectsList).crossCons(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(env.lookupVariable(SymbolCatalog.Declarations).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Options).crossAppend(env.lookupVariable(SymbolCatalog.ConstDecl).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.OldType).crossCons(env.lookupVariable(SymbolCatalog.OldTypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Modifier).crossCons(Compound.nil)))))))))))), null, globals);
		}

		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame y = PairFrame.nil;
			// Succeeds only for exactly one argument; an empty list or one with a second element
			// gives the empty stream. For args (a), X is bound to a.
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				y = y.addBinding(new Binding(SymbolCatalog.X, exp.car));
				return y;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessArgumentList(Environment env, Globals globals)
		{
			// Reads X from the frame built by BindSingleArgument and passes it as the only
			// argument to ConvertSubOptionalArgs.
			return env.lookupVariable(SymbolCatalog.ConvertSubOptionalArgs).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals);
		}

		public Flowable ProcessArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Uses the same one-argument rule as BindSingleArgument, starting from an empty frame.
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return ProcessSegmentArgument(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The single argument must be a SegmentAtom or the match fails.
			if (exp is SegmentAtom)
			{
				return ProcessSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Starts the scan with an empty S1 prefix, since the start and the current position
			// are the same list.
			return ProcessSegmentSequence(exp, exp, cframe, env, globals);
		}

		public Flowable ProcessSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Enumerates split points. S1 is a SegmentAtom running from iseg up to exp, and each
			// pass moves exp on by one element and moves S1's end with it. Example: for (a
			// (Segment b c) d), if a does not match, S1 grows to cover a and the second element is
			// tried.
			Frame m = cframe;
			Flowable solutions = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, seg));
			while (exp != Compound.nil)
			{
				if ((solutions = ProcessSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
				    Flowable flowit129114 = solutions;
				    // At the first matching position, its solutions are interleaved with a label 4
				    // promise that restarts the scan one element later from the unextended frame
				    // m. Later positions are therefore produced lazily, and each restart builds a
				    // new S1 atom.
				    return (Flowable) flowit129114.interleave(new GenericPromise(this, 4, new Object[] {exp, iseg, m, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Here exp is nil, so this yields the empty stream when no position matched.
			return ProcessSegmentTail(exp, cframe, env, globals);
		}

		public Flowable ProcessSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// This should be a list of compounds, we just want one of them because the continuation happens elsewhere.
				Flowable solutions = ProcessExpression(exp.car, cframe, env, globals);
					Flowable flowit129114 = solutions;
					// Each frame from matching the element goes through label 3 to
					// ProcessWithSegmentFrame with the elements after it, which binds S3.
					return (Flowable) flowit129114.flatmap(new GenericInternalFunction(this, 3, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessWithSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S3 spans from exp to the end of the list, i.e. everything after the matched element;
			// in the example it is (d).
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S3, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only elements accepted by WfeHelper.wfeCheckExpression continue, and its returned
			// value is then treated as a compound list.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ProcessExpressionSequence(((Compound) exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessExpressionSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// This should be a list of compounds, we just want one of them because the continuation happens elsewhere.
				Flowable solutions = ProcessOperand(exp.car, cframe, env, globals);
					Flowable flowit129114 = solutions;
					// The head must pass ProcessOperand, and each resulting frame goes through
					// label 2 to bind S2 to the remaining items. For (Segment b c), S2 is (b c).
					return (Flowable) flowit129114.flatmap(new GenericInternalFunction(this, 2, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessCompoundFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddCompoundFrame(exp, exp, cframe, env, globals);
		}

		public Flowable AddCompoundFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ProcessOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame m = cframe;
			Flowable solutions = null;
			// Can't call a produceall, because we need to interleave continuations.
			solutions = MatchLambdaKeyword(exp, cframe, env, globals);
			Flowable flowit129114 = solutions;
			return (Flowable) flowit129114.interleave(new GenericPromise(this, 1, new Object[] {exp, m, env, globals}));
		}

		public Flowable MatchDefineKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts SeqKeyword itself or a typed expression whose inner expression equals it; no
			// binding is added.
			if (!(exp.equalp(SymbolCatalog.SeqKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SeqKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchLambdaKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.Segment) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.Segment))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable BuildAppendQuery(Environment env, Globals globals)
		{
			// Builds the spliced form by appending S1, S2 and S3 in order, giving them to Segment,
			// and passing that result alone to FlattenCode. In the example this is Segment over a,
			// b, c, d.
			return env.lookupVariable(SymbolCatalog.FlattenCode).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(env.lookupVariable(SymbolCatalog.S3).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}

		public Flowable ProcessFunctorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Accepts exactly one argument, as in ProcessArgs.
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return ProcessFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression with SeqKeyword must return non-null, and taking cdr drops
			// the head so only the arguments remain.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null)
			{
				return ProcessFunctorTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddFunctorFrame(exp, exp, cframe, env, globals);
		}

		public Flowable AddFunctorFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Code becomes a segment of the functor's arguments, so a SeqKeyword form with
			// arguments x y yields Code covering x y.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Code, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable LookupResultVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Code);
		}

		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable n = null;
			// Dispatches continuations. The labels match those given to GenericPromise and
			// GenericInternalFunction above, and state holds the saved arguments in the same
			// order. Labels 3 and 2 cast arg to a frame, labels 5 and 0 take its head frame, and
			// labels 4 and 1 ignore it.
			switch (label)
			{
				case 5: 
					// Adjoins the matched frame to the closure's own env, stores the result in
					// InternalFunction.addjoinresult and builds the splice from it, once per
					// solution of id 1.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					n = BuildAppendQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4: 
					// Resumes the split scan one element past the position that last matched.
					n = ProcessSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3: 
					n = ProcessWithSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2: 
					n = ProcessCompoundFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1: 
					n = MatchDefineKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					n = LookupResultVariable(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return n;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable solutions = null;
			// In the matching ids 0 and 1, an exp equal to Callxoperator maps the result over
			// every solution; any other exp uses only the first frame.
			switch (closureid)
			{
				case 3: 
					solutions = BindSingleArgument(args, env, globals);
					if (solutions != KStream.theEmptyStream)
					{
						result = ProcessArgumentList(env.adjoin((Frame) solutions.getHead()), globals);
					}
					break;
				
				case 2: 
					// Id 2 takes no arguments. The empty frame is adjoined so the body runs in a
					// fresh scope over env.
					if (args == Compound.nil)
					{
						solutions = PairFrame.nil;
						result = EvaluateBody(env.adjoin((Frame) solutions.getHead()), globals);
					}
					else
					{
						solutions = KStream.theEmptyStream;
					}
					break;

				case 1: 
					solutions = ProcessArgs(args, env, globals);
					if (solutions != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.Callxoperator)
						{
							result = BuildAppendQuery(env.adjoin((Frame) solutions.getHead()), globals);
						}
						else
						{
							Flowable flowit129114 = solutions;
								result = (Flowable) flowit129114.flatmap(new GenericInternalFunction(this, 5, new Object[] {globals}));
						}
					}
					break;
				case (0):
					solutions = ProcessFunctorArgs(args, env, globals);
					if (solutions != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.Callxoperator)
						{
							result = LookupResultVariable(env.adjoin((Frame) solutions.getHead()), globals);
						}
						else
						{
							Flowable flowit129114 = solutions;
								result = (Flowable) flowit129114.flatmap(new GenericInternalFunction(this, 0, new Object[] {globals}));
						}
					}
					break;
			}
			// After a failed match, Callxoperator callers get the empty stream, a symbol exp is
			// returned unchanged, and anything else raises OutOfTheLanguageException. Id 2 with
			// arguments and ids 0, 1 and 3 on non-matching input all end here.
			if (solutions == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Returns the same relation bound to the new environment; null is passed for globals
			// because the constructor does not keep it.
			return new RelationClosure(closureid, env, null);
		}
	}
}
