/*
 * Implements a pattern-matching closure whose closureid picks one of four rules. For the chosen
 * rule, apply runs a matcher on the argument list, which gives a frame of bindings or the empty
 * stream, then evaluates that rule's body in the closure environment adjoined with a matched
 * frame. Rule 3 splits a string operand at a dot into S1 and S2, keeps splits that pass a suffix
 * guard, and rebuilds a name; rule 2 binds Name under a similar guard; rule 1 binds TypeName and
 * Rest; rule 0 binds Type after a type test. When exp is Callxoperator, the body runs over every
 * frame through call, whose labels resume the split search, filter frames by guard results and run
 * bodies.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    [System.Serializable]
    public class QueryClosure11 : ClosureAtom
    {
        /// <summary>
        /// Matcher for rule 3: the argument list must hold exactly one element, which is passed on
        /// with an empty frame; any other length yields the empty stream.
        /// </summary>
        public Flowable EvaluateFirst (Compound exp, Environment env, Globals globals) 
        { 
            Frame cframe = PairFrame.nil;
            // The test is true only for a one-element list, because both nil and a list with a
            // second cell are rejected.
            if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
                return EvaluateChecked(exp.car,cframe,env,globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when the functor check against ConstructorKeyword returns a non-null
        /// expression; that result is cast to Compound and its cdr is matched by EvaluateBody.
        /// </summary>
        public Flowable EvaluateChecked (Sexp exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ConstructorKeyword)))
            {
            return EvaluateBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateBody (Compound exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            // The constructor form must carry exactly one operand. Each frame produced from it is
            // then filtered by label 5 of call, which keeps only frames whose guard from
            // EvaluateNotPredicate is not FALSE.
            if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
                return EvaluateGoalExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new object[]{env,globals}));
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for rule 3, evaluated in an environment that already binds S1. It returns FALSE
        /// when CoclassSufixStr equals EmptyString; otherwise it returns EndsWithQuery applied to
        /// CoclassSufixStr and the string built from the S1 segment.
        /// </summary>
        public Flowable EvaluateNotPredicate (Environment env, Globals globals) 
        { 
        Flowable notResult;
        if(env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.CoclassSufixStr).crossCons(KnownNameAtoms.EmptyString.crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)
  notResult = Globals.FALSE;
  else notResult = Globals.TRUE;

  // notResult is the negation of EqualQuery's head, so for an empty suffix the guard fails at once
  // and EndsWithQuery is not called.
  if(notResult.getHead()==Globals.FALSE)
  return Globals.FALSE;

  return env.lookupVariable(SymbolAtoms.EndsWithQuery).apply(env.lookupVariable(SymbolAtoms.CoclassSufixStr).crossCons(env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);

        }

        public Flowable EvaluateGoalExpression (Sexp exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            return EvaluateStringGoal(exp,cframe,env,globals);
        }

        public Flowable EvaluateStringGoal (Sexp exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            // A non-string operand makes rule 3 fail; a string is turned into a list of its
            // characters so the segment search can walk it cell by cell.
            if (exp is StringAtom)
            {
            return EvaluateCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateCharList (Compound exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            return EvaluateSegment(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Searches for the next split point in the character list, starting at exp. S1 is bound to
        /// a segment from iseg up to the current cell, and the loop moves that end one cell at a
        /// time until EvaluateTail finds a dot there. For "a.b.c" the first frame has S1 = "a" and
        /// S2 = "b.c"; the label 3 promise later resumes past that dot and yields S1 = "a.b", S2 =
        /// "c".
        /// </summary>
        public Flowable EvaluateSegment (Compound exp, Compound iseg, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            // The frame without S1 is kept so that a resumed search adds a fresh S1 binding
            // instead of stacking on this one.
            Frame savedcframe = cframe;
            Flowable result = null;
            // The segment starts empty, with iseg and exp at the same cell, and setEnd below
            // widens it in place; the S1 binding refers to this same object, so it follows each
            // widening.
            SegmentAtom seg = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1,seg));
            while (exp!=Compound.nil)
            {
            if (!((result = EvaluateTail(exp,cframe,env,globals)) == KStream.theEmptyStream))
            {
            // Returning here stops further setEnd calls on this segment, so the frame just found
            // keeps its S1 extent; later splits come from the interleaved promise, which builds a
            // new segment.
            return result.interleave(new GenericPromise(this,3,new object[]{exp,iseg,savedcframe,env,globals}));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
            }
            // After the loop exp is nil, so this call yields the empty stream when no dot was
            // found.
            return EvaluateTail(exp,cframe,env,globals);
        }

        public Flowable EvaluateTail (Compound exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            // Matches only when the current cell holds DotChar; the dot itself is skipped, so S2
            // starts just after it.
            if (!(exp==Compound.nil||!exp.car.equalp(KnownNameAtoms.DotChar)))
            {
            exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindSegment(exp,exp,cframe,env,globals);
        }

        public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe,  
                      Environment env, Globals globals) 
        { 
         // S2 takes every remaining character up to the end of the list, so any later dots stay
         // inside S2.
         return cframe.addBinding(new Binding(SymbolAtoms.S2,new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Body of rule 3. S1Str is defined as the string form of S1, and forceAllSolutions is
        /// called on it before the lookups below. The result is GetDefaultValue of a
        /// ConstructorKeyword call on Substring of S1Str from 0 to (length of S1Str minus length of
        /// CoclassSufixStr), appended with the string of a dot followed by S2. For example, an
        /// S1Str of length 9 and a suffix of length 5 give Substring the arguments 0 and 4.
        /// </summary>
        public Flowable EvaluateQuery (Environment env, Globals globals) 
        { 
        ((Sexp)env.defineVariable(SymbolAtoms.S1Str,env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
          return env.lookupVariable(SymbolAtoms.GetDefaultValue).apply(env.lookupVariable(SymbolAtoms.ConstructorKeyword).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.Substring).apply(env.lookupVariable(SymbolAtoms.S1Str).crossCons(KnownNameAtoms.ZeroValue.crossCons(env.lookupVariable(SymbolAtoms.Minus).apply(env.lookupVariable(SymbolAtoms.StringLength).apply(env.lookupVariable(SymbolAtoms.S1Str).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.StringLength).apply(env.lookupVariable(SymbolAtoms.CoclassSufixStr).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolAtoms.String).apply(KnownNameAtoms.DotChar.crossCons(env.lookupVariable(SymbolAtoms.S2).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
        }

        /// <summary>
        /// Matcher for rule 2: it uses the same one-element and ConstructorKeyword checks as rule
        /// 3, but binds the single operand to Name and checks it with ResolveMatch.
        /// </summary>
        public Flowable EvaluateHeadCall (Compound exp, Environment env, Globals globals) 
        { 
            Frame cframe = PairFrame.nil;
            if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
                return EvaluateCheckedCdr(exp.car,cframe,env,globals);
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateCheckedCdr (Sexp exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ConstructorKeyword)))
            {
            return EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateArguments (Compound exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            // The operand list must have exactly one element; its binding frame goes straight to
            // ResolveMatch.
            if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
                return ResolveMatch(BindArgument(exp.car,cframe,env,globals),env,globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Keeps matchresult only if CheckMatch, run with that frame adjoined to env, is not FALSE.
        /// A multi-valued guard is flatmapped through label 1 of call, which returns the frame for
        /// each non-FALSE value; an empty guard or a single FALSE yields the empty stream.
        /// </summary>
        public Flowable ResolveMatch (Flowable matchresult, Environment env, Globals globals) 
        { 

        if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
        Flowable value000=null;

        value000 = CheckMatch(env.adjoin((Frame)(Sexp)matchresult),globals);
        if(value000==KStream.theEmptyStream)return KStream.theEmptyStream;
        if(!value000.isSingletonStream())return value000.flatmap(new GenericInternalFunction(this,1,new object[]{matchresult}));
        if(value000!=Globals.FALSE) return matchresult;  
        return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for rule 2, the same as EvaluateNotPredicate except that EndsWithQuery receives
        /// the Name binding itself rather than a string built from S1.
        /// </summary>
        public Flowable CheckMatch (Environment env, Globals globals) 
        { 
        Flowable notResult;
        if(env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.CoclassSufixStr).crossCons(KnownNameAtoms.EmptyString.crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)
  notResult = Globals.FALSE;
  else notResult = Globals.TRUE;

  if(notResult.getHead()==Globals.FALSE)
  return Globals.FALSE;

  return env.lookupVariable(SymbolAtoms.EndsWithQuery).apply(env.lookupVariable(SymbolAtoms.CoclassSufixStr).crossCons(env.lookupVariable(SymbolAtoms.Name).crossCons(Compound.nil)),null,globals);

        }

        public Flowable BindArgument (Sexp exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
         return cframe.addBinding(new Binding(SymbolAtoms.Name,exp));
        }

        /// <summary>
        /// Body of rule 2: applies NothingKeyword to an empty argument list.
        /// </summary>
        public Flowable EvaluateEmptyCall (Environment env, Globals globals) 
        { 
          return env.lookupVariable(SymbolAtoms.NothingKeyword).apply(Compound.nil,null,globals);
        }

        /// <summary>
        /// Matcher for rule 1: needs a one-element argument list that passes the ConstructorKeyword
        /// check and has at least one operand.
        /// </summary>
        public Flowable EvaluateSingleArgument (Compound exp, Environment env, Globals globals) 
        { 
            Frame cframe = PairFrame.nil;
            if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
                return EvaluateCheckedArgs(exp.car,cframe,env,globals);
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateCheckedArgs (Sexp exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ConstructorKeyword)))
            {
            return EvaluateArgumentList(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateArgumentList (Compound exp, Frame cframe,  
                      Environment env, Globals globals) 
        { 
            // An empty operand list fails; otherwise the first operand becomes TypeName and the
            // remaining cells are matched next.
            if (!(exp==Compound.nil))
            {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeName,exp.car));
            exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindRest(exp,exp,cframe,env,globals);
        }

        public Flowable BindRest (Compound exp, Compound iseg, Frame cframe,  
                      Environment env, Globals globals) 
        { 
         // Rest is a segment over all operands after the first, ending at nil, so it may be empty.
         return cframe.addBinding(new Binding(SymbolAtoms.Rest,new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Body of rule 1: applies PretranslatedExpKeyword to a PercentCall whose two arguments are
        /// PercentId of the one-element list holding DefaultKeyword and PercentParam of PercentId
        /// of TypeName.
        /// </summary>
        public Flowable EvaluateAppendCall (Environment env, Globals globals) 
        { 
        Flowable pretranslatedExp = env.lookupVariable(SymbolAtoms.PretranslatedExpKeyword);
        Flowable percentCall = env.lookupVariable(SymbolAtoms.PercentCall);
        Flowable percentId = env.lookupVariable(SymbolAtoms.PercentId);
        Compound defaultArgs;
        // The (DefaultKeyword) list is built on first use and cached in
        // KnownNameAtoms.ReservedCompound15, so every later call from any instance reuses that
        // same Compound.
        if (KnownNameAtoms.ReservedCompound15 != null) defaultArgs = KnownNameAtoms.ReservedCompound15;
        else
        {
        defaultArgs = new Compound(KnownNameAtoms.DefaultKeyword,Compound.nil);
        KnownNameAtoms.ReservedCompound15 = defaultArgs;
        }

        return pretranslatedExp.apply(percentCall.apply(percentId.apply(defaultArgs,null,globals).crossCons(env.lookupVariable(SymbolAtoms.PercentParam).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.TypeName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
        }

        /// <summary>
        /// Matcher for rule 0, with no constructor form: the single argument is bound to Type only
        /// when AMHelper.isType accepts it as RConstructorType, and any other shape gives the empty
        /// stream.
        /// </summary>
        public Flowable BindFirstArgument (Compound exp, Environment env, Globals globals) 
        { 
            Frame cframe = PairFrame.nil;
            if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
            {
            if (AMHelper.isType(SymbolAtoms.RConstructorType,exp.car,env,globals))
            {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Type,exp.car));
            return cframe;
            }
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateSubsequentCall (Environment env, Globals globals) 
        { 

        // Body of rule 0: GetDefaultValue applied to the result of RescueToAmpersand on Type.
        return env.lookupVariable(SymbolAtoms.GetDefaultValue).apply(env.lookupVariable(SymbolAtoms.RescueToAmpersand).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);

        }

        /// <summary>
        /// Continuation entry for GenericInternalFunction and GenericPromise: label picks the step,
        /// and state holds the values captured when the step was created. Labels 0, 2 and 6 adjoin
        /// the head of arg to the closure environment and run the body of rule 1, 2 or 3 with the
        /// Globals in state[0]. Each of these first stores that environment in the shared static
        /// InternalFunction.addjoinresult.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
        Flowable result = null;
        switch(label){
        case 6:
	 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	result = EvaluateQuery(InternalFunction.addjoinresult,(Globals) state[0]);
	break;
	case 5:
	 Flowable matchresult = null;
	 // Label 5 receives one frame of rule 3 and applies its guard; when the guard gives more than
	 // one value, label 4 handles each of them.
	 matchresult = EvaluateNotPredicate(((Environment) state[0]).adjoin((Frame)arg),(Globals) state[1]);

        if(matchresult==KStream.theEmptyStream)result =  KStream.theEmptyStream;
        else if(!matchresult.isSingletonStream())result =  matchresult.flatmap(new GenericInternalFunction(this,4,new object[]{arg}));
        else{if(matchresult!=Globals.FALSE) return arg;  result =  KStream.theEmptyStream;}
	break;
	case 4:
	 // Labels 4 and 1 turn each guard value into either the captured frame or nothing, which
	 // filters the frames for rules 3 and 2.
	 if(arg!=Globals.FALSE) result = (Flowable) state[0]; 
               else return KStream.theEmptyStream;
	break;
	case 3:
	 // Label 3 resumes the dot search one cell past the last dot found, reusing the original start
	 // and the frame without S1.
	 result = EvaluateSegment(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
	break;
	case 2:
	 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	result = EvaluateEmptyCall(InternalFunction.addjoinresult,(Globals) state[0]);
	break;
	case 1:
	 if(arg!=Globals.FALSE) result = (Flowable) state[0]; 
               else return KStream.theEmptyStream;
	break;
	case 0:
	 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	result = EvaluateAppendCall(InternalFunction.addjoinresult,(Globals) state[0]);
	break;
        }
        return result;
        }

        /// <summary>
        /// Selects the rule that apply runs: 3, 2, 1 or 0.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base and cid selects the rule; the globals argument is not stored.
        /// </summary>
        public QueryClosure11 (int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }  

        /// <summary>
        /// exp decides how a match is used: when it is Callxoperator, the body is flatmapped over
        /// every frame the matcher yields; otherwise only the first frame's body is evaluated.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) 
        {
             Flowable value000=null;
             Flowable result = null;
               switch(closureid){
           case 3:  
                result = EvaluateFirst(args,env,globals);
                if (result!=KStream.theEmptyStream) 
                { 
                if( exp!=SymbolAtoms.Callxoperator)
                {
            value000 = EvaluateQuery(env.adjoin((Frame)result.getHead()),globals);
                }
                else value000 = result.flatmap(new GenericInternalFunction(this,6,new object[]{globals}));
                }
                break;
        case 2:  
                result = EvaluateHeadCall(args,env,globals);
                if (result!=KStream.theEmptyStream) 
                { 
                if( exp!=SymbolAtoms.Callxoperator)
                {
            value000 = EvaluateEmptyCall(env.adjoin((Frame)result.getHead()),globals);
                }
                else value000 = result.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
                }
                break;
        case 1:  
                result = EvaluateSingleArgument(args,env,globals);
                if (result!=KStream.theEmptyStream) 
                { 
                if( exp!=SymbolAtoms.Callxoperator)
                {
            value000 = EvaluateAppendCall(env.adjoin((Frame)result.getHead()),globals);
                }
                else value000 = result.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
                }
                break;
        case 0:  
                result = BindFirstArgument(args,env,globals);
                if (result!=KStream.theEmptyStream) 
                { 
            // Rule 0 yields one frame or none, so it evaluates its body directly whatever exp is.
            value000 = EvaluateSubsequentCall(env.adjoin((Frame)result.getHead()),globals);
                }
                break;
        }
                // On a failed match, a Callxoperator call gives the empty stream, a symbol exp is
                // returned unchanged, and any other exp raises OutOfTheLanguageException.
                if (result == KStream.theEmptyStream) 
                { 
            if (exp==SymbolAtoms.Callxoperator)
            {return KStream.theEmptyStream;}
            if ((exp is SymbolAtom)) {
                    return exp;
                }
                 else 
            {
            throw new OutOfTheLanguageException(exp);
            }
            }
            return value000;
        }
        /// <summary>
        /// Copies keep the rule number but bind to the given environment; Globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) { 
            return new QueryClosure11(closureid, env, null);
        }
    }
}
