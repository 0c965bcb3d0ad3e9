/*
 * Implements four more rewrite rules, selected by `closureid`: the `IsSymbol` operator on two
 * operands, a member call on one object, and `AddressOf` and `Concat`, both of which take the
 * whole argument list. `apply` matches the args into a frame, adjoins it to the captured
 * environment and calls a builder, with the same no-match fallback as the arithmetic rules. For
 * the `AddressOf` and `Concat` rules, when `exp` is `CallXOperatorSymbol` the build is deferred.
 * The matched frames are flat-mapped through a `GenericInternalFunction` that calls back into
 * `call` with a label and the globals. `BuildMemberCall` reuses static lists kept on
 * `CachedCompounds`.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
	[System.Serializable]
	public class SpecialOperatorRules:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
        /// <summary>
        /// Requires exactly two elements, binding the first to `ASymbol` and the second to
        /// `BSymbol` for `BuildIs`. Shorter or longer lists give the empty stream.
        /// </summary>
        public Flowable MatchIsOperands(Compound exp, Environment env, Globals globals)
        {
            Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                args = args.addBinding(new Binding(Symbols.ASymbol, ((Flowable) (exp.car))));
                exp = exp.cdr;
                args = args.addBinding(new Binding(Symbols.BSymbol, ((Flowable) (exp.car))));
                exp = exp.cdr;
                return args;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
		
        /// <summary>
        /// Applies the `IsSymbol` operator to `(ResArrow(A), ResArrow(B))` in matched order.
        /// </summary>
        public Flowable BuildIs(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IsSymbol).apply(
                env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ASymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                    .crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.BSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                        .crossCons(((Flowable) (Compound.nil)))),
                ((Flowable) (null)), globals);
        }

        /// <summary>
        /// Accepts only a one-element list, binding that element to `ObjSymbol`. Both `()` and a
        /// list of two or more elements fail.
        /// </summary>
        public Flowable MatchObject(Compound exp, Environment env, Globals globals)
        {
            Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)
            {
                args = args.addBinding(new Binding(Symbols.ObjSymbol, ((Flowable) (exp.car))));
                return args;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds `Call(Dot(Id(target), Id(member)), Param(ResArrow(obj)))`, using the operators
        /// currently bound in the adjoined environment.
        /// </summary>
        public Flowable BuildMemberCall(Environment env, Globals globals)
        {
            Flowable callOperator = env.lookupVariable(Symbols.CallSymbol);
            Flowable dotOperator = env.lookupVariable(Symbols.DotSymbol);
            Flowable firstIdOperator = env.lookupVariable(Symbols.IdSymbol);
            // These lists live on `CachedCompounds`, not on this instance. Each is built on first
            // use and then reused by every later member call.
            if ((CachedCompounds.TargetList == null))
            {
                CachedCompounds.TargetList = new Compound(((Sexp) (CachedCompounds.TargetAtom)), ((Compound) (Compound.nil)));
            }
            // The target is the `IdSymbol` operator applied to a one-element list holding
            // `TargetAtom`.
            Flowable target = firstIdOperator.apply(((Compound) (CachedCompounds.TargetList)), ((Flowable) (null)), globals);
            // Looks up `IdSymbol` a second time to resolve the member name from `MemberList`.
            Flowable secondIdOperator = env.lookupVariable(Symbols.IdSymbol);
            if ((CachedCompounds.MemberList == null))
            {
                CachedCompounds.MemberList = new Compound(((Sexp) (CachedCompounds.MemberAtom)), ((Compound) (Compound.nil)));
            }
            // The outer `Call` receives two items. The first is the `Dot` result of target and
            // member. The second is the `ParamSymbol` operator applied to a one-element list
            // containing `ResArrow(obj)`.
            return callOperator.apply(
                dotOperator.apply(target.crossCons(secondIdOperator.apply(((Compound) (CachedCompounds.MemberList)), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals)
                    .crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(
                        env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ObjSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                            .crossCons(((Flowable) (Compound.nil))),
                        ((Flowable) (null)), globals)
                        .crossCons(((Flowable) (Compound.nil)))),
                ((Flowable) (null)), globals);
        }

        /// <summary>
        /// Has no length check or failing branch. Whatever args arrive, including an empty list,
        /// are bound to `ParamsSymbol` through `BindAddressOfParams`.
        /// </summary>
        public Flowable MatchAddressOfParams(Compound exp, Environment env, Globals globals)
        {
            Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindAddressOfParams(exp, exp, args, env, globals);
        }

        /// <summary>
        /// Wraps the whole `exp` list in a `SegmentAtom` with a nil tail, so every argument is
        /// bound together under `ParamsSymbol`. The assignment's value, the new frame, is what gets
        /// returned.
        /// </summary>
        public Flowable BindAddressOfParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.ParamsSymbol, ((Flowable) (new SegmentAtom(exp, ((Compound) (Compound.nil)))))));
        }

        /// <summary>
        /// Unlike the fixed-arity builders, this one joins the `ResArrow` result onto nil with
        /// `crossAppend`, not `crossCons`. The `AddressOfSymbol` operator therefore receives that
        /// result joined to the list, not wrapped as a single element.
        /// </summary>
        public Flowable BuildAddressOf(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.AddressOfSymbol).apply(
                env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ParamsSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                    .crossAppend(((Flowable) (Compound.nil))),
                ((Flowable) (null)), globals);
        }

        /// <summary>
        /// Behaves like `MatchAddressOfParams`, binding all args under `ParamsSymbol` for
        /// `BuildConcat`.
        /// </summary>
        public Flowable MatchConcatParams(Compound exp, Environment env, Globals globals)
        {
            Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindConcatParams(exp, exp, args, env, globals);
        }

        /// <summary>
        /// Wraps the entire argument list as one `SegmentAtom` bound to `ParamsSymbol`, and returns
        /// the extended frame.
        /// </summary>
        public Flowable BindConcatParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.ParamsSymbol, ((Flowable) (new SegmentAtom(exp, ((Compound) (Compound.nil)))))));
        }
        /// <summary>
        /// Applies the `ConcatSymbol` operator to the `crossAppend` of `ResArrow(params)` onto nil,
        /// mirroring `BuildAddressOf`.
        /// </summary>
        public Flowable BuildConcat(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.ConcatSymbol).apply(
                env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ParamsSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                    .crossAppend(((Flowable) (Compound.nil))),
                ((Flowable) (null)), globals);
        }

		/// <summary>
		/// Entry point for deferred builds made through `GenericInternalFunction`. `state[0]` holds
		/// the globals that `apply` packed. Each `arg` has its head adjoined to `env` and stored in
		/// the static `InternalFunction.addjoinresult` before the builder runs. Label 1 builds
		/// `AddressOf`, label 0 builds `Concat`, and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 1 : 
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = BuildAddressOf(InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
				
				case 0 : 
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = BuildConcat(InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Chooses the rule in `apply`: 3 is Is, 2 is member call, 1 is `AddressOf` and 0 is
		/// `Concat`.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Stores the environment through the base constructor, and `apply` and `call` both adjoin
		/// onto it. `globals` is not read here.
		/// </summary>
		public SpecialOperatorRules(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {  
			Flowable result = null;
			Flowable frames = null;
			
            switch (closureid)
            {
                case 3:
                    frames = MatchIsOperands(args, env, globals);
                    if ((frames != KStream.theEmptyStream))
                    {
                        result = BuildIs(env.adjoin(((Frame) (frames.getHead()))), globals);
                    }
                    break;
                case 2:
                    frames = MatchObject(args, env, globals);
                    if ((frames != KStream.theEmptyStream))
                    {
                        result = BuildMemberCall(env.adjoin(((Frame) (frames.getHead()))), globals);
                    }
                    break;
                case 1:
                    frames = MatchAddressOfParams(args, env, globals);
                    if ((frames != KStream.theEmptyStream))
                    {
                        // Without `CallXOperatorSymbol`, the build happens at once from the head
                        // frame only. With it, `flatmap` runs the build for each matched frame
                        // through `call`.
                        if ((exp != Symbols.CallXOperatorSymbol))
                        {
                            result = BuildAddressOf(env.adjoin(((Frame) (frames.getHead()))), globals);
                        }
                        else
                        {
                            Flowable matchedFrames = frames;
                            SpecialOperatorRules anon1 = this;
                            // This label must stay 1 so that `call` routes to `BuildAddressOf`.
                            int label = 1;
                            result = matchedFrames.flatmap(((InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (anon1)), label, new object[] { globals }))));
                        }
                    }
                    break;
                case 0:
                    frames = MatchConcatParams(args, env, globals);
                    if ((frames != KStream.theEmptyStream))
                    {
                        if ((exp != Symbols.CallXOperatorSymbol))
                        {
                            result = BuildConcat(env.adjoin(((Frame) (frames.getHead()))), globals);
                        }
                        else
                        {
                            Flowable matchedFrames = frames;
                            SpecialOperatorRules anon2 = this;
                            // This label must stay 0 so that `call` routes to `BuildConcat`.
                            int label = 0;
                            result = matchedFrames.flatmap(((InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (anon2)), label, new object[] { globals }))));
                        }
                    }
                    break;
            }
			// Applies the same fallback as the arithmetic rules. For example, `closureid` 3 with
			// one argument has length 1, so `frames` is the empty stream and `exp` decides between
			// the empty stream, returning `exp`, or throwing.
			if ((frames == KStream.theEmptyStream))
			{
				if ((exp == Symbols.CallXOperatorSymbol))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Rebuilds the rule with the same `closureid` over a new environment, so a copy runs the
		/// same match and build pair.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialOperatorRules(closureid, env, null);
		}
	}
}
