    /*
     * Implements a family of pattern-matching closures, where closureid picks which of four
     * argument patterns apply tries and what it returns on a match. Each matcher builds an
     * immutable Frame of bindings starting from PairFrame.nil and returns either that frame or
     * KStream.theEmptyStream for no match, and apply adjoins the frame to the closure's
     * environment before running the body. Pattern 0 goes furthest: it applies the value bound to
     * Epair to the bound arguments, then scans the resulting segment for a pair whose key equals a
     * bound Subfield and returns the paired Type value. Work that must resume after a flatmap or a
     * lazy interleave is encoded as numeric labels that call dispatches back into this class. When
     * nothing matches, apply returns a symbol expression unchanged, returns an empty stream for
     * the Callxoperator marker, or throws.
     */
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    namespace Zenletia.VBUpgrade.Closures20
    {
      [Serializable()]
      public class QueryClosure : ClosureAtom
      {
        /// <summary>
        /// Matches an argument list of exactly two equal elements: the first is bound to X, then
        /// the second is compared with equalp against that binding. For args (a a) the result is
        /// the frame {X=a}; (a b), or a list of any other length, yields the empty stream.
        /// </summary>
        public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
        {
          bool conditional = exp.Length() == 2;
          Frame cframe = PairFrame.nil;
          if (conditional == true)
          {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
            exp = exp.cdr;
            if (!cframe.getBinding(UpgradeSymbols.X).firstValue().equalp(exp.car))
            {
              return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return cframe;
          }
          return KStream.theEmptyStream;
        }
        
        public Flowable ReturnTrue(Environment env, Globals globals)
        {
          return Globals.TRUE;
        }
        
        /// <summary>
        /// Does not reject any argument list: the whole list, even an empty one, is captured as one
        /// segment bound to Anything.
        /// </summary>
        public Flowable BeginBinding(Compound exp, Environment env, Globals globals)
        {
          Frame cframe = PairFrame.nil;
          return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Anything, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable ReturnFalse(Environment env, Globals globals)
        {
          return Globals.FALSE;
        }
        
        /// <summary>
        /// Matches a two-element list whose first element is exactly Compound.nil, tested by
        /// reference identity rather than equalp, and binds ElemName to the second. For (() v) this
        /// gives {ElemName=v}; a non-nil first element or another length gives the empty stream.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
          bool conditional = exp.Length() == 2;
          Frame cframe = PairFrame.nil;
          if (conditional == true)
          {
            // conditional is reused and now means the first element is not nil, which is the
            // failure case.
            conditional = !ReferenceEquals((object)exp.car, (object)Compound.nil);
            if (conditional == true)
            {
              return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.ElemName, exp.car));
            exp = exp.cdr;
            return cframe;
          }
          return KStream.theEmptyStream;
        }
        
        public Flowable ReturnNil(Environment env, Globals globals)
        {
          return Compound.nil;
        }
        
        /// <summary>
        /// Matches args shaped (segment x): the first element must be a SegmentAtom whose contents
        /// are bound to Elements, and flatmap hands each resulting frame to label 2 of call, which
        /// binds the only remaining element through BindLastElement. An empty argument list fails
        /// at once.
        /// </summary>
        public Flowable MatchHead(Compound exp, Environment env, Globals globals)
        {
          Frame cframe = PairFrame.nil;
          if (!ReferenceEquals((object)exp, (object)Compound.nil))
          {
            return MatchSegmentElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
          }
          return KStream.theEmptyStream;
        }
        
        public Flowable BindLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
          // Succeeds only when exp holds exactly one element; nil fails, and so does any list with
          // a second element.
          if (!(ReferenceEquals((object)exp, (object)Compound.nil) || !ReferenceEquals((object)exp.cdr, (object)Compound.nil)))
          {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.ElemName, exp.car));
            return cframe;
          }
          return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A first argument that is not a segment does not match; a segment atom is unwrapped to
        /// its underlying list.
        /// </summary>
        public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
          if (exp is SegmentAtom)
          {
            return MatchSegmentAll(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentAll(Compound exp, Frame cframe, Environment env, Globals globals)
        {
          return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          // The segment runs from exp to Compound.nil, so Elements covers the whole list.
          return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Elements, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
          return EvaluateBody(env, globals);
        }
        
        /// <summary>
        /// Builds the two-element list (ElemName value, Elements value) with crossCons, applies the
        /// closure bound to Epair to it and takes the head of the result. That head must itself be
        /// an Epair form; its first argument becomes Subfield and its last argument is searched for
        /// a matching pair. On a match the body returns that match's Type binding; if the shape is
        /// wrong or no pair matches, it returns Compound.nil.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
          Sexp result = env.lookupVariable(UpgradeSymbols.Epair).apply((env.lookupVariable(UpgradeSymbols.ElemName).crossCons(env.lookupVariable(UpgradeSymbols.Elements).crossCons((Flowable)Compound.nil))), null, globals).getHead();
          Flowable tempvar_write_count = null;
          Frame cframe = PairFrame.nil;
          if ((tempvar_write_count = MatchFunctorTail(result, cframe, env, globals)) != KStream.theEmptyStream)
          {
            // Only the first frame of the match stream is used; later alternatives from the
            // interleave are not consulted here.
            env = env.adjoin((Frame)tempvar_write_count.getHead());
            return env.lookupVariable(UpgradeSymbols.Type);
          }
          else
          {
            tempvar_write_count = PairFrame.nil;
            return Compound.nil;
          }
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression yields null unless exp is an Epair call; a non-null result is
        /// treated as the Compound form whose cdr holds the arguments.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)
          {
            return MatchArgumentPair(((Compound)exp).cdr, cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Expects exactly two arguments: the first, whatever it is, becomes Subfield, and the
        /// second must be the last element and is matched as a segment. For (k seg) this binds
        /// Subfield=k; (k) or (k seg extra) fail.
        /// </summary>
        public Flowable MatchArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
          if (!ReferenceEquals((object)exp, (object)Compound.nil))
          {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Subfield, exp.car));
            exp = exp.cdr;
          }
          else
          {
            return KStream.theEmptyStream;
          }
          
          if (!ReferenceEquals((object)exp, (object)Compound.nil) && ReferenceEquals((object)exp.cdr, (object)Compound.nil))
          {
            return MatchSegmentRest(exp.car, cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
          if (exp is SegmentAtom)
          {
            return MatchSegmentRestAll(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentRestAll(Compound exp, Frame cframe, Environment env, Globals globals)
        {
          return InterleaveMatches(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the segment list for the first element that is an Epair pair keyed by Subfield. S1
        /// is a SegmentAtom from iseg to the current position, widened after each failing element,
        /// so at a match it covers exactly the skipped prefix. Example: for (a b (Epair k t) c)
        /// with Subfield k, a and b fail and the third element matches, giving S1=(a b), Type=t and
        /// S2=(c). That match is interleaved with a promise (label 1) that restarts the search
        /// after the matched element.
        /// </summary>
        public Flowable InterleaveMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          // Keeps the frame without S1 so the lazy continuation can bind a fresh S1 of its own.
          Frame cframetmp = cframe;
          Flowable eachStepResult = null;
          SegmentAtom matchedSeg = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, (Flowable)matchedSeg));
          
          while (!ReferenceEquals((object)exp, (object)Compound.nil))
          {
            
            if (!ReferenceEquals((object)(eachStepResult = MatchRemaining(exp, cframe, env, globals)), (object)KStream.theEmptyStream))
            {
              return eachStepResult.interleave((Forzable)new GenericPromise(this, 1, new object[] {exp, iseg, cframetmp, env, globals}));
            }
            exp = exp.cdr;
            // Mutates the same SegmentAtom already stored in the S1 binding, so no new frame is
            // needed per step.
            matchedSeg.setEnd(exp);
          }
          // Reached only once the list is exhausted, where MatchRemaining on nil yields the empty
          // stream.
          return MatchRemaining(exp, cframe, env, globals);
        }
        
        public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
        {
          if (!ReferenceEquals((object)exp, (object)Compound.nil))
          {
            // Each frame from a successful pair match goes to label 0 of call with the tail after
            // the matched element, which is then bound as S2.
            return MatchFunctorHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
          }
          return KStream.theEmptyStream;
        }
        
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
          return BindSegmentValue(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          // S2 runs from exp to Compound.nil, so this step does not reject any tail, even an empty
          // one.
          return cframe = cframe.addBinding(new Binding(UpgradeSymbols.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)
          {
            return MatchPairBinding(((Compound)exp).cdr, cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The pair must have exactly two arguments, the first equalp to the Subfield bound
        /// earlier; the second becomes Type. Another arity or a different key fails.
        /// </summary>
        public Flowable MatchPairBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
          if (exp.Length() == 2)
          {
            if (!cframe.getBinding(UpgradeSymbols.Subfield).firstValue().equalp(exp.car))
            {
              return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, exp.car));
            exp = exp.cdr;
            return cframe;
          }
          return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Resumes suspended work by label: state holds the values captured when the
        /// GenericInternalFunction or GenericPromise was built, in the same order, and arg is the
        /// frame being continued with. Label 0 comes from MatchRemaining, 1 from InterleaveMatches,
        /// 2 from MatchHead, 3 and 4 from apply; an unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
          Flowable globalResult = null;
          switch (label)
          {
            case 4 :
              // Labels 3 and 4 adjoin to the closure's own env field rather than a captured
              // environment, and use the static InternalFunction.addjoinresult as scratch, so that
              // value is shared with every other user of the field.
              InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              globalResult = ReturnFalse(InternalFunction.addjoinresult, (Globals)state[0]);
              break;
            case 3 :
              InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              globalResult = Evaluate(InternalFunction.addjoinresult, (Globals)state[0]);
              break;
            case 2 :
              globalResult = BindLastElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
              break;
            case 1 :
              // Resumes the scan one element past the previous match, with the frame saved before
              // S1 was bound.
              globalResult = InterleaveMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
              break;
            case 0 :
              globalResult = MatchSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
              break;
          }
          return globalResult;
        }
        
        /// <summary>
        /// Selects the pattern and body apply uses, 0 to 3 as in its switch; any other value leaves
        /// apply's result null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The environment goes to the base class, where apply and call read it as env.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : base(env)
        {
          this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the matcher chosen by closureid on args; on a match the head frame is adjoined to
        /// env and the body runs. exp acts as a mode flag: when it is the Callxoperator symbol, ids
        /// 0 and 2 run their body once per frame through flatmap (labels 3 and 4) instead of on the
        /// head alone.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
          Flowable globalResult = null;
          Flowable tempvar_write_count = null;
          switch (closureid)
          {
            case 3 :
              if (!ReferenceEquals((object)(tempvar_write_count = MatchSingleBinding(args, env, globals)), (object)KStream.theEmptyStream))
              {
                globalResult = ReturnTrue(env.adjoin((Frame)tempvar_write_count.getHead()), globals);
              }
              break;
            case 2 :
              if (!ReferenceEquals((object)(tempvar_write_count = BeginBinding(args, env, globals)), (object)KStream.theEmptyStream))
              {
                if (!ReferenceEquals((object)exp, (object)UpgradeSymbols.Callxoperator))
                {
                  globalResult = ReturnFalse(env.adjoin((Frame)tempvar_write_count.getHead()), globals);
                }
                else
                {
                  globalResult = tempvar_write_count.flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[] {globals}));
                }
              }
              break;
            case 1 :
              if (!ReferenceEquals((object)(tempvar_write_count = BindSingleValue(args, env, globals)), (object)KStream.theEmptyStream))
              {
                globalResult = ReturnNil(env.adjoin((Frame)tempvar_write_count.getHead()), globals);
              }
              break;
            case 0 :
              if (!ReferenceEquals((object)(tempvar_write_count = MatchHead(args, env, globals)), (object)KStream.theEmptyStream))
              {
                if (!ReferenceEquals((object)exp, (object)UpgradeSymbols.Callxoperator))
                {
                  globalResult = Evaluate(env.adjoin((Frame)tempvar_write_count.getHead()), globals);
                }
                else
                {
                  globalResult = tempvar_write_count.flatmap((InternalFunction)new GenericInternalFunction(this, 3, new object[] {globals}));
                }
              }
              break;
          }
          // No-match handling: in Callxoperator mode the empty stream is returned; otherwise a
          // symbol exp is returned unchanged and anything else raises OutOfTheLanguageException.
          if (ReferenceEquals((object)tempvar_write_count, (object)KStream.theEmptyStream))
          {
            if (ReferenceEquals((object)exp, (object)UpgradeSymbols.Callxoperator))
            {
              globalResult = KStream.theEmptyStream;
            }
            else
            {
              if ((exp is SymbolAtom))
              {
                globalResult = exp;
              }
              else
              {
                throw new OutOfTheLanguageException(exp);
              }
            }
          }
          return globalResult;
        }
        
        
        /// <summary>
        /// Builds a closure of the same kind bound to another environment; globals is passed as
        /// null, which the constructor does not read.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
          return new QueryClosure(closureid, env, null);
          
        }
      }
      
    }
