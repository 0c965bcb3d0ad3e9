/*
 * Implements four operand-binding special forms in one closure class, chosen by closureid. apply
 * passes the operand list to the matching binder, which checks the operand count and builds a
 * PairFrame binding each operand to an UpgradeSymbols name. The paired body then runs in the
 * captured environment adjoined with that frame. Bodies look up helper procedures such as
 * TranslateArgs, RelocateArguments and ForceArgAndFillOpts in that environment and call them with
 * argument lists built by crossCons ending in Compound.nil. A test succeeds on any value other
 * than the exact Globals.FALSE object, since heads are compared to it by reference. When a binder
 * rejects the operands it returns KStream.theEmptyStream, and apply then falls back on its exp
 * argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures20 {
    /// <summary>
    /// The env used by apply is inherited from ClosureAtom and set through the base constructor;
    /// one class serves all four forms, told apart only by closureid.
    /// </summary>
    [Serializable()]
    public class SpecialFormClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts exactly one operand: a nil list, or one whose cdr is not nil, yields
        /// theEmptyStream. For example (f) binds FunctionRef to f, while () and (f g) both fail.
        /// apply later unwraps the returned frame with getHead before adjoining it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp;
            temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
            }
            else { 
            temp=temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FunctionRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            return temp;
            
            }
        }
        /// <summary>
        /// Body for closureid 3: it ignores the frame BindOperand built and returns Globals.FALSE,
        /// so the form's only effect is the one-operand check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp;
            temp=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            return temp;
            
        }
        /// <summary>
        /// Accepts exactly two operands, binding the first to FunctionRef and the second to
        /// Expressions; any other length, zero included, returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp;
            temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length()!=2) { 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
            }
            else { 
            temp=temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FunctionRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			temp=temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expressions,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			return temp;
            
            }
        }
        /// <summary>
        /// Body for closureid 2, where BindTwoOperands supplies no ArgDecls: it first defines
        /// ArgDecls from the function's type via EvaluateHead and calls forceAllSolutions on that
        /// definition. It must run before the return statement, which looks ArgDecls up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunIteration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ArgDecls,EvaluateHead(env, globals))).forceAllSolutions();
            // Calls ForceArgAndFillOpts with the list FunctionRef, Expressions, ArgDecls, built by
            // nested crossCons calls terminated by Compound.nil.
            return env.lookupVariable(UpgradeSymbols.ForceArgAndFillOpts).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),(Flowable)null, globals);
            
        }
        /// <summary>
        /// Finds the type of FunctionRef by applying what the_sexecuting returns for GetType over
        /// SymbolTableStar. If that type matches the AmpFunType functor with exactly two operands,
        /// its ArgTypes part is returned. Otherwise Segment is applied to an empty argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead keeps only the first element of the returned stream; further solutions are
            // not looked at.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp temp_head = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType,env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            // Empty frame handed to BindFunctorOperands, which extends it with ReturnType and
            // ArgTypes on success.
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((temp = BindFunctorOperands(temp_head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { 
            // The adjoined frame is local to this call; only the ArgTypes value read from it
            // leaves the method.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead());
            return env.lookupVariable(UpgradeSymbols.ArgTypes);
            
            }
            else { 
            // No functor bindings exist on this path, so ArgDecls becomes whatever Segment yields
            // for no elements.
            temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead());
            return env.lookupVariable(UpgradeSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null, globals);
            
            }
        }
        /// <summary>
        /// A null result from wfeFunctorCheckExpression counts as a mismatch and gives
        /// theEmptyStream. Otherwise the matched expression is cast to Compound, and only its cdr,
        /// the elements after the first, goes to BindFrameTwo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpFunType))!=null) { 
            return BindFrameTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env, globals);		}
            else { 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
            }
        }
        /// <summary>
        /// Requires exactly two functor operands and adds them to cframe, the first as ReturnType
        /// and the second as ArgTypes. For example, operands (R (A B)) bind ReturnType to R and
        /// ArgTypes to (A B).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length()!=2) { 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
            }
            else { 
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ReturnType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgTypes,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			return cframe;
            
            }
        }
        /// <summary>
        /// Accepts exactly three operands in the order FunctionRef, Expressions, ArgDecls, the
        /// layout RunUpdate reads. BindThreeOperandsReordered takes ArgDecls second instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp;
            temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length()!=3) { 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
            }
            else { 
            temp=temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FunctionRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			temp=temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expressions,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			temp=temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgDecls,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			return temp;
            
            }
        }
        /// <summary>
        /// Body for closureid 1, in three ordered steps over Result; each step reads Result as the
        /// previous one left it, so they cannot be reordered. Step 1 defines Result as
        /// TranslateArgs applied to three values. The first is the raw Expressions when
        /// GenerateCsharp's head is FALSE, else RelocateArguments over FunctionRef and Expressions.
        /// The second is ArgDecls and the third is IsToActivex of FunctionRef. Steps 2 and 3 then
        /// reassign that binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunUpdate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.TranslateArgs).apply(((object)env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?env.lookupVariable(UpgradeSymbols.Expressions):env.lookupVariable(UpgradeSymbols.RelocateArguments).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Flowable)null,globals)).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(env.lookupVariable(UpgradeSymbols.IsToActivex).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),(Flowable)null, globals))).forceAllSolutions();
            // Step 2: if IsNull applied to Result has a FALSE head, Result is kept. Any other head
            // replaces it with ToRes applied to the original Expressions.
            env.setVariable(UpgradeSymbols.Result,(object)env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?env.lookupVariable(UpgradeSymbols.Result):env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null,globals)).forceAllSolutions();
            // Step 3: ConsSegment joins Result with a filler, and SegmentFlatten's output becomes
            // the final Result, passed back through setVariable's return. With GenerateCsharp's
            // head FALSE, the filler is FillArgOptionals over Minus applied to the lengths of
            // ArgDecls and Result in that order, e.g. (4 2) for four declarations and two
            // translated arguments. Otherwise the filler is FillArgOptionalsCsharp over
            // FunctionRef, ArgDecls and Result.
            return env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.SegmentFlatten).apply(env.lookupVariable(UpgradeSymbols.ConsSegment).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(((object)env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?env.lookupVariable(UpgradeSymbols.FillArgOptionals).apply(env.lookupVariable(UpgradeSymbols.Minus).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Flowable)null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null, globals):env.lookupVariable(UpgradeSymbols.FillArgOptionalsCsharp).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(env.lookupVariable(UpgradeSymbols.Result).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),(Flowable)null, globals)).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Flowable)null,globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null,globals));
            
        }
        /// <summary>
        /// Accepts exactly three operands but in the order FunctionRef, ArgDecls, Expressions.
        /// Swapping this layout with BindThreeOperands' would feed ResolveResult the wrong lists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeOperandsReordered(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp;
            temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length()!=3) { 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
            }
            else { 
            temp=temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FunctionRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			temp=temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgDecls,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			temp=temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expressions,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
            
            exp = exp.cdr;			return temp;
            
            }
        }
        /// <summary>
        /// Body for closureid 0. When GenerateCsharp's head is not FALSE, the branch follows
        /// IsFromActivex of FunctionRef: a FALSE head picks the TranslateArgs path, and anything
        /// else picks ForceArgAndFillOpts over FunctionRef, Expressions and ArgDecls. When
        /// GenerateCsharp's head is FALSE, the head of Globals.FALSE itself is what gets compared.
        /// Unlike RunUpdate, the TranslateArgs path here always runs RelocateArguments first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (object)((object)env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(UpgradeSymbols.IsFromActivex).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?env.lookupVariable(UpgradeSymbols.TranslateArgs).apply(env.lookupVariable(UpgradeSymbols.RelocateArguments).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(env.lookupVariable(UpgradeSymbols.IsToActivex).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Flowable)null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),(Flowable)null, globals):env.lookupVariable(UpgradeSymbols.ForceArgAndFillOpts).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),(Flowable)null, globals);
            
        }
        /// <summary>
        /// Selects which binder and body pair apply runs (3, 2, 1 or 0); set by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class, and apply later
        /// adjoins frames onto it.
        /// </summary>
        public SpecialFormClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env){
            closureid = cid;
        }
        /// <summary>
        /// The binder's frame is unwrapped with getHead and adjoined onto the captured env, so
        /// bodies read operands as ordinary variables. An id outside 0 to 3 matches no case, which
        /// leaves temp and result null, so null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp=null;
            switch(closureid){
                // One operand, answered with FALSE.
                case 3:
                    {
                        temp = BindOperand(args,env, globals);
                        if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        	result=ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                        	
                        }
                    }
                    break;
                // Two operands; ArgDecls is derived inside RunIteration.
                case 2:
                    {
                        temp = BindTwoOperands(args,env, globals);
                        if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        	result=RunIteration(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                        	
                        }
                    }
                    break;
                // Three operands in FunctionRef, Expressions, ArgDecls order.
                case 1:
                    {
                        temp = BindThreeOperands(args,env, globals);
                        if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        	result=RunUpdate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                        	
                        }
                    }
                    break;
                // Three operands in FunctionRef, ArgDecls, Expressions order.
                case 0:
                    {
                        temp = BindThreeOperandsReordered(args,env, globals);
                        if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        	result=ResolveResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                        	
                        }
                    }
                    break;
            }
            // A binder rejected the operand list, so exp decides the outcome. Exactly the
            // Callxoperator object yields theEmptyStream, and any other symbol is returned
            // unchanged. Anything that is not a symbol raises OutOfTheLanguageException.
            if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == UpgradeSymbols.Callxoperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    result = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Makes the same form over another environment; null is passed for globals because the
        /// constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SpecialFormClosure5(closureid, env, null);
        }
    }
}
