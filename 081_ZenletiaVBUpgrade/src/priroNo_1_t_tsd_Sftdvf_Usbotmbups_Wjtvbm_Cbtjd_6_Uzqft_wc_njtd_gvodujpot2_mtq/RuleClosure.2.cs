/*
 * Implements a compiled closure whose apply method uses closureid to pick one of four rule bodies
 * and runs that body against a Lisp-style environment. Each body first turns the argument list
 * into a binding frame, or uses an empty one, and adjoins it to the captured env. It then
 * evaluates by looking up functions and variables through LispSymbols and applying them to cons
 * lists built with crossCons. Body 3 updates SharedFilesUsingResources, body 1 defines
 * ResourcesNameFinal, and body 0 matches its third argument through the nested BindingMatcher
 * before applying Caret. When no frame can be built, apply returns an empty stream or the symbol
 * itself, or throws, depending on the exp it was called with.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
/// <summary>
/// Serializable, so getcopy and the nested BindingMatcher carry the environment state they need
/// along with the closure.
/// </summary>
[System.Serializable()] 
public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
	
	/// <summary>
	/// Selects the body that apply runs: 0 for MatchTwoArguments/AddToDatabase, 1 for
	/// BindSingleArgument/EvaluateNegation, 2 for QueryCachedTrue and 3 for TryRetract.
	/// </summary>
	public int closureid = 0;
	
     
 /// <summary>
 /// Adds CurrentModuleName to SharedFilesUsingResources only when the module is marked true in
 /// SharedFileModules and is not already in that list, and returns TRUE when nothing has to change.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryRetract (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
     { Zenletia.Kablok.Runtime.evaluator.streams.Flowable c5=null;
     // Both tests must hold: GetHash on SharedFileModules must give a value EqualP to TRUE, and
     // SegmentIncludes must report the module absent; anything other than FALSE from the first
     // test counts as true.
     if((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(LispSymbols.EqualP).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(LispSymbols.GetHash).apply(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons(env.lookupVariable(LispSymbols.SharedFileModules).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) && (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(LispSymbols.SegmentIncludes).apply(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons(env.lookupVariable(LispSymbols.SharedFilesUsingResources).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
     c5 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
     else
     c5 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
     // The new list is the old list with the module appended and then passed through Segment, and
     // the setVariable result is returned in place of TRUE.
     return c5.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.setVariable(LispSymbols.SharedFilesUsingResources, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.SharedFilesUsingResources).crossAppend(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))));}
     
 /// <summary>
 /// Calls GetResourcesNameFinal with the one-element argument list (TRUE).
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryCachedTrue (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
     { Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c7=null;
     // The (TRUE) list is built on first use and stored in ConversionConstants.CachedCompound1, so
     // later calls reuse that same Compound instance.
     if(ConversionConstants.CachedCompound1 != null)
     c7 = ConversionConstants.CachedCompound1;
     else
     {
     c7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
     ConversionConstants.CachedCompound1 = c7;
     }
     return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(LispSymbols.GetResourcesNameFinal).apply(c7, null, globals));}
     
 /// <summary>
 /// Accepts exactly one argument; for an argument list (x) it returns a frame binding
 /// CheckSharedFile to x.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
     { Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
     if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {
     frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CheckSharedFile, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
     return frame;
     }
     else
     {
     // An empty list or a list of two or more arguments gives the empty stream, which apply treats
     // as a failed match.
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
     
 /// <summary>
 /// Returns the constant MyResourcesPath when GenerateCsharp is FALSE, and otherwise computes the
 /// name through AssertFact.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
     { Zenletia.Kablok.Runtime.evaluator.streams.Flowable c8=null;
     if(env.lookupVariable(LispSymbols.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
     c8 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
     else
     c8 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
     // c8 is the negation of GenerateCsharp, so a FALSE c8, meaning GenerateCsharp is set, selects
     // AssertFact.
     return c8.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) AssertFact (env, globals) : ConversionConstants.MyResourcesPath;}
     
 /// <summary>
 /// Defines ResourcesNameFinal as ResourcesPrefix followed by the project's ProjectNameKey option,
 /// with SpaceText replaced by UnderscoreText. When CheckSharedFile is set and the module is marked
 /// true in SharedFileModules, it then overwrites that value with
 /// SharedFilesResourcesQualification; forceAllSolutions makes both steps run before the variable
 /// is read back.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFact (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
     { ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.defineVariable(LispSymbols.ResourcesNameFinal, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(LispSymbols.StringAppend).apply(ConversionConstants.ResourcesPrefix.crossCons(env.lookupVariable(LispSymbols.StringReplace).apply(env.lookupVariable(LispSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(LispSymbols.GetProject).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(ConversionConstants.ProjectNameKey.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(ConversionConstants.SpaceText.crossCons(ConversionConstants.UnderscoreText.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
     ((((env.lookupVariable(LispSymbols.CheckSharedFile).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(LispSymbols.EqualP).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(LispSymbols.GetHash).apply(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons(env.lookupVariable(LispSymbols.SharedFileModules).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.setVariable(LispSymbols.ResourcesNameFinal, env.lookupVariable(LispSymbols.SharedFilesResourcesQualification)))))).forceAllSolutions();
     return env.lookupVariable(LispSymbols.ResourcesNameFinal);}
     
 /// <summary>
 /// Needs exactly three arguments: the first is bound to OriginalExp and the second to TargetExp,
 /// and the third is handed to the matcher.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
     { Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
     if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {
     frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.OriginalExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
     // Advancing exp lets the next check see the remaining arguments, so each step consumes one
     // element of the list.
     exp = exp.cdr;
     }
     else
     {
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
     if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {
     frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TargetExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
     exp = exp.cdr;
     }
     else
     {
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
     // The third element must be the last one; a fourth argument fails the rule just as a missing
     // one does.
     if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {
     // MatchSchArgs runs BindingMatcher on the third argument using the frame built so far, and
     // the resulting frames are flatmapped through a SchMatcherInternalFunction that is
     // constructed with LispSymbols.Sch.
     return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.BindingMatcher(env), null), exp.car, frame, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.BindingMatcher(env), null), exp.car, env))));
     }
     else
     {
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
     
 /// <summary>
 /// Applies Caret to the values of Sch and TargetExp found in the adjoined environment, so those
 /// bindings must already exist in a frame.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddToDatabase (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
     { return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(LispSymbols.Caret).apply(env.lookupVariable(LispSymbols.Sch).crossCons(env.lookupVariable(LispSymbols.TargetExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));}
     
/// <summary>
/// Continuation entry used by the GenericInternalFunction that apply creates; label 0 runs
/// AddToDatabase for one matched frame, and state[0] holds the Globals captured at that point.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
int __continuation_point = label;
switch (__continuation_point)
{
case 0: 
 // The adjoined environment passes through the static InternalFunction.addjoinresult field, which
 // is shared with every other user of that field.
 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); retVal =  AddToDatabase (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
break;
// Any label other than 0 returns null.
default:
break;
} 
return retVal;
} 
 
/// <summary>
/// Only the environment is passed to the base class; the globals argument is not stored.
/// </summary>
public RuleClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
{ 
 closureid=cid;
}

/// <summary>
/// Builds frames for the body chosen by closureid and runs that body with the first frame adjoined
/// to env; the tail decides what happens when no frame was produced.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames=null;
switch(closureid)
{
// Bodies 3 and 2 take no named parameters. Any non-empty argument list adjoins the head of an
// empty PairFrame, and the argument values themselves are ignored.
case 3: 
if(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
{ 
 frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; result = TryRetract (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead ()),  globals);}
else
{ 
 // An empty argument list marks the call as failed, which the check after the switch handles.
 frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
break;
case 2: 
if(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
{ 
 frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; result = QueryCachedTrue (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead ()),  globals);}
else
{ 
 frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
break;
case 1: 
frames =  BindSingleArgument (args, env, globals);
if(frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
{ 
 // Only the single frame from BindSingleArgument is used, since that method returns one frame or
 // the empty stream.
 result = EvaluateNegation (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead ()),  globals);}
break;
// For a Callxoperator call every frame produced by the match goes through call(0, ...); any other
// call evaluates AddToDatabase on the first frame only.
case 0: 
frames =  MatchTwoArguments (args, env, globals);
if(frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
{ 
if(exp != LispSymbols.Callxoperator)
 result =  AddToDatabase (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead ()),  globals); 
else
result = frames.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] { globals}))); }
break;
default:
break;
} 
 // With no frame, a Callxoperator call yields the empty stream, a symbol exp is returned
 // unchanged, and any other exp throws OutOfTheLanguageException.
 if(frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{ 
if(exp == LispSymbols.Callxoperator)
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
{ 
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
result =  exp; 
else
{ 
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}}
 return result;}
 
 /// <summary>
 /// The copy keeps closureid but captures the given env, and it passes null globals, which the
 /// constructor ignores.
 /// </summary>
 public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
 {return new RuleClosure(closureid, env, null);}

/// <summary>
/// Matcher step that accepts an expression only when it is equalp to the first value bound to
/// OriginalExp in the current frame.
/// </summary>
[System.Serializable()]
public class BindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
{
/// <summary>
/// Holds the environment given at construction; match receives its own env argument, which this
/// field does not replace.
/// </summary>
private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
public BindingMatcher (Zenletia.Kablok.Runtime.evaluator.environments.Environment e) 
{ 
env = e;
}

 /// <summary>
 /// Returns the unchanged frame on success. For example, OriginalExp bound to a and exp a succeeds,
 /// while exp b gives the empty stream and ends that match branch.
 /// </summary>
 public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
     { if(!cframe.getBinding(LispSymbols.OriginalExp).firstValue().equalp(exp))
     {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
     return cframe;}
    }
 }}
