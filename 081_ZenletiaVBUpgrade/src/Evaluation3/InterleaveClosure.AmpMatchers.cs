/*
 * Matches and clones a function expression stored in the evaluator environment. FilterMatch keeps
 * a pattern-match frame only when IsFactorizableNative, evaluated with that frame adjoined, does
 * not answer FALSE. ConvertFunction drives the cloning: it defines ClonedFunction and
 * CompleteFunctionName, then calls CloneFunction. CloneFunction uses MatchAmpId or MatchAmpDot to
 * destructure the Function value, then CloneAmpId or CloneAmpDot to overwrite ClonedFunction with
 * a renamed form. ConvertFunction finally hands the library name, ClonedFunction and Exps to
 * ConvertNativeMethod. Matchers signal failure with KStream.theEmptyStream and success by
 * returning the extended frame.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.Evaluation3 {
public partial class InterleaveClosure : ClosureAtom {
	/// <summary>
	/// Post-filter for a match result: returns the empty stream, the original matchresult, or a
	/// flat-mapped stream, depending on how many answers the predicate yields.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatch (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Flowable result = null;
		
		// An empty matchresult means the match already failed, so the predicate is never
		// evaluated.
		bool cond_173220 = !Flowable.ReferenceEquals(matchresult,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		if (!cond_173220)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			result = null;
			// matchresult is cast to Frame, so it must be a single frame; its bindings, such as
			// Function, become visible to the predicate.
			result = this.IsFactorizableNative(env.adjoin(((Frame)matchresult)), globals);
			cond_173220 = !Flowable.ReferenceEquals(result,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!cond_173220)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// Exactly one answer is tested directly; several answers take the flatmap branch
				// below.
				cond_173220 = !result.isSingletonStream();
				if (!cond_173220)
				{
					// This is a reference comparison against Globals.FALSE. A single FALSE answer
					// drops the match; any other single answer keeps matchresult itself, not the
					// predicate's value.
					cond_173220 = !Sexp.ReferenceEquals(result,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);

					if (!cond_173220)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						result = matchresult;
					}
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = result;
					InterleaveClosure m = this;
					int n = 0;
					
					// Each of several answers is passed to GenericInternalFunction with dispatch
					// index 0 on this closure and matchresult captured, and the resulting streams
					// are concatenated by flatmap.
					result = f.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( m, n, new object[]{matchresult}  ));
				}
			}
			return result;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFactorizableNative (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// When the head of FactorizeNativeDeclarations is the FALSE object, the answer is FALSE
		// without any lookup. Otherwise the Function's complete name is built from SymbolTableName
		// through GetCompleteNameSub, wrapped as a one-element argument list and passed to
		// IsNative.
		return(Sexp.ReferenceEquals(env.lookupVariable(WellKnownSymbols.FactorizeNativeDeclarations).getHead(),Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
		:env.lookupVariable(WellKnownSymbols.IsNative).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub,env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals)
		);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunction (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The frame returned by addBinding is reassigned because the result, not the argument,
		// carries the new Function binding; that frame is the success value.
		cframe = cframe.addBinding(new Binding(WellKnownSymbols.Function, ((Flowable)exp)));
		return(cframe);
	}
	/// <summary>
	/// The steps must run in this order: ClonedFunction is defined as a copy of Function first, so
	/// that a later setVariable has a binding to update and the copy survives when no shape
	/// matches. CompleteFunctionName must exist before CloneFunction reads it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertFunction (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Sexp)env.defineVariable(WellKnownSymbols.ClonedFunction, env.lookupVariable(WellKnownSymbols.Function))).forceAllSolutions();
		((Sexp)env.defineVariable(WellKnownSymbols.CompleteFunctionName, MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub,env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals))).forceAllSolutions();
		// forceAllSolutions drives the lazy stream to completion so its setVariable side effect
		// happens before ClonedFunction is read below.
		this.CloneFunction(env, globals).forceAllSolutions();
		// The library name comes from the complete name of ClonedFunction, which may differ from
		// the original Function after renaming. ConvertNativeMethod gets three arguments: that
		// name, ClonedFunction and Exps.
		return(env.lookupVariable(WellKnownSymbols.ConvertNativeMethod).apply(env.lookupVariable(WellKnownSymbols.GetLibraryNameFromCompleteName).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub,env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.ClonedFunction).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals).crossCons(env.lookupVariable(WellKnownSymbols.ClonedFunction).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil))/* cross-cons */ )/* cross-cons */ ,null/* sk */ ,globals));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CloneFunction (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Sexp exp;
		Flowable cframe;
		Frame bencnv;
		// Only the head of the Function value is matched against the two shapes.
		exp = env.lookupVariable(WellKnownSymbols.Function).getHead();
		cframe = null;
		bencnv = PairFrame.nil;
		// The AmpId shape is tried before AmpDot, and each attempt starts from an empty frame.
		if (!Flowable.ReferenceEquals(cframe = this.MatchAmpId(exp, bencnv, env, globals),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			// Only the first solution frame of the match is adjoined, so its X (and for AmpDot, Y)
			// bindings are visible to the clone step.
			env = env.adjoin(((Frame)cframe.getHead()));
			return this.CloneAmpId(env, globals);
		}
		else
		{
			if (!Flowable.ReferenceEquals(cframe = this.MatchAmpDot(exp, bencnv, env, globals),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)cframe.getHead()));
				return this.CloneAmpDot(env, globals);
			}
			else
			{
				cframe = PairFrame.nil;
				// Neither shape matched: nil is returned and ClonedFunction keeps the plain copy
				// defined by ConvertFunction.
				return(Compound.nil);
			}
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CloneAmpDot (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Sexp)env.defineVariable(WellKnownSymbols.FunctionId, MUtils.the_sexecuting(WellKnownSymbols.GetId,env.lookupVariable(WellKnownSymbols.Function)).apply((Compound)Compound.nil/* e */ ,null/* sk */ ,globals))).forceAllSolutions();
		// Rebuilds the expression as AmpDot applied to the matched X and an AmpId of the renamed
		// name. GetRenamedName receives CompleteFunctionName, the IdName of FunctionId and the
		// RenamingTable's Functions, and GetRightSide takes the right side of its answer.
		env.setVariable(WellKnownSymbols.ClonedFunction, env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.AmpId).apply(env.lookupVariable(WellKnownSymbols.GetRightSide).apply(MUtils.the_sexecuting(WellKnownSymbols.GetRenamedName,env.lookupVariable(WellKnownSymbols.RenamingTable)).apply(env.lookupVariable(WellKnownSymbols.CompleteFunctionName).crossCons(MUtils.the_sexecuting(WellKnownSymbols.IdName,env.lookupVariable(WellKnownSymbols.FunctionId)).crossCons(MUtils.the_sexecuting(WellKnownSymbols.Functions,env.lookupVariable(WellKnownSymbols.RenamingTable)).crossCons(Compound.nil)/* cross-cons */ )/* cross-cons */ )/* cross-cons */ ,null/* sk */ ,globals).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals).crossCons(Compound.nil)/* cross-cons */ )/* cross-cons */ ,null/* sk */ ,globals)).forceAllSolutions();
		// The result is CloneInfo of the new ClonedFunction applied to the original Function.
		return(MUtils.the_sexecuting(WellKnownSymbols.CloneInfo,env.lookupVariable(WellKnownSymbols.ClonedFunction)).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDot (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// wfeFunctorCheckExpression returns null when exp does not have the AmpDot functor;
		// otherwise its cdr holds the arguments.
		if (!Sexp.ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.AmpDot)),null))
		{
			return this.MatchAmpDotArguments(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDotArguments (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Exactly two arguments are needed: for arguments (a b), X is bound to a and Y to b. One
		// or three arguments give the empty stream.
		if (((int)exp.Length()) == 2)
		{
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, ((Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.YSymbol, ((Flowable)exp.car)));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CloneAmpId (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Same renaming as CloneAmpDot, but CompleteFunctionName is passed for both name arguments
		// and no outer AmpDot wrapper is built.
		env.setVariable(WellKnownSymbols.ClonedFunction, env.lookupVariable(WellKnownSymbols.AmpId).apply(env.lookupVariable(WellKnownSymbols.GetRightSide).apply(MUtils.the_sexecuting(WellKnownSymbols.GetRenamedName,env.lookupVariable(WellKnownSymbols.RenamingTable)).apply(env.lookupVariable(WellKnownSymbols.CompleteFunctionName).crossCons(env.lookupVariable(WellKnownSymbols.CompleteFunctionName).crossCons(MUtils.the_sexecuting(WellKnownSymbols.Functions,env.lookupVariable(WellKnownSymbols.RenamingTable)).crossCons(Compound.nil)/* cross-cons */ )/* cross-cons */ ),null/* sk */ ,globals).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals)).forceAllSolutions();
		return(MUtils.the_sexecuting(WellKnownSymbols.CloneInfo,env.lookupVariable(WellKnownSymbols.ClonedFunction)).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(Compound.nil)/* cross-cons */ ,null/* sk */ ,globals));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpId (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!Sexp.ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.AmpId)),null))
		{
			return this.MatchAmpIdArguments(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpIdArguments (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The argument list must hold exactly one element. For arguments (a), X is bound to a; for
		// () or (a b), the empty stream is returned.
		if (!(Compound.ReferenceEquals(exp,Compound.nil) || !Compound.ReferenceEquals(exp.cdr,Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, ((Flowable)exp.car)));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}

}
