/*
 * Implements one closure type whose behaviour is chosen by an integer id, with ids 0 to 3 each
 * handled in apply. For each id, a binder method checks the argument list's shape and returns
 * either a frame of bindings or KStream.theEmptyStream. On success, the frame is adjoined to the
 * closure's environment and a body method evaluates it by looking up functions bound to catalog
 * symbols and applying them. When the caller passes SymbolCallXOperator as the mode argument,
 * cases 0 and 2 instead flatmap the binder's stream through GenericInternalFunction, which
 * re-enters this object through call with a label. A failed match either yields the empty stream
 * or, in that mode, returns the mode symbol itself.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
  [System.Serializable()]
  public class QuasiquoteClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Matches an argument list of exactly one element and binds SymbolValue to it; for example (x)
    /// gives a frame with Value = x, while () or (x y) give the empty stream. The frame itself is
    /// returned as the Flowable result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolValue, exp.car));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Body for id 3: applies the function bound to SymbolPlusKeyword to the list (Value One), then
    /// passes that result, wrapped in a one-element list, to the function bound to
    /// SymbolSimplifyArithmeticExpression.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.SymbolSimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.SymbolPlusKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolValue).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomLiterals.OneAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    
    /// <summary>
    /// Matches lists of two or more elements; for (a b c d), Value = a, Value2 = b, and the rest (c
    /// d) goes to BindSegment. A list of zero or one element returns the empty stream at the first
    /// or second check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      bool temp = false;
      temp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      if (!temp)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolValue, exp.car));
        exp = exp.cdr;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      temp = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      if (!temp)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolValue2, exp.car));
        exp = exp.cdr;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // Here exp is whatever follows the second element, possibly nil, so (a b) binds S1 to a
      // segment over nil.
      return BindSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds SymbolS1 to a SegmentAtom wrapping exp and returns the extended frame; the iseg
    /// argument is not read.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    
    /// <summary>
    /// Body for id 2. It applies the SymbolGetLength function to (Value). It also applies that
    /// function to Value2 consed onto S1 appended to nil, and passes that result, appended to nil,
    /// to the SymbolSegment function. Finally it applies the SymbolConsSegment function to the list
    /// of those two results.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQuasiPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.SymbolConsSegment).apply(env.lookupVariable(SymbolCatalog.SymbolGetLength).apply(env.lookupVariable(SymbolCatalog.SymbolValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolGetLength).apply(env.lookupVariable(SymbolCatalog.SymbolValue2).crossCons(env.lookupVariable(SymbolCatalog.SymbolS1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// Body for id 1, reached only when the argument list is empty; applies the SymbolSegment
    /// function to the empty list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyListResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.SymbolSegment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
    }
    
    /// <summary>
    /// Same one-element check as BindSingleElement, but it binds nothing here and hands the sole
    /// element on to FlatmapTemplate with an empty frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return FlatmapTemplate(exp.car, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapTemplate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfe = null;
      // MatchUnquoteFunctor reassigns only its own parameter, so exp here is still the whole
      // element, and that is what gets bound below.
      wfe = MatchUnquoteFunctor(exp, cframe, env, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _outTmp = wfe;

		// Label 0 makes call route each matched frame to BindValue with state {exp, env, globals},
		// in that order, which call reads back by index.
		QuasiquoteClosure __tmp1 = this; int __tmp2 = 0; object[] __tmp3 = new object[]{exp,env,globals}; return _outTmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__tmp1, __tmp2, __tmp3));
    }
    
    /// <summary>
    /// Adds SymbolExpression bound to the whole matched form; reached through call with label 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolExpression, exp));
      return cframe;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnquoteFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The check result replaces exp, and a null result counts as no match; a non-null result is
      // cast to Compound so that its cdr, the operands, can be tested.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.SymbolRangeKeyword)) != null)
      {
        return CheckLengthTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Accepts exactly two operands and returns the frame unchanged. The two cdr steps change only
    /// the local exp and add no bindings. Any other count gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLengthTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 2)
      {
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Body for id 0: returns the value bound to SymbolExpression, which is the matched form
    /// itself, for example (range-form a b) comes back as is.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.SymbolExpression);
    }
    
    /// <summary>
    /// Continuation entry used by GenericInternalFunction; label chooses the step, state carries
    /// the values captured when the function was built, and arg is the stream element.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label)
      {
        case 2:
          // Labels 1 and 2 adjoin the head of arg to the closure's own env field and pass the
          // result through the shared static InternalFunction.addjoinresult, which is written just
          // before each read; state[0] holds globals.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          result = ExpandQuasiPair(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        case 1:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          result = LookupResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        case 0:
          // Label 0 receives a frame directly as arg, not a stream whose head is taken.
          result = BindValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
      }
      return result;
    }
    /// <summary>
    /// Selects which binder/body pair apply runs; getcopy carries it over to copies.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; only env reaches the base class.
    /// </summary>
    public QuasiquoteClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
      this.closureid = cid;
      
    }
    
    /// <summary>
    /// The exp argument acts as a mode flag and is tested only by reference against
    /// SymbolCallXOperator. An id outside 0 to 3 leaves both tmp and _out null, so null is
    /// returned.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _out = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
      switch (this.closureid) {
		  case 3:
		    tmp = BindSingleElement(args, env, globals);
		    if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		      _out = ExpandCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals); 
		    }
		    break;
		  // Outside the SymbolCallXOperator mode, only the head frame of the binder's result is
		  // used; in that mode, every frame is fed through label 2.
		  case 2:
		    tmp = BindTwoElements(args, env, globals);
		    if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		      if ((object)exp != (object)SymbolCatalog.SymbolCallXOperator)
		      {
		        _out = ExpandQuasiPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals); 
		      }
		      else
		      {
		        _out = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals})); 
		      }
		    }
		    break;
		  // Matches only an empty argument list; PairFrame.nil serves as the empty frame that is
		  // adjoined.
		  case 1:
		    if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		    {
		      tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
		      _out = EmptyListResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals); 
		    }
		    else
		    {
		      // Setting tmp to the empty stream sends any non-empty argument list to the failure
		      // handling below.
		      tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
		    }
		    break;
		  // Mirrors id 2, using ProcessSingleForm as the binder, LookupResult as the body and
		  // label 1 for the flatmapped path.
		  case 0:
		    tmp = ProcessSingleForm(args, env, globals);
		    if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		      if ((object)exp != (object)SymbolCatalog.SymbolCallXOperator)
		      {
		        _out = LookupResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals); 
		      }
		      else
		      {
		        _out = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals})); 
		      }
		    }
		    break;
		  
       }
      // Shared failure handling: every case signals a failed match by leaving tmp equal to the
      // empty stream.
      if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        if ((object)exp != (object)SymbolCatalog.SymbolCallXOperator)
        {
          _out = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
        }
        else
        {
          // This branch runs only when exp is SymbolCallXOperator, so the value returned is that
          // symbol whenever it is a SymbolAtom; otherwise OutOfTheLanguageException is thrown with
          // it.
          if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
          {
            _out = exp; 
          }
          else
          {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); 
          }
        }
      }
      return _out;
    }
    
    /// <summary>
    /// Copies keep the id but take the given environment; null is passed for globals because the
    /// constructor does not use it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new QuasiquoteClosure(closureid, env, null);
    }
  }
}
