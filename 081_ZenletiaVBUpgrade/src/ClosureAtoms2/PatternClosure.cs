/*
 * Implements a closure whose closureid picks one of four rules: a property lookup that finds the
 * vbprop entry naming the first argument, a style comparison, and two font rules. apply first
 * matches the arguments into a frame of bindings, or the empty stream when they don't fit. It then
 * evaluates the rule body in this.env extended with that frame. The property search is lazy:
 * MatchBeforeSegment yields the first matching position and wraps the rest of the scan in a
 * promise, and call dispatches those deferred steps back by label.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms2 {
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

[System.Serializable]
public class PatternClosure:ClosureAtom{
    /// <summary>
    /// Selects the rule run by apply: 0 property lookup, 1 style comparison, 2 font name, 3
    /// TrueType font.
    /// </summary>
    public int closureid = 0;

    public PatternClosure(int cid, Environment env,Globals globals):base(env) {
        this.closureid = cid;
    }

/// <summary>
/// Each case matches args first, then reads the result from this.env adjoined with the matched
/// frame; the kind of exp decides what a failed match returns.
/// </summary>
public  override Flowable apply(Compound args,Flowable exp,Globals globals){
Flowable result = null;
    Flowable temp = null;
switch(this.closureid){
    case 0:
            temp = this.MatchPropertyLookup(args,this.env,globals);
            if(temp!=KStream.theEmptyStream){
            	// With the CallX operator every match is kept: each frame in the stream is passed
            	// back through call label 2. Otherwise only the first match is used.
            	if(exp == SymbolCatalog.CallXOperatorSymbol){
            		result = temp.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
            	}
            	else{
                result = this.LookupValue(this.env.adjoin((Frame)temp.getHead()),globals);
               	}
            }
    break;
    case 1:
            temp = this.MatchStyleArguments(args,this.env,globals);
            if(temp!=KStream.theEmptyStream){
            result = this.SelectNumberIfStyleEquals(this.env.adjoin((Frame)temp.getHead()),globals);
            }
    break;
    case 2:
            temp = this.MatchFontArguments(args,this.env,globals);
            if(temp!=KStream.theEmptyStream){
            result = this.GetArialFontName(this.env.adjoin((Frame)temp.getHead()),globals);
            }
    break;
    case 3:
            temp = this.MatchTrueTypeFontArguments(args,this.env,globals);
            if(temp!=KStream.theEmptyStream){
            result = this.LookupOtherFont(this.env.adjoin((Frame)temp.getHead()),globals);
            }
    break;
}

// No match: the CallX operator gets an empty stream, a bare symbol is returned unchanged, and any
// other expression is rejected with OutOfTheLanguageException.
if(temp==KStream.theEmptyStream){
	if(exp==SymbolCatalog.CallXOperatorSymbol){
		result = KStream.theEmptyStream;
	}
	else if(exp is SymbolAtom){
		result = exp;
	}
	else{
	throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
	}
}
  return result;
} //end of flowable apply(Compound...

/// <summary>
/// Keeps the same rule over a new environment; the constructor ignores its globals argument, so
/// null is passed.
/// </summary>
public  override ClosureAtom getcopy(Environment env){
	return new PatternClosure(this.closureid, env,null);
} //end of ClosureAtom getcopy

/// <summary>
/// Continuation entry used by GenericInternalFunction and GenericPromise; label must match the
/// number given when they were created below, and state holds the objects captured then.
/// </summary>
public  override Flowable call(int label, object[] state, Sexp arg){
Flowable result = null;
switch(label){
    case 2:
            // The adjoined environment is also stored in the static InternalFunction.addjoinresult
            // before the lookup.
            InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
            result = this.LookupValue(InternalFunction.addjoinresult,(Globals)state[0]);
    break;
    case 1:
            // Resumes the segment scan one element after the position that already matched, using
            // the frame saved without the Before binding.
            result = this.MatchBeforeSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
    break;
    case 0:
            result = this.MatchAfterSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
    break;
}
  return result;
} //end of method call

/// <summary>
/// The first argument is bound as the property name; the remaining arguments are the list searched
/// for a matching entry.
/// </summary>
public   Flowable MatchPropertyLookup(Compound exp,Environment env,Globals globals){
	Frame cframe = PairFrame.nil;

	if(exp!=Compound.nil) {
		 cframe = cframe.addBinding(new Binding(SymbolCatalog.PropSymbol,(Flowable)exp.car));
		exp = exp.cdr;
	} else {return KStream.theEmptyStream; }
    return this.MatchBeforeSegment(exp,exp,cframe,env,globals);
} //end of method MatchPropertyLookup

/// <summary>
/// Scans exp from iseg. Example: for list (A B C) where only B matches, A fails, Before becomes
/// (A), B matches and After is bound to (C).
/// </summary>
public Flowable MatchBeforeSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
// Keeps the frame without Before, so a resumed scan binds a fresh segment.
Frame cframe2 = cframe;
Flowable temp = null;
SegmentAtom str = new SegmentAtom(iseg,exp);
    // str is already in the frame, so each setEnd below widens the Before segment the frame sees.
    cframe = cframe.addBinding(new Binding(SymbolCatalog.BeforeSymbol,str));
while(exp!=Compound.nil){
	if((temp=this.MatchEntryAndRest(exp,cframe,env,globals))!=KStream.theEmptyStream) {
		// Interleaves this match with a promise that looks for later matches.
		return temp.interleave((Forzable)new GenericPromise(this,1,new object[]{exp,iseg,cframe2,env,globals}));
	}
	exp = ((Compound)exp).cdr; str.setEnd(exp);
}//end of while
    // exp is nil here, so this always yields the empty stream.
    return this.MatchEntryAndRest(exp,cframe,env,globals);
} //end of method MatchBeforeSegment

public   Flowable MatchEntryAndRest(Compound exp,Frame cframe,Environment env, Globals globals){
	// After the entry matches, call label 0 binds everything after it as the After segment.
	if(exp!=Compound.nil)return MatchPropertyEntry(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
	return KStream.theEmptyStream;
	
} //end of method MatchEntryAndRest

public   Flowable MatchAfterSegment(Compound exp,Frame cframe,Environment env, Globals globals){
	return this.BindAfterSegment(exp,exp,cframe,env,globals);
} //end of method MatchAfterSegment

public Flowable BindAfterSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
	return cframe.addBinding(new Binding(SymbolCatalog.AfterSymbol,new SegmentAtom(exp,Compound.nil)));
} //end of method BindAfterSegment

/// <summary>
/// Only expressions accepted by the vbprop functor check go on; their arguments are the cdr.
/// </summary>
public   Flowable MatchPropertyEntry(Sexp exp,Frame cframe,Environment env, Globals globals){
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VbPropSymbol))!=null)
	return this.MatchPropertyArguments(((Compound)exp).cdr,cframe,env,globals);
	else
		return KStream.theEmptyStream;
} //end of method MatchPropertyEntry

public   Flowable MatchPropertyArguments(Compound exp,Frame cframe,Environment env, Globals globals){
bool temp = false;
	// The entry's first argument must equal the property name bound earlier, otherwise this entry
	// fails.
	if(exp== Compound.nil || !cframe.getBinding(SymbolCatalog.PropSymbol).firstValue().equalp(exp.car))return KStream.theEmptyStream;
	else exp = exp.cdr;
	temp = exp!=Compound.nil; 
	if(temp) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSymbol,(Flowable)exp.car));
		exp = exp.cdr;
	
	} else {return KStream.theEmptyStream; }
	// The second argument becomes Value, and any arguments after it are bound together as the
	// DefaultFlag segment.
	return this.BindDefaultFlags(exp,exp,cframe,env,globals);
} //end of method MatchPropertyArguments

public Flowable BindDefaultFlags(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
	return cframe.addBinding(new Binding(SymbolCatalog.DefaultFlagSymbol,new SegmentAtom(exp,Compound.nil)));
} //end of method BindDefaultFlags

public   Flowable LookupValue(Environment env, Globals globals){
	return env.lookupVariable(SymbolCatalog.ValueSymbol);
} //end of method LookupValue

public   Flowable LookupOtherFont(Environment env,Globals globals){
	return env.lookupVariable(SymbolCatalog.OtherFontSymbol);
} //end of method LookupOtherFont

/// <summary>
/// Needs exactly two arguments, the second equal to Globals.TRUE; the first is bound as OtherFont
/// and becomes the result.
/// </summary>
public   Flowable MatchTrueTypeFontArguments(Compound exp,Environment env,Globals globals){
	Frame cframe = PairFrame.nil;
	bool continueCondition=exp.Length()==2;
	if(continueCondition){
		cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherFontSymbol,(Flowable)exp.car));
		exp = exp.cdr;
		continueCondition = exp.car.equalp(Globals.TRUE);	
if(continueCondition){
		
	exp = exp.cdr;
		}else{
    return KStream.theEmptyStream; }
	}else { return KStream.theEmptyStream; }
    return cframe;
} //end of method MatchTrueTypeFontArguments

public   Flowable GetArialFontName(Environment env,Globals globals){
	return SerializedPropertyTable.ArialFontName;
} //end of method GetArialFontName

/// <summary>
/// Any two arguments match; the result is the constant Arial font name, whatever was bound.
/// </summary>
public   Flowable MatchFontArguments(Compound exp,Environment env,Globals globals){
	Frame cframe = PairFrame.nil;
	if(exp.Length()==2){
		cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherFontSymbol,(Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolCatalog.TrueTypeFlagSymbol,(Flowable)exp.car));
		exp = exp.cdr;
 return cframe;
	}else { return KStream.theEmptyStream; }
} //end of method MatchFontArguments

public   Flowable SelectNumberIfStyleEquals(Environment env,Globals globals){
	// Applies the environment's equality predicate to the list (Style Val). Example: arguments 3 3
	// 7 give 7, while 3 4 7 give ZeroNumber.
	if(env.lookupVariable(SymbolCatalog.EqPredicateSymbol).apply(env.lookupVariable(SymbolCatalog.StyleSymbol).crossCons(env.lookupVariable(SymbolCatalog.ValSymbol).crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE)return SerializedPropertyTable.ZeroNumber;
	else return	env.lookupVariable(SymbolCatalog.NumberSymbol);
} //end of method SelectNumberIfStyleEquals

/// <summary>
/// Needs exactly three arguments, bound in order as Style, Val and Number.
/// </summary>
public   Flowable MatchStyleArguments(Compound exp,Environment env,Globals globals){
	Frame cframe = PairFrame.nil;
	if(exp.Length()==3){
		cframe = cframe.addBinding(new Binding(SymbolCatalog.StyleSymbol,(Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolCatalog.ValSymbol,(Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolCatalog.NumberSymbol,(Flowable)exp.car));
		exp = exp.cdr;
 return cframe;
	}else { return KStream.theEmptyStream; }
} //end of method MatchStyleArguments

} //end of class PatternClosure
} //end of namespace Zenletia.VBUpgrade.ClosureAtoms2
