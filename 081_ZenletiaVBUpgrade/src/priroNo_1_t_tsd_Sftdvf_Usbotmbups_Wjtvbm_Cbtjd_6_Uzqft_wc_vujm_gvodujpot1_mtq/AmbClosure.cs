/*
 * Implements four built-in functions as one closure type, chosen by closureid: identity, trim, an
 * AmpersandMe form that yields the current module name, and an AmpersandId form that resolves a
 * complete name through the symbol table. apply first runs a Match*Args method, which checks the
 * argument list's shape and builds a binding frame, or returns KStream.theEmptyStream on a
 * mismatch. On a match, the matching *Body method runs in the closure's environment adjoined with
 * that frame. For the two ampersand forms called through the Callxoperator symbol, the bodies
 * instead run once per frame, through GenericInternalFunction continuations that come back into
 * call with a label. When nothing matches, apply falls back to returning the symbol itself,
 * returning the empty stream, or throwing.
 */
using System;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
  [System.SerializableAttribute()]
  public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    
    /// <summary>
    /// Accepts only a list of exactly one element: exp must be non-nil and its tail nil, so both ()
    /// and (a b) return theEmptyStream, which apply treats as no match. On success it returns a new
    /// frame, built up from PairFrame.nil, with S bound to that element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentityArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = null;
      cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        // The element is cast to Flowable, so a car that is not a Flowable throws
        // InvalidCastException here rather than failing the match.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        return cframe;
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Returns the value bound to S by MatchIdentityArgs, so applying this closure to (x) yields x.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentityBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(SymbolAtoms.S);
    }
    
    /// <summary>
    /// Same one-argument shape check and S binding as MatchIdentityArgs; TrimBody reads S.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = null;
      cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        return cframe;
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrimBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The innermost call runs first: TrimRight is applied to the one-element list (S), its
      // result is wrapped again with crossCons(nil), and that list goes to TrimLeft, giving
      // TrimLeft(TrimRight(s)). Both calls pass null as apply's second argument.
      return env.lookupVariable(SymbolAtoms.TrimLeft).apply(env.lookupVariable(SymbolAtoms.TrimRight).apply((env.lookupVariable(SymbolAtoms.S).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    
    /// <summary>
    /// Requires exactly one argument and hands it, with an empty starting frame, to
    /// MatchAmpersandMePattern; no variables are bound on success.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandMeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = null;
      cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        return MatchAmpersandMePattern(exp.car, cframe, env, globals);
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// When wfeFunctorCheckExpression returns non-null for the AmpersandMe functor, its result is
    /// cast to Compound and its tail must be empty. So an AmpersandMe form with no arguments
    /// matches, and one with any argument fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandMePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandMe)) != null) {
        return MatchEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Succeeds only on nil, returning the incoming frame unchanged; any leftover element makes the
    /// whole match fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return cframe;
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The matched frame carries no bindings, so CurrentModuleName is resolved from the closure's
    /// own environment chain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AmpersandMeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(SymbolAtoms.CurrentModuleName);
    }
    
    /// <summary>
    /// Requires exactly one argument, which must then be an AmpersandId form; see
    /// MatchAmpersandIdWithExp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = null;
      cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        return MatchAmpersandIdWithExp(exp.car, cframe, env, globals);
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Matching happens in two stages. The pattern match yields frames with IdName bound, and
    /// flatmap then sends each frame through call label 0, where BindExp adds Exp. The exp captured
    /// in the state array is this method's argument, the whole AmpersandId form.
    /// MatchAmpersandIdPattern reassigns only its own parameter.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandIdWithExp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable fthisenv = null;
      fthisenv = MatchAmpersandIdPattern(exp, cframe, env, globals);
      return fthisenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
    }
    
    /// <summary>
    /// Reached only through call label 0. Binds Exp to the full argument expression on top of the
    /// frame from BindIdName, so AmpersandIdBody can pass it to GetCompleteName.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
      return cframe;
    }
    
    /// <summary>
    /// Checks for the AmpersandId functor, then passes that form's argument list to BindIdName; a
    /// different functor yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandIdPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId)) != null) {
        return BindIdName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The AmpersandId form must have exactly one argument, which is bound to IdName; zero or
    /// several arguments fail the match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        return cframe;
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Runs GetCompleteName (through MUtils.the_sexecuting against SymbolTable) on the one-element
    /// list (Exp), defines CompName with the result in this environment, and forces all solutions.
    /// This has to happen before the next line, which looks CompName up.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AmpersandIdBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.CompName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply((env.lookupVariable(SymbolAtoms.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
      // Applies EqualQuery to (CompName MinusOneValue) and compares the head of the result by
      // reference with Globals.FALSE. When it is FALSE, the computed CompName is returned; any
      // other head yields KnownNameAtoms.EmptyString.
      return (object)(env.lookupVariable(SymbolAtoms.EqualQuery).apply((env.lookupVariable(SymbolAtoms.CompName).crossCons(KnownNameAtoms.MinusOneValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead()) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolAtoms.CompName):KnownNameAtoms.EmptyString;
    }
    
    /// <summary>
    /// Entry point for the GenericInternalFunction continuations this class creates: label 0 from
    /// MatchAmpersandIdWithExp with state {exp, env, globals}, and labels 1 and 2 from apply with
    /// state {globals}. Any other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable exception = null;
      switch (label) {
        case 2:
          // arg's head is taken as the frame and adjoined onto the closure's inherited env. The
          // result goes through the static InternalFunction.addjoinresult field, which is read
          // straight back on the next line.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
          exception = AmpersandMeBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
          break;
        case 1:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
          exception = AmpersandIdBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
          break;
        case 0:
          // Here arg itself is the frame produced by the pattern match, not a stream whose head is
          // taken.
          exception = BindExp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
    }
    return exception;
    }
    
    /// <summary>
    /// Chooses the function apply runs: 3 identity, 2 trim, 1 AmpersandMe, 0 AmpersandId; getcopy
    /// carries it over to copies.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// The env passed to the base becomes the env that apply and call adjoin frames onto; globals
    /// reaches the bodies through apply rather than through the constructor.
    /// </summary>
    public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
        base(env) {
      closureid = cid;
    }
    
    /// <summary>
    /// For example, with closureid 3 and args (x), MatchIdentityArgs returns a frame with S bound
    /// to x, IdentityBody runs in env adjoined with it, and x is returned. With args (), the match
    /// yields theEmptyStream and the fallback below decides the result.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable fsteenv = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      bool isEdited;
      switch (closureid) {
        case 3:
          result = MatchIdentityArgs(args, env, globals);
          isEdited = ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
          if(!isEdited) {
            // Only the head frame is used; the identity and trim matches build a single frame.
            fsteenv = IdentityBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
          }
          break;
        case 2:
          result = MatchTrimArgs(args, env, globals);
          isEdited = ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
          if(!isEdited) {
            fsteenv = TrimBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
          }
          break;
        case 1:
          result = MatchAmpersandMeArgs(args, env, globals);
          isEdited = ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
          if(!isEdited) {
            // When exp is the Callxoperator symbol, the body is not run just once on the first
            // frame; result is flatmapped so that call label 2 runs AmpersandMeBody for every
            // frame.
            isEdited = ((object)exp == (object)SymbolAtoms.Callxoperator);
            if(!isEdited) {
              fsteenv = AmpersandMeBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
            }
            else {
              fsteenv = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
}
          }
          break;
        case 0:
          result = MatchAmpersandIdArgs(args, env, globals);
          isEdited = ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
          if(!isEdited) {
            // Same split as the AmpersandMe case: a Callxoperator call flatmaps over the frames
            // through call label 1, and any other call evaluates AmpersandIdBody once on the head
            // frame.
            isEdited = ((object)exp == (object)SymbolAtoms.Callxoperator);
            if(!isEdited) {
              fsteenv = AmpersandIdBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
            }
            else {
              fsteenv = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
}
          }
          break;
      }
      // Fallback when no argument pattern matched. A Callxoperator call returns theEmptyStream;
      // otherwise a SymbolAtom exp is returned as it is, and any other exp throws
      // OutOfTheLanguageException. For example, trim applied to () with exp a symbol atom returns
      // that symbol.
      isEdited = ((object)result != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if(!isEdited) {
        isEdited = ((object)exp != (object)SymbolAtoms.Callxoperator);
        if(!isEdited) {
          fsteenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else {
          isEdited = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
          if(!isEdited) {
            fsteenv = exp;
          }
          else {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return fsteenv;
    }
    
    /// <summary>
    /// Builds a closure of the same kind bound to the given environment; the null globals is fine
    /// because the constructor does not keep it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new AmbClosure(this.closureid, env, null);
    }
  }
}
