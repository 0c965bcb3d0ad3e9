/*
 * Four small query procedures for an s-expression evaluator live in one closure object, and the
 * closureid chosen at construction decides which one apply runs. Each apply call matches the
 * argument list into a binding frame, extends the captured environment with that frame, and runs a
 * body that calls procedures looked up by symbol. The largest procedure (id 0) takes a signature
 * term tagged Event, Property or Method, plus an optional access level. It defines several
 * variables in the extended environment in a fixed order and answers either with another
 * procedure's result or with the Shadows or Renames keyword. When apply is called with
 * CallXOperatorSymbol, ids 0 and 3 pass the frame stream to flatmap, which calls back into call
 * with label 0 or 1.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Closures24
{
/// <summary>
/// A closure atom that serves several procedures: closureid picks the one apply runs, and env,
/// which comes from the base class, is the environment every body extends.
/// </summary>
[Serializable()]
public class QueryClosure : ClosureAtom
{
	
	
	    /// <summary>
	    /// Matcher for closureid 3: the procedure takes exactly one argument, and that argument
	    /// must be a five-field signature term.
	    /// </summary>
	    public Flowable  EvaluateFirstClause(Compound exp, Environment env, Globals globals)
	    {
	        Frame cframe = PairFrame.nil;
	        
	        
	        // The argument list must be non-empty and have no second element. For example, (x)
	        // passes, while () and (x y) return the empty stream.
	        if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
	        {
	            return MatchClauseHead(exp.car, cframe, env, globals);
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Checks that the single argument is a compound whose functor is
	    /// PmeSignatureModifierSymbol, then binds the arguments that follow the functor.
	    /// </summary>
	    public Flowable  MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        
	        // A non-null result is treated as a compound, and its cdr holds the signature fields
	        // without the functor.
	        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
	        {
	            return BindClauseArguments((exp as Compound).cdr, cframe, env, globals);
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Binds all five signature fields positionally, the first field included with no keyword
	    /// check. The bound variables are what RunCombinedQuery looks up.
	    /// </summary>
	    public Flowable  BindClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	        
	        // Any other count fails the match. For example, (a b c d e) binds Kind=a,
	        // AccessType=b, PmeName=c, ReturnType=d, ArgTypes=e, while four or six fields give the
	        // empty stream.
	        if (exp.Length() == 5)
	        {
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.KindSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, exp.car));
	            exp = exp.cdr;
	            return cframe;
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Body for closureid 3 and call label 1: rebuilds the five bound fields, in their original
	    /// order, into a list and applies the procedure bound to SerializeSignatureSymbol to that
	    /// list.
	    /// </summary>
	    public Flowable  RunCombinedQuery(Environment env, Globals globals)
	    {
	        return env.lookupVariable(SymbolCatalog.SerializeSignatureSymbol).apply(env.lookupVariable(SymbolCatalog.KindSymbol).crossCons(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgTypesSymbol).crossCons(Compound.nil))))), null, globals);
	        
	    }
	    
	    
	    /// <summary>
	    /// Matcher for closureid 2: exactly one argument, bound to LetterSSymbol. It is the same
	    /// test as EvaluateFirstClause, without the signature check.
	    /// </summary>
	    public Flowable  BindFirstElement(Compound exp, Environment env, Globals globals)
	    {
	        Frame cframe = PairFrame.nil;
	        
	        
	        if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
	        {
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterSSymbol, exp.car));
	            return cframe;
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Body for closureid 2: calls the GetProject procedure with no arguments, then passes that
	    /// project and the bound s to the PmeName-getter procedure looked up from SymbolCatalog.
	    /// </summary>
	    public Flowable  ApplyUnaryQuery(Environment env, Globals globals)
	    {
	        return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetPmeNameSymbol).apply(env.lookupVariable(SymbolCatalog.GetProjectSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.LetterSSymbol).crossCons(Compound.nil)), null, globals);
	        
	    }
	    
	    
	    /// <summary>
	    /// Matcher for closureid 1, which has the same rule as BindFirstElement: one argument,
	    /// bound to LetterSSymbol.
	    /// </summary>
	    public Flowable  BindSingleArgument(Compound exp, Environment env, Globals globals)
	    {
	        Frame cframe = PairFrame.nil;
	        
	        
	        if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
	        {
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterSSymbol, exp.car));
	            return cframe;
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Body for closureid 1: builds the same (project s) argument list as ApplyUnaryQuery but
	    /// applies the inheritance-modifier getter instead.
	    /// </summary>
	    public Flowable  ApplySingleArgumentQuery(Environment env, Globals globals)
	    {
	        return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetInheritanceModifierSymbol).apply(env.lookupVariable(SymbolCatalog.GetProjectSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.LetterSSymbol).crossCons(Compound.nil)), null, globals);
	        
	    }
	    
	    
	    /// <summary>
	    /// Matcher for closureid 0: needs at least one argument. The first is bound to
	    /// SignatureSymbol, and all the rest become one segment.
	    /// </summary>
	    public Flowable  BindListHead(Compound exp, Environment env, Globals globals)
	    {
	        Frame cframe = PairFrame.nil;
	        
	        
	        if (!(exp == Compound.nil))
	        {
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.SignatureSymbol, exp.car));
	            exp = exp.cdr;
	            // The remaining arguments, possibly empty, are passed on so that the optional
	            // access level is bound as a segment and not as a single value.
	            return BindSegmentTail(exp, exp, cframe, env, globals);
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Binds AccessLevelOrigSymbol to a segment that runs from the given position to the end of
	    /// the list. For arguments (sig pub) the segment holds pub, and for (sig) it is empty.
	    /// </summary>
	    public Flowable  BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	    {
	        return cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessLevelOrigSymbol, new SegmentAtom(exp, Compound.nil)));
	        
	    }
	    
	    
	    /// <summary>
	    /// Body for closureid 0 and call label 0. The three variables must be defined in this
	    /// order, because each step reads what the one before it set, and the result is read back
	    /// from ResSymbol.
	    /// </summary>
	    public Flowable  ExecuteBody(Environment env, Globals globals)
	    {
	        // IgnoreAccessLevel has to exist as FALSE before the next line, because
	        // SetFlagAndContinue uses setVariable on it and does not define it.
	        env.defineVariable(SymbolCatalog.IgnoreAccessLevelSymbol, Globals.FALSE).forceAllSolutions();
	        // If the access-level segment is not empty, its first element becomes AccessLevel. For
	        // example, args (sig Private) give AccessLevel=Private with IgnoreAccessLevel still
	        // FALSE. With args (sig), the flag is set to TRUE and AccessLevel takes the
	        // PublicModifier procedure's result.
	        env.defineVariable(SymbolCatalog.AccessLevelSymbol, (env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.AccessLevelOrigSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.AccessLevelOrigSymbol).crossCons(Compound.nil), null, globals) : SetFlagAndContinue(env, globals)).forceAllSolutions();
	        // Runs the tag dispatch only after AccessLevel and IgnoreAccessLevel are fixed,
	        // because the Method and Property branches pass both on.
	        env.defineVariable(SymbolCatalog.ResSymbol, EvaluateBranches(env, globals)).forceAllSolutions();
	        return env.lookupVariable(SymbolCatalog.ResSymbol);
	        
	    }
	    
	    
	    /// <summary>
	    /// Chooses a branch by the keyword in the signature's first field. Each matcher binds the
	    /// four remaining fields into a fresh frame, and that frame is adjoined to env before its
	    /// branch body runs.
	    /// </summary>
	    public Flowable  EvaluateBranches(Environment env, Globals globals)
	    {
	        Sexp exp = env.lookupVariable(SymbolCatalog.SignatureSymbol).getHead();
	        Flowable result = null;
	        Frame cframe = PairFrame.nil;
	        // Tries the Event matcher first, then Property, then Method. The first one that does
	        // not return the empty stream wins.
	        bool   resultOK = (result = MatchFirstBranch(exp, cframe, env, globals)) != KStream.theEmptyStream;
	        
	        if (!resultOK)
	        {
	            resultOK = (result = MatchThirdBranch(exp, cframe, env, globals)) != KStream.theEmptyStream;
	            
	            if (!resultOK)
	            {
	                resultOK = (result = MatchSecondBranch(exp, cframe, env, globals)) != KStream.theEmptyStream;
	                
	                if (!resultOK)
	                {
	                    // Any signature that is not a five-field PmeSignatureModifier term, or
	                    // whose tag is none of the three keywords, falls through to here.
	                    result = PairFrame.nil;
	                    return VbTokenTable.RenamesKeyword;
	                    
	                }
	                
	                // A Method match: its frame's bindings become visible to
	                // ExecuteAssertionBranch.
	                env = env.adjoin(result.getHead() as Frame);
	                return ExecuteAssertionBranch(env, globals);
	                
	            }
	            
	            
	            // A Property match continues in ExecuteSecondBranch with the bound fields visible.
	            env = env.adjoin(result.getHead() as Frame);
	            return ExecuteSecondBranch(env, globals);
	            
	        }
	        
	        
	        // An Event match continues in ExecuteNegationCheck with the bound fields visible.
	        env = env.adjoin(result.getHead() as Frame);
	        return ExecuteNegationCheck(env, globals);
	        
	    }
	    
	    
	    /// <summary>
	    /// Branch for a Method-tagged signature: works out two modifier results for the member and
	    /// hands them to the event and access-level check.
	    /// </summary>
	    public Flowable  ExecuteAssertionBranch(Environment env, Globals globals)
	    {
	        // ModifRes is the inheritance modifier of the serialized signature rebuilt with the
	        // Method keyword and the bound access type, name, return type and argument types.
	        env.defineVariable(SymbolCatalog.ModifResSymbol, env.lookupVariable(SymbolCatalog.RsGetInheritanceModifierSymbol).apply(env.lookupVariable(SymbolCatalog.SerializeSignatureSymbol).apply(VbTokenTable.MethodKeyword.crossCons(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgTypesSymbol).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
	        // ModifResForEvent applies the conflict-resolution lookup to the same fields retagged
	        // as Event, built through the procedure bound to PmeSignatureModifierSymbol.
	        env.defineVariable(SymbolCatalog.ModifResForEventSymbol, env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(VbTokenTable.EventKeyword.crossCons(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgTypesSymbol).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
	        // The argument order is name, event result, modifier result, ignore flag, then access
	        // level. The last two come from ExecuteBody.
	        return env.lookupVariable(SymbolCatalog.CheckForEventAndAccessLevelSymbol).apply(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ModifResForEventSymbol).crossCons(env.lookupVariable(SymbolCatalog.ModifResSymbol).crossCons(env.lookupVariable(SymbolCatalog.IgnoreAccessLevelSymbol).crossCons(env.lookupVariable(SymbolCatalog.AccessLevelSymbol).crossCons(Compound.nil))))), null, globals);
	        
	    }
	    
	    
	    /// <summary>
	    /// Same functor test as MatchFirstBranch; only the keyword test in the next step differs.
	    /// </summary>
	    public Flowable  MatchSecondBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        
	        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
	        {
	            return MatchTaggedFiveArgumentsSecond((exp as Compound).cdr, cframe, env, globals);
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Accepts exactly five fields where the first equals the Method keyword under equalp. That
	    /// first field is checked but not bound.
	    /// </summary>
	    public Flowable  MatchTaggedFiveArgumentsSecond(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	        
	        if (exp.Length() == 5)
	        {
	            
	            // A wrong tag fails the match, and EvaluateBranches then falls through to the
	            // Renames answer.
	            if (!exp.car.equalp(VbTokenTable.MethodKeyword))
	            {
	                return  KStream.theEmptyStream;
	                
	            }
	            
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, exp.car));
	            exp = exp.cdr;
	            return cframe;
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Branch for a Property-tagged signature. It is identical to ExecuteAssertionBranch except
	    /// that ModifRes serializes the fields under the Property keyword; the event lookup still
	    /// uses Event.
	    /// </summary>
	    public Flowable  ExecuteSecondBranch(Environment env, Globals globals)
	    {
	        env.defineVariable(SymbolCatalog.ModifResSymbol, env.lookupVariable(SymbolCatalog.RsGetInheritanceModifierSymbol).apply(env.lookupVariable(SymbolCatalog.SerializeSignatureSymbol).apply(VbTokenTable.PropertyKeyword.crossCons(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgTypesSymbol).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
	        env.defineVariable(SymbolCatalog.ModifResForEventSymbol, env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(VbTokenTable.EventKeyword.crossCons(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgTypesSymbol).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
	        return env.lookupVariable(SymbolCatalog.CheckForEventAndAccessLevelSymbol).apply(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ModifResForEventSymbol).crossCons(env.lookupVariable(SymbolCatalog.ModifResSymbol).crossCons(env.lookupVariable(SymbolCatalog.IgnoreAccessLevelSymbol).crossCons(env.lookupVariable(SymbolCatalog.AccessLevelSymbol).crossCons(Compound.nil))))), null, globals);
	        
	    }
	    
	    
	    /// <summary>
	    /// Same functor test as the other branch matchers; its frame is used only when the Event
	    /// match has already failed.
	    /// </summary>
	    public Flowable  MatchThirdBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        
	        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
	        {
	            return MatchTaggedFiveArgumentsThird((exp as Compound).cdr, cframe, env, globals);
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Accepts exactly five fields tagged with the Property keyword and binds access type,
	    /// name, return type and argument types.
	    /// </summary>
	    public Flowable  MatchTaggedFiveArgumentsThird(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	        
	        if (exp.Length() == 5)
	        {
	            
	            // A non-Property tag returns the empty stream, so EvaluateBranches goes on to try
	            // the Method tag.
	            if (!exp.car.equalp(VbTokenTable.PropertyKeyword))
	            {
	                return  KStream.theEmptyStream;
	                
	            }
	            
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, exp.car));
	            exp = exp.cdr;
	            return cframe;
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Branch for an Event-tagged signature: it looks up the inheritance modifiers of the
	    /// event's add and remove methods, not of the event itself.
	    /// </summary>
	    public Flowable  ExecuteNegationCheck(Environment env, Globals globals)
	    {
	        // AddMethod is StringAppend of AddPrefix and the bound name, and RemoveMethod is built
	        // the same way with RemovePrefix. Both are defined before the test that reads them.
	        env.defineVariable(SymbolCatalog.AddMethodSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(VbTokenTable.AddPrefix.crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
	        env.defineVariable(SymbolCatalog.RemoveMethodSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(VbTokenTable.RemovePrefix.crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
	        // Each side serializes a Method signature that keeps the event's access, return and
	        // argument types but uses the add or remove name, then compares its inheritance
	        // modifier with Shadows. The remove side is evaluated only when the add side is not
	        // FALSE; otherwise Globals.FALSE takes its place. Shadows is returned only when the
	        // combined value is not FALSE, and Renames in every other case.
	        return ((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(VbTokenTable.ShadowsKeyword.crossCons(env.lookupVariable(SymbolCatalog.RsGetInheritanceModifierSymbol).apply(env.lookupVariable(SymbolCatalog.SerializeSignatureSymbol).apply(VbTokenTable.MethodKeyword.crossCons(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.AddMethodSymbol).crossCons(env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgTypesSymbol).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(VbTokenTable.ShadowsKeyword.crossCons(env.lookupVariable(SymbolCatalog.RsGetInheritanceModifierSymbol).apply(env.lookupVariable(SymbolCatalog.SerializeSignatureSymbol).apply(VbTokenTable.MethodKeyword.crossCons(env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.RemoveMethodSymbol).crossCons(env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgTypesSymbol).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE ? VbTokenTable.ShadowsKeyword : VbTokenTable.RenamesKeyword;
	        
	    }
	    
	    
	    /// <summary>
	    /// First matcher tried by EvaluateBranches; its only difference from the others is the
	    /// Event keyword test.
	    /// </summary>
	    public Flowable  MatchFirstBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        
	        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PmeSignatureModifierSymbol)) != null)
	        {
	            return MatchTaggedFiveArgumentsFirst((exp as Compound).cdr, cframe, env, globals);
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Accepts exactly five fields tagged with the Event keyword and binds the four fields that
	    /// follow the tag.
	    /// </summary>
	    public Flowable  MatchTaggedFiveArgumentsFirst(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	        
	        if (exp.Length() == 5)
	        {
	            
	            // A non-Event tag returns the empty stream, and EvaluateBranches then tries the
	            // Property tag.
	            if (!exp.car.equalp(VbTokenTable.EventKeyword))
	            {
	                return  KStream.theEmptyStream;
	                
	            }
	            
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, exp.car));
	            exp = exp.cdr;
	            return cframe;
	            
	        }
	        
	        
	        return  KStream.theEmptyStream;
	        
	    }
	    
	    
	    /// <summary>
	    /// Used by ExecuteBody when no access level was given: it marks the access level as ignored
	    /// and supplies the PublicModifier procedure's result as a default.
	    /// </summary>
	    public Flowable  SetFlagAndContinue(Environment env, Globals globals)
	    {
	        // Changes the existing binding in the current environment, so it relies on ExecuteBody
	        // having defined IgnoreAccessLevel first.
	        env.setVariable(SymbolCatalog.IgnoreAccessLevelSymbol, Globals.TRUE).forceAllSolutions();
	        return env.lookupVariable(SymbolCatalog.PublicModifierSymbol).apply(Compound.nil, null, globals);
	        
	    }
	    

		/// <summary>
		/// Callback that flatmap reaches through GenericInternalFunction. Each frame in the stream
		/// is adjoined to env, which is also stored in InternalFunction.addjoinresult, and state[0]
		/// carries the Globals that apply packed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			 Flowable result = null;
			 switch(label)
            {
               case 1:
                 // Label 1 matches closureid 3; the RunCombinedQuery body is run once for each
                 // frame.
                 result = this.RunCombinedQuery(InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame), (Globals)state[0]);
                 break;

               case 0:
                 // Label 0 matches closureid 0; the ExecuteBody body is run once for each frame.
                 result = this.ExecuteBody(InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame), (Globals)state[0]);
                 break;
                 
            }
					return result;

			}
	
	    /// <summary>
	    /// Chooses the procedure in apply: 0 for the signature classifier, 1 and 2 for the
	    /// single-argument project queries, 3 for the five-field serializer.
	    /// </summary>
	    public  int closureid = 0;
	    
	    /// <summary>
	    /// Only the id is stored. The globals argument is not kept, and each call receives globals
	    /// through apply.
	    /// </summary>
	    public  QueryClosure (int cid, Environment env, Globals globals) : base (env) 
	    { 
	        closureid = cid; 
	
	    }
	
	    /// <summary>
	    /// Matches args for the chosen procedure, then evaluates that procedure's body in env
	    /// extended with the matched frame. exp is compared with CallXOperatorSymbol to choose
	    /// between a direct body call and a flatmap over the frame stream.
	    /// </summary>
	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	        
	    Flowable result = null;
        Flowable argsResult = null;
        switch (closureid)
        {
            case 3:
            	
            	    // A successful match yields a Frame, and its head is what gets adjoined to
            	    // env.
            	    argsResult = EvaluateFirstClause(args, env, globals);
            	     
            	    if(argsResult != KStream.theEmptyStream)
            	    {
            	
            	        // In the ordinary case only the head frame is used, and the body runs at
            	        // once.
            	        if(exp != SymbolCatalog.CallXOperatorSymbol)
            	        {
            	           result = RunCombinedQuery(env.adjoin(argsResult.getHead() as Frame), globals);
            	        }
            	        else
            	        {
            	           // Under CallXOperatorSymbol the body runs through flatmap. Label 1
            	           // routes each frame back into call, which runs RunCombinedQuery.
            	           result = argsResult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
            	        }
            	    }
                
                 break;
            case 2:
            	
            	    // Ids 2 and 1 have no flatmap path and always run their body directly on a
            	    // successful match.
            	    argsResult = BindFirstElement(args, env, globals);
            	     
            	    if(argsResult != KStream.theEmptyStream)
            	    {
            	        result = ApplyUnaryQuery(env.adjoin(argsResult.getHead() as Frame), globals);
            	    }
                
                 break;
            case 1:
            	
            	    argsResult = BindSingleArgument(args, env, globals);
            	     
            	    if(argsResult != KStream.theEmptyStream)
            	    {
            	        result = ApplySingleArgumentQuery(env.adjoin(argsResult.getHead() as Frame), globals);
            	    }
                
                 break;
            case 0:
            	
            	    argsResult = BindListHead(args, env, globals);
            	     
            	    if(argsResult != KStream.theEmptyStream)
            	    {
            	
            	        if(exp != SymbolCatalog.CallXOperatorSymbol)
            	        {
            	           result = ExecuteBody(env.adjoin(argsResult.getHead() as Frame), globals);
            	        }
            	        else
            	        {
            	           result = argsResult.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
            	        }
            	    }
                
                 break;
            
        }
        
             // A failed match does not run any body; the outcome then depends on how the procedure
             // was called.
             if(argsResult == KStream.theEmptyStream)
             {
             
                  // In flatmap mode a failed match produces no results, and no error is raised.
                  if (exp == SymbolCatalog.CallXOperatorSymbol)
                  {
                     result = KStream.theEmptyStream;
                  }
                  else if(exp is SymbolAtom)
                  {
                     // When exp is a symbol, that symbol itself is returned as the result of a
                     // failed match.
                     result = exp;
                  }
                  else
                  {
                       // Any other non-matching call raises OutOfTheLanguageException carrying
                       // exp.
                       throw new OutOfTheLanguageException(exp);
                  }
             }
             
               return result;
			}		
		
/// <summary>
/// Copies the closure onto a different environment and keeps the same closureid. Globals can be
/// null because the constructor does not store it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
		{	
			return new QueryClosure(closureid,env,null);
		}
	
}


}
