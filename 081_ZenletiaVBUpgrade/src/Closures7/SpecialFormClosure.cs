/*
 * Implements four term-rewriting rules in one closure, with closureid choosing which rule runs.
 * apply passes the argument list to that rule's matcher. The matcher walks the s-expression
 * through a chain of small methods and returns either a stream of Frames that bind ExprSymbol to
 * the matched subterm, or KStream.theEmptyStream on any mismatch. Each matched frame is adjoined
 * to the closure's env, and the rule's builder method reads ExprSymbol back to assemble the
 * rewritten term from closures looked up in that environment. Steps that must run per stream
 * element, or later, are stored as integer labels in GenericInternalFunction and GenericPromise
 * objects and routed back through call, so the labels in call and the state arrays packed where
 * those objects are built must agree.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures7
{
    
    /// <summary>
    /// Marked Serializable; the rule choice lives in the plain int field closureid, so it is part
    /// of the serialized state along with whatever the base ClosureAtom holds.
    /// </summary>
    [Serializable()]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule: 3, 2, 1 and 0 each have a case in apply. The field defaults to 0, the
        /// EvaluateBeginForm rule, until the constructor overwrites it.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored. env goes to the base class, whose env field apply
        /// and call later extend with each matched Frame.
        /// </summary>
        public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// args is the argument list to rewrite, and exp sets the mode. When exp is
        /// RuleSymbols.CallXOperatorSymbol, the result is a stream over every match, empty when
        /// there is none. Otherwise only the first match is rewritten, and a failed match falls
        /// back to exp itself or to an exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
            // gaps holds the matcher output: a stream of Frames each binding ExprSymbol, or the
            // shared empty stream instance, which is tested by reference below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable gaps = null;
            
            switch (this.closureid)
            {
                // Rule 3 matches (T (ParamOp e)), where T must pass the
                // DotnetTwipsToPixelsRefSymbol type test, and rebuilds e through EvaluateIfForm.
                case 3:
                    gaps = this.EvaluateDefineForm(args, this.env, globals);
                    // Failure is detected by reference equality with the shared empty stream, so
                    // every matcher in the chain returns KStream.theEmptyStream itself to signal a
                    // miss.
                    if ((gaps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != RuleSymbols.CallXOperatorSymbol))
                        {
                            // First-match mode uses only the head frame, so later matches are
                            // never computed here. Adjoining that frame to this.env is what lets
                            // the ExprSymbol lookup in EvaluateIfForm find the bound subterm.
                            v = this.EvaluateIfForm(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(gaps.getHead()))), globals);
                        }
                        else
                        {
                            // All-matches mode: label 6 sends each element back through call,
                            // which adjoins and rebuilds exactly as the branch above does. globals
                            // is the only state that label needs.
                            v = gaps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
                                        globals}));
                        }
                        
                    }
                    
                    break;
                // Rule 2 has the same shape as rule 3, but its type test is
                // DotnetPixelsToTwipsRefSymbol and its builder is EvaluateIfBranches, which
                // multiplies instead of dividing. Label 5 is its per-element counterpart.
                case 2:
                    gaps = this.EvaluateSetForm(args, this.env, globals);
                    if ((gaps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != RuleSymbols.CallXOperatorSymbol))
                        {
                            v = this.EvaluateIfBranches(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(gaps.getHead()))), globals);
                        }
                        else
                        {
                            v = gaps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                        globals}));
                        }
                        
                    }
                    
                    break;
                // Rule 1 takes one argument of the form (Funcall T e) or (Cast (Funcall T e) x)
                // and rewrites it to e alone via LookupValueSymbol. Label 4 is its per-element
                // path.
                case 1:
                    gaps = this.EvaluateLambdaForm(args, this.env, globals);
                    if ((gaps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != RuleSymbols.CallXOperatorSymbol))
                        {
                            v = this.LookupValueSymbol(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(gaps.getHead()))), globals);
                        }
                        else
                        {
                            v = gaps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                        globals}));
                        }
                        
                    }
                    
                    break;
                // Rule 0 takes one argument (Funcall (Id Q) e), where Q is
                // RuleStrings.QualifiedConvertToInt32Atom, and rebuilds it with EvaluateCallForm.
                // Label 1 is its per-element path.
                case 0:
                    gaps = this.EvaluateBeginForm(args, this.env, globals);
                    if ((gaps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != RuleSymbols.CallXOperatorSymbol))
                        {
                            v = this.EvaluateCallForm(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(gaps.getHead()))), globals);
                        }
                        else
                        {
                            v = gaps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                        }
                        
                    }
                    
                    break;
            }
            // Only a failed match leads here. For example, apply(args, someSymbol, g) with no
            // match returns someSymbol unchanged, while a non-symbol exp outside all-matches mode
            // raises OutOfTheLanguageException.
            if ((gaps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == RuleSymbols.CallXOperatorSymbol))
                {
                    // In all-matches mode, no match is not an error; the caller gets an empty
                    // stream.
                    v = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    // A symbol that no rule rewrote is returned as is.
                    v = exp;
                }
                else
                {
                    // Any other exp, including null, ends in an exception that carries exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
                
            }
            
            return v;
        }
        
        /// <summary>
        /// Dispatcher for deferred steps. Each GenericInternalFunction or GenericPromise built in
        /// this class carries a label and a state array, and the label picks the method and fixes
        /// how state and arg are unpacked. Labels 6, 5, 4 and 1 finish apply's all-matches mode,
        /// label 3 resumes the second alternative of rule 1, and labels 2 and 0 continue a list
        /// match after its first element has matched.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
            
            switch (label)
            {
                case 6:
                    // The adjoined environment is stored in InternalFunction.addjoinresult, a
                    // static field shared by all instances, and that field is then passed on. Here
                    // the head of arg is the matched Frame.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    v = this.EvaluateIfForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    v = this.EvaluateIfBranches(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    v = this.LookupValueSymbol(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 3:
                    // state holds exp, the frame captured on entry to InterleaveLambdaBody, env
                    // and globals, in the order InterleaveLambdaBody packs them. arg is not read.
                    v = this.DelegateLambdaBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 2:
                    // Here arg itself is the Frame produced by matching the first operand. state
                    // holds the unmatched tail, env and globals, as packed in FlatmapLambdaRest.
                    v = this.ReturnLambdaFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    v = this.EvaluateCallForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    // As with label 2, arg is the Frame from the first operand's match. state
                    // holds the tail, env and globals packed in FlatmapBeginRest.
                    v = this.BindQuoteForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            
            return v;
        }
        
        /// <summary>
        /// Returns the same rule bound to a different environment. globals is passed as null, which
        /// the constructor ignores anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Matches args of the form (T (ParamOp e)): the first element must pass AMHelper.isType
        /// against DotnetTwipsToPixelsRefSymbol, and exactly one element must follow. A nil list, a
        /// failed type test, or zero or several trailing elements all give the empty stream. cframe
        /// starts as PairFrame.nil and gains its binding further down the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.DotnetTwipsToPixelsRefSymbol, exp.car, env, globals)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                
                // exp is rebound to the tail. The cast relies on args being a proper list.
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // Exactly one element must remain: (T X) passes with X, while (T) or (T X Y) fail
            // here.
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return this.ExpandDefineBody(exp.car, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression yields the expression when its functor is ParamOpSymbol and
        /// null otherwise. On success, the operands (the cdr) go to AddDefineBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDefineBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParamOpSymbol)) != null))
            {
                return this.AddDefineBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one operand and binds ExprSymbol to it unevaluated. The Frame is
        /// returned directly as the Flowable result, and apply casts its head back to Frame.
        /// (ParamOp 7) yields a frame binding ExprSymbol to 7, while (ParamOp) and (ParamOp 7 8)
        /// yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDefineBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 3 builder, with F being RuleStrings.FifteenAtom. If NumberPredicateSymbol's closure
        /// applied to (e) has Globals.FALSE as its head, the result is
        /// SimplifyArithmeticExpressionSymbol applied to the result of DivOpSymbol on (e F). Any
        /// other head gives RoundSymbol applied to DivideSymbol on (e F). crossCons onto
        /// Compound.nil builds the one- and two-element argument lists, and every operator is
        /// looked up in env at call time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((env.lookupVariable(RuleSymbols.NumberPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(RuleSymbols.SimplifyArithmeticExpressionSymbol).apply(env.lookupVariable(RuleSymbols.DivOpSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleStrings.FifteenAtom)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(RuleSymbols.RoundSymbol).apply(env.lookupVariable(RuleSymbols.DivideSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleStrings.FifteenAtom)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }
        
        /// <summary>
        /// Same matcher as EvaluateDefineForm, except that the first element is tested against
        /// DotnetPixelsToTwipsRefSymbol; the same failure cases give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSetForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.DotnetPixelsToTwipsRefSymbol, exp.car, env, globals)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return this.ExpandSetBody(exp.car, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Mirrors ExpandDefineBody: it requires the ParamOpSymbol functor and forwards the
        /// operands to AddSetBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSetBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParamOpSymbol)) != null))
            {
                return this.AddSetBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Mirrors AddDefineBinding: exactly one operand, bound unevaluated to ExprSymbol, with the
        /// frame returned as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSetBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 2 builder, with F being RuleStrings.FifteenAtom. When NumberPredicateSymbol on (e)
        /// gives a FALSE head, SimplifyArithmeticExpressionSymbol wraps MulOpSymbol applied to (e
        /// F). Otherwise MultiplySymbol applied to (e F) is returned directly; unlike
        /// EvaluateIfForm, there is no rounding step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((env.lookupVariable(RuleSymbols.NumberPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(RuleSymbols.SimplifyArithmeticExpressionSymbol).apply(env.lookupVariable(RuleSymbols.MulOpSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleStrings.FifteenAtom)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(RuleSymbols.MultiplySymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleStrings.FifteenAtom)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals));
        }
        
        /// <summary>
        /// Rule 1 accepts only a one-element args list and passes that element to
        /// InterleaveLambdaBody, which tries two shapes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLambdaForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return this.InterleaveLambdaBody(exp.car, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Merges the matches of two alternatives. (Funcall T e) is tried now through
        /// ExpandLetForm, and (Cast (Funcall T e) x) is tried through a GenericPromise that reaches
        /// DelegateLambdaBody via label 3 in call. interleave draws from both streams, so
        /// first-match mode in apply takes whichever frame the merged stream yields first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLambdaBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // austereFrame keeps the frame as received, so the deferred alternative starts from
            // the same empty frame that ExpandLetForm was given.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame austereFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = this.ExpandLetForm(exp, cframe, env, globals);
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {
                        exp, austereFrame, env, globals}));
        }
        
        /// <summary>
        /// Target of label 3; it only forwards to ExpandLambdaParams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateLambdaBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ExpandLambdaParams(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the CastKeywordSymbol functor and passes its operands, the Funcall form
        /// followed by x, to FlatmapLambdaRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLambdaParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CastKeywordSymbol)) != null))
            {
                return this.FlatmapLambdaRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first operand with ExpandAssignForm. For each frame that yields, label 2
        /// checks the remaining operands in ReturnLambdaFrame, with env and globals carried in the
        /// state array. A nil operand list gives the empty stream before any matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapLambdaRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.ExpandAssignForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                exp.cdr, env, globals}));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one operand after the first and ignores its value, returning the frame
        /// from the first operand's match. So (Cast (Funcall T 5) x) keeps ExprSymbol bound to 5,
        /// while (Cast (Funcall T 5)) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnLambdaFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires the FuncallKeywordSymbol functor, then hands its operands to BindAssignForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAssignForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeywordSymbol)) != null))
            {
                return this.BindAssignForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The operands must be exactly two, the first passing isType against
        /// TwipsToPixelsRefSymbol, and ExprSymbol is bound to the second. The Length check runs
        /// first, so exp.car and the second element are read only when both exist.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp.Length() == 2) 
                        && Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.TwipsToPixelsRefSymbol, exp.car, env, globals)))
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same test as ExpandAssignForm, used here for the bare (Funcall T e) alternative of rule
        /// 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLetForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeywordSymbol)) != null))
            {
                return this.BindLetArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same binding rule as BindAssignForm: two operands, the first passing the
        /// TwipsToPixelsRefSymbol type test, with ExprSymbol bound to the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp.Length() == 2) 
                        && Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.TwipsToPixelsRefSymbol, exp.car, env, globals)))
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 1 builder: returns the bound subterm unchanged, so the rewrite strips the
        /// surrounding Funcall or Cast form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValueSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(RuleSymbols.ExprSymbol);
        }
        
        /// <summary>
        /// Rule 0 accepts only a one-element args list and passes that element to ExpandBeginBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBeginForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return this.ExpandBeginBody(exp.car, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires the FuncallKeywordSymbol functor and passes the operands on to
        /// FlatmapBeginRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBeginBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeywordSymbol)) != null))
            {
                return this.FlatmapBeginRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first operand must match ExpandQuoteBody, which binds nothing. For each resulting
        /// frame, label 0 checks the remaining operands in BindQuoteForm, using the env and globals
        /// packed here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapBeginRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.ExpandQuoteBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                exp.cdr, env, globals}));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one remaining operand is allowed, and it must pass isType against
        /// TwipsToPixelsExpressionSymbol before ExprSymbol is bound to it; anything else gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuoteForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.TwipsToPixelsExpressionSymbol, exp.car, env, globals) == true))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires the IdKeywordSymbol functor and forwards its operands to ReturnQuoteFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQuoteBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol)) != null))
            {
                return this.ReturnQuoteFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only for a single operand that is equalp to
        /// RuleStrings.QualifiedConvertToInt32Atom, and returns the frame unchanged, so this step
        /// filters without binding. The nil and length checks come first, so equalp never runs on a
        /// missing car.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnQuoteFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.car.equalp(RuleStrings.QualifiedConvertToInt32Atom) == true)))))
            {
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 0 builder: applies the FuncallKeywordSymbol closure to a two-element list made of
        /// the IdKeywordSymbol closure applied to (Q) and the DistributePixelsToTwipsSymbol closure
        /// applied to (e). The one-element compound (Q) is built on first use and kept in
        /// RuleStrings.CachedCompoundFour, so later calls reuse that instance.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(RuleSymbols.FuncallKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((RuleStrings.CachedCompoundFour ?? (RuleStrings.CachedCompoundFour = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(RuleStrings.QualifiedConvertToInt32Atom, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(RuleSymbols.DistributePixelsToTwipsSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
    }
}
