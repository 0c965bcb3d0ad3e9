/*
 * Maps a one-item type-conversion call to a target type keyword. It first matches the call against
 * a fixed name, then invokes a closure looked up in the environment. Each of the three classes
 * holds four match/eval pairs, and the integer closureid given to the constructor picks which pair
 * apply runs. A match method returns an empty frame on success or KStream.theEmptyStream on
 * failure. On success, apply extends the captured environment with that frame and the eval method
 * applies a looked-up keyword with no arguments. On failure, apply's result depends on its exp
 * argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures20
{
/// <summary>
/// Ids 3, 2, 1 and 0 select the String, DateTime, Double and Single conversions.
/// </summary>
[System.Serializable()]
public class GuardedClosure: ClosureAtom
	{
		/// <summary>
		/// Succeeds only when exp is a list of exactly one element equal to ConvertToStringName.
		/// Nil, a list of two or more elements, or a single element with any other value all return
		/// the empty stream. No variables are bound, so the success value is the empty
		/// PairFrame.nil, and the other match methods follow the same shape.
		/// </summary>
		public Flowable MatchConvertToString(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToStringName))return KStream.theEmptyStream; else
return frame;
} 
		/// <summary>
		/// Looks up KeywordString in the environment that apply extended with the match frame. It
		/// calls that value with nil arguments and a null exp, and its result becomes apply's
		/// result unchanged.
		/// </summary>
		public Flowable EvalConvertToString(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordString).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		public Flowable MatchConvertToDateTime(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToDateTimeName))return KStream.theEmptyStream; else
return frame;
} 
		public Flowable EvalConvertToDateTime(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordDate).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		public Flowable MatchConvertToDouble(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToDoubleName))return KStream.theEmptyStream; else
return frame;
} 
		public Flowable EvalConvertToDouble(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordDouble).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		public Flowable MatchConvertToSingle(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToSingleName))return KStream.theEmptyStream; else
return frame;
} 
		public Flowable EvalConvertToSingle(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordSingle).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		/// <summary>
		/// Set once by the constructor and carried over by getcopy; it is the only per-instance
		/// state besides the base class environment.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals parameter is not stored; only env reaches the base class.
		/// </summary>
		public GuardedClosure(int cid, Environment env, Globals globals):base(env){
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
Flowable retVal=null;
Flowable outTest=null;
// Only ids 0 to 3 have cases. Any other id leaves outTest and retVal null, so the failure test
// below is false and apply returns null.
switch(closureid){
case 3:
outTest=MatchConvertToString(args,env,globals);
if(outTest!=KStream.theEmptyStream){
// The head of the match result is cast to Frame and adjoined to the captured env, so the eval step
// sees any bindings the match produced.
retVal=EvalConvertToString(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
case 2:
outTest=MatchConvertToDateTime(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToDateTime(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
case 1:
outTest=MatchConvertToDouble(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToDouble(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
case 0:
outTest=MatchConvertToSingle(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToSingle(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
}
// Reached when the selected pattern rejected args. If exp is the Callxoperator symbol, the empty
// stream is returned. Any other SymbolAtom is returned unchanged, and any other value raises
// OutOfTheLanguageException.
if(outTest==KStream.theEmptyStream){
if(exp==UpgradeSymbols.Callxoperator)
{
return KStream.theEmptyStream;
}
else
if(exp is SymbolAtom)
{
return exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
// On a successful match this holds whatever the eval method returned, which may itself be any
// Flowable.
return retVal;
}
		/// <summary>
		/// Produces an instance with the same case bound to a different environment; globals is
		/// passed as null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new GuardedClosure(closureid, env,null);
		}
}
/// <summary>
/// Ids 3, 2, 1 and 0 map Decimal to KeywordCurrency, UInt16 to KeywordUshort, UInt32 to
/// KeywordUint32, and Int16 to a keyword chosen at run time.
/// </summary>
[System.Serializable()]
public class ConditionalClosure: ClosureAtom
	{
		public Flowable MatchConvertToDecimal(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToDecimalName))return KStream.theEmptyStream; else
return frame;
} 
		public Flowable EvalConvertToDecimal(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordCurrency).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		public Flowable MatchConvertToUInt16(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToUInt16Name))return KStream.theEmptyStream; else
return frame;
} 
		public Flowable EvalConvertToUInt16(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordUshort).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		public Flowable MatchConvertToUInt32(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToUInt32Name))return KStream.theEmptyStream; else
return frame;
} 
		public Flowable EvalConvertToUInt32(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordUint32).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		public Flowable MatchConvertToInt16(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToInt16Name))return KStream.theEmptyStream; else
return frame;
} 
		/// <summary>
		/// The keyword depends on the head of the IncVarSizeStar variable. When that head is
		/// exactly Globals.FALSE, Int16 maps to KeywordInteger; any other head maps it to
		/// KeywordShort.
		/// </summary>
		public Flowable EvalConvertToInt16(Environment env, Globals globals){
		if(env.lookupVariable(UpgradeSymbols.IncVarSizeStar).getHead()==Globals.FALSE)
		{
		return env.lookupVariable(UpgradeSymbols.KeywordInteger).apply((Compound.nil as Compound), ((Flowable)null), globals);
		}
		else
		{
		return env.lookupVariable(UpgradeSymbols.KeywordShort).apply((Compound.nil as Compound), ((Flowable)null), globals);

		}

} 
		public int closureid=0;
		public ConditionalClosure(int cid, Environment env, Globals globals):base(env){
			closureid = cid;
		}
		/// <summary>
		/// Uses the same dispatch and failure fallback as GuardedClosure.apply, differing only in
		/// which match/eval pairs the ids select.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
Flowable retVal=null;
Flowable outTest=null;
switch(closureid){
case 3:
outTest=MatchConvertToDecimal(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToDecimal(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
case 2:
outTest=MatchConvertToUInt16(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToUInt16(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
case 1:
outTest=MatchConvertToUInt32(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToUInt32(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
case 0:
outTest=MatchConvertToInt16(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToInt16(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
}
if(outTest==KStream.theEmptyStream){
if(exp==UpgradeSymbols.Callxoperator)
{
return KStream.theEmptyStream;
}
else
if(exp is SymbolAtom)
{
return exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return retVal;
}
		public override ClosureAtom getcopy(Environment env){
			return new ConditionalClosure(closureid, env,null);
		}
}
/// <summary>
/// Ids 3, 2 and 1 select Int32, Boolean and Byte. Id 0 is a catch-all that maps any single argument
/// to KeywordObject.
/// </summary>
[System.Serializable()]
public class BranchClosure: ClosureAtom
	{
		public Flowable MatchConvertToInt32(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToInt32Name))return KStream.theEmptyStream; else
return frame;
} 
		/// <summary>
		/// Mirrors EvalConvertToInt16 one width up. When IncVarSizeStar's head is Globals.FALSE,
		/// Int32 maps to KeywordLong; otherwise it maps to KeywordInteger. So KeywordInteger serves
		/// Int16 under one flag value and Int32 under the other.
		/// </summary>
		public Flowable EvalConvertToInt32(Environment env, Globals globals){
		if(env.lookupVariable(UpgradeSymbols.IncVarSizeStar).getHead()==Globals.FALSE)
		{
		return env.lookupVariable(UpgradeSymbols.KeywordLong).apply((Compound.nil as Compound), ((Flowable)null), globals);
		}
		else
		{
		return env.lookupVariable(UpgradeSymbols.KeywordInteger).apply((Compound.nil as Compound), ((Flowable)null), globals);

		}

} 
		public Flowable MatchConvertToBoolean(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToBooleanName))return KStream.theEmptyStream; else
return frame;
} 
		public Flowable EvalConvertToBoolean(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordBoolean).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		public Flowable MatchConvertToByte(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)VbNameTable.ConvertToByteName))return KStream.theEmptyStream; else
return frame;
} 
		public Flowable EvalConvertToByte(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordByte).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		/// <summary>
		/// Has no name test: any one-element list matches, for example (x) or (ConvertToByteName).
		/// Nil or a list of two or more elements fails.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp == Compound.nil || exp.cdr != Compound.nil)return KStream.theEmptyStream; else
return frame;
} 
		/// <summary>
		/// Applies KeywordObject regardless of which single argument matched; the argument is
		/// neither bound nor inspected.
		/// </summary>
		public Flowable EvalObject(Environment env, Globals globals){
		return env.lookupVariable(UpgradeSymbols.KeywordObject).apply((Compound.nil as Compound), ((Flowable)null), globals); 
} 
		public int closureid=0;
		public BranchClosure(int cid, Environment env, Globals globals):base(env){
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
Flowable retVal=null;
Flowable outTest=null;
switch(closureid){
case 3:
outTest=MatchConvertToInt32(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToInt32(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
case 2:
outTest=MatchConvertToBoolean(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToBoolean(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
case 1:
outTest=MatchConvertToByte(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalConvertToByte(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
case 0:
outTest=MatchSingleArgument(args,env,globals);
if(outTest!=KStream.theEmptyStream){
retVal=EvalObject(env.adjoin((Frame)outTest.getHead()),globals);
}
break;
}
// Same fallback as the other classes. With id 0 it is reached only for nil or multi-element args,
// since any single argument matches.
if(outTest==KStream.theEmptyStream){
if(exp==UpgradeSymbols.Callxoperator)
{
return KStream.theEmptyStream;
}
else
if(exp is SymbolAtom)
{
return exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return retVal;
}
		/// <summary>
		/// Keeps closureid so the copy dispatches to the same case against the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new BranchClosure(closureid, env,null);
		}
}
}
