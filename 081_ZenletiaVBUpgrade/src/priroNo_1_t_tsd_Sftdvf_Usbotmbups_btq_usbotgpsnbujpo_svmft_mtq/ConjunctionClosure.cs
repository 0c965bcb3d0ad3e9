/*
 * Defines two closure atoms for the Kablok evaluator, each fixed at construction to one of four
 * cases by an integer id. When applied, a closure checks that its argument list has exactly one
 * element, binds that element to XSymbol in a fresh frame, and runs the chosen case in the
 * closure's environment adjoined with that frame. Each case first forces the environment's EwiLog
 * procedure on a message built from UndeclaredConstantLog, the case's constant and a detail
 * constant. It then returns what the IdKeyword procedure yields for a one-element list holding
 * that constant. When the arguments do not match, the result depends on the exp argument: an empty
 * stream, the symbol itself, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq 
{ 
    using System;

using Zenletia.VBUpgrade;

using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.exceptions;


    /// <summary>
    /// Closure whose behaviour is fixed by closureid: ids 3, 2, 1 and 0 select
    /// ConjunctionConstant3, 2, 1 and 0 respectively.
    /// </summary>
    [Serializable()]
    public class ConjunctionClosure : ClosureAtom
    {

        /// <summary>
        /// Succeeds only for a list of exactly one element. For (a), the nil test fails and cdr is
        /// nil, so the result is a frame binding XSymbol to a. For (), the nil test catches it, and
        /// for (a b), the non-nil cdr does. Both yield the empty stream, which apply treats as no
        /// match.
        /// </summary>
        public Flowable MatchCase3(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil;
if (!((exp == Compound.nil) ? true : exp.cdr != Compound.nil))
{
frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
// apply takes getHead of this value and casts it to Frame before adjoining it to the closure's
// environment, so what is returned here must satisfy that cast.
return frame;
}
else
{
return KStream.theEmptyStream;
}
		}


        /// <summary>
        /// Case 3 body; it runs only after MatchCase3 has succeeded, in the environment extended
        /// with the XSymbol binding.
        /// </summary>
        public Flowable EvaluateCase3(Environment env, Globals globals)
		{
// forceAllSolutions makes the logging call run to completion now rather than leaving it as an
// unevaluated stream; its result is discarded.
env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.ConjunctionConstant3.crossCons(MigrationConstants.ConstantLogDetail2.crossCons(Compound.nil))), null, globals).forceAllSolutions();
// The one-element argument list is built on first use and stored in
// MigrationConstants.ConjunctionConstant3List, so later calls reuse that same Compound instead of
// allocating a new one.
return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.ConjunctionConstant3List != null) ? MigrationConstants.ConjunctionConstant3List : (MigrationConstants.ConjunctionConstant3List = new Compound(MigrationConstants.ConjunctionConstant3, Compound.nil)), null, globals);
		}


        /// <summary>
        /// Same one-element test as MatchCase3, used by case 2 of apply.
        /// </summary>
        public Flowable MatchCase2(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil;
if (!((exp == Compound.nil) ? true : exp.cdr != Compound.nil))
{
frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
return frame;
}
else
{
return KStream.theEmptyStream;
}
		}


        /// <summary>
        /// Like EvaluateCase3, but with ConjunctionConstant2 and its own cached list; the log
        /// detail is still ConstantLogDetail2.
        /// </summary>
        public Flowable EvaluateCase2(Environment env, Globals globals)
		{
env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.ConjunctionConstant2.crossCons(MigrationConstants.ConstantLogDetail2.crossCons(Compound.nil))), null, globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.ConjunctionConstant2List != null) ? MigrationConstants.ConjunctionConstant2List : (MigrationConstants.ConjunctionConstant2List = new Compound(MigrationConstants.ConjunctionConstant2, Compound.nil)), null, globals);
		}


        /// <summary>
        /// Same one-element test, used by case 1 of apply.
        /// </summary>
        public Flowable MatchCase1(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil;
if (!((exp == Compound.nil) ? true : exp.cdr != Compound.nil))
{
frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
return frame;
}
else
{
return KStream.theEmptyStream;
}
		}


        /// <summary>
        /// Like the cases above, with ConjunctionConstant1 and ConstantLogDetail2 in the log
        /// message.
        /// </summary>
        public Flowable EvaluateCase1(Environment env, Globals globals)
		{
env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.ConjunctionConstant1.crossCons(MigrationConstants.ConstantLogDetail2.crossCons(Compound.nil))), null, globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.ConjunctionConstant1List != null) ? MigrationConstants.ConjunctionConstant1List : (MigrationConstants.ConjunctionConstant1List = new Compound(MigrationConstants.ConjunctionConstant1, Compound.nil)), null, globals);
		}


        /// <summary>
        /// Same one-element test, used by case 0 of apply.
        /// </summary>
        public Flowable MatchCase0(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil;
if (!((exp == Compound.nil) ? true : exp.cdr != Compound.nil))
{
frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
return frame;
}
else
{
return KStream.theEmptyStream;
}
		}


        public Flowable EvaluateCase0(Environment env, Globals globals)
		{
// Case 0 is the only conjunction case that logs ConstantLogDetail1 instead of ConstantLogDetail2.
env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.ConjunctionConstant0.crossCons(MigrationConstants.ConstantLogDetail1.crossCons(Compound.nil))), null, globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.ConjunctionConstant0List != null) ? MigrationConstants.ConjunctionConstant0List : (MigrationConstants.ConjunctionConstant0List = new Compound(MigrationConstants.ConjunctionConstant0, Compound.nil)), null, globals);
		}


        /// <summary>
        /// Chooses the case run by apply; it is set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;


        /// <summary>
        /// Only env reaches the base ClosureAtom; the globals argument is not kept.
        /// </summary>
        public ConjunctionClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Dispatches on closureid to the matching MatchCase and EvaluateCase pair, then handles a
        /// failed match by inspecting exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable result = default(Flowable);
			Flowable rawresult = default(Flowable);
			// An id outside 0 to 3 enters no case, so rawresult and result keep their default
			// values.
			switch(closureid)
			{
			case 3:
			rawresult = MatchCase3(args, env, globals);
			if( rawresult != KStream.theEmptyStream )
			{
			// The matched frame is adjoined to env so that the case body sees the XSymbol binding.
			result = EvaluateCase3(env.adjoin((Frame) rawresult.getHead()), globals);
			}
			break;
			case 2:
			rawresult = MatchCase2(args, env, globals);
			if( rawresult != KStream.theEmptyStream )
			{
			result = EvaluateCase2(env.adjoin((Frame) rawresult.getHead()), globals);
			}
			break;
			case 1:
			rawresult = MatchCase1(args, env, globals);
			if( rawresult != KStream.theEmptyStream )
			{
			result = EvaluateCase1(env.adjoin((Frame) rawresult.getHead()), globals);
			}
			break;
			case 0:
			rawresult = MatchCase0(args, env, globals);
			if( rawresult != KStream.theEmptyStream )
			{
			result = EvaluateCase0(env.adjoin((Frame) rawresult.getHead()), globals);
			}
			break;
			}
			// Fallback after a failed match: CallXOperatorSymbol gives the empty stream, any other
			// symbol atom is returned unchanged, and any other exp raises
			// OutOfTheLanguageException carrying exp.
			if( rawresult == KStream.theEmptyStream )
			{
			if( exp == SymbolCatalog.CallXOperatorSymbol )
			{
			result = KStream.theEmptyStream;
			}
			else if( exp is SymbolAtom )
			{
			result = exp;
			}			else
			{
			throw new OutOfTheLanguageException(exp);
			}
			}
			return result;
        }


        /// <summary>
        /// Produces a closure with the same case bound to another environment; globals is passed as
        /// null, which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
			return new ConjunctionClosure(closureid, env, null);
        }

    }
    /// <summary>
    /// Mirrors ConjunctionClosure with DisjunctionConstant0 to DisjunctionConstant3. Cases 3 and 2
    /// log ConstantLogDetail1, and cases 1 and 0 log ConstantLogDetail3.
    /// </summary>
    [Serializable()]
    public class DisjunctionClosure : ClosureAtom
    {

        /// <summary>
        /// Accepts only a one-element argument list and binds its element to XSymbol; (), (a b) and
        /// longer lists give the empty stream.
        /// </summary>
        public Flowable MatchCase3(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil;
if (!((exp == Compound.nil) ? true : exp.cdr != Compound.nil))
{
frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
return frame;
}
else
{
return KStream.theEmptyStream;
}
		}


        public Flowable EvaluateCase3(Environment env, Globals globals)
		{
// The log call is forced eagerly so that it has run before the IdKeyword result is produced.
env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.DisjunctionConstant3.crossCons(MigrationConstants.ConstantLogDetail1.crossCons(Compound.nil))), null, globals).forceAllSolutions();
// The list is created once and cached in MigrationConstants.DisjunctionConstant3List for later
// calls.
return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.DisjunctionConstant3List != null) ? MigrationConstants.DisjunctionConstant3List : (MigrationConstants.DisjunctionConstant3List = new Compound(MigrationConstants.DisjunctionConstant3, Compound.nil)), null, globals);
		}


        public Flowable MatchCase2(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil;
if (!((exp == Compound.nil) ? true : exp.cdr != Compound.nil))
{
frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
return frame;
}
else
{
return KStream.theEmptyStream;
}
		}


        public Flowable EvaluateCase2(Environment env, Globals globals)
		{
// Case 2 differs from case 3 only in using DisjunctionConstant2 and its cached list.
env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.DisjunctionConstant2.crossCons(MigrationConstants.ConstantLogDetail1.crossCons(Compound.nil))), null, globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.DisjunctionConstant2List != null) ? MigrationConstants.DisjunctionConstant2List : (MigrationConstants.DisjunctionConstant2List = new Compound(MigrationConstants.DisjunctionConstant2, Compound.nil)), null, globals);
		}


        public Flowable MatchCase1(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil;
if (!((exp == Compound.nil) ? true : exp.cdr != Compound.nil))
{
frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
return frame;
}
else
{
return KStream.theEmptyStream;
}
		}


        public Flowable EvaluateCase1(Environment env, Globals globals)
		{
// From case 1 down, the disjunction cases log ConstantLogDetail3 instead of ConstantLogDetail1.
env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.DisjunctionConstant1.crossCons(MigrationConstants.ConstantLogDetail3.crossCons(Compound.nil))), null, globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.DisjunctionConstant1List != null) ? MigrationConstants.DisjunctionConstant1List : (MigrationConstants.DisjunctionConstant1List = new Compound(MigrationConstants.DisjunctionConstant1, Compound.nil)), null, globals);
		}


        public Flowable MatchCase0(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil;
if (!((exp == Compound.nil) ? true : exp.cdr != Compound.nil))
{
frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
return frame;
}
else
{
return KStream.theEmptyStream;
}
		}


        public Flowable EvaluateCase0(Environment env, Globals globals)
		{
// Case 0 logs DisjunctionConstant0 with ConstantLogDetail3, then returns IdKeyword's result for
// its cached list.
env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.DisjunctionConstant0.crossCons(MigrationConstants.ConstantLogDetail3.crossCons(Compound.nil))), null, globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.DisjunctionConstant0List != null) ? MigrationConstants.DisjunctionConstant0List : (MigrationConstants.DisjunctionConstant0List = new Compound(MigrationConstants.DisjunctionConstant0, Compound.nil)), null, globals);
		}


        /// <summary>
        /// Selects the disjunction case; the constructor assigns it and getcopy reuses it.
        /// </summary>
        public int closureid = 0;


        public DisjunctionClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same dispatch as ConjunctionClosure.apply, routed to the disjunction cases.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable result = default(Flowable);
			Flowable rawresult = default(Flowable);
			// An id with no matching case leaves both locals at their defaults.
			switch(closureid)
			{
			case 3:
			rawresult = MatchCase3(args, env, globals);
			if( rawresult != KStream.theEmptyStream )
			{
			result = EvaluateCase3(env.adjoin((Frame) rawresult.getHead()), globals);
			}
			break;
			case 2:
			rawresult = MatchCase2(args, env, globals);
			if( rawresult != KStream.theEmptyStream )
			{
			result = EvaluateCase2(env.adjoin((Frame) rawresult.getHead()), globals);
			}
			break;
			case 1:
			rawresult = MatchCase1(args, env, globals);
			if( rawresult != KStream.theEmptyStream )
			{
			result = EvaluateCase1(env.adjoin((Frame) rawresult.getHead()), globals);
			}
			break;
			case 0:
			rawresult = MatchCase0(args, env, globals);
			if( rawresult != KStream.theEmptyStream )
			{
			// The matched frame is adjoined before EvaluateCase0 runs, so its binding is in scope
			// there.
			result = EvaluateCase0(env.adjoin((Frame) rawresult.getHead()), globals);
			}
			break;
			}
			// On a failed match, the exp argument decides the outcome: the empty stream for
			// CallXOperatorSymbol, exp itself for other symbols, and an exception otherwise.
			if( rawresult == KStream.theEmptyStream )
			{
			if( exp == SymbolCatalog.CallXOperatorSymbol )
			{
			result = KStream.theEmptyStream;
			}
			else if( exp is SymbolAtom )
			{
			result = exp;
			}			else
			{
			throw new OutOfTheLanguageException(exp);
			}
			}
			return result;
        }


        /// <summary>
        /// Copies only the case id onto the new environment; globals is passed as null because the
        /// constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
			return new DisjunctionClosure(closureid, env, null);
        }

    }
}
