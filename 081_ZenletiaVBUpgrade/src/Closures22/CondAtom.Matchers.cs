/*
 * Pattern-match helpers for the CondAtom closure, where each matcher returns a Frame of bindings
 * on success or KStream.theEmptyStream on failure. Struct matching binds TypeSymbol to the
 * expression, then FilterStructMatch adjoins that frame to the environment, calls the IsAStruct
 * predicate looked up there, and keeps the frame unless the predicate answers FALSE.
 * FilterRefMatch applies the same rule with IsRefTo, reading LenRef as bound by BindLenRef.
 * Predicates yielding several results are passed on through flatmap with the match frame captured.
 * BuildCompareCall assembles a comparison form from environment variables, and
 * MatchCompareOperands destructures a four-element compound into a fresh frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Closures22
{
  public partial class CondAtom : ClosureAtom
  {
    /// <summary>
    /// On a numeric-type match cframe is returned unchanged, otherwise the empty stream; either way
    /// the result is interleaved with a lazily evaluated promise over the same arguments, so that
    /// alternative is not computed up front.
    /// </summary>
    public Flowable MatchNumericType(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      Frame ncframe = cframe;
      Flowable outerfunc = null;
       outerfunc = CheckNumericType(exp, cframe, env, globals);
       return outerfunc.interleave(new GenericPromise((DelayedCallInterface)this, 70, new Object[] {exp, ncframe, env, globals}));
    }

    public Flowable MatchStructType(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // The frame extended with TypeSymbol is what FilterStructMatch tests and returns on success.
      return FilterStructMatch((BindTypeSymbol(exp,cframe,env,globals)),env,globals);
    }

    public Flowable CheckNumericType(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // A failed type check yields the empty stream, which every filter here treats as no match.
      if (!AMHelper.isType(VbSymbolCatalog.VbNumericType,exp,env,globals))
      {
        return KStream.theEmptyStream;
      }
      else return cframe;
    }

    public Flowable FilterStructMatch(Flowable matchresult,Environment env,Globals globals)
    {
      Flowable outerfunc;
      bool matchCheck;
      // Reference comparison with the shared empty-stream instance; an earlier failure returns at
      // once without calling the predicate.
      matchCheck = (matchresult!=KStream.theEmptyStream);
      if (!(matchCheck))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        outerfunc = null;
        // Adjoining the match frame makes its TypeSymbol binding visible to the lookup inside
        // EvalIsAStruct.
        outerfunc = EvalIsAStruct((env.adjoin(((Frame)matchresult))),globals);
        matchCheck = (outerfunc!=KStream.theEmptyStream);
        if (!(matchCheck))
        {
          outerfunc = KStream.theEmptyStream;
        }
        else
        {
          // A single result is decided here; several results go to the flatmap continuation, which
          // is given matchresult.
          matchCheck = (!outerfunc.isSingletonStream());
          if (!(matchCheck))
          {
            // Reference equality with Globals.FALSE: a single FALSE rejects the match, and any
            // other single value keeps matchresult as the success frame.
            matchCheck = (outerfunc==Globals.FALSE);
            if (!(matchCheck))
            {
              outerfunc = matchresult;
            }
            else
            {
              outerfunc = KStream.theEmptyStream;
            }
          }
          else
          {
            return outerfunc.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 69, new Object[] {matchresult}));
          }
        }
        return outerfunc;
      }
    }

    public Flowable EvalIsAStruct(Environment env,Globals globals)
    {

      // IsAStruct is applied to a one-element argument list holding the value bound to TypeSymbol.
      return env.lookupVariable(VbSymbolCatalog.IsAStruct).apply(env.lookupVariable(VbSymbolCatalog.TypeSymbol).crossCons(Compound.nil),null,globals);
    }

    public Flowable BindTypeSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // The extended frame is returned; the caller's own cframe reference is not reassigned by
      // this method.
      cframe = cframe.addBinding(new Binding(VbSymbolCatalog.TypeSymbol,(exp)));
      return cframe;
    }

    public Flowable FilterRefMatch(Flowable matchresult,Environment env,Globals globals)
    {
      Flowable outerfunc;
      bool matchCheck;
      matchCheck = (matchresult!=KStream.theEmptyStream);
      if (!(matchCheck))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        outerfunc = null;
        // Same decision steps as FilterStructMatch, but the predicate evaluated is IsRefTo.
        outerfunc = EvalIsRefTo((env.adjoin(((Frame)matchresult))),globals);
        matchCheck = (outerfunc!=KStream.theEmptyStream);
        if (!(matchCheck))
        {
          outerfunc = KStream.theEmptyStream;
        }
        else
        {
          matchCheck = (!outerfunc.isSingletonStream());
          if (!(matchCheck))
          {
            matchCheck = (outerfunc==Globals.FALSE);
            if (!(matchCheck))
            {
              outerfunc = matchresult;
            }
            else
            {
              outerfunc = KStream.theEmptyStream;
            }
          }
          else
          {
            return outerfunc.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 68, new Object[] {matchresult}));
          }
        }
        return outerfunc;
      }
    }

    public Flowable EvalIsRefTo(Environment env,Globals globals)
    {

      // IsRefTo receives a two-element list: the LenRef binding followed by the cached RefToTarget
      // compound.
      return env.lookupVariable(VbSymbolCatalog.IsRefTo).apply(env.lookupVariable(VbSymbolCatalog.LenRef).crossCons((CompoundCache.RefToTarget).crossCons(Compound.nil)),null,globals);
    }

    public Flowable BindLenRef(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // LenRef must be in the frame before FilterRefMatch runs, since EvalIsRefTo reads it from
      // the adjoined environment.
      cframe = cframe.addBinding(new Binding(VbSymbolCatalog.LenRef,(exp)));
      return cframe;
    }

    public Flowable BuildCompareCall(Environment env,Globals globals)
    {
      Flowable compOp = env.lookupVariable(VbSymbolCatalog.CompOp);
      Flowable zeros1 = env.lookupVariable(VbSymbolCatalog.Zeros1);
      Flowable arrowRes = env.lookupVariable(VbSymbolCatalog.ArrowRes);
      Flowable callOp = env.lookupVariable(VbSymbolCatalog.Call);
      Flowable outerDotOp = env.lookupVariable(VbSymbolCatalog.Dot);
      // IdList1, IdList2 and IdList3 are built on first use and stored in CompoundCache, so later
      // calls reuse them; innerDot is Dot applied to Id(IdName1) and Id(IdName2).
      Flowable innerDot = env.lookupVariable(VbSymbolCatalog.Dot).apply(env.lookupVariable(VbSymbolCatalog.Id).apply((CompoundCache.IdList1!=null)?CompoundCache.IdList1:(CompoundCache.IdList1=new Compound(CompoundCache.IdName1,Compound.nil)),null,globals).crossCons(env.lookupVariable(VbSymbolCatalog.Id).apply((CompoundCache.IdList2!=null)?CompoundCache.IdList2:(CompoundCache.IdList2=new Compound(CompoundCache.IdName2,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
      // Nesting gives Dot(Dot(Id1, Id2), Id3).
      Flowable outerDot = outerDotOp.apply(innerDot.crossCons(env.lookupVariable(VbSymbolCatalog.Id).apply((CompoundCache.IdList3!=null)?CompoundCache.IdList3:(CompoundCache.IdList3=new Compound(CompoundCache.IdName3,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
      // Call receives the nested Dot and ParamList(Param) as its two arguments.
      Flowable call = callOp.apply(outerDot.crossCons(env.lookupVariable(VbSymbolCatalog.ParamList).apply(env.lookupVariable(VbSymbolCatalog.Param).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
      // Zeros1 and Zeros2 are spliced with crossAppend rather than consed, so CompOp's arguments
      // are Zeros1's elements, then ArrowRes(call), then Zeros2's elements.
      return compOp.apply(zeros1.crossAppend(arrowRes.apply(call.crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(VbSymbolCatalog.Zeros2).crossAppend(Compound.nil))),null,globals);
    }

    public Flowable MatchCompareOperands(Compound exp,Environment env,Globals globals)
    {
      // Starting from PairFrame.nil means no outer bindings carry into the result.
      Frame cframe = PairFrame.nil;
      // Exactly four elements are required: (op a b n) binds CompOp=op, Exp1=a, Exp2=b, NameOp=n,
      // while a three- or five-element compound gives the empty stream.
      if (((int)(exp.Length())==4))
      {
        cframe = cframe.addBinding(new Binding(VbSymbolCatalog.CompOp,(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(VbSymbolCatalog.Exp1,(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(VbSymbolCatalog.Exp2,(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(VbSymbolCatalog.NameOp,(exp.car)));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      }
    }

  } /*end class CondAtom*/
} /*end namespace Zenletia.VBUpgrade.Closures22*/
