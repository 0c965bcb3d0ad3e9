/*
 * Implements a set of closures that share one class, where closureid picks which one runs. apply
 * first runs that closure's argument binder. A binder yields either a one-binding-set frame or the
 * empty stream. On success, apply extends the closure environment with the frame and runs the
 * matching body. The id 3 body queries the result of applying Epair to IdName and LocalScope. It
 * walks a segment with a backtracking matcher whose deferred steps come back through call with
 * numbered labels. The id 0 body sets DefiningAClass to TRUE, runs IterSegment with a new id 1
 * closure over Elements, then sets it back to FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Evaluation2
{
	// A Closure
	[Serializable]
	public class QueryClosure4 : ClosureAtom
	{
		
		/// <summary>
		/// Selects which binder and body apply uses: 0 binds three arguments, 1 binds one, 2 binds
		/// a single argument to nothing, and 3 binds a string argument. Any other value leaves
		/// output null.
		/// </summary>
		public int closureid = 0;
		public QueryClosure4 (int cid, Environment env, Globals globals): base(env){
				closureid = cid;
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable output = null;
			Flowable fvals = null;
			// Each branch uses the binder's frame as the head of a stream, so the body only runs
			// when binding succeeded.
			switch (this.closureid) {
						case 1:
							fvals = BindOneArgument(args,env,globals);
							if(fvals != KStream.theEmptyStream){
								output = ExecuteRule(env.adjoin((Frame)fvals.getHead()),globals);
							}
							break;
						case 3:
							fvals = BindSingleArgument(args,env,globals);
							if(fvals != KStream.theEmptyStream){
								output = Evaluate(env.adjoin((Frame)fvals.getHead()),globals);
							}
							break;
						case 2:
							fvals = BindNoArguments(args,env,globals);
							if(fvals != KStream.theEmptyStream){
								output = ReturnFalse(env.adjoin((Frame)fvals.getHead()),globals);
							}
							break;
						case 0:
							fvals = BindThreeArguments(args,env,globals);
							if(fvals != KStream.theEmptyStream){
								output = RunAssertion(env.adjoin((Frame)fvals.getHead()),globals);
							}
							break;
					}
					// A failed binding is not an error when exp is the call operator, which yields
					// no solutions, or when exp is any other symbol, which is returned unchanged.
					// Any other expression throws.
					if(fvals == KStream.theEmptyStream){
						if(exp == SymbolCatalog.CallXOperator){
							output = KStream.theEmptyStream;
						}else if(exp is SymbolAtom){
							output = exp;
						}else{
							throw new OutOfTheLanguageException(exp);
						}
					}
			return output;
		}

		/// <summary>
		/// The id is kept and the environment replaced. The constructor ignores its globals
		/// argument, so passing null has no effect on the copy.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new QueryClosure4(this.closureid, env,null);
		}

		public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The test passes only for a list of exactly one element. The element must also pass
			// the RString type check before it is bound to IdName.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				if(AMHelper.isType(SymbolCatalog.RString,exp.car,env,globals))
				{
					frame = frame.addBinding(new Binding(SymbolCatalog.IdName,(exp.car)));
				}else{
					return KStream.theEmptyStream;
				}
				return frame;
			}
			return KStream.theEmptyStream;
		}



		public Flowable Evaluate (Environment env, Globals globals)
		{
			return EvaluateQuery(env,globals);
		}

		public Flowable EvaluateQuery (Environment env, Globals globals)
		{
			// Builds the argument list (IdName LocalScope), applies the Epair function to it, and
			// keeps only the first solution for matching.
			var result = (env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons((env.lookupVariable(SymbolCatalog.LocalScope).crossCons(Compound.nil))),null,globals)).getHead();
			Flowable tries;
			Frame frames = PairFrame.nil;
			// A successful structural match answers TRUE. Otherwise the answer is NullP applied to
			// GetInfo of AmpId applied to IdName.
			if((tries = MatchExpression(result,frames,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}else{
				tries = PairFrame.nil;
				env = env.adjoin((Frame)tries.getHead());
				return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
			}
		}

		public Flowable MatchExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The expression must have Epair as its functor. Its arguments are then matched as a
			// name followed by exactly one segment.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!= null)
			{
				return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil){
				// Binds Name to the first argument. Later terms inside the segment must start with
				// this same value.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Name,(exp.car)));
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			if(exp == Compound.nil || exp.cdr != Compound.nil){
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp.car,cframe,env,globals);
		}

		public Flowable MatchSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom){
				return MatchSegmentFrom(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentFrom (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Searches every position of the segment for a term that matches. S1 is a shared
		/// SegmentAtom running from iseg to the current position. setEnd grows it as exp advances,
		/// so the frame always sees the prefix skipped so far.
		/// </summary>
		public Flowable MatchSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origframe = cframe;
			Flowable fvals;
			SegmentAtom s1 = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1,s1));
			while(exp != Compound.nil)
			{
				if((fvals = MatchEach(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					var first = fvals;
					// Returns the first solution at once and defers the rest. The promise reaches
					// call label 1, which restarts the search one element further on from the
					// original frame with a new S1. For a segment (a b c) where b matches, S1 is
					// (a), and the later search covers (c).
					return first.interleave(new GenericPromise(this,1,new object[]{exp,iseg,origframe,env,globals}));
				}
				exp = exp.cdr;
				s1.setEnd(exp);
			}
			// At the end of the list exp is nil, so this yields the empty stream.
			return MatchEach(exp,cframe,env,globals);
		}

		public Flowable MatchEach (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil){
				var matches = MatchTerm(exp.car,cframe,env,globals);
				// Each frame produced by the term match goes through call label 0. That call binds
				// S2 to the elements after the matched term.
				return matches.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrom(exp,exp,cframe,env,globals);
		}

		public Flowable			 BindSegmentFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 covers exp up to the end of the list. iseg is not used here.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S2,new SegmentAtom(exp,Compound.nil)));
			return cframe;
		}

		public Flowable MatchTerm (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!= null)
			{
				return MatchTermArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTermArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A term matches only if it has at least one argument and that first argument is
			// equalp to the bound Name. The remaining arguments are bound to R.
			if(!(exp == Compound.nil || !cframe.getBinding(SymbolCatalog.Name).firstValue().equalp(exp.car))){
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			return BindTermRest(exp,exp,cframe,env,globals);
		}

		public Flowable BindTermRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.R,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable BindNoArguments (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// Accepts exactly one argument, the same condition as BindSingleArgument, but adds no
			// bindings.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			
			{
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ReturnFalse (Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		public Flowable BindOneArgument (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// Accepts exactly one argument and binds it to X for ExecuteRule.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.X,exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ExecuteRule (Environment env, Globals globals)
		{
			// Wraps the value of X in an executing form built with SkeletonEval and applies it
			// with no arguments.
			return MUtils.the_sexecuting(SymbolCatalog.SkeletonEval,env.lookupVariable(SymbolCatalog.X)).apply(Compound.nil,null,globals);
		}

		public Flowable BindThreeArguments (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// Binds the three arguments in order to Name, Elements and ModuleNameKey.
			if(exp.Length() == 3){
				frame = frame.addBinding(new Binding(SymbolCatalog.Name,exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.Elements,exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.ModuleNameKey,exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable RunAssertion (Environment env, Globals globals)
		{
			// forceAllSolutions makes each side effect run fully before the next step.
			// DefiningAClass stays TRUE only while IterSegment applies the id 1 closure to
			// Elements.
			env.setVariable(SymbolCatalog.DefiningAClass,Globals.TRUE).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.IterSegment).apply(new QueryClosure4(1,env,globals).crossCons(env.lookupVariable(SymbolCatalog.Elements).crossCons(Compound.nil)),null,globals).forceAllSolutions();
			return env.setVariable(SymbolCatalog.DefiningAClass,Globals.FALSE);
		}

		/// <summary>
		/// Resumes deferred matcher steps. Label 1 continues MatchSegments after the position saved
		/// in state[0]. Label 0 takes the frame passed in arg and binds the saved tail as S2.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable output = null;
			switch (label) {
						case 1:
							output = MatchSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
							break;
						case 0:
							output = BindSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
							break;
					}
			return output;
		}
	}
}
