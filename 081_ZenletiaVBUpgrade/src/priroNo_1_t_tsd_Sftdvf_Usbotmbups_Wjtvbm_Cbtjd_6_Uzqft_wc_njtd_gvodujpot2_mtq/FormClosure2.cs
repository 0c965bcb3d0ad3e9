/*
 * Implements four built-in procedures in one closure, chosen by closureid, that rebuild name
 * expressions and assemble property names from their parts. Each apply case first matches the
 * argument list into a frame of symbol bindings, where theEmptyStream means no match. It then
 * adjoins that frame to the closure's env and runs a body that looks the bound values up and
 * applies the functions bound to MakePropName, IdKeyword, StringSym and similar symbols. Two cases
 * scan a string argument character by character and yield a lazy stream of candidate frames. Their
 * deferred steps, and the per-frame bodies, are resumed through call, keyed by integer labels
 * carried in GenericPromise and GenericInternalFunction objects.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Zenletia.Kablok.Runtime.evaluator;
   using Zenletia.Kablok.Runtime.utils;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.matcher;
  /// <summary>
  /// Closure whose behaviour is selected by closureid (0 to 3): apply dispatches to the matching
  /// frame builder and body, and call resumes suspended steps by label. Bodies and labelled
  /// continuations extend the env field handed to the base constructor.
  /// </summary>
  [System.SerializableAttribute()]	
  public class FormClosure2:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
     /// <summary>
     /// Argument matcher for closureid 3: accepts exactly two arguments, binding the first to Expr
     /// and the second to FromUser, and returns the frame itself as the match. Any other count
     /// yields theEmptyStream, which apply treats as no match.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   
   int argsLength = exp.Length();
   
   if (argsLength == 2)
     {
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       exp = exp.cdr;
       
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.FromUser, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       exp = exp.cdr;
           
       return cframe;
     }
   else
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
/// <summary>
/// Body for closureid 3. apply calls it with the Expr/FromUser frame already adjoined to env, and
/// it delegates to EvaluateClauses.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   return this.EvaluateClauses(env, globals);
 }
/// <summary>
/// Tries three shapes against the value bound to Expr, in a fixed order, and returns the result
/// built from the first that matches. If none matches, the Expr value is returned unchanged. Each
/// shape test starts from the empty pmframe and returns either a frame holding the captured parts
/// or theEmptyStream, compared by reference.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   // The result of getHead on the Expr binding is what all three shape tests inspect.
   Zenletia.Kablok.Runtime.parser.sexpressions.Sexp function = env.lookupVariable(LispSymbols.Expr).getHead();
   
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable subMatches = null;
   Zenletia.Kablok.Runtime.evaluator.environments.Frame pmframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   
   // Shape (IdKeyword n): binds IdName to n, then applies IdKeyword's function to a one-element
   // list holding MakePropName applied to (FromUser, SetText, IdName). With n bound to foo, the
   // call is IdKeyword(MakePropName(FromUser, SetText, foo)).
   if ((subMatches=this.ResolveFirstBranch(function, pmframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
     {
       
       // Adjoining the matched frame lets the body's lookup of IdName see the captured part; the
       // same step comes before each body below.
       env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)subMatches.getHead());
       return env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.MakePropName).apply(env.lookupVariable(LispSymbols.FromUser).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionConstants.SetText).crossCons(env.lookupVariable(LispSymbols.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
     }
   else 
     if ((subMatches=this.ResolveThirdBranch(function, pmframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
       {
         
         env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)subMatches.getHead());
         return env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.MakePropName).apply(env.lookupVariable(LispSymbols.FromUser).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionConstants.SetText).crossCons(env.lookupVariable(LispSymbols.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
       }
     else 
       if ((subMatches=this.ResolveAlternative(function, pmframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         {
           
           env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)subMatches.getHead());
           return env.lookupVariable(LispSymbols.DotWith).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.MakePropName).apply(env.lookupVariable(LispSymbols.FromUser).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionConstants.SetText).crossCons(env.lookupVariable(LispSymbols.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
         }
       else 
         {
           // No shape matched, so the Expr binding is handed back as it was.
           subMatches = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
           env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)subMatches.getHead());
           return env.lookupVariable(LispSymbols.Expr);
         }
 }
/// <summary>
/// Entry of the DotWith shape matcher. When WfeHelper.wfeFunctorCheckExpression returns non-null
/// for exp and DotWith, the cdr of its result (the operands) is passed on; otherwise the match
/// fails with theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotWith)) != null)
     return this.ReadAlternativeBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Requires exactly one operand and matches it against (IdKeyword n); zero operands or several
/// operands fail the match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadAlternativeBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
     return this.ResolveConsequent(exp.car, cframe, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Checks that the single DotWith operand carries the IdKeyword functor before
/// ReadConsequentBinding reads its argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConsequent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.IdKeyword)) != null)
     return this.ReadConsequentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Binds the sole argument of the inner IdKeyword form to IdName and returns the grown frame as the
/// match. A missing or extra argument gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadConsequentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
     {
       
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IdName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       return cframe;
     }
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Entry of the DotKeyword shape matcher; its operands go to ReadThirdBranch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotKeyword)) != null)
     return this.ReadThirdBranch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Needs exactly two operands. The first is bound to X without inspection, and the second must
/// itself match (IdKeyword n) through ResolveFourthBranch. For (DotKeyword obj (IdKeyword foo))
/// this yields X=obj and IdName=foo.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadThirdBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {
       
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       exp = exp.cdr;
     }
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   
   // After X, exactly one operand must remain, so a form with three or more operands fails here.
   if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
     return this.ResolveFourthBranch(exp.car, cframe, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Checks the second DotKeyword operand for the IdKeyword functor.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.IdKeyword)) != null)
     return this.ReadFourthBranch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Binds the inner name to IdName, completing the two-binding frame for the DotKeyword shape.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFourthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
     {
       
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IdName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       return cframe;
     }
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Matcher for a bare (IdKeyword n) expression; EvaluateClauses tries it first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.IdKeyword)) != null)
     return this.ReadFirstBranch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Binds IdName to the single argument. A form with no arguments or several is not this shape, so
/// EvaluateClauses goes on to the DotKeyword test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFirstBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
     {
       
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IdName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       return cframe;
     }
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
/// <summary>
/// Argument matcher for closureid 2: exactly two arguments, bound to Prefix and Name; any other
/// count yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame fb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   
   int argsLength = exp.Length();
   
   if (argsLength == 2)
     {
       fb = fb.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Prefix, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       exp = exp.cdr;
       
       fb = fb.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       exp = exp.cdr;
           
       return fb;
     }
   else
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
/// <summary>
/// Body for closureid 2: applies the MakePropName function to the list (TRUE, Prefix, Name).
/// Globals.TRUE sits in the leading position where the other bodies pass FromUser.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrueBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   return env.lookupVariable(LispSymbols.MakePropName).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(LispSymbols.Prefix).crossCons(env.lookupVariable(LispSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
 }
/// <summary>
/// Argument matcher for closureid 1, expecting (fromUser "text_" name). The first argument is bound
/// to FromUser. The second must be a string atom ending in an underscore, and the characters before
/// the underscore are bound to S1. The third is read by ReadCallArgument through label 3 for each
/// frame the scan yields, and any shortfall returns theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame fb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   
   if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {
       fb = fb.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.FromUser, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       exp = exp.cdr;
     }
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   
   // flatmap hands each S1 frame to call with label 3, carrying the remaining arguments, env and
   // globals as state.
   if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     return this.EvaluateStringArgument(exp.car, fb, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Continuation for label 3: requires exactly one argument after the string and binds it to Name in
/// the frame produced by the scan. With none, or more than one, that frame is dropped.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadCallArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
     {
       
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       return cframe;
     }
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// A non-string second argument fails the match; a string is turned into a list of characters for
/// the segment scan.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
     return this.ExpandCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Starts the scan with the segment start and the current position both at the first character, so
/// S1 begins empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   return ExpandSegment(exp,exp,cframe,env,globals);
 }
	   
/// <summary>
/// Searches for a split where S1 holds every character from iseg up to exp and the rest is exactly
/// one underscore. The SegmentAtom bound to S1 is mutated by setEnd as exp advances, so its end
/// stays at the current position. For "ab_": the positions (a b _) and (b _) leave more than one
/// character, and (_) matches with S1 = ab.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   // Frame from before S1 was bound, kept so a resumed scan binds a fresh segment rather than this
   // mutated one.
   Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable fb = null;
   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
   
   for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr)
     {
       // On a match the frame comes first, and the search past this position is deferred in a
       // GenericPromise with label 2. call resumes that promise by restarting ExpandSegment at
       // exp.cdr with the same iseg and tmpFrame.
       if ((fb=this.CheckSegmentEnd(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         return fb.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, tmpFrame, env, globals }));
       // Extends S1 to include the character just tested before moving to the next position.
       segment.setEnd(exp.cdr);
     }
   // Covers the position past the last character, the empty list, which CheckSegmentEnd rejects; a
   // string without a trailing underscore therefore yields theEmptyStream.
   return this.CheckSegmentEnd(exp, cframe, env, globals);
 }
	   
/// <summary>
/// Accepts only when exactly one character remains and it equals UnderscoreChar under equalp,
/// returning the frame with S1 already bound. Only one position in any list leaves a single
/// character, so at most one split of a string can match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionConstants.UnderscoreChar)))
     return cframe;
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
/// <summary>
/// Body for closureid 1: turns the S1 characters back into a string with the StringSym function,
/// then applies MakePropName to (FromUser, that string, Name). For arguments (u "ab_" n) this is
/// MakePropName(u, "ab", n).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   return env.lookupVariable(LispSymbols.MakePropName).apply(env.lookupVariable(LispSymbols.FromUser).crossCons(env.lookupVariable(LispSymbols.StringSym).apply(env.lookupVariable(LispSymbols.S1).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
 }
/// <summary>
/// Argument matcher for closureid 0, expecting (fromUser prefix "text"). The first two arguments
/// are bound to FromUser and Prefix. The third must be a string atom, and each dot in it gives one
/// frame binding LeftSide and RightSide.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTripleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame fb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   
   if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {
       fb = fb.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.FromUser, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       exp = exp.cdr;
     }
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   
   if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {
       fb = fb.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Prefix, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
       exp = exp.cdr;
     }
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   
   // The string must be the last argument, so a fourth argument fails the match.
   if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     return this.EvaluateStringOperand(exp.car, fb, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// A non-string third argument fails; a string is scanned as a character list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
     return this.ExpandStringChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
	   
/// <summary>
/// Starts the dot scan with LeftSide empty at the first character.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   return ExpandSegmentBody(exp,exp,cframe,env,globals);
 }
	   
/// <summary>
/// Enumerates splits at each dot. LeftSide is the characters from iseg up to the current position,
/// kept by setEnd as in ExpandSegment, and SkipLeadingMarker accepts a position that holds a dot.
/// For "a.b.c" the first frame has LeftSide a and RightSide b.c, and the deferred frame has
/// LeftSide a.b and RightSide c.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame = cframe;
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable fb = null;
   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.LeftSide, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
   
   for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr)
     {
       // A match is returned before the rest of the search. Label 0 resumes the scan at the
       // character after this dot, with LeftSide again starting at iseg, so it includes the dot
       // just passed.
       if ((fb=this.SkipLeadingMarker(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         return fb.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, tmpFrame, env, globals }));
       segment.setEnd(exp.cdr);
     }
   // Reached at the end of the list, where SkipLeadingMarker fails; a string with no dot gives
   // theEmptyStream.
   return this.SkipLeadingMarker(exp, cframe, env, globals);
 }
	   
/// <summary>
/// Accepts a position whose character equals DotChar and binds everything after it to RightSide, so
/// the dot itself goes into neither side.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionConstants.DotChar)))
     exp=exp.cdr;
   else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   
   return BindRestSegment(exp,exp,cframe,env,globals);
 }
	   
/// <summary>
/// Binds RightSide to a segment running from exp to the end of the list. The segment is empty when
/// the dot is the last character.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.RightSide, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
 }
/// <summary>
/// Body for closureid 0: keeps the left part with its dot and rebuilds only the right part. It
/// computes StringAppend of StringSym(LeftSide plus DotChar) and MakePropName(FromUser, Prefix,
/// StringSym(RightSide)). For "a.b" this is StringAppend("a.", MakePropName(u, p, "b")).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAppendedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
 {
   return env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.StringSym).apply(env.lookupVariable(LispSymbols.LeftSide).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionConstants.DotChar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.MakePropName).apply(env.lookupVariable(LispSymbols.FromUser).crossCons(env.lookupVariable(LispSymbols.Prefix).crossCons(env.lookupVariable(LispSymbols.StringSym).apply(env.lookupVariable(LispSymbols.RightSide).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
 }
/// <summary>
/// Resumes suspended steps by label; state is the array stored when the step was suspended, and arg
/// is the value delivered to it. Labels 0 and 2 continue the dot and underscore scans, with state
/// holding position, segment start, frame before binding, env and globals. Label 3 reads the
/// trailing Name argument for a scanned frame. Labels 1 and 4 run the closureid 0 and 1 bodies for
/// each frame when apply asks for all results, and any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
 {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable join = null;
 switch (label) {
 case (4) : 
      // Adjoins the frame to the closure's own env field, not to an env carried in state. The
      // result is stored in the shared InternalFunction.addjoinresult and then passed to the body.
      InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
    join = this.EvaluateJoinedResult(InternalFunction.addjoinresult, (Globals)state[0]);
   break;
 case (3) : 
    join = this.ReadCallArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
   break;
 case (2) : 
    // The scan restarts after the matched position, taken from state[0].cdr, and builds a fresh
    // segment from the saved start and frame.
    join = this.ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
   break;
 case (1) : 
      InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
    join = this.EvaluateAppendedList(InternalFunction.addjoinresult, (Globals)state[0]);
   break;
 case (0) : 
    join = this.ExpandSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
   break;

}

         
        return join;
       }
/// <summary>
/// Selects which of the four procedures apply runs (0 to 3); set by the constructor and carried
/// over by getcopy.
/// </summary>
public   int closureid=0;
	             /// <summary>
	             /// env goes to the base ClosureAtom and is the environment that apply and call
	             /// extend with matched frames.
	             /// </summary>
	             public  FormClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env) { 
		 closureid = cid;
}
	    /// <summary>
	    /// Matches args with the frame builder for closureid, then evaluates the body in env
	    /// extended by the first matching frame. For closureid 0 and 1, passing Callxoperator as
	    /// exp instead flatmaps over every frame through call labels 4 and 1, giving all results as
	    /// a stream. When matching fails, the result depends on exp: theEmptyStream for
	    /// Callxoperator, exp itself for a symbol atom, and OutOfTheLanguageException otherwise.
	    /// </summary>
	    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable join = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
		switch (closureid) 
		{ 
		 case 3:
        frames = this.BuildArgFrame(args, env, globals); 
	      if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            join = this.Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                  break;
 case 2:
        frames = this.BuildPairFrame(args, env, globals); 
	      if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            join = this.EvaluateTrueBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                  break;
 case 1:
        frames = this.BuildCallFrame(args, env, globals); 
	      if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{ 
	  // Any other exp evaluates the body on the first frame only; with Callxoperator each frame
	  // goes through label 4.
	  if (exp != LispSymbols.Callxoperator)
	    join = this.EvaluateJoinedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
	  else 
	    {
	      object[] e3 = new object[1];
            e3[0]=globals;
	      join = frames.flatmap(new  GenericInternalFunction(this, 4, e3));
	    }
	}
                  break;
 case 0:
        frames = this.BuildTripleFrame(args, env, globals); 
	      if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{ 
	  // With Callxoperator every dot split is evaluated through label 1; otherwise only the split
	  // at the first dot is used.
	  if (exp != LispSymbols.Callxoperator)
	    join = this.EvaluateAppendedList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
	  else 
	    {
	      object[] e5 = new object[1];
            e5[0]=globals;
	      join = frames.flatmap(new  GenericInternalFunction(this, 1, e5));
	    }
	}
                    break;
		}

	 // Compared by reference with theEmptyStream, the value every matcher returns on failure.
	 if (frames == KStream.theEmptyStream) 
	   {
	     if (exp == LispSymbols.Callxoperator) 
	       join = KStream.theEmptyStream;
	     else if (exp is SymbolAtom) 
	       join = exp;
	     else
	       throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
	   } 
	 
	  return join;
    }

    /// <summary>
    /// Builds a closure with the same closureid over the given env, passing null for globals.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
	return  new FormClosure2(closureid, env, null);
    }
}
}
