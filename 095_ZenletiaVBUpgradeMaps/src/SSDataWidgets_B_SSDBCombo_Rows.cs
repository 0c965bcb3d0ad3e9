/*
 * Rewrites a Rows expression by trying two shapes in order. A DotRef form with exactly two
 * operands binds X, Y and Expression, then branches on IsDesignMode into ifmethod. An
 * AndAssignOperator form whose operands are a two-operand DotRef and one more value binds X, Y, Z
 * and Expression, and is passed to LogWasNotUpgraded. Matching runs through frame-producing
 * checkers joined by flatmap, and call and ifmethod dispatch numbered labels back into this class.
 * Any other shape yields Compound.nil.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System.Windows.Forms;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_Rows: ClosureAtom  {

        public SSDataWidgets_B_SSDBCombo_Rows (Environment env): base (env) {}
  
         public override Flowable apply(Compound args, Flowable exp, Globals globals) {    
            Environment envBindings = null;
            {
                // apply gets its environment from MUtils.mmpat over the Expression symbol and
                // args. EvaluateRows then matches the head of that environment's Expression
                // variable.
                envBindings = MUtils.mmpat(SymbolAtoms.Expression, args, env);  return EvaluateRows(envBindings, globals);  } }  public Flowable EvaluateRows(Environment env, Globals globals) { Sexp expression = (Sexp) env.lookupVariable(SymbolAtoms.Expression).getHead();  Flowable match = null;
            // The DotRef shape is tried first, so an expression matching it never reaches the
            // AndAssignOperator check.
            match = EvaluateHead(expression, PairFrame.nil, env, globals) ;
            if (!(match == KStream.theEmptyStream)) {
                env = env.adjoin((Frame) match.getHead());
                // ifinternalfunction receives labels 36 and 35 and this object, so the
                // IsDesignMode value decides which ifmethod case produces the result.
                return  env.lookupVariable(SymbolAtoms.IsDesignMode).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction (36, 35 , (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals))
; } else {
                // For example, an AndAssignOperator form with operands DotRef(a, b) and c binds X
                // to a, Y to b, Z to c, and Expression to the whole form.
                match = ExpandRows(expression, PairFrame.nil, env, globals) ;
                if (!(match == KStream.theEmptyStream)) {
                    env = env.adjoin((Frame) match.getHead());
                    // Same call as ifmethod case 36: LogWasNotUpgraded applied to the list
                    // (RowsName Expression).
                    return  env.lookupVariable(SymbolAtoms.LogWasNotUpgraded).apply(((Sexp) CompoundCache.RowsName).crossCons(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                }     else {
                    match = PairFrame.nil;
                    return  Compound.nil;
                }
            }
        } public Flowable ExpandRows(Sexp exp, Frame cframe, Environment env, Globals globals) { Flowable result = ScanArguments(exp, cframe, env, globals);  return result.flatmap(new GenericInternalFunction(this, 2, exp, env, globals));
        }


        /// <summary>
        /// BindRow runs as label 2 on each frame ScanArguments produced and adds the Expression
        /// binding.
        /// </summary>
        public Flowable BindRow (Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding (new Binding(SymbolAtoms.Expression , (Flowable) exp));
// ScanArguments continues only when wfeFunctorCheckExpression accepts AndAssignOperator as the
// functor; the operands are the cdr of the compound it returns.
return  cframe; } public Flowable ScanArguments (Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.AndAssignOperator)) != null) return  ScanArgumentList(((Compound) exp).cdr, cframe, env, globals);   else return  KStream.theEmptyStream; }
        /// <summary>
        /// The first operand must pass CheckFunctorArgs, then label 1 hands the remaining operands
        /// to BindSingleArgument for each frame; an empty list gives the empty stream.
        /// </summary>
        public Flowable ScanArgumentList (Compound exp, Frame cframe, Environment env, Globals globals) { if (!(exp == Compound.nil)) return CheckFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));   else return  KStream.theEmptyStream; }
        /// <summary>
        /// Accepts only a one-element list and binds that element to ZSymbol, so the
        /// AndAssignOperator form needs exactly two operands.
        /// </summary>
        public Flowable BindSingleArgument (Compound exp, Frame cframe, Environment env, Globals globals) { if (!(exp == Compound.nil || exp.cdr != Compound.nil)) { cframe = cframe.addBinding (new Binding(SymbolAtoms.ZSymbol , (Flowable) exp.car));
return  cframe; }
    else  return  KStream.theEmptyStream; } public Flowable CheckFunctorArgs (Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.DotRef)) != null) return  BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);   else return  KStream.theEmptyStream; }
        /// <summary>
        /// Length must be exactly 2: the first element is bound to XSymbol and the second to
        /// YSymbol, both added to the incoming frame.
        /// </summary>
        public Flowable BindTwoArguments (Compound exp, Frame cframe, Environment env, Globals globals) { if (exp.Length() == 2) { cframe = cframe.addBinding (new Binding(SymbolAtoms.XSymbol , (Flowable) exp.car)); exp = exp.cdr; cframe = cframe.addBinding (new Binding(SymbolAtoms.YSymbol , (Flowable) exp.car)); exp = exp.cdr;
// EvaluateHead mirrors ExpandRows for the DotRef shape: CheckHead produces the frames and label 0
// adds Expression through BindHead.
return  cframe; }
    else  return  KStream.theEmptyStream; } public Flowable EvaluateHead (Sexp exp, Frame cframe, Environment env, Globals globals) { Flowable result = CheckHead(exp, cframe, env, globals);  return result.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
        }


        public Flowable BindHead (Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding (new Binding(SymbolAtoms.Expression , (Flowable) exp));
// CheckHead applies the same DotRef test and two-operand binding as CheckFunctorArgs, but to the
// whole expression rather than to an operand.
return  cframe; } public Flowable CheckHead (Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.DotRef)) != null) return  BindTwoHeadArgs(((Compound) exp).cdr, cframe, env, globals);   else return  KStream.theEmptyStream; }
        public Flowable BindTwoHeadArgs (Compound exp, Frame cframe, Environment env, Globals globals) { if (exp.Length() == 2) { cframe = cframe.addBinding (new Binding(SymbolAtoms.XSymbol , (Flowable) exp.car)); exp = exp.cdr; cframe = cframe.addBinding (new Binding(SymbolAtoms.YSymbol , (Flowable) exp.car)); exp = exp.cdr;
return  cframe; }
    else  return  KStream.theEmptyStream; } 
        
        /// <summary>
        /// GenericInternalFunction calls back here. state holds the expression, environment and
        /// globals given at construction, and arg is the frame from the previous step; an unknown
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result = null;switch(label) { case 2: result = BindRow((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;case 1: result = BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;case 0: result = BindHead((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;}return  result; }

         /// <summary>
         /// Case 35 nests two DotSymbol applications: the ArrowRes result for X is accessed with an
         /// Id of RowsName, and that result with an Id of MemberName. Both name lists are cached on
         /// first use.
         /// </summary>
         public override Flowable ifmethod(int label, Environment env, Globals globals) {Flowable result = null;switch(label) { case 35: Flowable outerDot = env.lookupVariable(SymbolAtoms.DotSymbol); Flowable innerDot = env.lookupVariable(SymbolAtoms.DotSymbol); Flowable target = env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals); Flowable firstId = env.lookupVariable(SymbolAtoms.IdSymbol); Compound firstIdArgs = (CompoundCache.RowsNameList != null ? CompoundCache.RowsNameList : (CompoundCache.RowsNameList = new Compound((Sexp) CompoundCache.RowsName, (Compound) Compound.nil))); Flowable innerAccess = innerDot.apply(target.crossCons(firstId.apply(firstIdArgs, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals); Flowable secondId = env.lookupVariable(SymbolAtoms.IdSymbol); Compound secondIdArgs = (CompoundCache.MemberNameList != null ? CompoundCache.MemberNameList : (CompoundCache.MemberNameList = new Compound((Sexp) CompoundCache.MemberName, (Compound) Compound.nil))); result = outerDot.apply(innerAccess.crossCons(secondId.apply(secondIdArgs, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals); break;case 36:  result = env.lookupVariable(SymbolAtoms.LogWasNotUpgraded).apply(((Sexp) CompoundCache.RowsName).crossCons(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
   break;}return  result; }


        
         }

}
