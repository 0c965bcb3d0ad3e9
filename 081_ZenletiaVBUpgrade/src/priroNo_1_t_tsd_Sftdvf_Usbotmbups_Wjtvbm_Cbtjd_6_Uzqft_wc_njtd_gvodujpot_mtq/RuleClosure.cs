/*
 * Implements four rewrite rules as one closure, and closureid picks which rule apply runs. Each
 * rule first matches the argument list into a frame of bindings, returning KStream.theEmptyStream
 * when it does not match. It then evaluates its body in env adjoined with that frame, by looking
 * up and applying other closures named by SymbolAtoms. Rules 3 and 2 rebuild a parameter list and
 * add a member to a stored set. Rules 1 and 0 split a member list around a trailing segment and
 * merge the parts, with backtracking through promises and mapped functions that re-enter through
 * call with numeric labels. When matching fails, apply falls back on the kind of exp.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	[Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Selects which match and eval pair apply runs; values 0 to 3 are handled, and getcopy
        /// keeps this value when the closure is rebound to another environment.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only cid and env are kept; the globals argument is not stored.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
    
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
            Compound args, 
            Flowable exp, 
            Globals globals)
        {
            Flowable result = null;
    
            Flowable temp = null;
    
            // Each case pairs a matcher with an evaluator. A matcher returns theEmptyStream,
            // compared by reference, for no match; otherwise its head is the frame adjoined to env
            // for the body.
            switch (closureid) 
            {
                case 3:
                    temp = MatchParamsArgs(args,this.env,globals);
                    if (temp!=KStream.theEmptyStream) 
                    {
                        result = EvalParamsArgs(env.adjoin((Frame)temp.getHead()),globals);
                    }
                    break;
                case 2:
                    temp = MatchEnumArgs(args,this.env,globals);
                    if (temp!=KStream.theEmptyStream) 
                    {
                        result = EvalEnumArgs(env.adjoin((Frame)temp.getHead()),globals);
                    }
                    break;
                case 1:
                    temp = MatchMembersSegment(args,this.env,globals);
                    if (temp!=KStream.theEmptyStream) 
                    {
					    // When exp is CallXOperator, every frame the segment matcher can produce
					    // is evaluated through flatmap, re-entering call with label 2; otherwise
					    // only the first frame is used.
					    if (exp!=SymbolAtoms.CallXOperator) {
							result = EvalEnumsUnion(env.adjoin((Frame)temp.getHead()),globals);
						} else {
                    		result = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2, new object[] { globals }));
						}
                    }
                    break;
                case 0:
                    temp = MatchCurrentMembers(args,this.env,globals);
                    if (temp!=KStream.theEmptyStream) 
                    {
                        result = EvalCurrentMembers(env.adjoin((Frame)temp.getHead()),globals);
                    }
                    break;
            }

            // On a failed match, CallXOperator yields no solutions, a symbol exp is returned
            // unchanged, and any other exp is rejected with OutOfTheLanguageException.
            if (temp == KStream.theEmptyStream) 
            {
					    if (exp==SymbolAtoms.CallXOperator) {
							result = KStream.theEmptyStream;
						} else if (exp is SymbolAtom) {
							result = exp;				
						} else {
                       		throw new OutOfTheLanguageException(exp);
						}
            }
         
            return result;
        }

        /// <summary>
        /// Continuation entry for the GenericInternalFunction and GenericPromise objects created in
        /// this class; the label picks the step, and state holds the values captured at creation in
        /// the same order.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 2:
                    // Label 2 evaluates the union body for one frame from the segment matcher; the
                    // adjoined environment is also kept in the static
                    // InternalFunction.addjoinresult field.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = EvalEnumsUnion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    // Label 1 resumes the segment search one element past where the last match was
                    // found, starting from the frame saved before CurrentMembers was bound.
                    result = MatchMembersSegmentFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    // Label 0 receives a frame already holding FirstId and FirstValue and adds the
                    // Rest binding to it.
                    result = MatchRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Copies keep the rule id but bind to the given environment; passing null for globals is
        /// harmless because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
  
        /// <summary>
        /// Succeeds only for exactly three arguments, bound in order to Params, ArgumentsInfo and
        /// FunctionRef; any other count gives theEmptyStream.
        /// </summary>
        public Flowable MatchParamsArgs(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
    
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Params,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgumentsInfo,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.FunctionRef,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Rebuilds ParamsList in four steps, each reading the value the step before stored:
        /// flatten Params, relocate against ArgumentsInfo, fix optional default values unless
        /// GenerateCSharp is FALSE, then force argument types. forceAllSolutions makes each step
        /// finish before the next lookup of ParamsList, and the result of the last setVariable is
        /// returned.
        /// </summary>
        public Flowable EvalParamsArgs(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolAtoms.ParamsList, env.lookupVariable(SymbolAtoms.FlattenGeometricStructures).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            env.setVariable(SymbolAtoms.ParamsList, RelocateParams(env, globals)).forceAllSolutions();
            (env.lookupVariable(SymbolAtoms.GenerateCSharp).getHead()==Globals.FALSE?
                (Flowable)Globals.TRUE:
                env.setVariable(SymbolAtoms.ParamsList, env.lookupVariable(SymbolAtoms.FixOptionalDefaultValues).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(env.lookupVariable(SymbolAtoms.ParamsList).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            return env.setVariable(SymbolAtoms.ParamsList, env.lookupVariable(SymbolAtoms.ForceArgTypes).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(env.lookupVariable(SymbolAtoms.ParamsList).crossCons(Compound.nil)), (Flowable)null, globals));
        }

        /// <summary>
        /// Binds the whole expression to Result with no test, so it acts as the fallback case after
        /// MatchNil.
        /// </summary>
        public Flowable MatchResult(Sexp expr, Frame cframe, Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Result,(Flowable)expr));
            return cframe;
        }

        /// <summary>
        /// Matches only the empty list and adds no bindings.
        /// </summary>
        public Flowable MatchNil(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Calls RelocateArgs with the fixed flags TRUE and FALSE. A nil result means nothing was
        /// relocated, so ParamsList is returned; any other value is returned as the new list.
        /// </summary>
        public Flowable RelocateParams(Environment env, Globals globals)
        {
            // RelocateArgs receives four arguments: the current ParamsList, ArgumentsInfo, TRUE
            // and FALSE. Only the head of its result is kept.
            Sexp relocated = env.lookupVariable(SymbolAtoms.RelocateArgs).apply(env.lookupVariable(SymbolAtoms.ParamsList).crossCons(env.lookupVariable(SymbolAtoms.ArgumentsInfo).crossCons(((Sexp)Globals.TRUE).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)))), (Flowable)null, globals).getHead();

            Flowable result = null;
            result = this.MatchNil(relocated, PairFrame.nil, env, globals);
            if (result!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(SymbolAtoms.ParamsList);
            }

            result = this.MatchResult(relocated, PairFrame.nil, env, globals);
            if (result!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(SymbolAtoms.Result);
            }

            throw new OutOfTheLanguageException((Flowable)UpgradeConstants.MatchCaseKeyword);
        }

        /// <summary>
        /// Same shape as MatchParamsArgs: exactly three arguments, bound in order to EnumName,
        /// EnumMember and EnumHash.
        /// </summary>
        public Flowable MatchEnumArgs(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
    
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EnumName,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EnumMember,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EnumHash,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Reads the set stored under EnumName in EnumHash into Members. It adds EnumMember only if
        /// StubContainsMember reports it absent: AddEnumMemberSorted inserts it, and PutHash writes
        /// the new set back. If the member is already present, nothing is stored and nil is
        /// returned, so a repeated member leaves the set unchanged.
        /// </summary>
        public Flowable EvalEnumArgs(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolAtoms.Members, env.lookupVariable(SymbolAtoms.GetHash).apply(env.lookupVariable(SymbolAtoms.EnumName).crossCons(env.lookupVariable(SymbolAtoms.EnumHash).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.StubContainsMember).apply(env.lookupVariable(SymbolAtoms.EnumMember).crossCons(env.lookupVariable(SymbolAtoms.Members).crossCons(Compound.nil)), (Flowable)null, globals).getHead()==Globals.FALSE?
                env.lookupVariable(SymbolAtoms.PutHash).apply(env.lookupVariable(SymbolAtoms.EnumName).crossCons(env.lookupVariable(SymbolAtoms.EnumHash).crossCons(env.lookupVariable(SymbolAtoms.AddEnumMemberSorted).apply(env.lookupVariable(SymbolAtoms.EnumMember).crossCons(env.lookupVariable(SymbolAtoms.Members).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals):
                (Flowable)Compound.nil;
        }

        public Flowable MatchMembersSegment(Compound exp,Environment env,Globals globals)
        {
			Frame cframe = PairFrame.nil;
    
			// The whole list serves both as the start of the CurrentMembers segment and as the
			// first search position.
			return MatchMembersSegmentFrom(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Scans for an element that can serve as the trailing segment, while CurrentMembers is
        /// bound to a segment running from iseg up to exp. Because setEnd changes the SegmentAtom
        /// already bound in cframe, the binding grows as exp advances. Example: for (a b S), the
        /// checks at (a b S) and (b S) fail, CurrentMembers becomes (a b), and S is tried as the
        /// last element.
        /// </summary>
        public Flowable MatchMembersSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame c = cframe;
            Flowable result = null;

			var leftover = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.CurrentMembers, leftover));

            while (exp!=Compound.nil)
            {
                if ((result = MatchLastMember(exp,cframe,env,globals))!=KStream.theEmptyStream)
                {
                    // On a match, the result is interleaved with a lazy retry from exp.cdr (label
                    // 1) that starts from c, the frame without this CurrentMembers binding.
                    return result.interleave(new GenericPromise(this,1,new object[] { exp, iseg, c, env, globals }));
                }
                exp = exp.cdr;
                leftover.setEnd(exp);
            }

            // Reached with exp nil, either from an empty list or after the scan ends, where
            // MatchLastMember yields theEmptyStream.
            return MatchLastMember(exp,cframe,env,globals);
        }

        /// <summary>
        /// Succeeds only when exactly one element remains, and that element must then match as a
        /// segment atom.
        /// </summary>
        public Flowable MatchLastMember(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp!=Compound.nil)&&(exp.cdr==Compound.nil))
            {
                return MatchSegmentAtom(((Compound)exp).car, cframe, env, globals);
            }
            
			return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
		// Non-segment elements fail; a SegmentAtom is matched through the list of its items.
		if ((exp is SegmentAtom)) 
		{
            return this.MatchSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
        return KStream.theEmptyStream;
    }

        public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first item must be a PercentEquals form, and for each frame it yields, call
            // label 0 binds the remaining items as Rest. An empty segment fails.
            if (exp != Compound.nil)
            {
                return MatchPercentEquals(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
  
        public Flowable MatchRest(Compound exp,Frame cframe,Environment env,Globals globals)
        {
			return BindRest(exp,exp,cframe,env,globals);
        }

        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is a segment covering the entire remaining list up to nil. Example: items
			// ((PercentEquals id v) r1 r2) give FirstId id, FirstValue v and Rest (r1 r2).
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest,new SegmentAtom(exp, Compound.nil)));
		}

        public Flowable MatchPercentEquals(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // A non-null return from wfeFunctorCheckExpression is treated as a PercentEquals form,
            // and its cdr holds the operands.
            if (null!=(exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.PercentEquals)))
            {
                return MatchFirstIdValue(((Compound)exp).cdr,cframe,env,globals);
            }
            
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstIdValue(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Exactly two operands are required, bound to FirstId and FirstValue.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.FirstId,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.FirstValue,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
  
        public Flowable EvalEnumsUnion(Environment env, Globals globals)
        {
            // Rebuilds the matched item by applying PercentEquals to FirstId and FirstValue. It
            // passes that item, with CurrentMembers spliced after it through crossAppend, to
            // AddEnumMemberSorted, then unions the sorted result with Rest through
            // EnumsUnionSorted.
            return
                env.lookupVariable(SymbolAtoms.EnumsUnionSorted).apply(
                    env.lookupVariable(SymbolAtoms.AddEnumMemberSorted).apply(
                        env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.FirstId).crossCons(env.lookupVariable(SymbolAtoms.FirstValue).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.CurrentMembers).crossAppend(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossCons(Compound.nil)),
                    (Flowable)null, globals);
        }

        /// <summary>
        /// Matches exactly two arguments and binds the first to CurrentMembers. The second must be
        /// an empty SegmentAtom; a non-empty or non-segment second argument fails.
        /// </summary>
        public Flowable MatchCurrentMembers(Compound exp, Environment env, Globals globals)
        {
			Frame cframe = PairFrame.nil;

			if (exp.Length() == 2)
			{
                cframe = cframe.addBinding(new Binding(SymbolAtoms.CurrentMembers,(Flowable)exp.car));
                exp = exp.cdr;
                if ((exp.car is SegmentAtom)&&(((SegmentAtom)exp.car).isEmpty()))
                {
                    exp = exp.cdr;
                    return cframe;
				} else {
					return KStream.theEmptyStream;
                }
			}
			return KStream.theEmptyStream;
        }

        public Flowable EvalCurrentMembers(Environment env,Globals globals)
        {
            // Forces all solutions of the value bound to At and discards them, then returns
            // CurrentMembers unchanged.
            env.lookupVariable(SymbolAtoms.At).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.CurrentMembers);
        }

    }
}
