/*
 * Runs four rule bodies of an interpreted language from one closure class; apply picks the body by
 * closureid, binds the call's arguments into a fresh Frame, adjoins that frame to the captured
 * environment and runs the body. Two of the bodies record an entry through PutHash and then update
 * the DataBindingsTables variable. They match the first result of Bag(Data, DataBindingsTables)
 * against nested EPair/Bag terms and scan its segment for an entry whose keys match, then either
 * splice Name into that entry's bag or cons a new entry in front. Later scan positions and
 * post-match bindings are resumed through call, keyed by labels 0 to 4 handed to GenericPromise
 * and GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using Zenletia.VBUpgrade.Evaluation4;

namespace Zenletia.VBUpgrade.Evaluation4 {
  [Serializable]
  public class RuleClosure: ClosureAtom {
    /// <summary>
    /// Binder for closure 3, which needs at least one argument: the first is bound to NoRubySymbol
    /// and BindSegmentArgument binds the rest. An empty argument list returns the empty stream,
    /// which makes apply fall back.
    /// </summary>
    public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals) {
      Frame vector115098 = (Frame)PairFrame.nil;
      if(exp != (Compound)Compound.nil) {
        vector115098 = vector115098.addBinding(new Binding(GeneratorSymbols.NoRubySymbol,(Flowable)(exp.car))); exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      };

      return BindSegmentArgument(exp, exp, vector115098, env, globals);
      ;
    }

    /// <summary>
    /// Binds RestSymbol to a SegmentAtom running from exp to nil, that is, all remaining arguments;
    /// for args (a b c) Rest covers (b c). The extended frame itself is returned as the success
    /// value, which apply reads back through getHead.
    /// </summary>
    public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(GeneratorSymbols.RestSymbol,(Flowable)(new SegmentAtom((Compound)exp, Compound.nil))));
      ;
    }

    /// <summary>
    /// Body of closure 3: calls the function bound to GetDataBindingsInfo1Symbol with the Rest
    /// segment spliced in as its argument list, so a call with (a b c) passes b and c.
    /// </summary>
    public Flowable ApplyAppendedSegment(Environment env, Globals globals) {
      return  env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestSymbol).crossAppend(Compound.nil),null,globals);
      ;
    }

    /// <summary>
    /// Body of closure 2: calls the function bound to SegmentSymbol with an empty argument list.
    /// </summary>
    public Flowable InvokeWithoutArguments(Environment env, Globals globals) {
      return  env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil,null,globals);
      ;
    }

    /// <summary>
    /// Binder for closure 1: accepts exactly three arguments, bound in order to Type, Name and
    /// Data. Any other count returns the empty stream, so apply falls back on exp.
    /// </summary>
    public Flowable BindTripleArguments(Compound exp, Environment env, Globals globals) {
      Frame vector114096 = (Frame)PairFrame.nil;
      if(exp.Length() == 3) {
        vector114096 = vector114096.addBinding(new Binding(GeneratorSymbols.TypeSymbol,(Flowable)(exp.car))); exp = exp.cdr; vector114096 = vector114096.addBinding(new Binding(GeneratorSymbols.NameSymbol,(Flowable)(exp.car))); exp = exp.cdr; vector114096 = vector114096.addBinding(new Binding(GeneratorSymbols.DataSymbol,(Flowable)(exp.car))); exp = exp.cdr;;
        return vector114096;
      }
      else {
        return KStream.theEmptyStream;
      };
      ;
    }

    /// <summary>
    /// Body of closure 1. PutHash receives EPair(Name, Data), DataBindingsInfo and Bag(Type, Data,
    /// EmptyString). forceAllSolutions drives that call to completion and its result is discarded,
    /// so the entry is recorded before ResolveHeadAndAdjoin updates the tables.
    /// </summary>
    public Flowable ExpandTripleRule(Environment env, Globals globals) {
      env.lookupVariable(GeneratorSymbols.PutHashSymbol).apply(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsInfoSymbol).crossCons(env.lookupVariable(GeneratorSymbols.BagSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(((Sexp)BindingAtoms.EmptyString).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil))),null,globals).forceAllSolutions();
      return ResolveHeadAndAdjoin(env,globals);
      ;
    }

    /// <summary>
    /// Takes only the first result of Bag(Data, DataBindingsTables) and matches it with
    /// CheckFunctorRest, starting from an empty frame. On a match, only the first solution's frame
    /// is adjoined and the matched entry is replaced in place: Segment receives S7, then EPair(Db,
    /// EPair(Db, Bag(S8..., Name))), then S9. Example: for entries (e1 m e2) where m matches, S7 is
    /// (e1), S9 is (e2), and Name is appended to m's inner bag.
    /// </summary>
    public Flowable ResolveHeadAndAdjoin(Environment env, Globals globals) {
      Sexp parameter115098 = (Sexp)env.lookupVariable(GeneratorSymbols.BagSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)),null,globals).getHead();
      Flowable call115098 = null;
      Frame vector115092 = (Frame)PairFrame.nil;
      if((call115098 = CheckFunctorRest(parameter115098,vector115092,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Frame)(object)call115098.getHead());
        return env.setVariable(GeneratorSymbols.DataBindingsTablesSymbol,env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.S7Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(env.lookupVariable(GeneratorSymbols.BagSymbol).apply(env.lookupVariable(GeneratorSymbols.S8Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.S9Symbol).crossAppend(Compound.nil))),null,globals));
        ;
      }
      else {
        // No entry matched: an empty frame is adjoined, and a fresh entry EPair(Data, EPair(Data,
        // Bag(Name))) is put in front of the current DataBindingsTables through ConsSegment.
        call115098 = (Flowable)(Frame)PairFrame.nil;
        env = env.adjoin((Frame)(object)call115098.getHead());
        return env.setVariable(GeneratorSymbols.DataBindingsTablesSymbol,env.lookupVariable(GeneratorSymbols.ConsSegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(env.lookupVariable(GeneratorSymbols.BagSymbol).apply(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)),null,globals));
        ;
      }
      ;
    }

    /// <summary>
    /// First pattern step: exp must pass WfeHelper.wfeFunctorCheckExpression for the Bag functor.
    /// The cdr of the checked term, its argument list, goes on to ExtractSecondArgument.
    /// </summary>
    public Flowable CheckFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(GeneratorSymbols.BagSymbol))) != null) {
        return ExtractSecondArgument(((Compound) exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// Requires exactly two arguments. The first is bound to Db; the second must be the last
    /// element and goes to MatchSegmentAtom. Zero, one, or three or more arguments yield the empty
    /// stream.
    /// </summary>
    public Flowable ExtractSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
      bool tst;
      tst = exp == Compound.nil;
      if(!tst) {
        cframe = cframe.addBinding(new Binding(GeneratorSymbols.DbSymbol,(Flowable)(exp.car))); exp = exp.cdr;
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      tst = (exp == Compound.nil) || (exp.cdr != Compound.nil);
      if(!tst) {
        return MatchSegmentAtom(exp.car,cframe,env,globals);
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// The second argument must be a SegmentAtom. Its element list is then scanned for a matching
    /// entry.
    /// </summary>
    public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if(exp is SegmentAtom) {
        return MatchSegmentElements(((Sexp)(SegmentAtom)exp).segmentValue(),cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };
      ;
    }

    public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      return  MatchSegmentSequence(exp,exp,cframe,env,globals);
      ;
    }

    /// <summary>
    /// Scans the segment from exp for an element that fits the entry pattern. S7 is bound to a
    /// SegmentAtom from iseg to the current position, and setEnd moves its end as the loop
    /// advances, so at a match S7 holds exactly the elements before it. The first position that
    /// succeeds has its results interleaved with a label 3 promise, which resumes one element later
    /// from vector113902, the frame saved before S7 was bound. If no element matches, the loop
    /// reaches nil and the final call returns the empty stream.
    /// </summary>
    public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame vector113902 = cframe;
      Flowable result113898 = null;
      SegmentAtom processed113898 = new SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Binding(GeneratorSymbols.S7Symbol,(Flowable)(processed113898)));
      while(exp != Compound.nil) { if((result113898 = ConjoinFirstGoal(exp,cframe,env,globals)) != KStream.theEmptyStream) {
        return result113898.interleave( new GenericPromise(this,3,exp,iseg,vector113902,env,globals) );
        ;
      } else {  }
      exp = exp.cdr;
      processed113898.setEnd(exp);
      ; };
      return ConjoinFirstGoal(exp,cframe,env,globals);
      ;
    }

    /// <summary>
    /// Matches one element with MatchFunctorHead. Each resulting frame then passes through label 2,
    /// which binds S9 to the elements after this one.
    /// </summary>
    public Flowable ConjoinFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        return  MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
      }
      else {
        return KStream.theEmptyStream;
      };
      ;
    }

    public Flowable BindRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return  BindSegmentValue(exp,exp,cframe,env,globals);
      ;
    }

    /// <summary>
    /// Binds S9 to a SegmentAtom from exp to nil, the tail that follows the matched element.
    /// </summary>
    public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S9Symbol,(Flowable)(new SegmentAtom((Compound)exp, Compound.nil))));
      ;
    }

    /// <summary>
    /// Outer layer of the entry pattern: exp must be an EPair term. Its arguments are checked in
    /// CheckFunctorBody.
    /// </summary>
    public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(GeneratorSymbols.EPairSymbol))) != null) {
        return CheckFunctorBody(((Compound) exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// The outer EPair must have exactly two arguments. The first must be equalp to firstValue of
    /// the Db binding in this frame; the second goes to CheckSecondFunctor.
    /// </summary>
    public Flowable CheckFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals) {
      bool tst;
      tst = (exp == Compound.nil) || (!cframe.getBinding(GeneratorSymbols.DbSymbol).firstValue().equalp(exp.car));
      if(!tst) {
        exp = exp.cdr;
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      tst = (exp == Compound.nil) || (exp.cdr != Compound.nil);
      if(!tst) {
        return CheckSecondFunctor(exp.car,cframe,env,globals);
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// Inner layer: again an EPair term, whose arguments go to MatchSecondBody.
    /// </summary>
    public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(GeneratorSymbols.EPairSymbol))) != null) {
        return MatchSecondBody(((Compound) exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// Same two-argument rule as CheckFunctorBody. The inner key must also equal Db, and the
    /// remaining argument must be a Bag term.
    /// </summary>
    public Flowable MatchSecondBody(Compound exp, Frame cframe, Environment env, Globals globals) {
      bool tst;
      tst = (exp == Compound.nil) || (!cframe.getBinding(GeneratorSymbols.DbSymbol).firstValue().equalp(exp.car));
      if(!tst) {
        exp = exp.cdr;
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      tst = (exp == Compound.nil) || (exp.cdr != Compound.nil);
      if(!tst) {
        return CheckThirdFunctor(exp.car,cframe,env,globals);
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// The innermost layer must be a Bag term; its arguments become S8.
    /// </summary>
    public Flowable CheckThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(GeneratorSymbols.BagSymbol))) != null) {
        return BindFunctorSegment(((Compound) exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    public Flowable BindFunctorSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return  BindSequenceSegment(exp,exp,cframe,env,globals);
      ;
    }

    /// <summary>
    /// Binds S8 to the Bag's whole argument list as a segment, so the rebuilt entry can splice the
    /// old elements back in before Name.
    /// </summary>
    public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S8Symbol,(Flowable)(new SegmentAtom((Compound)exp, Compound.nil))));
      ;
    }

    /// <summary>
    /// Binder for closure 0: accepts exactly four arguments, bound to Type, Name, Data and Tbl.
    /// Other counts give the empty stream.
    /// </summary>
    public Flowable BindFourArguments(Compound exp, Environment env, Globals globals) {
      Frame vector114094 = (Frame)PairFrame.nil;
      if(exp.Length() == 4) {
        vector114094 = vector114094.addBinding(new Binding(GeneratorSymbols.TypeSymbol,(Flowable)(exp.car))); exp = exp.cdr; vector114094 = vector114094.addBinding(new Binding(GeneratorSymbols.NameSymbol,(Flowable)(exp.car))); exp = exp.cdr; vector114094 = vector114094.addBinding(new Binding(GeneratorSymbols.DataSymbol,(Flowable)(exp.car))); exp = exp.cdr; vector114094 = vector114094.addBinding(new Binding(GeneratorSymbols.TblSymbol,(Flowable)(exp.car))); exp = exp.cdr;;
        return vector114094;
      }
      else {
        return KStream.theEmptyStream;
      };
      ;
    }

    /// <summary>
    /// Body of closure 0. It works like ExpandTripleRule, but PutHash gets EPair(Name, Tbl) and a
    /// Bag(Type, Data) with no third element. The call is forced to completion before
    /// ResolveFourAndAdjoin runs.
    /// </summary>
    public Flowable ExpandFourRule(Environment env, Globals globals) {
      env.lookupVariable(GeneratorSymbols.PutHashSymbol).apply(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsInfoSymbol).crossCons(env.lookupVariable(GeneratorSymbols.BagSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals).forceAllSolutions();
      return ResolveFourAndAdjoin(env,globals);
      ;
    }

    /// <summary>
    /// Four-argument counterpart of ResolveHeadAndAdjoin, where the entry's outer key is Tbl
    /// instead of Db. A match is replaced by S7, then EPair(Tbl, EPair(Db, Bag(S8..., Name))), then
    /// S9. With no match, EPair(Tbl, EPair(Data, Bag(Name))) is consed in front of
    /// DataBindingsTables.
    /// </summary>
    public Flowable ResolveFourAndAdjoin(Environment env, Globals globals) {
      Sexp parameter114094 = (Sexp)env.lookupVariable(GeneratorSymbols.BagSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)),null,globals).getHead();
      Flowable call114094 = null;
      Frame vector114088 = (Frame)PairFrame.nil;
      if((call114094 = CheckFourthFunctor(parameter114094,vector114088,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Frame)(object)call114094.getHead());
        return env.setVariable(GeneratorSymbols.DataBindingsTablesSymbol,env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.S7Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(env.lookupVariable(GeneratorSymbols.BagSymbol).apply(env.lookupVariable(GeneratorSymbols.S8Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.S9Symbol).crossAppend(Compound.nil))),null,globals));
        ;
      }
      else {
        call114094 = (Flowable)(Frame)PairFrame.nil;
        env = env.adjoin((Frame)(object)call114094.getHead());
        return env.setVariable(GeneratorSymbols.DataBindingsTablesSymbol,env.lookupVariable(GeneratorSymbols.ConsSegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(env.lookupVariable(GeneratorSymbols.BagSymbol).apply(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)),null,globals));
        ;
      }
      ;
    }

    /// <summary>
    /// Same Bag shape check as CheckFunctorRest, leading into the four-argument chain.
    /// </summary>
    public Flowable CheckFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(GeneratorSymbols.BagSymbol))) != null) {
        return MatchFourArguments(((Compound) exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// Binds Db to the first argument and requires exactly one more, which goes to
    /// MatchFourSegment; otherwise the result is the empty stream.
    /// </summary>
    public Flowable MatchFourArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
      bool tst;
      tst = exp == Compound.nil;
      if(!tst) {
        cframe = cframe.addBinding(new Binding(GeneratorSymbols.DbSymbol,(Flowable)(exp.car))); exp = exp.cdr;
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      tst = (exp == Compound.nil) || (exp.cdr != Compound.nil);
      if(!tst) {
        return MatchFourSegment(exp.car,cframe,env,globals);
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// The second argument must be a SegmentAtom, whose elements are scanned.
    /// </summary>
    public Flowable MatchFourSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if(exp is SegmentAtom) {
        return MatchFourElements(((Sexp)(SegmentAtom)exp).segmentValue(),cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };
      ;
    }

    public Flowable MatchFourElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      return  MatchFourSequence(exp,exp,cframe,env,globals);
      ;
    }

    /// <summary>
    /// Same scan as MatchSegmentSequence, using ConjoinFourthGoal for each element and label 1 to
    /// resume at the next position.
    /// </summary>
    public Flowable MatchFourSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame vector113898 = cframe;
      Flowable result113894 = null;
      SegmentAtom processed113894 = new SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Binding(GeneratorSymbols.S7Symbol,(Flowable)(processed113894)));
      while(exp != Compound.nil) { if((result113894 = ConjoinFourthGoal(exp,cframe,env,globals)) != KStream.theEmptyStream) {
        return result113894.interleave( new GenericPromise(this,1,exp,iseg,vector113898,env,globals) );
        ;
      } else {  }
      exp = exp.cdr;
      processed113894.setEnd(exp);
      ; };
      return ConjoinFourthGoal(exp,cframe,env,globals);
      ;
    }

    /// <summary>
    /// Label 0 binds S9 to the elements after the matched one, for each solution.
    /// </summary>
    public Flowable ConjoinFourthGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        return  CheckTailFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
      }
      else {
        return KStream.theEmptyStream;
      };
      ;
    }

    public Flowable BindFourSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      return  BindFourSegmentValue(exp,exp,cframe,env,globals);
      ;
    }

    public Flowable BindFourSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S9Symbol,(Flowable)(new SegmentAtom((Compound)exp, Compound.nil))));
      ;
    }

    /// <summary>
    /// Outer EPair layer of the four-argument entry pattern.
    /// </summary>
    public Flowable CheckTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(GeneratorSymbols.EPairSymbol))) != null) {
        return CheckTailBody(((Compound) exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// Unlike the three-argument chain, the outer key is compared with Tbl looked up in env, not
    /// with a frame binding. Tbl is there because apply adjoined the BindFourArguments frame. The
    /// inner key is still compared with Db in MatchTailBody.
    /// </summary>
    public Flowable CheckTailBody(Compound exp, Frame cframe, Environment env, Globals globals) {
      bool tst;
      tst = (exp == Compound.nil) || (!((Sexp)env.lookupVariable(GeneratorSymbols.TblSymbol)).equalp(exp.car));
      if(!tst) {
        exp = exp.cdr;
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      tst = (exp == Compound.nil) || (exp.cdr != Compound.nil);
      if(!tst) {
        return CheckTailSecond(exp.car,cframe,env,globals);
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    public Flowable CheckTailSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(GeneratorSymbols.EPairSymbol))) != null) {
        return MatchTailBody(((Compound) exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// The inner EPair key must equal Db, and exactly one more argument must follow; it has to be a
    /// Bag term.
    /// </summary>
    public Flowable MatchTailBody(Compound exp, Frame cframe, Environment env, Globals globals) {
      bool tst;
      tst = (exp == Compound.nil) || (!cframe.getBinding(GeneratorSymbols.DbSymbol).firstValue().equalp(exp.car));
      if(!tst) {
        exp = exp.cdr;
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      tst = (exp == Compound.nil) || (exp.cdr != Compound.nil);
      if(!tst) {
        return CheckTailAtom(exp.car,cframe,env,globals);
        ;
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    /// <summary>
    /// The innermost layer must be a Bag term; its arguments become S8.
    /// </summary>
    public Flowable CheckTailAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(GeneratorSymbols.BagSymbol))) != null) {
        return BindTailSegment(((Compound) exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      };

      ;
    }

    public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return  BindTailSequence(exp,exp,cframe,env,globals);
      ;
    }

    /// <summary>
    /// Binds S8 to the inner Bag's arguments, which are later spliced ahead of Name.
    /// </summary>
    public Flowable BindTailSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S8Symbol,(Flowable)(new SegmentAtom((Compound)exp, Compound.nil))));
      ;
    }

    /// <summary>
    /// Resumption entry point for GenericPromise and GenericInternalFunction: label picks the step,
    /// and state holds the values captured at construction, in argument order. Label 4 adjoins the
    /// head of the incoming frame to the closure's env through the shared
    /// InternalFunction.addjoinresult, then runs closure 3's body. Labels 3 and 1 resume a segment
    /// scan at the element after state[0]. Labels 2 and 0 take arg as a matched element's frame and
    /// bind S9 to state[0].
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg) {
      Flowable result = null;
      switch(label) {
        case 4: 
        InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
        result = ApplyAppendedSegment(InternalFunction.addjoinresult,(Globals)state[0]);
        break;

        case 3: 
        result = MatchSegmentSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        break;

        case 2: 
        result = BindRemainingSegment((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
        break;

        case 1: 
        result = MatchFourSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        break;

        case 0: 
        result = BindFourSegmentTail((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
        break;

      }
      return result;
    }

    /// <summary>
    /// Selects the rule body apply runs: 0 takes four arguments, 1 takes three, 2 takes none, and 3
    /// takes one or more.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is not kept; only env is passed to the base closure.
    /// </summary>
    public RuleClosure(int cid, Environment env, Globals globals):base(env) {
      closureid = cid;
    }

    /// <summary>
    /// Binds args for the body chosen by closureid, adjoins the binding frame to the captured env
    /// and runs the body. When binding yields the empty stream, a CallXOperatorSymbol exp gives an
    /// empty result, a SymbolAtom exp is returned as the result, and anything else throws
    /// OutOfTheLanguageException. Example: closure 1 called with two arguments and a symbol exp
    /// returns that symbol.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable call115098 = null;
      switch(closureid) {
        case 3: 
        call115098 = BindHeadArgument(args,env,globals);
        if(call115098 != KStream.theEmptyStream) {
          // Outside a CallX call the body runs directly on the bound frame; with CallX it is
          // deferred by a flatmap through label 4.
          if(exp != GeneratorSymbols.CallXOperatorSymbol) {
            result = ApplyAppendedSegment(env.adjoin((Frame)(object)call115098.getHead()),globals);
          }
          else {
            result = call115098.flatmap(new GenericInternalFunction(this,4,globals));
          };
        }
        else {};

        break;
        case 2: 
        if(args == Compound.nil) {
          // With zero arguments an empty frame is adjoined; any argument sets the empty stream so
          // the fallback below applies.
          call115098 = (Flowable)(Frame)PairFrame.nil;
          result = InvokeWithoutArguments(env.adjoin((Frame)(object)call115098.getHead()),globals);
        }
        else {
          call115098 = KStream.theEmptyStream;
        };

        break;
        case 1: 
        call115098 = BindTripleArguments(args,env,globals);
        if(call115098 != KStream.theEmptyStream) {
          result = ExpandTripleRule(env.adjoin((Frame)(object)call115098.getHead()),globals);
        }
        else {};

        break;
        case 0: 
        call115098 = BindFourArguments(args,env,globals);
        if(call115098 != KStream.theEmptyStream) {
          result = ExpandFourRule(env.adjoin((Frame)(object)call115098.getHead()),globals);
        }
        else {};

        break;

      }
      if(call115098 == KStream.theEmptyStream) {
        if(exp == GeneratorSymbols.CallXOperatorSymbol) {
          result = KStream.theEmptyStream;
        }
        else {
          if(exp is SymbolAtom) {
            result = (Flowable)exp;
          }
          else {
            throw new OutOfTheLanguageException((Sexp)exp);
          };
        };
      };
      return result;
    }

    /// <summary>
    /// Rebinds the same rule body to another environment, keeping closureid.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new RuleClosure(closureid, env, null);
    }

  }
}
