/*
 * Matches a single argument expression against one of four keyword-headed forms, binds its parts
 * into a frame, and rebuilds a call by applying functions looked up in the environment. The
 * closure id given to the constructor picks the form in apply: 3 checks FuncallKeyword, 2
 * CallKeyword, 1 StarKeyword and 0 PlusKeyword. Each form runs its Execute, Check, Bind tail and
 * Bind segment methods in turn, yielding either a frame or the empty stream. The matching Cross
 * method then runs in the environment extended by that frame. When the operator marker is
 * Callxoperator, every frame from the stream is mapped through call with a label equal to the id;
 * otherwise only the first frame is used.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
   /// <summary>
   /// closureid chooses the form both for apply and for the call labels, and getcopy keeps it while
   /// swapping the environment.
   /// </summary>
   [Serializable]
   public class CrossProductClosure : ClosureAtom
   {
       /// <summary>
       /// Accepts only a one-element argument list: for (x) the form x is checked, while () or (x
       /// y) gives the empty stream. Matching starts from the empty frame PairFrame.nil.
       /// </summary>
       public Flowable ExecuteFirstRelation(Compound exp, Environment env, Globals globals)
       {
          Frame cframe = PairFrame.nil;
          if ((exp != Compound.nil && exp.cdr == Compound.nil))
          {
             return CheckFirstRelation(exp.car, cframe, env, globals);
          }
          else
          {
             return KStream.theEmptyStream;
          }
       }
       
       /// <summary>
       /// A non-null result from wfeFunctorCheckExpression counts as a match; it is cast to
       /// Compound and its cdr, the operands after the keyword, is bound next. A null result gives
       /// the empty stream.
       /// </summary>
       public Flowable CheckFirstRelation(Sexp exp, Frame cframe, Environment env, Globals globals)
       {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.FuncallKeyword)) != null)
          {
             return BindFirstRelationTail(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {
             return KStream.theEmptyStream;
          }
       }
       
       /// <summary>
       /// The first operand is bound to FunctionRef and the rest go on as the parameter list, so a
       /// form with no operands fails. For operands (f a b), FunctionRef gets f and the segment
       /// starts at (a b).
       /// </summary>
       public Flowable BindFirstRelationTail(Compound exp, Frame cframe, Environment env, Globals globals)
       {
          if (exp != Compound.nil)
          {
             cframe = cframe.addBinding(new Binding(SymbolAtoms.FunctionRef, exp.car));
             exp = exp.cdr;
          }
          else
          {
             return KStream.theEmptyStream;
          }
          return BindFirstSegment(exp, exp, cframe, env, globals);
       }
       
       /// <summary>
       /// Binds Params to a segment running from exp up to nil, which covers the whole remaining
       /// list even when it is empty. The extended frame itself is returned as the result Flowable.
       /// </summary>
       public Flowable BindFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
       {
          return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, new SegmentAtom(exp, Compound.nil)));
       }
       
       /// <summary>
       /// Rebuilds the call from the bound values. FunctionRef, wrapped in a one-element list, is
       /// passed to FormatExpr. Params is formatted the same way and passed to AmpersandParamList.
       /// The two results form the argument list given to AmpersandCall. The nested apply calls
       /// pass null as the expression argument. All five names must be bound in env, which apply
       /// and call first extend with the matched frame.
       /// </summary>
       public Flowable CrossFirstRelations(Environment env, Globals globals)
       {
          return env.lookupVariable(SymbolAtoms.AmpersandCall).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AmpersandParamList).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
       }
       
       /// <summary>
       /// Same shape as the first relation, but the argument must be headed by CallKeyword.
       /// </summary>
       public Flowable ExecuteSecondRelation(Compound exp, Environment env, Globals globals)
       {
          Frame cframe = PairFrame.nil;
          if ((exp != Compound.nil && exp.cdr == Compound.nil))
          {
             return CheckSecondRelation(exp.car, cframe, env, globals);
          }
          else
          {
             return KStream.theEmptyStream;
          }
       }
       
       public Flowable CheckSecondRelation(Sexp exp, Frame cframe, Environment env, Globals globals)
       {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallKeyword)) != null)
          {
             return BindSecondRelationTail(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {
             return KStream.theEmptyStream;
          }
       }
       
       public Flowable BindSecondRelationTail(Compound exp, Frame cframe, Environment env, Globals globals)
       {
          if (exp != Compound.nil)
          {
             cframe = cframe.addBinding(new Binding(SymbolAtoms.FunctionRef, exp.car));
             exp = exp.cdr;
          }
          else
          {
             return KStream.theEmptyStream;
          }
          return BindSecondSegment(exp, exp, cframe, env, globals);
       }
       
       public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
       {
          return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, new SegmentAtom(exp, Compound.nil)));
       }
       
       /// <summary>
       /// Identical to CrossFirstRelations; only the keyword matched earlier differs.
       /// </summary>
       public Flowable CrossSecondRelations(Environment env, Globals globals)
       {
          return env.lookupVariable(SymbolAtoms.AmpersandCall).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AmpersandParamList).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
       }
       
       public Flowable ExecuteThirdRelation(Compound exp, Environment env, Globals globals)
       {
          Frame cframe = PairFrame.nil;
          if ((exp != Compound.nil && exp.cdr == Compound.nil))
          {
             return CheckThirdRelation(exp.car, cframe, env, globals);
          }
          else
          {
             return KStream.theEmptyStream;
          }
       }
       
       public Flowable CheckThirdRelation(Sexp exp, Frame cframe, Environment env, Globals globals)
       {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.StarKeyword)) != null)
          {
             return BindThirdRelationTail(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {
             return KStream.theEmptyStream;
          }
       }
       
       /// <summary>
       /// Unlike the first two forms, no function operand is taken: every operand after
       /// StarKeyword, possibly none, becomes Params.
       /// </summary>
       public Flowable BindThirdRelationTail(Compound exp, Frame cframe, Environment env, Globals globals)
       {
          return BindThirdSegment(exp, exp, cframe, env, globals);
       }
       
       public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
       {
          return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, new SegmentAtom(exp, Compound.nil)));
       }
       
       /// <summary>
       /// Only Params is formatted and passed to AmpersandStar. FunctionRef is not bound for this
       /// form and is not looked up.
       /// </summary>
       public Flowable CrossThirdRelations(Environment env, Globals globals)
       {
          return env.lookupVariable(SymbolAtoms.AmpersandStar).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
       }
       
       public Flowable ExecuteFourthRelation(Compound exp, Environment env, Globals globals)
       {
          Frame cframe = PairFrame.nil;
          if ((exp != Compound.nil && exp.cdr == Compound.nil))
          {
             return CheckFourthRelation(exp.car, cframe, env, globals);
          }
          else
          {
             return KStream.theEmptyStream;
          }
       }
       
       /// <summary>
       /// Matches PlusKeyword; its binding steps are the same as those of the third relation.
       /// </summary>
       public Flowable CheckFourthRelation(Sexp exp, Frame cframe, Environment env, Globals globals)
       {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PlusKeyword)) != null)
          {
             return BindFourthRelationTail(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {
             return KStream.theEmptyStream;
          }
       }
       
       public Flowable BindFourthRelationTail(Compound exp, Frame cframe, Environment env, Globals globals)
       {
          return BindFourthSegment(exp, exp, cframe, env, globals);
       }
       
       public Flowable BindFourthSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
       {
          return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, new SegmentAtom(exp, Compound.nil)));
       }
       
       /// <summary>
       /// Passes the formatted Params to AmpersandPlus instead of AmpersandStar.
       /// </summary>
       public Flowable CrossFourthRelations(Environment env, Globals globals)
       {
          return env.lookupVariable(SymbolAtoms.AmpersandPlus).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
       }
       
       /// <summary>
       /// Callback used by GenericInternalFunction during the flatmap in apply. label equals the
       /// closure id that created it, the head of arg is one matched frame, and state[0] holds the
       /// Globals packed there. Each case extends env with that frame and stores the result in
       /// InternalFunction.addjoinresult before running the Cross method. A label outside 0 to 3
       /// returns null.
       /// </summary>
       public override Flowable call(int label, Object[] state, Sexp arg)
       {
          Flowable result = null;
          switch (label)
          {
             case 3:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = CrossFirstRelations(InternalFunction.addjoinresult, (Globals)state[0]); break;
             case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = CrossSecondRelations(InternalFunction.addjoinresult, (Globals)state[0]); break;
             case 1:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = CrossThirdRelations(InternalFunction.addjoinresult, (Globals)state[0]); break;
             case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = CrossFourthRelations(InternalFunction.addjoinresult, (Globals)state[0]); break;
          }
          return result;
       }

       /// <summary>
       /// cid selects the form, from 3 down to 0; the globals argument is not stored.
       /// </summary>
       public int closureid = 0; public CrossProductClosure(int cid, Environment env, Globals globals) : base(env) {
          closureid = cid; }
       
       /// <summary>
       /// args is the argument list and exp is the operator marker. A match with a marker other
       /// than Callxoperator crosses only the first frame. A match with Callxoperator flatmaps
       /// every frame. With no match, Callxoperator returns the empty stream, any other SymbolAtom
       /// is returned unchanged, and anything else throws OutOfTheLanguageException. A closureid
       /// outside 0 to 3 leaves temp null, so null is returned.
       /// </summary>
       public override Flowable apply(Compound args, Flowable exp, Globals globals)
       {
          Flowable result = null;
          Flowable temp = null;
          switch (closureid)
          {
             case 3:
                temp = ExecuteFirstRelation(args, env, globals);
                if (temp != KStream.theEmptyStream)
                {
                   // Without Callxoperator only temp.getHead() is used, so any further frames are
                   // ignored.
                   if (exp != SymbolAtoms.Callxoperator)
                   {
                      result = CrossFirstRelations(env.adjoin((Frame)temp.getHead()), globals);
                   }
                   else
                   {
                      // Label 3 routes each frame back into call, which picks CrossFirstRelations.
                      result = temp.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                   }
                }
                break;
             case 2:
                temp = ExecuteSecondRelation(args, env, globals);
                if (temp != KStream.theEmptyStream)
                {
                   if (exp != SymbolAtoms.Callxoperator)
                   {
                      result = CrossSecondRelations(env.adjoin((Frame)temp.getHead()), globals);
                   }
                   else
                   {
                      result = temp.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                   }
                }
                break;
             case 1:
                temp = ExecuteThirdRelation(args, env, globals);
                if (temp != KStream.theEmptyStream)
                {
                   if (exp != SymbolAtoms.Callxoperator)
                   {
                      result = CrossThirdRelations(env.adjoin((Frame)temp.getHead()), globals);
                   }
                   else
                   {
                      result = temp.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                   }
                }
                break;
             case 0:
                temp = ExecuteFourthRelation(args, env, globals);
                if (temp != KStream.theEmptyStream)
                {
                   if (exp != SymbolAtoms.Callxoperator)
                   {
                      result = CrossFourthRelations(env.adjoin((Frame)temp.getHead()), globals);
                   }
                   else
                   {
                      result = temp.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                   }
                }
                break;
          }
          // Reached when the form did not match; the marker decides between an empty result,
          // passing exp through, or an error.
          if (temp == KStream.theEmptyStream)
          {
             if (exp == SymbolAtoms.Callxoperator)
             {
                result = KStream.theEmptyStream;
             }
             else
             {
                if (exp is SymbolAtom)
                {
                   result = exp;
                }
                else
                {
                   throw new OutOfTheLanguageException(exp);
                }
             }
          }
          return result;
       }
       
       /// <summary>
       /// Copies keep the closure id but run in the given env. globals is passed as null, which the
       /// constructor does not use.
       /// </summary>
       public override ClosureAtom getcopy(Environment env)
       {
          return new CrossProductClosure(closureid, env, null);
       }
    }
}
