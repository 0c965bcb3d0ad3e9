/*
 * Recognises call expressions and prepares the environment that their registered closures run in.
 * match splits an expression into a FunctionRef binding, the parameters of a compound headed by
 * WellKnownSymbols.AmpParamList (bound as CallParams) and any trailing elements (bound as
 * IsStatement). It builds the result lazily through flatmap continuations that re-enter call with
 * a label and a state array. execbody registers method closures once per environment, seeds
 * per-call variables from those bindings, and uses TestFunctionRef, a second matcher over the
 * FunctionRef head, to decide whether SetInsideCall runs. Matchers return a Frame for a single
 * success and KStream.theEmptyStream for failure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation3
{
	
	[Serializable]
	public class Conjunction:TypeConstructor
	{
		/// <summary>
		/// Binds a new instance under functor in env and returns whatever defineVariable returns;
		/// the constructor also binds the same instance under WellKnownSymbols.VbCallExpression.
		/// </summary>
		public  static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new Conjunction(env, globals));
		}
		
		/// <summary>
		/// After the variables are seeded, two steps follow. If TestFunctionRef yields a non-FALSE
		/// head, the callable from MUtils.the_sexecuting for SetInsideCall and the FunctionRef
		/// value is applied to the one-element list (TRUE); that list is built once and cached in
		/// VbNameTable.PlaceholderCompound18. Then, if the function bound to Asp returns a
		/// non-FALSE head for an empty argument list, GetStr2 is bound to GoalClosure 2. Both
		/// results are forced with forceAllSolutions so their effects happen immediately.
		/// </summary>
		public override void  execbody(Environment env, Globals globals)
		{
			// The method table is filled only while env reports that it is not initialized, so
			// running execbody again on the same environment only resets the variables below. Each
			// closure is chosen by the index passed to its constructor. Several symbols receive
			// more than one closure, and the outcome of that depends on defineMethod.
			if (!env.IsInitialized())
			{
				env.defineMethod(WellKnownSymbols.AddRef, new GoalClosure(0, env, globals));
				env.defineMethod(WellKnownSymbols.SetContext, new GoalClosure(1, env, globals));
				env.defineMethod(WellKnownSymbols.GetStr, new GoalClosure(3, env, globals));
				env.defineMethod(WellKnownSymbols.SetType, new QueryClosure(0, env, globals));
				env.defineMethod(WellKnownSymbols.SetInhibitDefaultPropertyExpansion, new QueryClosure(1, env, globals));
				env.defineMethod(WellKnownSymbols.GetExpandedFunctionRef, new QueryClosure(2, env, globals));
				env.defineMethod(WellKnownSymbols.GetFunctorType, new QueryClosure(3, env, globals));
				env.defineMethod(WellKnownSymbols.GetFunctorType, new AmbClosure(0, env, globals));
				env.defineMethod(WellKnownSymbols.IsIndexer, new AmbClosure(1, env, globals));
				env.defineMethod(WellKnownSymbols.IsPropParamByref, new AmbClosure(2, env, globals));
				env.defineMethod(WellKnownSymbols.IsUnintelligibleCaseForVbPropertyToSub, new AmbClosure(3, env, globals));
				env.defineMethod(WellKnownSymbols.IsPropertyToSub, new ComparisonOperation(0, env, globals));
				env.defineMethod(WellKnownSymbols.GetType, new ComparisonOperation(1, env, globals));
				env.defineMethod(WellKnownSymbols.GetType, new ComparisonOperation(2, env, globals));
				env.defineMethod(WellKnownSymbols.MapCall, new ComparisonOperation(3, env, globals));
				env.defineMethod(WellKnownSymbols.MapCall, new DefineForm(0, env, globals));
				env.defineMethod(WellKnownSymbols.MapCall, new DefineForm(1, env, globals));
				env.defineMethod(WellKnownSymbols.MapCall, new DefineForm(2, env, globals));
				env.defineMethod(WellKnownSymbols.MapCall, new DefineForm(3, env, globals));
				env.defineMethod(WellKnownSymbols.IsControlArrayInForm, new TypeCheckOperation(0, env, globals));
				env.defineMethod(WellKnownSymbols.IsControlArrayInForm, new TypeCheckOperation(1, env, globals));
				env.defineMethod(WellKnownSymbols.MigrateCall, new TypeCheckOperation(2, env, globals));
				env.defineMethod(WellKnownSymbols.MigrateCall, new TypeCheckOperation(3, env, globals));
				env.defineMethod(WellKnownSymbols.MigrateCall, new InterleaveClosure(0, env, globals));
				env.defineMethod(WellKnownSymbols.MigrateCall, new InterleaveClosure(1, env, globals));
				env.defineMethod(WellKnownSymbols.FunctionRefToRes, new InterleaveClosure(2, env, globals));
				env.defineMethod(WellKnownSymbols.AddEwiForSpecificParams, new InterleaveClosure(3, env, globals));
				env.defineMethod(WellKnownSymbols.ToRes, new RuleClosure(0, env, globals));
				env.defineMethod(WellKnownSymbols.ToRes, new RuleClosure(3, env, globals));
			}
			// CallParams is the segment that BindParams put in the frame; HasParams below reads
			// Exps, so this line must come first.
			env.defineVariable(WellKnownSymbols.Exps, env.lookupVariable(WellKnownSymbols.CallParams));
			env.defineVariable(WellKnownSymbols.RealRef, Compound.nil);
			// TypeSymbol and FunctorType start at VbNameTable.MinusOneValue, while RealRef and
			// Context start as empty lists.
			env.defineVariable(WellKnownSymbols.TypeSymbol, VbNameTable.MinusOneValue);
			env.defineVariable(WellKnownSymbols.Context, Compound.nil);
			env.defineVariable(WellKnownSymbols.FunctorType, VbNameTable.MinusOneValue);
			// Applies the function bound to SegmentLength to the list (Exps), then the function
			// bound to GreaterThan to the list (length, zero); for a call with parameters x and y
			// this is GreaterThan applied to (2, 0).
			env.defineVariable(WellKnownSymbols.HasParams, env.lookupVariable(WellKnownSymbols.GreaterThan).apply(env.lookupVariable(WellKnownSymbols.SegmentLength).apply(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil), null, globals).crossCons(VbNameTable.ZeroValue.crossCons(Compound.nil)), null, globals));
			// These start at FALSE and an empty list on every execbody, even when the method table
			// was already set up.
			env.defineVariable(WellKnownSymbols.InhibitDefaultPropertyExpansion, Globals.FALSE);
			env.defineVariable(WellKnownSymbols.ExpandedFunctionRef, Compound.nil);
			(TestFunctionRef(env, globals).getHead() != Globals.FALSE ? VbNameTable.PlaceholderCompound18 != null ? MUtils.the_sexecuting(WellKnownSymbols.SetInsideCall, env.lookupVariable(WellKnownSymbols.FunctionRef)).apply(VbNameTable.PlaceholderCompound18, null, globals) : MUtils.the_sexecuting(WellKnownSymbols.SetInsideCall, env.lookupVariable(WellKnownSymbols.FunctionRef)).apply(VbNameTable.PlaceholderCompound18 = new Compound(Globals.TRUE, Compound.nil), null, globals) : Globals.TRUE).forceAllSolutions();
			(env.lookupVariable(WellKnownSymbols.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE ? env.defineVariable(WellKnownSymbols.GetStr2, new GoalClosure(2, env, globals)) : Globals.TRUE).forceAllSolutions();
		}
		
		/// <summary>
		/// Yields TRUE when the FunctionRef head is a compound whose first element is AmpId, AmpDot
		/// or AmpDotWith, either directly or wrapped in a typed expression; any elements may
		/// follow. The frame stream is discarded and only its emptiness counts, so an empty
		/// compound gives FALSE.
		/// </summary>
		public Flowable TestFunctionRef(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(WellKnownSymbols.FunctionRef).getHead();
			Flowable stream = null;
			Frame cframe = PairFrame.nil;
			return (stream = MatchFunctionRefExpression(exp, cframe, env, globals)) != KStream.theEmptyStream?Globals.TRUE:Globals.FALSE;
		}
		
		public Flowable MatchFunctionRefExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeCheckExpression means failure; any other result is treated as a
			// Compound.
			return (exp = WfeHelper.wfeCheckExpression(exp)) != null?MatchFunctionRefCompound((Compound) exp, cframe, env, globals):KStream.theEmptyStream;
		}
		
		public Flowable MatchFunctionRefCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Label 4 resumes on the tail once a head alternative has produced a frame.
			return exp != Compound.nil?MatchAmpAlternatives(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals)):KStream.theEmptyStream;
		}
		
		public Flowable MatchFunctionRefRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctionRefSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the remaining elements, each of which MatchAny accepts. A singleton result only
		/// advances nframe; any other stream is passed to label 3, so the walk resumes on each
		/// frame of that stream. When the walk ends, the frame passed in as cframe is returned, and
		/// iseg is only carried along.
		/// </summary>
		public Flowable MatchFunctionRefSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			Frame nframe = cframe;
			for (; exp != Compound.nil; exp = exp.cdr)
				if ((stream = MatchAny(exp.car, nframe, env, globals)) != KStream.theEmptyStream)
				{
					if (stream.isSingletonStream())
					{
						nframe = (Frame) stream.getHead();
						continue;
					}
					return stream.flatmap(new GenericInternalFunction(this, 3, exp.cdr, iseg, env, globals));
				}
				else
					return MatchEnd(exp, cframe, env, globals);
			return MatchEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any element by returning the frame unchanged, without binding anything.
		/// </summary>
		public Flowable MatchAny(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the whole list has been consumed.
			return exp == Compound.nil?cframe:KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries AmpId first, then lazily AmpDot and AmpDotWith through promise labels 2 and 1,
		/// interleaving their results.
		/// </summary>
		public Flowable MatchAmpAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame nframe = cframe;
			return MatchAmpId(exp, cframe, env, globals).interleave(new GenericPromise(this, 2, exp, nframe, env, globals));
		}
		
		/// <summary>
		/// Like MatchAmpDot and MatchAmpId, returns cframe when exp is the symbol itself or a typed
		/// expression wrapping it, and the empty stream otherwise.
		/// </summary>
		public Flowable MatchAmpDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return !(exp.equalp(WellKnownSymbols.AmpDotWith) || exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpDotWith))?KStream.theEmptyStream:cframe;
		}
		
		public Flowable MatchAmpDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return !(exp.equalp(WellKnownSymbols.AmpDot) || exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpDot))?KStream.theEmptyStream:cframe;
		}
		
		public Flowable MatchAmpId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return !(exp.equalp(WellKnownSymbols.AmpId) || exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpId))?KStream.theEmptyStream:cframe;
		}
		
		/// <summary>
		/// Needs at least two elements. For example, (f (AmpParamList x y) s) binds FunctionRef to
		/// f, CallParams to a segment over (x y) and, through label 0, IsStatement to a segment
		/// over (s). With nothing after the parameter list, IsStatement is bound to an empty
		/// segment; an empty or one-element expression yields the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.FunctionRef, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
				return MatchParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchStatement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStatement(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindStatement(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SegmentAtom(exp, nil) spans from exp to the end of the list; iseg is not used.
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.IsStatement, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check must pass; its head is dropped with cdr, so only the parameters
			// are bound.
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpParamList)) != null?MatchParams(((Compound) exp).cdr, cframe, env, globals):KStream.theEmptyStream;
		}
		
		public Flowable MatchParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindParams(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.CallParams, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction and GenericPromise. state holds the
		/// values given to their constructors after the label, in order. For labels 0, 3 and 4, arg
		/// is the frame emitted by the stream being flatmapped; labels 1 and 2 come from promises
		/// and take their frame from state[1]. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 4: 
					result = MatchFunctionRefRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					result = MatchFunctionRefSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				
				case 2: 
					result = MatchAmpDot((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 1, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
					break;
				
				case 1: 
					result = MatchAmpDotWith((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 0: 
					result = MatchStatement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Passes WellKnownSymbols.AmpCall to the base and stores env, globals and type; binding
		/// itself under VbCallExpression in e makes this instance reachable from e under its type
		/// symbol as well.
		/// </summary>
		public Conjunction(Environment e, Globals g):base(WellKnownSymbols.AmpCall)
		{
			env = e; globals = g; type = WellKnownSymbols.VbCallExpression;
			e.defineVariable(WellKnownSymbols.VbCallExpression, this);
		}
	}
}
