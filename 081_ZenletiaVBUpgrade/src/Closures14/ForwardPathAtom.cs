/*
 * Defines two closure atoms, ForwardPathAtom and BackwardPathAtom, whose apply picks one of four
 * numbered cases by closureid. Each case first tries to bind the call's arguments. A list of at
 * least two elements gives a frame binding ArgumentSymbol to its first element, while an empty or
 * one-element list gives the empty stream. On success, apply adjoins that frame to the closure's
 * environment, looks up the warning function there, runs it through MUtils.the_sexecuting with
 * MappingModule and applies the result to a cached two-element list. On failure, the exp argument
 * decides the outcome. The two classes differ only in the list constants and the static cache
 * fields that hold them.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures14 {
/// <summary>
/// Closure whose behaviour is fixed at construction by closureid: ids 0 to 3 map to the Case0 to
/// Case3 method pairs below, and each pair ends in a warning call with its own printer constant.
/// </summary>
[System.Serializable]
public class ForwardPathAtom : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  /// <summary>
  /// Argument matcher for case 3, returning either a one-binding frame or KStream.theEmptyStream as
  /// the no-match signal that apply tests by reference. For args (a b), exp and its cdr (b) are
  /// both non-nil, so ArgumentSymbol is bound to a. For (a) the cdr is nil, and for () exp itself
  /// is nil, so both give the empty stream.
  /// </summary>
  public Flowable BindFrameCase3(Compound exp,Environment env,Globals globals) 
	{
		// Starts from the empty frame, so the returned frame holds exactly one binding.
		Frame frame = PairFrame.nil;
		if((!((Object)exp == Compound.nil || ((Object)(exp).cdr == Compound.nil))))
		{
			// Only the first element is bound; any later elements pass the length test but are not
			// stored.
			frame = (Frame)(frame.addBinding(new Binding((WellKnownSymbols.ArgumentSymbol),((Flowable)(exp).car))));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
  /// <summary>
  /// Runs in the environment apply built by adjoining the case-3 frame, so the lookup below
  /// resolves through the newly bound ArgumentSymbol first and then the closure's own environment.
  /// </summary>
  public Flowable ApplyCase3(Environment env,Globals globals) 
	{
		// The warning function is fetched from the environment on every call rather than stored,
		// so a rebinding of WarningFunctionSymbol is picked up by the next call.
		Flowable result = MUtils.the_sexecuting(WellKnownSymbols.MappingModule,env.lookupVariable(WellKnownSymbols.WarningFunctionSymbol));
		// Lazily built argument list (PrinterHelper PrdpHorizontal): the first call stores it in a
		// static field and every later call, from any instance, reuses that same list.
		Compound arguments = (((Object)UpgradeMarker.PendingCompound092 == null)?(UpgradeMarker.PendingCompound092 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterHelper),new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterPrdpHorizontal),((Compound)Compound.nil)))):UpgradeMarker.PendingCompound092);
		// The exp argument is passed as null, so whatever the executed warning function returns is
		// this case's result.
		return result.apply(arguments,null,globals);
	}
  /// <summary>
  /// Case-2 matcher; same length rule and binding as case 3.
  /// </summary>
  public Flowable BindFrameCase2(Compound exp,Environment env,Globals globals) 
	{
		Frame frame = PairFrame.nil;
		if((!((Object)exp == Compound.nil || ((Object)(exp).cdr == Compound.nil))))
		{
			frame = (Frame)(frame.addBinding(new Binding((WellKnownSymbols.ArgumentSymbol),((Flowable)(exp).car))));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
  /// <summary>
  /// Case-2 warning call; its cached list pairs PrinterHelper with PrcmMonochrome in
  /// PendingCompound093.
  /// </summary>
  public Flowable ApplyCase2(Environment env,Globals globals) 
	{
		Flowable result = MUtils.the_sexecuting(WellKnownSymbols.MappingModule,env.lookupVariable(WellKnownSymbols.WarningFunctionSymbol));
		Compound arguments = (((Object)UpgradeMarker.PendingCompound093 == null)?(UpgradeMarker.PendingCompound093 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterHelper),new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterPrcmMonochrome),((Compound)Compound.nil)))):UpgradeMarker.PendingCompound093);
		return result.apply(arguments,null,globals);
	}
  /// <summary>
  /// Case-1 matcher; same length rule and binding as case 3.
  /// </summary>
  public Flowable BindFrameCase1(Compound exp,Environment env,Globals globals) 
	{
		Frame frame = PairFrame.nil;
		if((!((Object)exp == Compound.nil || ((Object)(exp).cdr == Compound.nil))))
		{
			frame = (Frame)(frame.addBinding(new Binding((WellKnownSymbols.ArgumentSymbol),((Flowable)(exp).car))));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
  /// <summary>
  /// Case-1 warning call; its cached list pairs PrinterHelper with PrcmColor in PendingCompound094.
  /// </summary>
  public Flowable ApplyCase1(Environment env,Globals globals) 
	{
		Flowable result = MUtils.the_sexecuting(WellKnownSymbols.MappingModule,env.lookupVariable(WellKnownSymbols.WarningFunctionSymbol));
		Compound arguments = (((Object)UpgradeMarker.PendingCompound094 == null)?(UpgradeMarker.PendingCompound094 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterHelper),new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterPrcmColor),((Compound)Compound.nil)))):UpgradeMarker.PendingCompound094);
		return result.apply(arguments,null,globals);
	}
  /// <summary>
  /// Case-0 matcher; same length rule and binding as case 3.
  /// </summary>
  public Flowable BindFrameCase0(Compound exp,Environment env,Globals globals) 
	{
		Frame frame = PairFrame.nil;
		if((!((Object)exp == Compound.nil || ((Object)(exp).cdr == Compound.nil))))
		{
			frame = (Frame)(frame.addBinding(new Binding((WellKnownSymbols.ArgumentSymbol),((Flowable)(exp).car))));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
  /// <summary>
  /// Case-0 warning call; its cached list pairs PrinterHelper with PrbnUpper in PendingCompound095.
  /// </summary>
  public Flowable ApplyCase0(Environment env,Globals globals) 
	{
		Flowable result = MUtils.the_sexecuting(WellKnownSymbols.MappingModule,env.lookupVariable(WellKnownSymbols.WarningFunctionSymbol));
		Compound arguments = (((Object)UpgradeMarker.PendingCompound095 == null)?(UpgradeMarker.PendingCompound095 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterHelper),new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterPrbnUpper),((Compound)Compound.nil)))):UpgradeMarker.PendingCompound095);
		return result.apply(arguments,null,globals);
	}

  /// <summary>
  /// Selects which case apply runs; it is public and can be changed after construction.
  /// </summary>
  public int closureid = 0;
  
  /// <summary>
  /// The globals parameter is not stored; only env reaches the base class.
  /// </summary>
  public ForwardPathAtom(int cid,Environment env,Globals globals) : base(env) 
	{
		closureid = cid; 
	}

	/// <summary>
	/// args are the call's arguments. exp is the fallback value used only when the selected case
	/// fails to bind.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{

		Flowable result = null;
		Flowable tmpresult = null;

		// An id outside 0 to 3 runs no case and leaves both locals null.
		switch(closureid)
		{
		case 3:tmpresult = BindFrameCase3(args,this.env,globals);
  			// Reference comparison with the shared empty-stream instance is how a failed bind is
  			// detected.
  			if (!(tmpresult == KStream.theEmptyStream)) {
			// The frame comes back typed as Flowable; its head is cast to Frame and adjoined to
			// the closure's captured environment, not the caller's.
			result = ApplyCase3(env.adjoin((Frame)(object)tmpresult.getHead()),globals);
			}
			break;
		case 2:tmpresult = BindFrameCase2(args,this.env,globals);
  			if (!(tmpresult == KStream.theEmptyStream)) {
			result = ApplyCase2(env.adjoin((Frame)(object)tmpresult.getHead()),globals);
			}
			break;
		case 1:tmpresult = BindFrameCase1(args,this.env,globals);
  			if (!(tmpresult == KStream.theEmptyStream)) {
			result = ApplyCase1(env.adjoin((Frame)(object)tmpresult.getHead()),globals);
			}
			break;
		case 0:tmpresult = BindFrameCase0(args,this.env,globals);
  			if (!(tmpresult == KStream.theEmptyStream)) {
			result = ApplyCase0(env.adjoin((Frame)(object)tmpresult.getHead()),globals);
			}
			break;

		}

		// Reached only after a failed bind; a successful case skips this block and returns the
		// warning call's result.
		if ((tmpresult == KStream.theEmptyStream)) 
		{
		// The no-match symbol is tested first, so it yields the empty stream whatever its type,
		// before the SymbolAtom test can return it unchanged.
		if ((exp == WellKnownSymbols.NoMatchSymbol))
		{
			result = KStream.theEmptyStream;
		}
		else if ((exp is SymbolAtom)) 
		{
			result = exp;
		}
		else
		{
			// Any non-symbol fallback, including a null exp, raises OutOfTheLanguageException
			// carrying that value.
			throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}

		}
		return result;

	}


	/// <summary>
	/// Rebinds the same case to a different environment; globals is passed as null because the
	/// constructor ignores it.
	/// </summary>
	public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
	{
		return new ForwardPathAtom(this.closureid, env, null);
	}

}
/// <summary>
/// Mirror of ForwardPathAtom with the same dispatch and fallback rules, differing only in the
/// printer constants and the PendingCompound096 to PendingCompound099 cache fields.
/// </summary>
[System.Serializable]
public class BackwardPathAtom : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  /// <summary>
  /// Case-3 matcher: a list of two or more elements binds ArgumentSymbol to its first element, and
  /// a shorter list gives the empty stream.
  /// </summary>
  public Flowable BindFrameCase3(Compound exp,Environment env,Globals globals) 
	{
		Frame frame = PairFrame.nil;
		if((!((Object)exp == Compound.nil || ((Object)(exp).cdr == Compound.nil))))
		{
			frame = (Frame)(frame.addBinding(new Binding((WellKnownSymbols.ArgumentSymbol),((Flowable)(exp).car))));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
  /// <summary>
  /// Case-3 warning call with the cached list (PrinterHelper PrbnTractor) in PendingCompound096.
  /// </summary>
  public Flowable ApplyCase3(Environment env,Globals globals) 
	{
		Flowable result = MUtils.the_sexecuting(WellKnownSymbols.MappingModule,env.lookupVariable(WellKnownSymbols.WarningFunctionSymbol));
		Compound arguments = (((Object)UpgradeMarker.PendingCompound096 == null)?(UpgradeMarker.PendingCompound096 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterHelper),new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterPrbnTractor),((Compound)Compound.nil)))):UpgradeMarker.PendingCompound096);
		return result.apply(arguments,null,globals);
	}
  public Flowable BindFrameCase2(Compound exp,Environment env,Globals globals) 
	{
		Frame frame = PairFrame.nil;
		if((!((Object)exp == Compound.nil || ((Object)(exp).cdr == Compound.nil))))
		{
			frame = (Frame)(frame.addBinding(new Binding((WellKnownSymbols.ArgumentSymbol),((Flowable)(exp).car))));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
  /// <summary>
  /// Case-2 warning call with the cached list (PrinterHelper PrbnSmallFmt) in PendingCompound097.
  /// </summary>
  public Flowable ApplyCase2(Environment env,Globals globals) 
	{
		Flowable result = MUtils.the_sexecuting(WellKnownSymbols.MappingModule,env.lookupVariable(WellKnownSymbols.WarningFunctionSymbol));
		Compound arguments = (((Object)UpgradeMarker.PendingCompound097 == null)?(UpgradeMarker.PendingCompound097 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterHelper),new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterPrbnSmallFmt),((Compound)Compound.nil)))):UpgradeMarker.PendingCompound097);
		return result.apply(arguments,null,globals);
	}
  public Flowable BindFrameCase1(Compound exp,Environment env,Globals globals) 
	{
		Frame frame = PairFrame.nil;
		if((!((Object)exp == Compound.nil || ((Object)(exp).cdr == Compound.nil))))
		{
			frame = (Frame)(frame.addBinding(new Binding((WellKnownSymbols.ArgumentSymbol),((Flowable)(exp).car))));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
  /// <summary>
  /// Case-1 warning call with the cached list (PrinterHelper PrbnMiddle) in PendingCompound098.
  /// </summary>
  public Flowable ApplyCase1(Environment env,Globals globals) 
	{
		Flowable result = MUtils.the_sexecuting(WellKnownSymbols.MappingModule,env.lookupVariable(WellKnownSymbols.WarningFunctionSymbol));
		Compound arguments = (((Object)UpgradeMarker.PendingCompound098 == null)?(UpgradeMarker.PendingCompound098 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterHelper),new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterPrbnMiddle),((Compound)Compound.nil)))):UpgradeMarker.PendingCompound098);
		return result.apply(arguments,null,globals);
	}
  public Flowable BindFrameCase0(Compound exp,Environment env,Globals globals) 
	{
		Frame frame = PairFrame.nil;
		if((!((Object)exp == Compound.nil || ((Object)(exp).cdr == Compound.nil))))
		{
			frame = (Frame)(frame.addBinding(new Binding((WellKnownSymbols.ArgumentSymbol),((Flowable)(exp).car))));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
  /// <summary>
  /// Case-0 warning call with the cached list (PrinterHelper PrbnManual) in PendingCompound099.
  /// </summary>
  public Flowable ApplyCase0(Environment env,Globals globals) 
	{
		Flowable result = MUtils.the_sexecuting(WellKnownSymbols.MappingModule,env.lookupVariable(WellKnownSymbols.WarningFunctionSymbol));
		Compound arguments = (((Object)UpgradeMarker.PendingCompound099 == null)?(UpgradeMarker.PendingCompound099 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterHelper),new Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)UpgradeMarker.PrinterPrbnManual),((Compound)Compound.nil)))):UpgradeMarker.PendingCompound099);
		return result.apply(arguments,null,globals);
	}

  /// <summary>
  /// Chooses among cases 0 to 3 in apply; other values run no case.
  /// </summary>
  public int closureid = 0;
  
  public BackwardPathAtom(int cid,Environment env,Globals globals) : base(env) 
	{
		closureid = cid; 
	}

	/// <summary>
	/// Binds the selected case's arguments, then adjoins the frame to this.env and runs the warning
	/// call. If the bind fails, it falls back on exp.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{

		Flowable result = null;
		Flowable tmpresult = null;

		switch(closureid)
		{
		case 3:tmpresult = BindFrameCase3(args,this.env,globals);
  			if (!(tmpresult == KStream.theEmptyStream)) {
			result = ApplyCase3(env.adjoin((Frame)(object)tmpresult.getHead()),globals);
			}
			break;
		case 2:tmpresult = BindFrameCase2(args,this.env,globals);
  			if (!(tmpresult == KStream.theEmptyStream)) {
			result = ApplyCase2(env.adjoin((Frame)(object)tmpresult.getHead()),globals);
			}
			break;
		case 1:tmpresult = BindFrameCase1(args,this.env,globals);
  			if (!(tmpresult == KStream.theEmptyStream)) {
			result = ApplyCase1(env.adjoin((Frame)(object)tmpresult.getHead()),globals);
			}
			break;
		case 0:tmpresult = BindFrameCase0(args,this.env,globals);
  			if (!(tmpresult == KStream.theEmptyStream)) {
			result = ApplyCase0(env.adjoin((Frame)(object)tmpresult.getHead()),globals);
			}
			break;

		}

		// After a failed bind: the no-match symbol gives the empty stream, any other SymbolAtom is
		// returned as is, and anything else throws.
		if ((tmpresult == KStream.theEmptyStream)) 
		{
		if ((exp == WellKnownSymbols.NoMatchSymbol))
		{
			result = KStream.theEmptyStream;
		}
		else if ((exp is SymbolAtom)) 
		{
			result = exp;
		}
		else
		{
			throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}

		}
		return result;

	}

	/// <summary>
	/// Keeps closureid and swaps in the given environment, so the copy runs the same case against
	/// different bindings.
	/// </summary>
	public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
	{
		return new BackwardPathAtom(this.closureid, env, null);
	}

}
}
