/*
 * Turns the expression passed to a closure into an output term, by matching it against fixed
 * shapes and then calling closures that are looked up in the environment. apply picks one of four
 * rule sets by closureid and binds the single argument to z1228431. The matching Resolve…Core
 * method then tries two shapes in a fixed order. Each shape matcher walks the expression with
 * wfeFunctorCheckExpression and returns either a Frame of bindings or KStream.theEmptyStream, and
 * the first frame found is adjoined to the environment before the output is built. Shapes with
 * several arguments chain matchers through flatmap and GenericInternalFunction, whose numeric
 * label routes back through call to the right Bind method. Some branches add variables with
 * defineVariable that later steps look up, so their order of steps matters.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
    /// <summary>
    /// A ClosureAtom whose behaviour is fixed by closureid and whose captured env supplies every
    /// closure and flag the rules look up. Every matcher signals failure by returning the shared
    /// KStream.theEmptyStream, and every caller tests for it with reference equality, so a matcher
    /// must return that exact object and not some other empty stream.
    /// </summary>
    [Serializable()]
    public class LogicClosure : ClosureAtom
    {

        /// <summary>
        /// Used by closureid 3. It succeeds only for an argument list of exactly one item. For
        /// example, (E) gives a fresh frame {z1228431: E}, while () or (E F) give the empty stream,
        /// which sends apply to its fallback. The frame starts from PairFrame.nil, so it holds only
        /// this one binding.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame enew = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                enew = enew.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)exp.car));
                return enew;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Entry point for closureid 3. env must already hold z1228431, which apply arranges by
        /// adjoining the frame from BindSingleArgument.
        /// </summary>
        public Flowable ResolveFirstGoal(Environment env, Globals globals)
        {
            return ResolveFirstGoalCore(env, globals);
        }

        public Flowable ResolveFirstGoalCore(Environment env, Globals globals)
        {
            // getHead takes the bound value out of the Flowable it is stored as, giving the
            // expression to match.
            Sexp expr = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable opt = null;
            Frame cframe = PairFrame.nil;
            // First shape: z1228417(X, z1228619(StyleMemberName)), with X bound to z1228365. Each
            // attempt starts from the empty PairFrame.nil, so bindings from a failed shape never
            // leak into the next one.
            if (!((opt = ExpandFourthGoal(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                // The matched frame is adjoined so that the lookups of z1228365 below find X.
                env = env.adjoin((Frame)opt.getHead());
                // m228622 receives a two-item list. The first item is the emitter (m228558 over
                // z1228559) applied to [helper call, CommandButtonHelperInstanceName,
                // StyleMemberName, X, FALSE]. The helper call is m228560 over z1228561 applied to
                // the cached CommandButtonHelperTypeName list. The second item is z1228623 applied
                // to the cached AppearanceTypeName list. Each ReservedCompoundNN field is filled
                // on first use and reused after that.
                return env.lookupVariable(SymbolRegistry.m228622).apply(MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559)).apply(MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ReservedCompound94 != null ? VbPropertyNames.ReservedCompound94 : VbPropertyNames.ReservedCompound94 = new Compound(VbPropertyNames.CommandButtonHelperTypeName, Compound.nil), (Flowable)null, globals).crossCons(VbPropertyNames.CommandButtonHelperInstanceName.crossCons(VbPropertyNames.StyleMemberName.crossCons(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Globals.FALSE.crossCons(Compound.nil))))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply(VbPropertyNames.ReservedCompound87 != null ? VbPropertyNames.ReservedCompound87 : VbPropertyNames.ReservedCompound87 = new Compound(VbPropertyNames.AppearanceTypeName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }
            else
            {
                // Second shape: m228438(z1228417(X, z1228619(StyleMemberName)), V), giving
                // {z1228365: X, m228414: V}.
                if (!((opt = ExpandFirstGoal(expr, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)opt.getHead());
                    // Same five items as the first shape, plus a sixth, z1228401 applied to [V],
                    // and the emitter's result is returned directly, without the m228622 wrapper.
                    return MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559)).apply(MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ReservedCompound94 != null ? VbPropertyNames.ReservedCompound94 : VbPropertyNames.ReservedCompound94 = new Compound(VbPropertyNames.CommandButtonHelperTypeName, Compound.nil), (Flowable)null, globals).crossCons(VbPropertyNames.CommandButtonHelperInstanceName.crossCons(VbPropertyNames.StyleMemberName.crossCons(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.m228414).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)))))), (Flowable)null, globals);
                }
                else
                {
                    opt = PairFrame.nil;
                    // Neither shape matched. Compound.nil is returned, and apply passes it on
                    // unchanged, because apply's fallback runs only when the argument binding
                    // itself fails.
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Checks that the outer functor is m228438. On a match the cast to Compound is made on the
        /// value the check returned, and cdr skips the functor to reach the argument list.
        /// </summary>
        public Flowable ExpandFirstGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null)
            {
                return ExpandFirstGoalList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must match ExpandSecondGoal. The frame it yields is handed, through
        /// flatmap and label 7, to BindSecondArgument together with the remaining arguments
        /// exp.cdr. So a two-stage match such as m228438(z1228417(b, z1228619(StyleMemberName)), v)
        /// ends as {z1228365: b, m228414: v}.
        /// </summary>
        public Flowable ExpandFirstGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return ExpandSecondGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
            }
            else
            {
                // An empty argument list cannot supply the inner z1228417 term.
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Reached through call label 7. cframe is the frame from the first argument, so it already
        /// holds z1228365 and is extended rather than replaced. The remaining list must hold
        /// exactly one item: (v) binds m228414 to v, while () or (v w) fail.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Matches the inner z1228417 term of the wrapped Style shape.
        /// </summary>
        public Flowable ExpandSecondGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
            {
                return ExpandSecondGoalList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first argument to z1228365, then requires exactly one more argument, which
        /// must be a z1228619 term.
        /// </summary>
        public Flowable ExpandSecondGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // For example, the argument list (b, z1228619(…)) leaves a one-item cdr and goes on.
            // The list (b) leaves nil and fails, and so does (b, c, d), whose cdr is two items
            // long.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return ExpandThirdGoal(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Matches the z1228619 term that closes the Style shape.
        /// </summary>
        public Flowable ExpandThirdGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null)
            {
                return ExpandThirdGoalList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandThirdGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the argument list is exactly (StyleMemberName), compared with
            // equalp. It binds nothing new, so the incoming frame is returned as the success
            // value.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(VbPropertyNames.StyleMemberName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Outer matcher of the first Style shape. It checks the same functor as ExpandSecondGoal
        /// but is called directly on the whole expression, not on a wrapped argument.
        /// </summary>
        public Flowable ExpandFourthGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
            {
                return ExpandFourthGoalList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same rules as ExpandSecondGoalList: X goes to z1228365, and exactly one further argument
        /// must follow.
        /// </summary>
        public Flowable ExpandFourthGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return ExpandFifthGoal(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires the trailing z1228619 term of the plain Style shape.
        /// </summary>
        public Flowable ExpandFifthGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null)
            {
                return ExpandFifthGoalList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same test as ExpandThirdGoalList: the single argument must be equalp to StyleMemberName,
        /// and the frame passes through unchanged.
        /// </summary>
        public Flowable ExpandFifthGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(VbPropertyNames.StyleMemberName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Argument binder for closureid 2, with the same one-item rule as BindSingleArgument, also
        /// binding z1228431.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame enew = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                enew = enew.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)exp.car));
                return enew;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Entry point for closureid 2, whose output member is DownPictureMemberName.
        /// </summary>
        public Flowable ResolveSecondForm(Environment env, Globals globals)
        {
            return ResolveSecondFormCore(env, globals);
        }

        /// <summary>
        /// Tries z1228417(X, Y) first, then m228438(z1228417(X, Y), V). The plain shape wins
        /// whenever the outer functor is z1228417.
        /// </summary>
        public Flowable ResolveSecondFormCore(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable opt = null;
            Frame cframe = PairFrame.nil;
            // ExpandSecondFormHead accepts exactly two arguments and binds them to z1228365 and
            // m228414.
            if (!((opt = ExpandSecondFormHead(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)opt.getHead());
                // The emitter and the helper builder are the values of m228558 and m228560 taken
                // through MUtils.the_sexecuting with the looked-up z1228559 and z1228561.
                Flowable fb = MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559));
                Flowable fa = MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561));
                // The emitted list is [helper call on the CommandButtonHelperTypeName list,
                // CommandButtonHelperInstanceName, DownPictureMemberName, X, FALSE].
                return fb.apply(fa.apply(VbPropertyNames.ReservedCompound94 != null ? VbPropertyNames.ReservedCompound94 : VbPropertyNames.ReservedCompound94 = new Compound(VbPropertyNames.CommandButtonHelperTypeName, Compound.nil), (Flowable)null, globals).crossCons(VbPropertyNames.CommandButtonHelperInstanceName.crossCons(VbPropertyNames.DownPictureMemberName.crossCons(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Globals.FALSE.crossCons(Compound.nil))))), (Flowable)null, globals);
            }
            else
            {
                // Wrapped shape: m228438(z1228417(X, Y), V), giving {z1228365: X, z1228567: Y,
                // m228414: V}.
                if (!((opt = ExpandCleanupHead(expr, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)opt.getHead());
                    // m228460 comes from the enclosing environment, not from the match. Any value
                    // other than the Globals.FALSE object, compared by reference, selects
                    // ResolveWithCleanup.
                    if (env.lookupVariable(SymbolRegistry.m228460).getHead() != Globals.FALSE)
                    {
                        // That path builds the sixth emitted item from m228576 and
                        // DownPictureSuffix instead of from V.
                        return ResolveWithCleanup(env, globals);
                    }
                    else
                    {
                        // Sixth item: z1228501 applied to [m228572 on the cached ImageTypeName
                        // list, V], placed after the same five items as the plain shape.
                        return MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559)).apply(MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ReservedCompound94 != null ? VbPropertyNames.ReservedCompound94 : VbPropertyNames.ReservedCompound94 = new Compound(VbPropertyNames.CommandButtonHelperTypeName, Compound.nil), (Flowable)null, globals).crossCons(VbPropertyNames.CommandButtonHelperInstanceName.crossCons(VbPropertyNames.DownPictureMemberName.crossCons(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m228572).apply(VbPropertyNames.ReservedCompound93 != null ? VbPropertyNames.ReservedCompound93 : VbPropertyNames.ReservedCompound93 = new Compound(VbPropertyNames.ImageTypeName, Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228414).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)))))), (Flowable)null, globals);
                    }
                }
                else
                {
                    opt = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Builds the wrapped DownPicture output when m228460 is set. It depends on env already
        /// holding X under z1228365 from the matched frame.
        /// </summary>
        public Flowable ResolveWithCleanup(Environment env, Globals globals)
        {
            // m228576 is defined as m228418 applied to [the_sexecuting(m228394, z1228395) applied
            // to [X]]. This must happen before the pictureValue step, which looks m228576 up.
            // forceAllSolutions is called on what defineVariable returns.
            env.defineVariable(SymbolRegistry.m228576, env.lookupVariable(SymbolRegistry.m228418).apply(MUtils.the_sexecuting(SymbolRegistry.m228394, env.lookupVariable(SymbolRegistry.z1228395)).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            // Each local names one item of the emitted list, so the final call reads in list
            // order.
            Flowable emitter = MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559));
            Flowable helperBuilder = MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561));
            Flowable helperCall = helperBuilder.apply(VbPropertyNames.ReservedCompound94 != null ? VbPropertyNames.ReservedCompound94 : VbPropertyNames.ReservedCompound94 = new Compound(VbPropertyNames.CommandButtonHelperTypeName, Compound.nil), (Flowable)null, globals);
            Flowable instanceName = VbPropertyNames.CommandButtonHelperInstanceName;
            Flowable memberName = VbPropertyNames.DownPictureMemberName;
            Flowable control = env.lookupVariable(SymbolRegistry.z1228365);
            Flowable pictureValue;
            // pictureValue is z1228399 applied to three items: m228402 on the CTypeFunctionName
            // list; then z1228399 applied to [m228400 on (m228402 on ResourcesName, m228402 on
            // GetObjectMemberName), z1228583 on (m228576, DownPictureSuffix)]; then m228402 on the
            // ImageTypeName list.
            pictureValue = env.lookupVariable(SymbolRegistry.z1228399).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound92 != null ? VbPropertyNames.ReservedCompound92 : VbPropertyNames.ReservedCompound92 = new Compound(VbPropertyNames.CTypeFunctionName, Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228399).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound91 != null ? VbPropertyNames.ReservedCompound91 : VbPropertyNames.ReservedCompound91 = new Compound(VbPropertyNames.ResourcesName, Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound90 != null ? VbPropertyNames.ReservedCompound90 : VbPropertyNames.ReservedCompound90 = new Compound(VbPropertyNames.GetObjectMemberName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228583).apply(env.lookupVariable(SymbolRegistry.m228576).crossCons(VbPropertyNames.DownPictureSuffix.crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound93 != null ? VbPropertyNames.ReservedCompound93 : VbPropertyNames.ReservedCompound93 = new Compound(VbPropertyNames.ImageTypeName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals);
            // The emitted list has six items: helperCall, instanceName, memberName, control, FALSE
            // and pictureValue, in that order.
            return emitter.apply(helperCall.crossCons(instanceName.crossCons(memberName.crossCons(control.crossCons(Globals.FALSE.crossCons(pictureValue.crossCons(Compound.nil)))))), (Flowable)null, globals);
        }

        /// <summary>
        /// Outer matcher of the wrapped DownPicture shape: the functor must be m228438.
        /// </summary>
        public Flowable ExpandCleanupHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null)
            {
                return ExpandCleanupArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandCleanupArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The first argument must match ExpandThirdArgHead. Its frame and the remaining
                // arguments then go to BindThirdArgument through label 6.
                return ExpandThirdArgHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Reached through call label 6. The remaining list must be exactly one item, which is
        /// bound to m228414 in the frame that already holds X and Y.
        /// </summary>
        public Flowable BindThirdArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Matches the inner z1228417 term of the wrapped DownPicture shape.
        /// </summary>
        public Flowable ExpandThirdArgHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
            {
                return ExpandThirdArgList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandThirdArgList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For example, (b, c) gives {z1228365: b, z1228567:
            // c}, while (b) or (b, c, d) give the empty stream. The inner z1228567 binding keeps Y
            // apart from the outer V in m228414.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228567, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        public Flowable ExpandSecondFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
            {
                return ExpandSecondFormArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Plain-shape version: the second argument goes to m228414 rather than z1228567, because
        /// this shape has no outer V.
        /// </summary>
        public Flowable ExpandSecondFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Argument binder for closureid 1, with the same one-item rule, also binding z1228431.
        /// </summary>
        public Flowable BindFourthArgument(Compound exp, Environment env, Globals globals)
        {
            Frame enew = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                enew = enew.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)exp.car));
                return enew;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Entry point for closureid 1, whose output member is DisabledPictureMemberName.
        /// </summary>
        public Flowable ResolveThirdForm(Environment env, Globals globals)
        {
            return ResolveThirdFormCore(env, globals);
        }

        /// <summary>
        /// Works like ResolveSecondFormCore, but every emitted list names
        /// DisabledPictureMemberName, and the resource path uses DisabledPictureSuffix.
        /// </summary>
        public Flowable ResolveThirdFormCore(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable opt = null;
            Frame cframe = PairFrame.nil;
            // Plain shape z1228417(X, Y), matched by ExpandThirdFormHead.
            if (!((opt = ExpandThirdFormHead(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)opt.getHead());
                return MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559)).apply(MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ReservedCompound94 != null ? VbPropertyNames.ReservedCompound94 : VbPropertyNames.ReservedCompound94 = new Compound(VbPropertyNames.CommandButtonHelperTypeName, Compound.nil), (Flowable)null, globals).crossCons(VbPropertyNames.CommandButtonHelperInstanceName.crossCons(VbPropertyNames.DisabledPictureMemberName.crossCons(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Globals.FALSE.crossCons(Compound.nil))))), (Flowable)null, globals);
            }
            else
            {
                // Wrapped shape m228438(z1228417(X, Y), V), matched by ExpandSeventhFormHead.
                if (!((opt = ExpandSeventhFormHead(expr, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)opt.getHead());
                    // The same m228460 test decides between the resource-based picture and V.
                    if (env.lookupVariable(SymbolRegistry.m228460).getHead() != Globals.FALSE)
                    {
                        return ResolveWithCleanupB(env, globals);
                    }
                    else
                    {
                        // Sixth item: z1228501 on [m228572 on the ImageTypeName list, V], as in
                        // the DownPicture rule.
                        return MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559)).apply(MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ReservedCompound94 != null ? VbPropertyNames.ReservedCompound94 : VbPropertyNames.ReservedCompound94 = new Compound(VbPropertyNames.CommandButtonHelperTypeName, Compound.nil), (Flowable)null, globals).crossCons(VbPropertyNames.CommandButtonHelperInstanceName.crossCons(VbPropertyNames.DisabledPictureMemberName.crossCons(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m228572).apply(VbPropertyNames.ReservedCompound93 != null ? VbPropertyNames.ReservedCompound93 : VbPropertyNames.ReservedCompound93 = new Compound(VbPropertyNames.ImageTypeName, Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228414).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)))))), (Flowable)null, globals);
                    }
                }
                else
                {
                    opt = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Mirrors ResolveWithCleanup step for step, including defining m228576 first, but with
        /// DisabledPictureMemberName and DisabledPictureSuffix.
        /// </summary>
        public Flowable ResolveWithCleanupB(Environment env, Globals globals)
        {
            // Must run before the pictureValue line, which reads m228576 through z1228583.
            env.defineVariable(SymbolRegistry.m228576, env.lookupVariable(SymbolRegistry.m228418).apply(MUtils.the_sexecuting(SymbolRegistry.m228394, env.lookupVariable(SymbolRegistry.z1228395)).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            Flowable emitter = MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559));
            Flowable helperBuilder = MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561));
            Flowable helperCall = helperBuilder.apply(VbPropertyNames.ReservedCompound94 != null ? VbPropertyNames.ReservedCompound94 : VbPropertyNames.ReservedCompound94 = new Compound(VbPropertyNames.CommandButtonHelperTypeName, Compound.nil), (Flowable)null, globals);
            Flowable instanceName = VbPropertyNames.CommandButtonHelperInstanceName;
            Flowable memberName = VbPropertyNames.DisabledPictureMemberName;
            Flowable control = env.lookupVariable(SymbolRegistry.z1228365);
            Flowable pictureValue;
            pictureValue = env.lookupVariable(SymbolRegistry.z1228399).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound92 != null ? VbPropertyNames.ReservedCompound92 : VbPropertyNames.ReservedCompound92 = new Compound(VbPropertyNames.CTypeFunctionName, Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228399).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound91 != null ? VbPropertyNames.ReservedCompound91 : VbPropertyNames.ReservedCompound91 = new Compound(VbPropertyNames.ResourcesName, Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound90 != null ? VbPropertyNames.ReservedCompound90 : VbPropertyNames.ReservedCompound90 = new Compound(VbPropertyNames.GetObjectMemberName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228583).apply(env.lookupVariable(SymbolRegistry.m228576).crossCons(VbPropertyNames.DisabledPictureSuffix.crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound93 != null ? VbPropertyNames.ReservedCompound93 : VbPropertyNames.ReservedCompound93 = new Compound(VbPropertyNames.ImageTypeName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals);
            // Emits the same six-item list layout as ResolveWithCleanup.
            return emitter.apply(helperCall.crossCons(instanceName.crossCons(memberName.crossCons(control.crossCons(Globals.FALSE.crossCons(pictureValue.crossCons(Compound.nil)))))), (Flowable)null, globals);
        }

        /// <summary>
        /// Outer matcher of the wrapped DisabledPicture shape: the functor must be m228438.
        /// </summary>
        public Flowable ExpandSeventhFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null)
            {
                return ExpandSixthFormArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandSixthFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The first argument is matched by ExpandSixthFormHead, and label 5 then binds the
                // remaining single argument through BindSixthArgument.
                return ExpandSixthFormHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Reached through call label 5. It requires exactly one remaining argument and binds it to
        /// m228414.
        /// </summary>
        public Flowable BindSixthArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        public Flowable ExpandSixthFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
            {
                return ExpandSixthFormList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two arguments: X goes to z1228365 and Y to z1228567. Any other count fails.
        /// </summary>
        public Flowable ExpandSixthFormList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228567, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        public Flowable ExpandThirdFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
            {
                return ExpandThirdFormArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two arguments, bound to z1228365 and m228414, for the plain DisabledPicture
        /// shape.
        /// </summary>
        public Flowable ExpandThirdFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Argument binder for closureid 0, with the same one-item rule, also binding z1228431.
        /// </summary>
        public Flowable BindFifthArgument(Compound exp, Environment env, Globals globals)
        {
            Frame enew = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                enew = enew.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)exp.car));
                return enew;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Entry point for closureid 0, which works on AcceptButtonMemberName and related values
        /// instead of emitting a helper call.
        /// </summary>
        public Flowable ResolveFourthForm(Environment env, Globals globals)
        {
            return ResolveFourthFormCore(env, globals);
        }

        public Flowable ResolveFourthFormCore(Environment env, Globals globals)
        {
            // Both shapes here also bind the whole matched expression to z1228471, so later steps
            // can pass it on intact.
            Sexp expr = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable opt = null;
            Frame cframe = PairFrame.nil;
            // First shape: z1228417(X, Y), giving {z1228365: X, m228414: Y, z1228471: the whole
            // expression}.
            if (!((opt = ExpandFourthFormHead(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)opt.getHead());
                // m228484 comes from the environment, and any value other than the Globals.FALSE
                // object counts as set.
                if (env.lookupVariable(SymbolRegistry.m228484).getHead() != Globals.FALSE)
                {
                    // Two-stage call: z1228481 is applied to the cached DefaultMemberName list,
                    // and its result is then applied to [the whole expression].
                    return env.lookupVariable(SymbolRegistry.z1228481).apply(VbPropertyNames.ReservedCompound95 != null ? VbPropertyNames.ReservedCompound95 : VbPropertyNames.ReservedCompound95 = new Compound(VbPropertyNames.DefaultMemberName, Compound.nil), (Flowable)null, globals).apply(env.lookupVariable(SymbolRegistry.z1228471).crossCons(Compound.nil), (Flowable)null, globals);
                }
                else
                {
                    // Otherwise m228476 gets two pairs: m228400 on [z1228401 of X, m228402 on the
                    // EqualsOperatorName list], and m228400 on [z1228389 of X, m228402 on the
                    // AcceptButtonMemberName list].
                    return env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound99 != null ? VbPropertyNames.ReservedCompound99 : VbPropertyNames.ReservedCompound99 = new Compound(VbPropertyNames.EqualsOperatorName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228389).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound96 != null ? VbPropertyNames.ReservedCompound96 : VbPropertyNames.ReservedCompound96 = new Compound(VbPropertyNames.AcceptButtonMemberName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
                }
            }
            else
            {
                // Second shape: m228438(z1228417(X, Y), C), giving {z1228365: X, m228414: Y,
                // z1228453: C, z1228471: the whole expression}.
                if (!((opt = ExpandNegationTest(expr, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)opt.getHead());
                    return DefineResultVariable(env, globals);
                }
                else
                {
                    opt = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Chooses the output for the wrapped closureid 0 shape from the flags m228460 and m228484
        /// and from tests on the value z1228495. It falls back to DefineNegationVariables when no
        /// earlier case applies.
        /// </summary>
        public Flowable DefineResultVariable(Environment env, Globals globals)
        {
            // z1228495 is set to m228496 applied to [C] before any branch, because the m228408 and
            // m228516 tests below all read it.
            env.defineVariable(SymbolRegistry.z1228495, env.lookupVariable(SymbolRegistry.m228496).apply(env.lookupVariable(SymbolRegistry.z1228453).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            Flowable retval;
            if (env.lookupVariable(SymbolRegistry.m228460).getHead() != Globals.FALSE)
            {
                // With m228460 set, m228408 on [z1228495, TRUE] is tested. If it is not FALSE,
                // m228484 then picks between z1228517 and a z1228439 call.
                if (env.lookupVariable(SymbolRegistry.m228408).apply(env.lookupVariable(SymbolRegistry.z1228495).crossCons(Globals.TRUE.crossCons(Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE)
                {
                    if (env.lookupVariable(SymbolRegistry.m228484).getHead() != Globals.FALSE)
                    {
                        // z1228517 is called with an empty argument list.
                        retval = env.lookupVariable(SymbolRegistry.z1228517).apply(Compound.nil, (Flowable)null, globals);
                    }
                    else
                    {
                        // z1228439 on [m228400 on (z1228405 of no arguments, m228402 on
                        // AcceptButtonMemberName), z1228401 of X].
                        retval = env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228405).apply(Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound96 != null ? VbPropertyNames.ReservedCompound96 : VbPropertyNames.ReservedCompound96 = new Compound(VbPropertyNames.AcceptButtonMemberName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
                    }
                }
                else
                {
                    // With m228460 set but the TRUE test failing, the result is also z1228517 with
                    // no arguments.
                    retval = env.lookupVariable(SymbolRegistry.z1228517).apply(Compound.nil, (Flowable)null, globals);
                }
            }
            else if (env.lookupVariable(SymbolRegistry.m228484).getHead() != Globals.FALSE)
            {
                // Same two-stage DefaultMemberName call as the first branch of
                // ResolveFourthFormCore, applied to the whole expression in z1228471.
                retval = env.lookupVariable(SymbolRegistry.z1228481).apply(VbPropertyNames.ReservedCompound95 != null ? VbPropertyNames.ReservedCompound95 : VbPropertyNames.ReservedCompound95 = new Compound(VbPropertyNames.DefaultMemberName, Compound.nil), (Flowable)null, globals).apply(env.lookupVariable(SymbolRegistry.z1228471).crossCons(Compound.nil), (Flowable)null, globals);
            }
            else if (env.lookupVariable(SymbolRegistry.m228408).apply(env.lookupVariable(SymbolRegistry.z1228495).crossCons(Globals.TRUE.crossCons(Compound.nil)), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 4, env, globals)).getHead() != Globals.FALSE)
            {
                // Reached when the test before it is not FALSE: m228408 on [z1228495, TRUE],
                // passed through label 4 (ReduceConditionFlow). For example, if that test gives
                // FALSE, m228516 of z1228495 is not FALSE and m228408 against ZeroValue gives
                // FALSE, the reduced value is TRUE and this branch runs. The z1228439 call here
                // uses z1228389 of X rather than z1228405.
                retval = env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228389).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound96 != null ? VbPropertyNames.ReservedCompound96 : VbPropertyNames.ReservedCompound96 = new Compound(VbPropertyNames.AcceptButtonMemberName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }
            else
            {
                // Every flag and test failed, so the longer path defines the helper variables and
                // ends in ResolveNegation.
                retval = DefineNegationVariables(env, globals);
            }

            return retval;
        }

        /// <summary>
        /// Reached through call label 4 on the result of m228408 on [z1228495, TRUE]. A value other
        /// than FALSE is returned unchanged. FALSE is replaced by a second test on z1228495, so
        /// overall the condition is the first test OR (m228516 of z1228495 AND NOT m228408 of
        /// z1228495 against ZeroValue).
        /// </summary>
        public Flowable ReduceConditionFlow(Sexp arg, Environment env, Globals globals)
        {
            // A symbolic value cannot be decided here, so this throws UnknownErrorException
            // instead of returning a stream.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }

            // Reference comparison with the Globals.FALSE object; any other value, including other
            // false-looking atoms, passes through as true.
            if (arg == Globals.FALSE)
            {
                Flowable result;
                if (env.lookupVariable(SymbolRegistry.m228516).apply(env.lookupVariable(SymbolRegistry.z1228495).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE)
                {
                    // When m228516 holds, the result is FALSE if z1228495 tests equal to ZeroValue
                    // under m228408, and TRUE otherwise.
                    if (env.lookupVariable(SymbolRegistry.m228408).apply(env.lookupVariable(SymbolRegistry.z1228495).crossCons(VbPropertyNames.ZeroValue.crossCons(Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE)
                    {
                        result = Globals.FALSE;
                    }
                    else
                    {
                        result = Globals.TRUE;
                    }

                }
                else
                {
                    // When m228516 is FALSE, the second test fails outright.
                    result = Globals.FALSE;
                }

                // The chosen constant goes through label 3, ReduceCondition, which applies the
                // same symbolic and FALSE rules to it.
                return result.flatmap(new GenericInternalFunction(this, 3, env, globals));
            }
            else
            {
                return arg;
            }

        }

        /// <summary>
        /// Returns FALSE for the Globals.FALSE object and any other non-symbolic value unchanged. A
        /// symbolic value throws, as in ReduceConditionFlow.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }

        }

        /// <summary>
        /// Defines five values in order, since each later one reads earlier ones: m228498 =
        /// z1228401 of X; z1228499 = z1228389 of X; m228500 = z1228501 on [m228502 of nothing, C];
        /// and then the two built from them below.
        /// </summary>
        public Flowable DefineNegationVariables(Environment env, Globals globals)
        {
            env.defineVariable(SymbolRegistry.m228498, env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            env.defineVariable(SymbolRegistry.z1228499, env.lookupVariable(SymbolRegistry.z1228389).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            env.defineVariable(SymbolRegistry.m228500, env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m228502).apply(Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228453).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            // z1228503 is m228476 on [m228400 on (m228498, EqualsOperatorName), m228400 on
            // (z1228499, AcceptButtonMemberName)]. It needs m228498 and z1228499 from the lines
            // above.
            env.defineVariable(SymbolRegistry.z1228503, env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228498).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound99 != null ? VbPropertyNames.ReservedCompound99 : VbPropertyNames.ReservedCompound99 = new Compound(VbPropertyNames.EqualsOperatorName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228499).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound96 != null ? VbPropertyNames.ReservedCompound96 : VbPropertyNames.ReservedCompound96 = new Compound(VbPropertyNames.AcceptButtonMemberName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            // m228504 is z1228505 on [z1228439 on (m228400 on (z1228499, AcceptButtonMemberName),
            // m228506 of nothing)].
            env.defineVariable(SymbolRegistry.m228504, env.lookupVariable(SymbolRegistry.z1228505).apply(env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228499).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound96 != null ? VbPropertyNames.ReservedCompound96 : VbPropertyNames.ReservedCompound96 = new Compound(VbPropertyNames.AcceptButtonMemberName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228506).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            // z1228507 is applied to the DefaultMemberName list only for its effect; its result is
            // forced and then dropped.
            env.lookupVariable(SymbolRegistry.z1228507).apply(VbPropertyNames.ReservedCompound95 != null ? VbPropertyNames.ReservedCompound95 : VbPropertyNames.ReservedCompound95 = new Compound(VbPropertyNames.DefaultMemberName, Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // ResolveNegation reads m228500, z1228503 and m228504, so it must come after the
            // definitions above.
            return ResolveNegation(env, globals);
        }

        /// <summary>
        /// Picks the final z1228511 call depending on whether m228500 equals FALSE.
        /// </summary>
        public Flowable ResolveNegation(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolRegistry.m228500).getHead();
            Flowable opt = null;
            // CheckNotFalse yields a frame only when m228500 is equalp to FALSE; any other value
            // gives the empty stream and the else branch.
            if (!((opt = CheckNotFalse(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)opt.getHead());
                // With m228500 equal to FALSE, z1228511 gets just [z1228503, m228504].
                return env.lookupVariable(SymbolRegistry.z1228511).apply(env.lookupVariable(SymbolRegistry.z1228503).crossCons(env.lookupVariable(SymbolRegistry.m228504).crossCons(Compound.nil)), (Flowable)null, globals);
            }
            else
            {
                opt = PairFrame.nil;
                // Adjoins the head of PairFrame.nil, which holds no bindings, so lookups below see
                // the same variables as before.
                env = env.adjoin((Frame)opt.getHead());
                // Otherwise z1228511 gets three items: m228500; z1228505 on [z1228439 on (m228400
                // on (z1228499, AcceptButtonMemberName), m228498)]; and m228512 on [z1228503,
                // m228504].
                return env.lookupVariable(SymbolRegistry.z1228511).apply(env.lookupVariable(SymbolRegistry.m228500).crossCons(env.lookupVariable(SymbolRegistry.z1228505).apply(env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228499).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound96 != null ? VbPropertyNames.ReservedCompound96 : VbPropertyNames.ReservedCompound96 = new Compound(VbPropertyNames.AcceptButtonMemberName, Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228498).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228512).apply(env.lookupVariable(SymbolRegistry.z1228503).crossCons(env.lookupVariable(SymbolRegistry.m228504).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals);
            }
        }

        /// <summary>
        /// Despite its name, it succeeds, returning cframe unchanged, only when expr is equalp to
        /// Globals.FALSE, and fails for every other value.
        /// </summary>
        public Flowable CheckNotFalse(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(Globals.FALSE))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Matches the wrapped shape with ExpandNegationHead. Label 2 then adds the whole
        /// expression exp to each frame found, under z1228471.
        /// </summary>
        public Flowable ExpandNegationTest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable opt = null;
            opt = ExpandNegationHead(exp, cframe, env, globals);
            return opt.flatmap(new GenericInternalFunction(this, 2, exp, env, globals));
        }

        /// <summary>
        /// Reached through call label 2. It binds z1228471 to the whole expression carried in
        /// state[0], not to any part of it.
        /// </summary>
        public Flowable BindNegatedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228471, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Outer matcher of the wrapped closureid 0 shape: the functor must be m228438.
        /// </summary>
        public Flowable ExpandNegationHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null)
            {
                return ExpandNegationArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandNegationArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The first argument goes to ExpandConditionHead. Label 1 then binds the single
                // remaining argument C through BindConditionArgument.
                return ExpandConditionHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Reached through call label 1. It requires exactly one remaining argument and binds it to
        /// z1228453, where DefineResultVariable and DefineNegationVariables read it.
        /// </summary>
        public Flowable BindConditionArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228453, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Matches the inner z1228417 term of the wrapped closureid 0 shape.
        /// </summary>
        public Flowable ExpandConditionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
            {
                return ExpandConditionArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandConditionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments, bound to z1228365 and m228414. For example, (b) or (b, c, d)
            // fail.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Matches z1228417(X, Y) with ExpandFourthFormGoal. Label 0 then adds the whole expression
        /// under z1228471.
        /// </summary>
        public Flowable ExpandFourthFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable opt = null;
            opt = ExpandFourthFormGoal(exp, cframe, env, globals);
            return opt.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
        }

        /// <summary>
        /// Reached through call label 0 and does the same as BindNegatedValue, for the plain shape.
        /// </summary>
        public Flowable BindCurrentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228471, (Flowable)exp));
            return cframe;
        }

        public Flowable ExpandFourthFormGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null)
            {
                return ExpandFourthFormArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two arguments, bound to z1228365 and m228414, for the plain closureid 0 shape.
        /// </summary>
        public Flowable ExpandFourthFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Continuation dispatcher used by GenericInternalFunction: label chooses the method, and
        /// state holds the values captured when the function was built. For labels 0, 1, 2, 5, 6
        /// and 7, state is [expression or rest, env, globals] and arg is the frame from the
        /// previous match. For labels 3 and 4, state is [env, globals] and arg is the value to
        /// reduce.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable x = null;
            switch (label)
            {
                case 7: x = BindSecondArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 6: x = BindThirdArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 5: x = BindSixthArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 4: x = ReduceConditionFlow((Sexp)arg, (Environment)state[0], (Globals)state[1]); break;
                case 3: x = ReduceCondition((Sexp)arg, (Environment)state[0], (Globals)state[1]); break;
                case 2: x = BindNegatedValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 1: x = BindConditionArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
                case 0: x = BindCurrentValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            }

            // A label outside 0–7 leaves x null.
            return x;
        }

        /// <summary>
        /// Selects the rule set in apply: 3 for Style, 2 for DownPicture, 1 for DisabledPicture and
        /// 0 for the AcceptButton rules.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base as env, which every rule later reads from.
        /// The globals parameter is not stored.
        /// </summary>
        public LogicClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds the single argument and runs the chosen rule set. A closureid outside 0–3 leaves
        /// both opt and retval null, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable opt = null;
            switch (closureid)
            {
                case 3:
                    {
                        opt = BindSingleArgument(args, env, globals);
                        if (!(opt == KStream.theEmptyStream))
                        {
                            // The new frame is adjoined, not merged, so the rule sees z1228431 and
                            // the captured environment together.
                            retval = ResolveFirstGoal(env.adjoin((Frame)opt.getHead()), globals);
                        }

                        break;
                    }
                case 2:
                    {
                        opt = BindFirstArgument(args, env, globals);
                        if (!(opt == KStream.theEmptyStream))
                        {
                            retval = ResolveSecondForm(env.adjoin((Frame)opt.getHead()), globals);
                        }

                        break;
                    }
                case 1:
                    {
                        opt = BindFourthArgument(args, env, globals);
                        if (!(opt == KStream.theEmptyStream))
                        {
                            retval = ResolveThirdForm(env.adjoin((Frame)opt.getHead()), globals);
                        }

                        break;
                    }
                case 0:
                    {
                        opt = BindFifthArgument(args, env, globals);
                        if (!(opt == KStream.theEmptyStream))
                        {
                            retval = ResolveFourthForm(env.adjoin((Frame)opt.getHead()), globals);
                        }

                        break;
                    }
            }

            // Reached only when the argument binding failed, that is when args was not exactly one
            // item, and not when a rule found no shape.
            if (opt == KStream.theEmptyStream)
            {
                // When exp is the z1228387 symbol itself, the result is the empty stream.
                if (exp == SymbolRegistry.z1228387)
                {
                    retval = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {
                    // A non-symbol exp cannot be handled, so OutOfTheLanguageException is thrown
                    // with it.
                    throw new OutOfTheLanguageException(exp);
                }

            }

            return retval;
        }

        /// <summary>
        /// Copies keep closureid but capture the given environment, and globals is passed as null.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new LogicClosure(closureid, env, null);
        }
    }
}
