/*
 * Two serializable closure types, each standing for four one-argument procedures chosen by a
 * stored closureid. apply dispatches on that id to a matching Bind/Apply pair. The Bind step
 * checks that exactly one argument came in and puts it in a fresh frame under XSymbol. The Apply
 * step runs against the closure's environment extended by that frame. It first forces a logging
 * call built from the slot's symbol. It then applies whatever IdKeyword is bound to, passing a
 * one-element list holding the same symbol, and that list is cached in a static field of
 * SerializableMarker. When the argument count does not match, apply falls back on the exp
 * argument.
 */
using System;

/// <summary>
/// Closure whose four behaviours are selected by closureid: 3, 2, 1 and 0 map to the First, Second,
/// Third and Fourth method pairs.
/// </summary>
[Serializable()]
public class ChainClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
	/// <summary>
	/// Argument matcher used by apply for closureid 3. It succeeds only for a list of exactly one
	/// element. For example, args (a) yields a frame binding XSymbol to a, while nil or (a b)
	/// yields KStream.theEmptyStream. The env and globals parameters are not read here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOf(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Starting from PairFrame.nil keeps the new frame holding only this one binding, so it
		// shadows nothing but XSymbol once adjoined.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The first test rejects an empty argument list. The second test rejects two or more
		// arguments, since for a single element cdr is Compound.nil.
		if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
		{
			// The sole argument is stored as is. It is cast to Flowable, not evaluated, so the
			// body sees exactly what the caller passed.
			newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return newFrame;
		}
		// The empty stream acts as the failure signal. apply compares against this same shared
		// instance by reference, so returning any other empty value would skip the fallback path.
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Body run for closureid 3 after a successful bind. env is the closure environment with the
	/// XSymbol frame adjoined, so lookups below can see the bound argument.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Calls the procedure bound to EwiLog on a list chained by crossCons down to Compound.nil
		// from the UndeclaredConstantLog value, FirstTailSymbol and LogSuffixSymbol.
		// forceAllSolutions makes the lazy result run to completion now, before the keyword call.
		// The result is discarded.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.FirstTailSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogSuffixSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
		// IdKeyword is looked up afresh on every call in the adjoined environment, so a rebinding
		// of it is picked up.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
		// One-element argument list shared by all instances through a static field. It is built on
		// the first call and reused afterwards, so every call passes the same Compound object.
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keywordArgs = SerializableMarker.FirstTailList;
		if (keywordArgs == null)
		{
			// The list holds just FirstTailSymbol, ending in Compound.nil.
			keywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.FirstTailSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			SerializableMarker.FirstTailList = keywordArgs;
		}
		// The result of the keyword procedure is returned unchanged as this closure's result. null
		// is passed for its exp parameter.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = keyword.apply(keywordArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		return retval;
	}
	/// <summary>
	/// Same one-argument check as BindFirstOf, used for closureid 2: one element binds XSymbol,
	/// anything else returns the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
		{
			newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return newFrame;
		}
		// Failure marker checked by reference in apply.
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for closureid 2. It follows the same log-then-keyword order as ApplyFirstTail, but with
	/// SecondTailSymbol and its own cached list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Logging is forced to completion before IdKeyword runs. The suffix is LogSuffixSymbol, as
		// in the other ChainClosure bodies.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SecondTailSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogSuffixSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Cached in SerializableMarker.SecondTailList, built lazily on first use.
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keywordArgs = SerializableMarker.SecondTailList;
		if (keywordArgs == null)
		{
			keywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SecondTailSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			SerializableMarker.SecondTailList = keywordArgs;
		}
		// Returns whatever the IdKeyword procedure produces for (SecondTailSymbol).
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = keyword.apply(keywordArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		return retval;
	}
	/// <summary>
	/// One-argument matcher for closureid 1, with the same rules as BindFirstOf.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
		{
			newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return newFrame;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for closureid 1, using ThirdTailSymbol for both the log call and the keyword argument
	/// list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Forced so that the logging side effect happens before the keyword procedure is applied.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.ThirdTailSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogSuffixSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Reuses SerializableMarker.ThirdTailList once it has been built.
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keywordArgs = SerializableMarker.ThirdTailList;
		if (keywordArgs == null)
		{
			keywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.ThirdTailSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			SerializableMarker.ThirdTailList = keywordArgs;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = keyword.apply(keywordArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		return retval;
	}
	/// <summary>
	/// One-argument matcher for closureid 0, with the same rules as BindFirstOf.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
		{
			newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return newFrame;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for closureid 0, using FourthTailSymbol and its cached list FourthTailList.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourthTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Logging call forced to completion; its value is ignored.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.FourthTailSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogSuffixSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keywordArgs = SerializableMarker.FourthTailList;
		if (keywordArgs == null)
		{
			keywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.FourthTailSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			SerializableMarker.FourthTailList = keywordArgs;
		}
		// The keyword result becomes apply's return value.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = keyword.apply(keywordArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		return retval;
	}
	/// <summary>
	/// Selects which of the four bind/apply pairs apply runs. Only 0 to 3 have a case.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// Forwards env to the base closure and stores cid. The globals argument is not read here.
	/// </summary>
	public ChainClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
	{
		this.closureid = cid;
	}

	/// <summary>
	/// Entry point when the closure is called. It binds via the pair chosen by closureid and runs
	/// the matching body in env extended with the new frame. If the bind fails, it decides the
	/// result from exp instead.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
		// Stays null when closureid matches no case. Then neither the body nor the fallback below
		// runs, and null is returned.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnv = null;
		
		// Case labels run from 3 down to 0, mapping to First, Second, Third and Fourth
		// respectively.
		switch (closureid)
		{
			case 3 : 
				newEnv = BindFirstOf(args, env, globals);
				// A reference comparison against the shared empty-stream instance that the Bind
				// methods return on failure.
				if (((newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
				{
					// getHead is taken from the returned value and cast to Frame before being
					// adjoined to the closure's own env.
					retval = ApplyFirstTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newEnv.getHead())), globals);
				}
				break;
			
			case 2 : 
				newEnv = BindSecondArg(args, env, globals);
				if (((newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
				{
					retval = ApplySecondTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newEnv.getHead())), globals);
				}
				break;
			
			case 1 : 
				newEnv = BindThirdArg(args, env, globals);
				if (((newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
				{
					retval = ApplyThirdTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newEnv.getHead())), globals);
				}
				break;
			
			case 0 : 
				newEnv = BindFourthArg(args, env, globals);
				if (((newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
				{
					retval = ApplyFourthTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newEnv.getHead())), globals);
				}
				break;
			
		}
		// Reached only after a failed bind, meaning the argument list was empty or held more than
		// one element.
		if (((newEnv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
		{
			// This reference check comes before the SymbolAtom test, so CallXOperatorSymbol yields
			// the empty stream even if it is a symbol.
			if (((exp == SymbolCatalog.CallXOperatorSymbol) ))
			{
				retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) ))
			{
				// Any other symbol is returned itself, unevaluated.
				retval = exp;
			}
			else
			{
				// Anything else that is not a symbol makes the call fail with
				// OutOfTheLanguageException carrying exp.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return retval;
	}

	/// <summary>
	/// Produces a closure with the same closureid over a different environment. Passing null for
	/// globals has no effect, because the constructor does not read it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new ChainClosure(closureid, env, null);
	}
}

/// <summary>
/// Closure with the same dispatch scheme as ChainClosure, over slots A to D. Ids 3, 2, 1 and 0 map
/// to SlotA, SlotB, SlotC and SlotD.
/// </summary>
[Serializable()]
public class ChainAltClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
	/// <summary>
	/// Matcher for closureid 3. It binds XSymbol to the sole argument of a one-element list, or
	/// returns KStream.theEmptyStream otherwise.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
		{
			newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return newFrame;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for closureid 3. Unlike slots B to D, its log call ends with LogSuffixSymbol rather
	/// than AltLogSuffixSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySlotA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Forced to completion before IdKeyword is applied; the logging result is ignored.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SlotASymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogSuffixSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Lazily built static list holding just SlotASymbol, shared by every instance.
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keywordArgs = SerializableMarker.SlotAList;
		if (keywordArgs == null)
		{
			keywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SlotASymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			SerializableMarker.SlotAList = keywordArgs;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = keyword.apply(keywordArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		return retval;
	}
	/// <summary>
	/// Matcher for closureid 2, with the same one-element rule.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
		{
			newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return newFrame;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for closureid 2. Its log call uses AltLogSuffixSymbol, as do slots C and D.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySlotB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SlotBSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltLogSuffixSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Cached in SerializableMarker.SlotBList after the first call.
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keywordArgs = SerializableMarker.SlotBList;
		if (keywordArgs == null)
		{
			keywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SlotBSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			SerializableMarker.SlotBList = keywordArgs;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = keyword.apply(keywordArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		return retval;
	}
	/// <summary>
	/// Matcher for closureid 1, with the same one-element rule.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
		{
			newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return newFrame;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for closureid 1, with SlotCSymbol and AltLogSuffixSymbol in the log call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySlotC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SlotCSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltLogSuffixSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
		// Reuses SerializableMarker.SlotCList once built.
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keywordArgs = SerializableMarker.SlotCList;
		if (keywordArgs == null)
		{
			keywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SlotCSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			SerializableMarker.SlotCList = keywordArgs;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = keyword.apply(keywordArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		return retval;
	}
	/// <summary>
	/// Matcher for closureid 0, with the same one-element rule.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
		{
			newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			return newFrame;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for closureid 0, with SlotDSymbol and AltLogSuffixSymbol in the log call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySlotD(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SlotDSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltLogSuffixSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyword = env.lookupVariable(SymbolCatalog.IdKeyword);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keywordArgs = SerializableMarker.SlotDList;
		if (keywordArgs == null)
		{
			keywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.SlotDSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			SerializableMarker.SlotDList = keywordArgs;
		}
		// Returns the IdKeyword procedure's result for (SlotDSymbol).
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = keyword.apply(keywordArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		return retval;
	}
	/// <summary>
	/// Selects the slot pair; only 0 to 3 are handled by apply.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// Forwards env to the base and stores cid; globals is not read.
	/// </summary>
	public ChainAltClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
	{
		this.closureid = cid;
	}

	/// <summary>
	/// Same control flow as ChainClosure.apply: bind by closureid, run the body on success, or fall
	/// back on exp when the bind fails.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
		// Left null for an id outside 0 to 3, in which case null is returned.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnv = null;
		
		switch (closureid)
		{
			case 3 : 
				newEnv = BindSlotA(args, env, globals);
				// Success test by reference against the shared empty-stream instance.
				if (((newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
				{
					retval = ApplySlotA(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newEnv.getHead())), globals);
				}
				break;
			
			case 2 : 
				newEnv = BindSlotB(args, env, globals);
				if (((newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
				{
					retval = ApplySlotB(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newEnv.getHead())), globals);
				}
				break;
			
			case 1 : 
				newEnv = BindSlotC(args, env, globals);
				if (((newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
				{
					retval = ApplySlotC(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newEnv.getHead())), globals);
				}
				break;
			
			case 0 : 
				newEnv = BindSlotD(args, env, globals);
				if (((newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
				{
					retval = ApplySlotD(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newEnv.getHead())), globals);
				}
				break;
			
		}
		// Fallback after an argument list that was not exactly one element long.
		if (((newEnv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ))
		{
			// Checked before the general SymbolAtom case, so this symbol gives the empty stream
			// rather than itself.
			if (((exp == SymbolCatalog.CallXOperatorSymbol) ))
			{
				retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) ))
			{
				// Other symbols are returned as they came in.
				retval = exp;
			}
			else
			{
				// Non-symbol exp values are rejected with OutOfTheLanguageException.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return retval;
	}

	/// <summary>
	/// Copy keeps closureid and takes the new environment; the null globals is not read by the
	/// constructor.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new ChainAltClosure(closureid, env, null);
	}
}
