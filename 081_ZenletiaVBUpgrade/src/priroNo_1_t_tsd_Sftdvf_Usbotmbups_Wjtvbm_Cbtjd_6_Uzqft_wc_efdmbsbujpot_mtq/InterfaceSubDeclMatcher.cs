/*
 * Matches a flat list of declaration parts against one shape and binds each part in a frame: any
 * number of leading &renames-to forms, one modifiers item, a type segment of any length, a name,
 * an &arg-list form, and exactly one trailing item. Any &renames-to after the first must repeat
 * the first one's argument list. match starts with an empty frame, and control runs through
 * _match_, _seq_, _iseg_, _inext_, _tcar_ and _propOriginally_. Where a step can yield several
 * frames, the rest of the walk becomes a flatmap or interleave continuation, and call dispatches
 * its numeric label back to the right method. execbody then uses the bound Renames segment to pick
 * the value of RenamesToName.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
  /// <summary>
  /// Serves both as a matcher through match and as a type constructor whose body, execbody, derives
  /// RenamesToName.
  /// </summary>
  [Serializable]
  public class InterfaceSubDeclMatcher : TypeConstructor {
    /// <summary>
    /// Registers a new matcher under functor in env and returns whatever defineVariable returns.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable loadConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.defineVariable(functor, new InterfaceSubDeclMatcher(env, globals));
    }
    /// <summary>
    /// Keeps env and globals for later evaluation and also registers the instance under
    /// VbDeclaration in the given environment, so it is reachable by that name as well.
    /// </summary>
    public InterfaceSubDeclMatcher(Environment e, Globals g) : base(MigrationSymbols.AmpInterfaceSubDecl) {
      env = e;
      globals = g;
      type = MigrationSymbols.VbDeclaration;
      e.defineVariable(MigrationSymbols.VbDeclaration, this);
    }
    /// <summary>
    /// ToRes is defined only while env reports it is not yet initialized. RenamesToName is then
    /// computed from the matched frame: if EmptySegment applied to the Renames segment yields
    /// FALSE, _fastFuture_ chooses between Name and RenName; otherwise Name is used directly.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!env.IsInitialized()) {
        env.defineMethod(MigrationSymbols.ToRes, 
           new QueryClosure2(0, env, globals));
      }
      // crossCons with nil wraps the Renames value in a one-element list, so it can serve as the
      // argument list for apply; the stream argument is null.
      env.defineVariable(MigrationSymbols.RenamesToName, (object)(env
        .lookupVariable(MigrationSymbols.EmptySegment)
        .apply(env.lookupVariable(MigrationSymbols.Renames)
        .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
        , globals)
        .getHead() == Globals.FALSE ?
        _fastFuture_ (env, globals) :
        env.lookupVariable(MigrationSymbols.Name)));
    }
    /// <summary>
    /// Looks at the first value of Renames. A single &amp;renames-to whose two arguments are a name
    /// and TRUE yields Name, and a single &amp;renames-to with at least one argument yields
    /// RenName, its first argument; anything else yields Name. The order of the tests matters:
    /// (&amp;renames-to Foo TRUE) also passes the second test and would return Foo if that test ran
    /// first.
    /// </summary>
    public Flowable _fastFuture_(
      Environment env,
      Globals globals) {
      Sexp e = env
        .lookupVariable(MigrationSymbols.Renames)
        .getHead();
      Flowable outf =
        null;
      Frame cframe = 
        PairFrame.nil;
      // A successful sub-match returns its frame as the flowable; the head is adjoined to env so
      // the names it bound can be looked up.
      if ((outf = _isFoundVariable_ (e, cframe, env, globals)) !=
        KStream.theEmptyStream) {
        env = env.adjoin(
          (Frame)outf.getHead());
        return env
          .lookupVariable(MigrationSymbols.Name);
      }
      if ((outf = _isEmptyMatchExp_ (e, cframe, env, globals)) !=
        KStream.theEmptyStream) {
        env = env.adjoin(
          (Frame)outf.getHead());
        return env.lookupVariable(
          MigrationSymbols.RenName);
      }
      // Neither shape matched, so the empty frame is adjoined and Name is returned unchanged.
      outf = PairFrame.nil;
      env = env.adjoin(
          (Frame)outf.getHead());
      return env
          .lookupVariable(MigrationSymbols.Name);
    }
    /// <summary>
    /// Second test of _fastFuture_: Renames must be a segment holding exactly one &amp;renames-to
    /// with at least one argument. RenName gets the first argument and VbctrlFlag the rest.
    /// </summary>
    public Flowable _isEmptyMatchExp_(
      Sexp exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      if (exp is SegmentAtom) {
        return _isEmptyMatchSeq_(
          ((SegmentAtom)exp).segmentValue(),
          cframe,
          env,
          globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable _isEmptyMatchSeq_(
      Compound exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      // Rejects an empty segment or one with more than one element.
      if (exp == Compound.nil ||
        exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      else {
        return _isEmptyExpr_(exp.car, cframe, env, globals);
      }
    }
    public Flowable _isEmptyExpr_(
      Sexp exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(
        exp,
        (Sexp)MigrationSymbols.AmpRenamesTo
        )) != null) {
        return _isEmptyBody_(
          ((Compound)exp).cdr,
          cframe,
          env,
          globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable _isEmptyBody_(
      Compound exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      // An &renames-to with no arguments fails here.
      if (exp != Compound.nil) {
        cframe = cframe.addBinding(
            new Binding(
              MigrationSymbols.RenName,
              exp.car));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      return _isEmptyIterativeBody_(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// The segment runs from iseg to the end of the list, so for (&amp;renames-to Foo A B)
    /// VbctrlFlag holds (A B).
    /// </summary>
    public Flowable _isEmptyIterativeBody_(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe
        = cframe.addBinding(
          new Binding(
            MigrationSymbols.VbctrlFlag,
            new SegmentAtom(
              iseg,
              Compound.nil)));
    }
    /// <summary>
    /// First test of _fastFuture_: Renames must hold exactly one &amp;renames-to whose two
    /// arguments are a name and TRUE.
    /// </summary>
    public Flowable _isFoundVariable_(
      Sexp exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      if (exp is SegmentAtom) {
        return _isFoundVarAssign_(
          ((SegmentAtom)exp).segmentValue(),
          cframe,
          env,
          globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable _isFoundVarAssign_(
      Compound exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      if (exp == Compound.nil ||
        exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      else {
        return _isFoundVariable2_(exp.car, cframe, env, globals);
      }
    }
    public Flowable _isFoundVariable2_(
      Sexp exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(
        exp,
        (Sexp)MigrationSymbols.AmpRenamesTo
        )) != null) {
        return _isFoundVarBody_(
          ((Compound)exp).cdr,
          cframe,
          env,
          globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The argument list must have exactly two entries. RenName is bound before the flag check, but
    /// a failed check discards that frame.
    /// </summary>
    public Flowable _isFoundVarBody_(Compound exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      if (exp.Length() != 2) {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(
          new Binding(
            MigrationSymbols.RenName,
            exp.car));
      exp = exp.cdr;
      // equalp compares by value, so only an argument equal to Globals.TRUE passes.
      if (!exp.car.equalp(Globals.TRUE)) {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      return cframe;
    }
    /// <summary>
    /// Entry point. exp is passed twice because it is both the start of the Renames segment and the
    /// current position.
    /// </summary>
    public override Flowable match(
      Compound exp,
      Environment env,
      Globals globals) {
      Frame cframe = PairFrame.nil;
      return _match_(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Consumes leading &amp;renames-to forms. Renames is bound to a segment that starts at iseg,
    /// and its end moves forward after each match, so it covers exactly the forms consumed. The
    /// first element that does not match goes to _seq_ as the modifiers.
    /// </summary>
    public Flowable _match_(Compound                   exp,
                                   Compound           iseg,
                                   Frame              cframe,
                                   Environment        env,
                                   Globals            globals) {
      Flowable nnframe = null;
      // caframe gathers bindings from the &renames-to matches, notably S, so later forms are
      // checked against the first. cframe holds only the incoming frame plus Renames.
      Frame caframe = cframe;
      SegmentAtom segAtom = new SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Binding(MigrationSymbols.Renames,segAtom));
      while(exp != Compound.nil) {
        nnframe = _foundVariable_(exp.car,caframe,env,globals);
        if(nnframe != KStream.theEmptyStream) {
          exp = exp.cdr;
          // A single result frame is carried on in the loop. Several results are each continued
          // through label 3 of call, which restarts _match_ at the rest of the list with that
          // frame and the same segment start.
          if(nnframe.isSingletonStream()) {
            caframe = (Frame)nnframe.getHead();
          }
          else {
            Compound _exp = exp;
            InterfaceSubDeclMatcher _this = this;
            return
            nnframe.flatmap(
              (InternalFunction)
              new GenericInternalFunction(_this, 3, new object[] { _exp, iseg, env, globals }));
          }
        } 
        else {
          return _seq_(exp, cframe, env, globals);
        }
        // Moving the end of the shared segment atom updates the Renames binding already in cframe.
        // Example: for ((&renames-to A) (&renames-to A) Public ...), Renames covers both forms and
        // _seq_ receives Public.
        segAtom.setEnd(exp);
      }
        // Reached when every element was an &renames-to form; _seq_ fails on the empty rest, so
        // the match yields nothing.
        return _seq_(exp, cframe, env, globals);
    }
    public Flowable _foundVariable_(
      Sexp exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      return _isMatchExp2_(exp, cframe, env, globals);
    }
    /// <summary>
    /// Takes exactly one element as Modifiers; an empty rest fails.
    /// </summary>
    public Flowable _seq_(
      Compound exp,
      Frame cframe,
      Environment env,
      Globals globals) {
      if (exp != Compound.nil) {
        cframe = cframe.addBinding(
          new Binding(
            MigrationSymbols.Modifiers,
            exp.car));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      return _iseg_(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Chooses how many elements make up Type, shortest first. Type starts as an empty segment and
    /// grows by one element each time the rest cannot be read as a name, an argument list and a
    /// trailing item.
    /// </summary>
    public Flowable _iseg_(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame caframe = cframe;
      Flowable nnframe = null;
      SegmentAtom segAtom = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(
        new Binding(
          MigrationSymbols.Type,
          segAtom));
      while (exp != Compound.nil) {
        nnframe = _inext_(exp, cframe, env, globals);
        if (nnframe == KStream.theEmptyStream) {
          exp = exp.cdr;
          segAtom.setEnd(exp);
        }
        else {
          Sexp _exp = exp;
          InterfaceSubDeclMatcher _this = this;
          // After a hit, longer Type choices stay open. The label 2 promise resumes _iseg_ one
          // element later from caframe, the frame without this Type binding, and interleave merges
          // the two result streams.
          return nnframe.interleave(
              (Forzable) 
              new GenericPromise(
                _this,
                2,
                new object[] {
                  _exp,
                  iseg,
                  caframe,
                  env,
                  globals }));
        }
      }
      // The list ran out without a hit; _inext_ on the empty rest returns the empty stream.
      return _inext_(exp, cframe, env, globals);
    }
    /// <summary>
    /// Needs at least two elements. It binds Name to the first and requires the second to be an
    /// &amp;arg-list form, then passes each resulting frame and the remaining elements to
    /// _propOriginally_ through label 1 of call. Example: (Bar (&amp;arg-list x y) F) gives
    /// Name=Bar, Args=(x y), IsPropOriginally=F.
    /// </summary>
    public Flowable _inext_(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp.car));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if(exp != Compound.nil) {
        Flowable a = _tcar_(exp.car, cframe, env, globals);
        InterfaceSubDeclMatcher b = this;
        return a.flatmap(
          (InternalFunction) 
          new GenericInternalFunction(b, 1, new object[] { exp.cdr, env, globals }));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Exactly one element must remain after the argument list, and it becomes IsPropOriginally;
    /// zero, or two or more, remaining elements fail the match.
    /// </summary>
    public Flowable _propOriginally_(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil ||
        exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(MigrationSymbols.IsPropOriginally, exp.car));
      return cframe;
    }
    /// <summary>
    /// Accepts only an &amp;arg-list form and passes its arguments on.
    /// </summary>
    public Flowable _tcar_(Sexp       exp,
                          Frame       cframe, 
                          Environment env,
                          Globals     globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpArgList);
      if(exp != null) {
        return _isMatchExpBody_(((Compound)exp).cdr,cframe,env,globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable _isMatchExpBody_(Compound exp,Frame cframe,Environment env,Globals globals) {
      return _argList_(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// Args covers the list from exp to the end, which is every argument; an empty argument list
    /// gives an empty segment and still succeeds.
    /// </summary>
    public Flowable _argList_(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe
        = cframe.addBinding(
          new Binding(
            MigrationSymbols.Args,
            new SegmentAtom(
              exp,
              Compound.nil)));
    }
    /// <summary>
    /// Tests whether one element is an &amp;renames-to form; _match_ calls this for each leading
    /// element.
    /// </summary>
    public Flowable _isMatchExp2_(Sexp exp,Frame cframe,Environment env,Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpRenamesTo);
      if(exp != null) {
        return _isMatchExp3_(((Compound)exp).cdr,cframe,env,globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first &amp;renames-to binds S to its arguments. Once S is in the frame, each later form
    /// must carry the same arguments.
    /// </summary>
    public Flowable _isMatchExp3_(Compound exp,Frame cframe,Environment env,Globals globals) {
      if(cframe.getValue(MigrationSymbols.S) != null) { 
        return _bound_(exp,cframe,env,globals);
      } else {
        return _iseg3_(exp,exp,cframe,env,globals);
      }
    }
    /// <summary>
    /// Grows S from an empty segment one argument at a time. _bind_ succeeds only on an empty rest,
    /// so S ends up covering all the arguments; for example, (&amp;renames-to a b) binds S to (a
    /// b).
    /// </summary>
    public Flowable _iseg3_(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
      Frame          caframe = cframe;
      Flowable       nnframe = null;
      SegmentAtom    segAtom = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(MigrationSymbols.S,segAtom));
      while(exp != Compound.nil) {
        nnframe = _bind_(exp,cframe,env,globals);
        if(nnframe == KStream.theEmptyStream) {
          exp = exp.cdr;
          segAtom.setEnd(exp);
        } else {
          Sexp finalExp = exp;
          InterfaceSubDeclMatcher finalThis = this;
            return 
            nnframe.interleave(
            (Forzable)  
            new GenericPromise(
              finalThis,
              0,
              new object[] {
                finalExp,
                iseg,
                caframe,
                env,
                globals }));
        }
      }
        return 
        _bind_(exp, cframe, env, globals);
    }
    public Flowable _bind_(Compound exp,Frame cframe,Environment env,Globals globals) { 
      if(exp == Compound.nil) {
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Compares the arguments one by one with the segment bound to S using equalp, then requires
    /// that no arguments remain. So (&amp;renames-to a b) after (&amp;renames-to a) fails on the
    /// extra b.
    /// </summary>
    public Flowable _bound_(Compound exp,Frame cframe,Environment env,Globals globals) {
      Compound segEnd = null;
      Compound segStart = null;
      // A value under S that is not a segment is treated as an evaluation error, not a failed
      // match, so an exception is thrown.
      Sexp bound = cframe.getBinding(MigrationSymbols.S).firstValue();
      if(bound is SegmentAtom) {
        SegmentAtom segAtom = (SegmentAtom)bound;
        segEnd = segAtom.getEnd();
        segStart = segAtom.getStart();
      } else throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while(segStart != segEnd) {
        if(exp == Compound.nil || !exp.car.equalp(segStart.car))
          return KStream.theEmptyStream;
        segStart = segStart.cdr;
        exp = exp.cdr;
      }
      return _boundOrNo3_(exp,cframe,env,globals);
    }
    public Flowable _boundOrNo3_(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if(exp == Compound.nil) {
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Resumes a deferred step by label, with state holding the values captured where the
    /// continuation was built. Label 3 restarts _match_ with arg as the frame, 2 resumes _iseg_ one
    /// element further, 1 runs _propOriginally_ with arg as the frame, and 0 resumes _iseg3_.
    /// Labels 2 and 0 ignore arg and use the saved frame; any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      switch (label) {
        case 3:
          result = _match_((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
          break;
        case 2:
          result = _iseg_(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 1:
          result = _propOriginally_((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 0:
          result = _iseg3_(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
      }
      return result;
    }
  }
}
