/*
 * Turns a single modifier atom into a call of a closure bound in the environment. The three
 * closure classes have the same shape and differ only in which modifier atoms they recognise. An
 * instance is fixed to one case by its closure id. apply runs that case's Match method on the
 * arguments and, if it matches, runs the paired Resume method in the captured environment extended
 * by the matched frame. When nothing matches, apply falls back on its exp argument and returns the
 * empty stream, returns the symbol itself, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
/// <summary>
/// Cases 3, 2, 1 and 0 recognise the Public, Private, Protected and Overloads modifier atoms
/// respectively.
/// </summary>
[Serializable]
public class ModifierClosureC: ClosureAtom {
/// <summary>
/// Succeeds only for a one-element list whose element is equalp to the Public modifier atom. For
/// example, (Public) matches, while () fails because the list is nil and (Public Private) fails
/// because its cdr is not nil. A match yields the empty frame and a failure yields the shared
/// empty-stream object.
/// </summary>
public Flowable MatchCase3(Compound exp, Environment env, Globals globals) {

      // This frame is the match result that apply later passes to env.adjoin.
      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.PublicModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
/// <summary>
/// The looked-up value is cast to ClosureAtom, so a binding of any other type throws
/// InvalidCastException. The closure is then applied with an empty argument list and a null
/// expression.
/// </summary>
public Flowable ResumeCase3(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.PublicModifierKeyword)).apply(Compound.nil, null,globals);
}
/// <summary>
/// Works like MatchCase3 but compares against the Private modifier atom.
/// </summary>
public Flowable MatchCase2(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.PrivateModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase2(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.PrivateModifierKeyword)).apply(Compound.nil, null,globals);
}
public Flowable MatchCase1(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.ProtectedModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase1(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.ProtectedModifierKeyword)).apply(Compound.nil, null,globals);
}
public Flowable MatchCase0(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.OverloadsModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase0(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.OverloadsModifierKeyword)).apply(Compound.nil, null,globals);
}
    /// <summary>
    /// Selects the case that apply runs, from 0 to 3. It defaults to 0 and is set only by the
    /// constructor.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; only the id and the environment handed to the base class
    /// are kept.
    /// </summary>
    public ModifierClosureC(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable result = null;
        // mark stays null when closureid is outside 0 to 3. In that case no branch runs, the
        // fallback test below is false, and apply returns null.
        Flowable mark = null;
        switch(closureid) {
	case 3:
{
mark=MatchCase3(args, env,globals);
// A reference comparison with the shared empty-stream instance tells a failed match apart from a
// returned frame.
if(mark!=KStream.theEmptyStream) {
	// The matched frame is adjoined to the captured environment, and the Resume method does its
	// lookup in that extended environment.
	result=ResumeCase3(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
	case 2:
{
mark=MatchCase2(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase2(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
	case 1:
{
mark=MatchCase1(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase1(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
	case 0:
{
mark=MatchCase0(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase0(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
        }
	// Fallback after a failed match. If exp is the very CallXOperator object, the result is the
	// empty stream. Any other SymbolAtom is returned unchanged. Anything else, null included,
	// raises OutOfTheLanguageException.
	if(mark==KStream.theEmptyStream) {
	if((object)exp==(object)CustomMappingSymbols.CallXOperator) 
           result=KStream.theEmptyStream;
        else if(exp is SymbolAtom) 
           result=exp;
        else throw new OutOfTheLanguageException(exp);
        }
       // This is the Resume result, the fallback result, or null when closureid was out of range.
       return result;
    }

    /// <summary>
    /// Keeps the same case but binds it to a new environment; globals is passed as null, which the
    /// constructor ignores.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new ModifierClosureC(this.closureid, env, null);
    }
}

/// <summary>
/// Same structure as ModifierClosureC. Cases 3, 2, 1 and 0 recognise the Overridable, Shadows,
/// Overrides and Native modifier atoms.
/// </summary>
[Serializable]
public class ModifierClosureB: ClosureAtom {
/// <summary>
/// Matches only the list (Overridable): exactly one element, equalp to the Overridable modifier
/// atom.
/// </summary>
public Flowable MatchCase3(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.OverridableModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
/// <summary>
/// Fails with an exception if the keyword is bound to something that is not a ClosureAtom.
/// </summary>
public Flowable ResumeCase3(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.OverridableModifierKeyword)).apply(Compound.nil, null,globals);
}
public Flowable MatchCase2(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.ShadowsModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase2(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.ShadowsModifierKeyword)).apply(Compound.nil, null,globals);
}
public Flowable MatchCase1(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.OverridesModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase1(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.OverridesModifierKeyword)).apply(Compound.nil, null,globals);
}
public Flowable MatchCase0(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.NativeModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase0(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.NativeModifierKeyword)).apply(Compound.nil, null,globals);
}
    /// <summary>
    /// Chooses which of the four Match and Resume pairs apply uses.
    /// </summary>
    public int closureid = 0;
    public ModifierClosureB(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }

    /// <summary>
    /// Dispatch and fallback follow ModifierClosureC.apply step for step; only the modifier atoms
    /// tested differ.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable result = null;
        Flowable mark = null;
        switch(closureid) {
	case 3:
{
mark=MatchCase3(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase3(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
	case 2:
{
mark=MatchCase2(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase2(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
	case 1:
{
mark=MatchCase1(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase1(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
	case 0:
{
mark=MatchCase0(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase0(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
        }
	// A failed match reaches the same three-way fallback on exp as in ModifierClosureC.
	if(mark==KStream.theEmptyStream) {
	if((object)exp==(object)CustomMappingSymbols.CallXOperator) 
           result=KStream.theEmptyStream;
        else if(exp is SymbolAtom) 
           result=exp;
        else throw new OutOfTheLanguageException(exp);
        }
       return result;
    }

    /// <summary>
    /// Copies only the case id; the new instance captures the given environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new ModifierClosureB(this.closureid, env, null);
    }
}

/// <summary>
/// Same structure again. Cases 3, 2, 1 and 0 recognise the Global, Final, Friend and Internal
/// modifier atoms.
/// </summary>
[Serializable]
public class ModifierClosureA: ClosureAtom {
/// <summary>
/// Matches only the list (Global); an empty list or a list of two or more elements gives the empty
/// stream.
/// </summary>
public Flowable MatchCase3(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.GlobalModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase3(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.GlobalModifierKeyword)).apply(Compound.nil, null,globals);
}
public Flowable MatchCase2(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.FinalModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase2(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.FinalModifierKeyword)).apply(Compound.nil, null,globals);
}
public Flowable MatchCase1(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.FriendModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase1(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.FriendModifierKeyword)).apply(Compound.nil, null,globals);
}
/// <summary>
/// Matches only the one-element list holding the Internal modifier atom.
/// </summary>
public Flowable MatchCase0(Compound exp, Environment env, Globals globals) {

      Frame b=PairFrame.nil;
      if(exp!=Compound.nil&&exp.cdr==Compound.nil&&((Sexp)exp.car).equalp(SyntaxAtoms.InternalModifierAtom))
        return b;
      return KStream.theEmptyStream;
   }
public Flowable ResumeCase0(Environment env, Globals globals)
{

return ((ClosureAtom)env.lookupVariable(CustomMappingSymbols.FriendModifierKeyword)).apply(Compound.nil, null,globals);
}
    /// <summary>
    /// Case id 0 to 3; any other value makes apply return null without matching.
    /// </summary>
    public int closureid = 0;
    public ModifierClosureA(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }

    /// <summary>
    /// Runs one Match and Resume pair chosen by closureid, exactly as the other two classes do.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable result = null;
        Flowable mark = null;
        switch(closureid) {
	case 3:
{
mark=MatchCase3(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase3(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
	case 2:
{
mark=MatchCase2(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase2(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
	case 1:
{
mark=MatchCase1(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase1(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
	case 0:
{
mark=MatchCase0(args, env,globals);
if(mark!=KStream.theEmptyStream) {
	result=ResumeCase0(env.adjoin(mark.getHead() as Frame),globals);
}
}
break;
        }
	// Applies only when the Match method returned the empty stream, not when the case id was out
	// of range.
	if(mark==KStream.theEmptyStream) {
	if((object)exp==(object)CustomMappingSymbols.CallXOperator) 
           result=KStream.theEmptyStream;
        else if(exp is SymbolAtom) 
           result=exp;
        else throw new OutOfTheLanguageException(exp);
        }
       return result;
    }

    /// <summary>
    /// Returns a fresh instance with the same case id bound to the given environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new ModifierClosureA(this.closureid, env, null);
    }
}
}
