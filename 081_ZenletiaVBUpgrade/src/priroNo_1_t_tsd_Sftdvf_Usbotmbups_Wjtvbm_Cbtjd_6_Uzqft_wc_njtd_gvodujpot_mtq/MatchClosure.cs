/*
 * Implements four compiled closures in one class, chosen by closureid when apply runs. Each one
 * first binds its arguments into a fresh frame, and only if the argument count fits does it
 * evaluate a body in the closure's environment adjoined with that frame. Id 0 tests a single
 * argument with IsSegment, then walks it with MapSegment, passing a new id-1 closure that applies
 * StubCheckInternalNames to each element. Id 2 picks a result type name from two arguments, and id
 * 3 builds a segment for a class name. The empty stream means failure throughout, and flatmap
 * callbacks re-enter the class through call with a label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {

using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


[Serializable()]
public class MatchClosure : ClosureAtom
{

	/// <summary>
	/// Accepts exactly one argument: a non-empty list whose tail is nil binds ClassName to its head
	/// in a new frame. Any other shape, including an empty list, returns the empty stream, which
	/// apply treats as an argument mismatch.
	/// </summary>
	public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;

		if(exp != Compound.nil && ((Compound) exp.cdr) == Compound.nil)
		{
			frame = ((Frame) frame).addBinding(new Binding(SymbolAtoms.ClassName, (Flowable) exp.car));
			return ((Frame) frame);
		}

		return KStream.theEmptyStream;
	}

	public Flowable EvaluateConditional(Environment env, Globals globals)
	{
		Flowable _result;

		// The class name is tested against StubCollectionClasses with SegmentIncludes. Only a
		// non-FALSE head takes the branch that emits a method; otherwise Segment is called with no
		// arguments.
		if(env.lookupVariable(SymbolAtoms.SegmentIncludes).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.StubCollectionClasses).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
		{
			Flowable currentblock = env.lookupVariable(SymbolAtoms.Segment);
			Flowable blockids = env.lookupVariable(SymbolAtoms.PercentMethod);
			StringAtom text = UpgradeConstants.GetEnumeratorName;
			Flowable datafetcher = env.lookupVariable(SymbolAtoms.PercentUserType);
			Compound fetchargs;
			// The one-element argument list is built on first use and kept in
			// UpgradeConstants.CompoundSlot09, so later calls reuse the same Compound. Slots 07
			// and 08 below follow the same pattern.
			if(UpgradeConstants.CompoundSlot09 != null){
				fetchargs = UpgradeConstants.CompoundSlot09;
			} else {
				fetchargs = new Compound(UpgradeConstants.EnumeratorTypeName, Compound.nil);
				UpgradeConstants.CompoundSlot09 = (Compound) fetchargs;
			}
			Flowable fetchercode = datafetcher.apply(fetchargs, null, globals);
			Flowable format = env.lookupVariable(SymbolAtoms.PercentArgs).apply(Compound.nil, null, globals);
			Flowable isdga = env.lookupVariable(SymbolAtoms.StubDefaultMethodBody);
			Flowable success;

			// GenerateCSharp selects the keyword passed to PercentId: NullKeyword when it is not
			// FALSE, NothingKeyword otherwise.
			if(env.lookupVariable(SymbolAtoms.GenerateCSharp).getHead() != Globals.FALSE){
				Flowable setter = env.lookupVariable(SymbolAtoms.PercentId);
				Compound setterargs;
				if(UpgradeConstants.CompoundSlot07 != null){
					setterargs = UpgradeConstants.CompoundSlot07;
				} else {
					setterargs = new Compound(UpgradeConstants.NullKeyword, Compound.nil);
					UpgradeConstants.CompoundSlot07 = (Compound) setterargs;
				}
				success = setter.apply(setterargs, null, globals);
			} else {
				Flowable setter = env.lookupVariable(SymbolAtoms.PercentId);
				Compound setterargs;
				if(UpgradeConstants.CompoundSlot08 != null){
					setterargs = UpgradeConstants.CompoundSlot08;
				} else {
					setterargs = new Compound(UpgradeConstants.NothingKeyword, Compound.nil);
					UpgradeConstants.CompoundSlot08 = (Compound) setterargs;
				}
				success = setter.apply(setterargs, null, globals);
			}

			// PercentMethod receives five arguments in this order: GetEnumeratorName, the fetcher
			// code, the format from PercentArgs, StubDefaultMethodBody applied to the PercentId
			// result, and PercentPublic's result. Its value is then wrapped as the single argument
			// to Segment.
			_result = currentblock.apply(blockids.apply(text.crossCons(fetchercode.crossCons(format.crossCons(isdga.apply(success.crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentPublic).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals);
		}
		else
		{
			_result = env.lookupVariable(SymbolAtoms.Segment).apply(Compound.nil, null, globals);
		}

		return _result;
	}

	public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		// Exactly two arguments: the first binds TheInstanceReference and the second
		// InheritanceCompleteName. Any other length returns the empty stream.
		if(exp.Length() == 2)
		{
			frame = ((Frame) frame).addBinding(new Binding(SymbolAtoms.TheInstanceReference, (Flowable) exp.car));
			exp = (Compound) exp.cdr;
			frame = ((Frame) frame).addBinding(new Binding(SymbolAtoms.InheritanceCompleteName, (Flowable) exp.car));
			exp = (Compound) exp.cdr;
			return ((Frame) frame);
		}

		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Result starts out as InheritanceCompleteName and is replaced only when tmpb ends up
	/// non-FALSE.
	/// </summary>
	public Flowable DefineResultVariable(Environment env, Globals globals)
	{
		 // forcing all solutions
		((Sexp) env.defineVariable(SymbolAtoms.Result, env.lookupVariable(SymbolAtoms.InheritanceCompleteName))).forceAllSolutions();

		// tmpb is TRUE only when InheritanceCompleteName equals VbControlExtenderTypeName and
		// IsToActiveX returns FALSE for what GetType, taken from SymbolTable, gives for
		// TheInstanceReference. Every other case leaves it FALSE.
		Flowable tmpb;
		if(env.lookupVariable(SymbolAtoms.EqualQ).apply(env.lookupVariable(SymbolAtoms.InheritanceCompleteName).crossCons(UpgradeConstants.VbControlExtenderTypeName.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
		{
			if(env.lookupVariable(SymbolAtoms.IsToActiveX).apply(MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.TheInstanceReference).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				Flowable falseresult = Globals.FALSE;
				tmpb = falseresult;
			}
			else
			{
				tmpb = Globals.TRUE;
			}
		}
		else
		{
			tmpb = Globals.FALSE;
		}

		// forcing all solutions
		(tmpb.getHead() == Globals.FALSE? Globals.TRUE : env.setVariable(SymbolAtoms.Result, UpgradeConstants.VbControlTypeName)).forceAllSolutions();

		// Result is VbControlTypeName in that one case and InheritanceCompleteName otherwise.
		return env.lookupVariable(SymbolAtoms.Result);
	}

	/// <summary>
	/// Binds S to the single argument, then lets ProcessMatchResult decide whether the resulting
	/// frame survives IsSegment.
	/// </summary>
	public Flowable MatchAll(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;


		if(exp != Compound.nil && ((Compound) exp.cdr) == Compound.nil)
			return ProcessMatchResult(AddMatchBinding(exp.car, ((Frame) frame), env, globals), env, globals);

		return KStream.theEmptyStream;
	}


	/// <summary>
	/// Returns the match frame itself on success, so apply can adjoin it again. Returns the empty
	/// stream when binding failed or the subgoal yields nothing or FALSE.
	/// </summary>
	public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
	{
		Flowable _result;

		bool boolres0 = matchresult == KStream.theEmptyStream;

		if(boolres0)
		{
			// Failure of subrule. Next subrule.
			return KStream.theEmptyStream;
		}
		else
		{
			_result = RunSubgoal(env.adjoin(((Frame) matchresult)), globals);

			// If failure. Return subrule raising empty stream to stop processing at this subrule.
			bool boolres1 = _result == KStream.theEmptyStream;

			if(boolres1)
			{
				_result = KStream.theEmptyStream;
			}
			else if(_result.isSingletonStream())
			{
				// A singleton result is decided directly: non-FALSE keeps the match frame, and
				// FALSE fails.
				bool boolres2 = _result != Globals.FALSE;

				if(boolres2)
				{
					_result = matchresult;
				}
				else
				{
					_result = KStream.theEmptyStream;
				}
			}
			else
			{
				// A multi-valued result is mapped lazily. Label 0 in call returns the match frame
				// for each non-FALSE element and the empty stream for each FALSE one.
				_result = _result.flatmap(new GenericInternalFunction(this, 0, new Object[] {matchresult}));
			}

			return _result;
		}
	}



	public Flowable RunSubgoal(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolAtoms.IsSegment).apply(env.lookupVariable(SymbolAtoms.S).crossCons(Compound.nil), null, globals);
	}

	public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = ((Frame) cframe).addBinding(new Binding(SymbolAtoms.S, (Flowable) exp));
		return ((Frame) cframe);
	}

	public Flowable ContinueSearch(Environment env, Globals globals)
	{
		// A fresh id-1 closure is created over the current environment, so its ExecutePattern sees
		// the bindings already adjoined, including S.
		return env.lookupVariable(SymbolAtoms.MapSegment).apply(new MatchClosure(1, env, globals).crossCons(env.lookupVariable(SymbolAtoms.S).crossCons(Compound.nil)), null, globals);
	}

	public Flowable BindPatternArgument(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;

		if(exp != Compound.nil && ((Compound) exp.cdr) == Compound.nil)
		{
			frame = ((Frame) frame).addBinding(new Binding(SymbolAtoms.Elem, (Flowable) exp.car));
			return ((Frame) frame);
		}

		return KStream.theEmptyStream;
	}

	public Flowable ExecutePattern(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.Elem).crossCons(Compound.nil), null, globals);
	}

	/// <summary>
	/// Continuation entry for flatmap. Label 0 filters subgoal results against the frame in
	/// state[0], and label 1 continues the search for one frame with the globals in state[0]. Other
	/// labels return null.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg)
	{
		Flowable _result = null;
		switch(label)
		{
			case 1:
				// Adjoins onto the closure's own env field rather than a caller's environment, and
				// stores the result in InternalFunction.addjoinresult before using it.
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				_result = ContinueSearch(InternalFunction.addjoinresult, (Globals) state[0]);
				break;

			case 0:
				bool boolres2 = arg != Globals.FALSE;

				if(boolres2)
				{
					_result = (Flowable) state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;

		}

		return _result;
	}


	/// <summary>
	/// Selects which body apply runs: 0, 1, 2 or 3.
	/// </summary>
	public int closureid = 0;
		
	/// <summary>
	/// globals is accepted but not stored; only the environment reaches the base class.
	/// </summary>
	public MatchClosure(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
		
		
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable _result = null;
		Flowable resultpair = null;
		switch(closureid)
		{
			case 1:
				resultpair = BindPatternArgument(args, env, globals);
				bool boolres3 = resultpair != KStream.theEmptyStream;

				if(boolres3)
				{
					_result = ExecutePattern(env.adjoin(((Frame) resultpair.getHead())), globals);
				}
				break;

			case 3:
				resultpair = BindOneArgument(args, env, globals);
				bool boolres5 = resultpair != KStream.theEmptyStream;

				if(boolres5)
				{
					_result = EvaluateConditional(env.adjoin(((Frame) resultpair.getHead())), globals);
				}
				break;

			case 2:
				resultpair = BindTwoArguments(args, env, globals);
				bool boolres7 = resultpair != KStream.theEmptyStream;

				if(boolres7)
				{
					_result = DefineResultVariable(env.adjoin(((Frame) resultpair.getHead())), globals);
				}
				break;

			case 0:
				resultpair = MatchAll(args, env, globals);
				bool boolres9 = resultpair != KStream.theEmptyStream;

				if(boolres9)
				{
					// When exp is not CallXOperator, only the head frame is used for
					// ContinueSearch. With CallXOperator, every frame in resultpair continues
					// through label 1 in call.
					bool boolres10 = exp != SymbolAtoms.CallXOperator;

					if(boolres10)
					{
						_result = ContinueSearch(env.adjoin(((Frame) resultpair.getHead())), globals);
					}
					else
					{
						_result = resultpair.flatmap(new GenericInternalFunction(this, 1, new Object[] {globals}));
					}
				}
				break;

		}

		// An empty resultpair means the arguments did not fit. Under CallXOperator this is plain
		// failure; otherwise a symbol exp is returned as the value, and any other exp raises
		// OutOfTheLanguageException. An unknown closureid leaves resultpair null, which is not the
		// empty stream, so null is returned.
		bool boolres11 = resultpair != KStream.theEmptyStream;

		if(!boolres11)
		{
			bool boolres12 = exp != SymbolAtoms.CallXOperator;

			if(!boolres12)
			{
				_result = KStream.theEmptyStream;
			}
			else {
				bool boolres13 = exp is SymbolAtom;

				if(boolres13)
				{
					_result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		}

		return _result;
	}

	/// <summary>
	/// Rebinds the same body to another environment, keeping closureid. Passing null for globals is
	/// harmless because the constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new MatchClosure(closureid, env, null);
	}


}

}
