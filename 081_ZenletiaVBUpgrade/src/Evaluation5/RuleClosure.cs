/*
 * Implements four rule bodies of a pattern-rewriting language as one closure class. apply picks
 * the body by closureid, binds the argument list into a Frame, and runs the body in the closure's
 * environment extended with that frame. A failed match is KStream.theEmptyStream and a successful
 * one is a frame of variable bindings. Segment patterns scan a list, bind the part before the
 * matched element to Before and the rest to After, and defer later match positions through
 * GenericPromise. Continuations built with GenericInternalFunction or GenericPromise carry an
 * integer label and a state array, and call routes each label back to its method. Steps share
 * results through env.setVariable and env.defineVariable, so their order matters.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
    /// <summary>
    /// Closure whose behaviour is chosen by closureid (0 to 3). Each method returns a Flowable:
    /// either a stream of results, a single value, a Frame of bindings, or KStream.theEmptyStream
    /// to signal no match.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure: ClosureAtom {
        /// <summary>
        /// Body of closure 3, reached only when apply gets an empty argument list. It looks up
        /// ToRes in the environment and applies it to a one-element list whose element is nil.
        /// </summary>
        public Flowable ApplyToEmptyArgs (Environment env, Globals globals) {
            
            Flowable result = env.lookupVariable(MigrationSymbols.ToRes);
            // The argument list is built on first use and stored in
            // SExpressionAtoms.CachedCompound51. Later calls, from any instance, reuse that same
            // Compound.
            return result.apply((SExpressionAtoms.CachedCompound51 != null) ? SExpressionAtoms.CachedCompound51 : (SExpressionAtoms.CachedCompound51 = new Compound((Sexp)Compound.nil, (Compound)Compound.nil)), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Argument pattern for closure 2. It needs at least one argument, binds ControlResName to
        /// the first, and hands the tail to BindRestSegment, which binds it as SettingsStms. For
        /// example, (c s1 s2) gives ControlResName=c and SettingsStms=(s1 s2).
        /// </summary>
        public Flowable BindFirstElement (Compound exp, Environment env, Globals globals) {
            
            Frame result = PairFrame.nil;
            if (exp != Compound.nil) {
                result = result.addBinding(new Binding(MigrationSymbols.ControlResName, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                // No arguments means no match. apply then takes its fallback path, returning the
                // empty stream, returning the symbol exp, or throwing.
                return KStream.theEmptyStream;
            }
            
            // exp is passed twice, as the current position and as the segment start; the callee
            // uses only the first.
            return BindRestSegment(exp, exp, result, env, globals);
        }
        
        /// <summary>
        /// Binds SettingsStms to a SegmentAtom over the whole remaining list, including nil. It
        /// never fails, so closure 2 matches any non-empty argument list.
        /// </summary>
        public Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.SettingsStms, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Body of closure 2. It defines TypeCompleteName as the symbol table's GetCompleteName
        /// result for ObjectType, and AllowDropId as IdKeyword applied to AllowDropName. Each
        /// definition is forced with forceAllSolutions before TryMatchClauses reads it.
        /// </summary>
        public Flowable EvaluateSegmentMatch (Environment env, Globals globals) {
            
            ((Sexp)env.defineVariable(MigrationSymbols.TypeCompleteName, MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            
            ((Sexp)env.defineVariable(MigrationSymbols.AllowDropId, env.lookupVariable(MigrationSymbols.IdKeyword).apply((SExpressionAtoms.CachedCompound52 != null) ? SExpressionAtoms.CachedCompound52 : (SExpressionAtoms.CachedCompound52 = new Compound((Sexp)SExpressionAtoms.AllowDropName, (Compound)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            
            // TryMatchClauses depends on both definitions above, so it must run after them.
            return TryMatchClauses(env, globals);
        }
        
        /// <summary>
        /// Picks one of three clauses from the head of TypeCompleteName. Each match attempt starts
        /// from an empty frame, and only the first frame of a successful match is adjoined, so the
        /// first match wins. The first two clauses append an AllowDrop-style assignment statement
        /// to SettingsStms; the last returns SettingsStms unchanged.
        /// </summary>
        public Flowable TryMatchClauses (Environment env, Globals globals) {
            
            Sexp xp = env.lookupVariable(MigrationSymbols.TypeCompleteName).getHead();
            
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Clause 1 matches when the type name equals VbFormTypeName or VbMdiFormName.
            if ((result = MatchAlternatives(xp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                // Builds SettingsStms followed by one statement: AssignOp applied to (DotKeyword
                // applied to (ThisKeyword result, AllowDropId), TRUE). The target is the form
                // itself, so no control name appears.
                return env.lookupVariable (MigrationSymbols.Segment).apply (env.lookupVariable (MigrationSymbols.SettingsStms).crossAppend (env.lookupVariable (MigrationSymbols.AssignOp).apply (env.lookupVariable (MigrationSymbols.DotKeyword).apply (env.lookupVariable (MigrationSymbols.ThisKeyword).apply (Compound.nil, (Flowable)null, globals).crossCons (env.lookupVariable (MigrationSymbols.AllowDropId).crossCons (Compound.nil)), (Flowable)null, globals).crossCons (((Sexp)Globals.TRUE).crossCons (Compound.nil)), (Flowable)null, globals).crossCons (Compound.nil)), (Flowable)null, globals);
            }
            // Clause 2 binds TypeKeyword to the type name and keeps the match only if
            // CheckPredicate passes.
            if ((result = FilterMatchResult(BindMatchItem(xp, cframe, env, globals), env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                // Same shape as clause 1, except the assignment target is nested one level deeper:
                // this, then the IdKeyword form of ControlResName, then AllowDropId.
                return env.lookupVariable (MigrationSymbols.Segment).apply (env.lookupVariable (MigrationSymbols.SettingsStms).crossAppend (env.lookupVariable (MigrationSymbols.AssignOp).apply (env.lookupVariable (MigrationSymbols.DotKeyword).apply (env.lookupVariable (MigrationSymbols.DotKeyword).apply (env.lookupVariable (MigrationSymbols.ThisKeyword).apply (Compound.nil, (Flowable)null, globals).crossCons (env.lookupVariable (MigrationSymbols.IdKeyword).apply (env.lookupVariable (MigrationSymbols.ControlResName).crossCons (Compound.nil), (Flowable)null, globals).crossCons (Compound.nil)), (Flowable)null, globals).crossCons (env.lookupVariable (MigrationSymbols.AllowDropId).crossCons (Compound.nil)), (Flowable)null, globals).crossCons (((Sexp)Globals.TRUE).crossCons (Compound.nil)), (Flowable)null, globals).crossCons (Compound.nil)), (Flowable)null, globals);
            }
            // Fallback: an empty frame is adjoined, so SettingsStms comes from the enclosing
            // bindings made by BindFirstElement.
            result = PairFrame.nil;
            env = env.adjoin ((Frame)result.getHead());
            return env.lookupVariable (MigrationSymbols.SettingsStms);
        }
        
        /// <summary>
        /// Guard filter. It runs CheckPredicate in the environment extended by the candidate frame.
        /// The frame is kept when the guard yields a non-FALSE value, and dropped when the guard
        /// yields FALSE or nothing. An empty matchresult short-circuits to the empty stream without
        /// evaluating the guard.
        /// </summary>
        public Flowable FilterMatchResult (Flowable matchresult, Environment env, Globals globals) {
            
            if (matchresult != KStream.theEmptyStream) {
                Flowable result = null;
                var guard_53 = CheckPredicate(env.adjoin((Frame)matchresult), globals);
                if (guard_53 != KStream.theEmptyStream) {
                    Flowable guard_52 = guard_53;
                    // A single-valued guard is decided directly by comparing it with
                    // Globals.FALSE.
                    if (guard_52.isSingletonStream()) {
                        if (guard_52 != Globals.FALSE) {
                            result = matchresult;
                        } else result = KStream.theEmptyStream;
                    } else {
                        // A guard with several values is flatmapped through label 16. That label
                        // returns matchresult for each non-FALSE value and the empty stream for
                        // each FALSE one.
                        result = guard_52.flatmap(new GenericInternalFunction(this, 16, new object[] { matchresult }));
                    }
                } else result = KStream.theEmptyStream;
                return result;
            } else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Guard for clause 2. It yields FALSE when IsNetClassWithoutAllowDropProp, applied to
        /// TypeCompleteName, returns a non-FALSE head. Otherwise it yields the symbol table's
        /// TypeExtends result for (TypeCompleteName VbControlName).
        /// </summary>
        public Flowable CheckPredicate (Environment env, Globals globals) {
            
            Flowable notresult;
            if (env.lookupVariable(MigrationSymbols.IsNetClassWithoutAllowDropProp).apply(env.lookupVariable(MigrationSymbols.TypeCompleteName).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) {
                notresult = Globals.FALSE;
            } else notresult = Globals.TRUE;
            // notresult holds the negation of the first test, so TypeExtends is evaluated only
            // when that test returned FALSE.
            if (notresult.getHead() == Globals.FALSE) { return Globals.FALSE; } else return MUtils.the_sexecuting(MigrationSymbols.TypeExtends, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.TypeCompleteName).crossCons(((Sexp)SExpressionAtoms.VbControlName).crossCons (Compound.nil)), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Binds TypeKeyword to the candidate and always succeeds. Clause 2 is therefore decided
        /// only by FilterMatchResult.
        /// </summary>
        public Flowable BindMatchItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, (Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Two literal alternatives. MatchFirstMarker runs now, and MatchLiteralMarker is deferred
        /// in a GenericPromise with label 15, which keeps the expression, starting frame,
        /// environment and globals in its state. interleave combines the two streams.
        /// </summary>
        public Flowable MatchAlternatives (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Frame startframe = cframe;
            Flowable result = MatchFirstMarker(exp, cframe, env, globals);
            return result.interleave (new GenericPromise(this, 15, new object[] { exp, startframe, env, globals }));
        }
        
        /// <summary>
        /// Succeeds with the unchanged frame when exp is equalp to VbMdiFormName, and fails
        /// otherwise.
        /// </summary>
        public Flowable MatchLiteralMarker (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            if (!exp.equalp ((SExpressionAtoms.VbMdiFormName)))
                return KStream.theEmptyStream;
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with the unchanged frame when exp is equalp to VbFormTypeName, and fails
        /// otherwise.
        /// </summary>
        public Flowable MatchFirstMarker (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            if (!exp.equalp ((SExpressionAtoms.VbFormTypeName)))
                return KStream.theEmptyStream;
            return cframe;
        }
        
        /// <summary>
        /// Argument pattern for closure 1. The whole argument list, even nil, is bound to
        /// NewObjects as a segment, so this pattern never fails.
        /// </summary>
        public Flowable StartSegmentMatch (Compound exp, Environment env, Globals globals) {
            
            Frame result = PairFrame.nil;
            
            return BindSegmentOfTail(exp, exp, result, env, globals);
        }
        
        public Flowable BindSegmentOfTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.NewObjects, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Body of closure 1. It sets AdditionalObjects to AdditionalObjects followed by
        /// NewObjects, joined through Segment. For example, (x) plus (y z) gives (x y z). The
        /// variable must already exist in the environment, since setVariable is used rather than
        /// defineVariable.
        /// </summary>
        public Flowable AppendResultSegment (Environment env, Globals globals) {
            
            return env.setVariable(MigrationSymbols.AdditionalObjects, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AdditionalObjects).crossAppend(env.lookupVariable(MigrationSymbols.NewObjects).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals));
        }
        
        /// <summary>
        /// Argument pattern for closure 0. It needs exactly five arguments and binds them in order.
        /// For example, (n t p o op) gives ObjectName=n, ObjectType=t, TheProperties=p,
        /// TheObjects=o and Op=op.
        /// </summary>
        public Flowable BindFiveParts (Compound exp, Environment env, Globals globals) {
            
            Frame result = PairFrame.nil;
            
            // Four or six arguments fail here, which sends apply to its fallback path.
            if (exp.Length() == 5) {
                result = result.addBinding(new Binding(MigrationSymbols.ObjectName, (Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Binding(MigrationSymbols.ObjectType, (Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Binding(MigrationSymbols.TheProperties, (Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Binding(MigrationSymbols.TheObjects, (Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Binding(MigrationSymbols.Op, (Flowable)exp.car));
                return result;
            } else { return KStream.theEmptyStream; }
        }
        
        /// <summary>
        /// Body of closure 0. It defines NewProperties as the properties list that ResolveBindings
        /// returns, forcing it before ExpandTemplateBody reads it.
        /// </summary>
        public Flowable ExpandTemplate (Environment env, Globals globals) {
            
            ((Sexp)env.defineVariable(MigrationSymbols.NewProperties, ResolveBindings(env, globals))).forceAllSolutions();
            
            return ExpandTemplateBody( env, globals );
        }
        
        /// <summary>
        /// Rewrites NewProperties through up to three clauses tried in order; the first match wins.
        /// The clauses handle a data-source/data-field pair, an image-list BeginProperty block, and
        /// otherwise leave the list unchanged.
        /// </summary>
        public Flowable ExpandTemplateBody (Environment env, Globals globals) {
            
            Sexp exp = env.lookupVariable(MigrationSymbols.NewProperties).getHead();
            
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Clause 1 matches a VbPropKeyword element for DataControlDataSourceName followed
            // later by one for DataControlDataFieldName. It binds Before, Datasource, Middle,
            // Datafield and After.
            if ((result = TryGetSegmentValue(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                // Example: (a (VbProp DataSource ds) b (VbProp DataField df) c) binds Before=(a),
                // Middle=(b), After=(c). The result is (a b c), and the two matched elements are
                // dropped.
                return ApplyAndForceResult(env, globals);
            }
            // Clause 2 matches an element headed by BeginPropertyKeyword whose second argument has
            // ImagelistType.
            if ((result = TryGetSegment(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                // Rebuilds the matched element as BeginPropertyKeyword applied to PropName,
                // PropType, VbPropKeyword applied to (ImageStreamName IntegerAtom0), and then the
                // Data items. The rebuilt element is placed between Before and After.
                return env.lookupVariable (MigrationSymbols.Segment).apply (env.lookupVariable (MigrationSymbols.Before).crossAppend (env.lookupVariable (MigrationSymbols.BeginPropertyKeyword).apply (env.lookupVariable (MigrationSymbols.PropName).crossCons (env.lookupVariable (MigrationSymbols.PropType).crossCons (env.lookupVariable (MigrationSymbols.VbPropKeyword).apply ((SExpressionAtoms.CachedCompound53 != null) ? SExpressionAtoms.CachedCompound53 : (SExpressionAtoms.CachedCompound53 = new Compound((Sexp)SExpressionAtoms.ImageStreamName, new Compound((Sexp)SExpressionAtoms.IntegerAtom0, (Compound)Compound.nil))), (Flowable)null, globals).crossCons (env.lookupVariable(MigrationSymbols.Data).crossAppend (Compound.nil)))), (Flowable)null, globals).crossCons (env.lookupVariable (MigrationSymbols.After).crossAppend (Compound.nil))), (Flowable)null, globals);
            }
            // Fallback: no clause matched, so NewProperties is returned as it is.
            result = PairFrame.nil;
            env = env.adjoin ((Frame)result.getHead());
            return env.lookupVariable (MigrationSymbols.NewProperties);
        }
        
        /// <summary>
        /// Enters clause 2's segment scan only when the value is a SegmentAtom; any other value
        /// fails.
        /// </summary>
        public Flowable TryGetSegment (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp is SegmentAtom) {
                return ExpandSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else { return KStream.theEmptyStream; }
        }
        
        public Flowable ExpandSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return ExpandSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans a list for the first element that ExpandFirstElement accepts. Before is a
        /// SegmentAtom from iseg up to the current position, widened by setEnd as the scan moves
        /// on. Example, list (p q r) where only q matches: p fails and Before becomes (p); q
        /// matches and After becomes (r). A promise with label 13 restarts the scan at (r) from
        /// startframe, with a new Before of (p q).
        /// </summary>
        public Flowable ExpandSegmentLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame startframe = cframe;
            Flowable testresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // The same SegmentAtom object is bound into the frame and later moved with setEnd, so
            // the frame always shows the prefix up to the current element.
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Before, (Flowable)seg));
            while (exp != Compound.nil) {
                if ((testresult = ExpandFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // Later positions are deferred in a GenericPromise holding exp, iseg and
                    // startframe. The restart adds its own Before binding to the original frame
                    // instead of reusing this one.
                    return testresult.interleave (new GenericPromise(this, 13, new object[] { exp, iseg, startframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached only after exp has become nil, so this call returns the empty stream.
            return ExpandFirstElement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at the head of exp with ExpandFunctor. Each resulting frame is
        /// passed through label 12, which binds After to exp.cdr.
        /// </summary>
        public Flowable ExpandFirstElement (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp != Compound.nil) {
                return ExpandFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds After to the rest of the list after the matched element; it always succeeds.
        /// </summary>
        public Flowable ExpandRestSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.After, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Requires exp to be a BeginPropertyKeyword form, checked by
        /// WfeHelper.wfeFunctorCheckExpression, which yields null on mismatch. The form's arguments
        /// then go to BindFunctorArgs.
        /// </summary>
        public Flowable ExpandFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.BeginPropertyKeyword);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return BindFunctorArgs(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds PropName to the first argument, PropType to the second, and Data to the rest. It
        /// fails when there are fewer than two arguments.
        /// </summary>
        public Flowable BindFunctorArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (!(exp != Compound.nil)) { return KStream.theEmptyStream; } else { cframe = cframe.addBinding(new Binding(MigrationSymbols.PropName, (Flowable)exp.car)); exp = exp.cdr; }
            // The second argument must satisfy AMHelper.isType for ImagelistType. This is what
            // limits clause 2 to image-list properties.
            if (!(exp != Compound.nil && AMHelper.isType(MigrationSymbols.ImagelistType, exp.car, env, globals))) { return KStream.theEmptyStream; }
            cframe = cframe.addBinding(new Binding(MigrationSymbols.PropType, (Flowable)exp.car)); exp = exp.cdr;
            return BindSegmentRemainder(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentRemainder (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Data, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Calls AddDatacontrolBindingsVars with Name, Datasource and Datafield for its side
        /// effect, forcing the call. It then returns Before, Middle and After joined, leaving out
        /// the two matched property elements. Name is not bound by this class's frames and comes
        /// from the enclosing environment.
        /// </summary>
        public Flowable ApplyAndForceResult (Environment env, Globals globals) {
            
            env.lookupVariable(MigrationSymbols.AddDatacontrolBindingsVars).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Datasource).crossCons(env.lookupVariable(MigrationSymbols.Datafield).crossCons(Compound.nil))), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Before).crossAppend(env.lookupVariable(MigrationSymbols.Middle).crossAppend(env.lookupVariable(MigrationSymbols.After).crossAppend(Compound.nil))), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Enters clause 1's segment scan only when the value is a SegmentAtom; any other value
        /// fails.
        /// </summary>
        public Flowable TryGetSegmentValue (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp is SegmentAtom) {
                return ExpandSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else { return KStream.theEmptyStream; }
        }
        
        public Flowable ExpandSegmentList (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return ExpandSegmentItems(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Outer scan of clause 1. It works like ExpandSegmentLoop but looks for the data-source
        /// element, binds Before, and defers later positions through label 11.
        /// </summary>
        public Flowable ExpandSegmentItems (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame startframe = cframe;
            Flowable testresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Before, (Flowable)seg));
            while (exp != Compound.nil) {
                if ((testresult = ExpandNextElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return testresult.interleave (new GenericPromise(this, 11, new object[] { exp, iseg, startframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return ExpandNextElement(exp, cframe, env, globals);
        }
        
        public Flowable ExpandNextElement (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp != Compound.nil) {
                // For each frame of a data-source match, label 10 starts the inner scan on the
                // rest of the list. The data-field element must therefore come after the
                // data-source element.
                return ExpandFunctorTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ExpandSegmentIter (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return ExpandSegmentBody(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inner scan of clause 1 over the elements after the data-source element. The prefix
        /// before the data-field element is bound to Middle instead of Before. Later positions are
        /// deferred through label 9.
        /// </summary>
        public Flowable ExpandSegmentBody (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame startframe = cframe;
            Flowable testresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Middle, (Flowable)seg));
            while (exp != Compound.nil) {
                if ((testresult = ExpandNextSegmentItem(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return testresult.interleave (new GenericPromise(this, 9, new object[] { exp, iseg, startframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return ExpandNextSegmentItem(exp, cframe, env, globals);
        }
        
        public Flowable ExpandNextSegmentItem (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp != Compound.nil) {
                // For each frame of a data-field match, label 8 binds After to the elements that
                // follow it.
                return ExpandWfeFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds After to the list after the data-field element; it always succeeds.
        /// </summary>
        public Flowable BindRemainingSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return BindRemainingSegmentTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRemainingSegmentTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.After, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Requires a VbPropKeyword form; its arguments go to MatchEqualityHead.
        /// </summary>
        public Flowable ExpandWfeFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.VbPropKeyword);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return MatchEqualityHead(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches arguments (DataControlDataFieldName df ...). It binds Datafield to df and Rest2
        /// to any further arguments, and fails when the list is empty, the first item differs, or
        /// df is missing.
        /// </summary>
        public Flowable MatchEqualityHead (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (!(exp == Compound.nil || !exp.car.equalp((SExpressionAtoms.DataControlDataFieldName)))) { exp = exp.cdr; } else { return KStream.theEmptyStream; }
            if (!(exp != Compound.nil)) { return KStream.theEmptyStream; } else { cframe = cframe.addBinding(new Binding(MigrationSymbols.Datafield, (Flowable)exp.car)); exp = exp.cdr; }
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindTailSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Requires a VbPropKeyword form; its arguments go to MatchHeadBranch.
        /// </summary>
        public Flowable ExpandFunctorTerm (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.VbPropKeyword);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return MatchHeadBranch(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches arguments (DataControlDataSourceName ds ...). It binds Datasource to ds and
        /// Rest1 to any further arguments, with the same failure cases as MatchEqualityHead.
        /// </summary>
        public Flowable MatchHeadBranch (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (!(exp == Compound.nil || !exp.car.equalp((SExpressionAtoms.DataControlDataSourceName)))) { exp = exp.cdr; } else { return KStream.theEmptyStream; }
            if (!(exp != Compound.nil)) { return KStream.theEmptyStream; } else { cframe = cframe.addBinding(new Binding(MigrationSymbols.Datasource, (Flowable)exp.car)); exp = exp.cdr; }
            return BindBranchTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindBranchTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest1, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Chooses how to process TheProperties from the head of ObjectType. Each tested pattern is
        /// a TypeAmpersand form with exactly one argument: UserControlName, LineXName, FormName or
        /// MainMenuSuffix, tried in that order. Any other type returns TheProperties unchanged.
        /// </summary>
        public Flowable ResolveBindings (Environment env, Globals globals) {
            
            Sexp xp = env.lookupVariable(MigrationSymbols.ObjectType).getHead();
            
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // UserControlName: resets CurrentControlIsContainer and takes a container setting out
            // of the properties.
            if ((result = MatchRecordTopFunctor(xp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                return InitializeFlagAndResolve(env, globals);
            }
            // LineXName: records line-control information in a hash table, keyed by module and
            // object name.
            if ((result = MatchSelectorFunctor(xp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                return ResolveSecondBranch(env, globals);
            }
            // FormName: resets the per-form state and processes the form's properties.
            if ((result = MatchEndFlagFunctor(xp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                return InitializeRuntimeVariables(env, globals);
            }
            // MainMenuSuffix: generates menu code into CurrentFormMenuStuff.
            if ((result = MatchFlagExpression(xp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                return FinishWithTrueFlag(env, globals);
            }
            result = PairFrame.nil;
            env = env.adjoin ((Frame)result.getHead());
            return env.lookupVariable (MigrationSymbols.TheProperties);
        }
        
        /// <summary>
        /// Sets CurrentFormMenuStuff to GenerateMenuCode applied to (Self TRUE), forcing the call,
        /// and returns TheProperties unchanged.
        /// </summary>
        public Flowable FinishWithTrueFlag (Environment env, Globals globals) {
            
            env.setVariable(MigrationSymbols.CurrentFormMenuStuff, env.lookupVariable(MigrationSymbols.GenerateMenuCode).apply(env.lookupVariable(MigrationSymbols.Self).crossCons(((Sexp)Globals.TRUE).crossCons (Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            
            return env.lookupVariable(MigrationSymbols.TheProperties);
        }
        
        /// <summary>
        /// Requires a TypeAmpersand form; its arguments go to CheckEmptyFlag.
        /// </summary>
        public Flowable MatchFlagExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.TypeAmpersand);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return CheckEmptyFlag(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds without new bindings only when there is exactly one argument and it equals
        /// MainMenuSuffix. An empty list, two or more arguments, or a different atom all fail.
        /// </summary>
        public Flowable CheckEmptyFlag (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((SExpressionAtoms.MainMenuSuffix)))) { return cframe; } else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Per-form reset. Each variable is set with setVariable and forced, so all of them must
        /// already exist. Lists start as empty segments (Segment applied to nil), tables start as
        /// new MakeHashEqual tables, and flags start as TRUE or FALSE. After that,
        /// FillCollectionsKeys runs on TheObjects only when the Mscomctllib feature is on.
        /// </summary>
        public Flowable InitializeRuntimeVariables (Environment env, Globals globals) {
            
            // Marks that a form is being migrated. This is set before any of the per-form
            // collections are reset.
            env.setVariable(MigrationSymbols.IsMigratingAForm, (Flowable)Globals.TRUE).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.CurrentFormActivex, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.WfcControlArrayMembersInitialization, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            // Each MakeHashEqual call creates a separate table, so the control-array and key
            // tables do not share state.
            env.setVariable(MigrationSymbols.ControlArrayIndexes, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.ControlArrayIndexesRunt, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.MscomctllibListviewKey, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.NewMethodStatements, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            // These two calls have no setVariable; they run only for their side effects.
            env.lookupVariable(MigrationSymbols.ClearCommandDialogHelpComponents).apply(Compound.nil, (Flowable)null, globals).forceAllSolutions();
            
            env.lookupVariable(MigrationSymbols.ClearPopupMenuComponents).apply(Compound.nil, (Flowable)null, globals).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.DisposeMethodStatements, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.DisposeMethodVars, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.CurrentFormMenuStuff, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.CurrentFormHasActivexControlArrays, (Flowable)Globals.FALSE).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.CurrentFormIsMdichild, (Flowable)Globals.FALSE).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.KeysCollections, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            env.setVariable(MigrationSymbols.ImagelistUsed, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            
            (MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib).crossCons (Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(MigrationSymbols.FillCollectionsKeys).apply(env.lookupVariable(MigrationSymbols.TheObjects).crossCons (Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            
            // Runs after the feature check and fills. It sets OptionsBase from the Op segment
            // before ProcessFormProperties runs.
            ExecuteAndStoreResult(env, globals).forceAllSolutions();
            
            // The form's properties are handed to ProcessFormProperties, and its result becomes
            // the value of NewProperties.
            return env.lookupVariable(MigrationSymbols.ProcessFormProperties).apply(env.lookupVariable(MigrationSymbols.TheProperties).crossCons (Compound.nil), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Looks in the Op segment for an OptionBase1Keyword form with no arguments and sets
        /// OptionsBase to IntegerAtom1. Failing that, it looks for an OptionBase0Keyword form and
        /// sets IntegerAtom0. If both are present, the OptionBase1 form wins because it is tested
        /// first.
        /// </summary>
        public Flowable ExecuteAndStoreResult (Environment env, Globals globals) {
            
            Sexp xp = env.lookupVariable(MigrationSymbols.Op).getHead();
            
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = TryGetSegmentForInit(xp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                return env.setVariable (MigrationSymbols.OptionsBase, (Flowable)SExpressionAtoms.IntegerAtom1);
            }
            if ((result = TryMatchSegmentRecord(xp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                return env.setVariable (MigrationSymbols.OptionsBase, (Flowable)SExpressionAtoms.IntegerAtom0);
            }
            // Neither form was found, so OptionsBase is left as it was and nil is returned.
            return Compound.nil;
            
        }
        
        /// <summary>
        /// Enters the OptionBase0 scan only when Op is a SegmentAtom.
        /// </summary>
        public Flowable TryMatchSegmentRecord (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp is SegmentAtom) {
                return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else { return KStream.theEmptyStream; }
        }
        
        public Flowable MatchSegmentValue (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return ExpandSegmentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans Op for an OptionBase0Keyword form, binding Before and deferring later positions
        /// through label 7.
        /// </summary>
        public Flowable ExpandSegmentSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame startframe = cframe;
            Flowable testresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Before, (Flowable)seg));
            while (exp != Compound.nil) {
                if ((testresult = ExpandSequenceNext(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return testresult.interleave (new GenericPromise(this, 7, new object[] { exp, iseg, startframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return ExpandSequenceNext(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// For each frame of a match, label 6 binds After to the rest of the list.
        /// </summary>
        public Flowable ExpandSequenceNext (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp != Compound.nil) {
                return MatchSequenceFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds After to the list after the matched form; it always succeeds.
        /// </summary>
        public Flowable BindSequenceSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return BindSequenceTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSequenceTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.After, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Requires an OptionBase0Keyword form; its arguments go to CheckSequenceEnd.
        /// </summary>
        public Flowable MatchSequenceFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.OptionBase0Keyword);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return CheckSequenceEnd(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the form has no arguments, so (OptionBase0Keyword x) does not count.
        /// </summary>
        public Flowable CheckSequenceEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
            
			if (exp == Compound.nil) {
				return cframe;
			} else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Enters the OptionBase1 scan only when Op is a SegmentAtom.
        /// </summary>
        public Flowable TryGetSegmentForInit (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp is SegmentAtom) {
                return ExpandInitSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else { return KStream.theEmptyStream; }
        }
        
        public Flowable ExpandInitSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return ExpandInitLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans Op for an OptionBase1Keyword form, binding Before and deferring later positions
        /// through label 5.
        /// </summary>
        public Flowable ExpandInitLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame startframe = cframe;
            Flowable testresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Before, (Flowable)seg));
            while (exp != Compound.nil) {
                if ((testresult = ExpandInitNext(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return testresult.interleave (new GenericPromise(this, 5, new object[] { exp, iseg, startframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return ExpandInitNext(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// For each frame of a match, label 4 binds After to the rest of the list.
        /// </summary>
        public Flowable ExpandInitNext (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp != Compound.nil) {
                return MatchInitFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindInitSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return BindInitTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindInitTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.After, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Requires an OptionBase1Keyword form; its arguments go to CheckInitEnd.
        /// </summary>
        public Flowable MatchInitFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.OptionBase1Keyword);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return CheckInitEnd(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the form has no arguments.
        /// </summary>
        public Flowable CheckInitEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
            
			if (exp == Compound.nil) {
				return cframe;
			} else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires a TypeAmpersand form; its arguments go to CheckEndFlag.
        /// </summary>
        public Flowable MatchEndFlagFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.TypeAmpersand);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return CheckEndFlag(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds without new bindings only when there is exactly one argument and it equals
        /// FormName.
        /// </summary>
        public Flowable CheckEndFlag (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((SExpressionAtoms.FormName)))) { return cframe; } else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Searches TheProperties for a VbPropKeyword IsDiagonalName element. If found, its value
        /// is recorded and the element is removed; otherwise FALSE is recorded and the properties
        /// are returned unchanged.
        /// </summary>
        public Flowable ResolveSecondBranch (Environment env, Globals globals) {
            
            Sexp xp = env.lookupVariable(MigrationSymbols.TheProperties).getHead();
            
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // A match binds Before, FlagQuestion, S1 and After.
            if ((result = TryGetTopSegment(xp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                return AssertSecondFlag(env, globals);
            }
            // No match: an empty frame is adjoined and AssertFirstFlag records FALSE.
            result = PairFrame.nil;
            env = env.adjoin ((Frame)result.getHead());
            return AssertFirstFlag(env, globals);
        }
        
        /// <summary>
        /// Calls PutHash with three arguments: the string CurrentModuleName + DotText + ObjectName,
        /// LineControlInfo, and FALSE. The call is forced, and TheProperties is returned as it is.
        /// </summary>
        public Flowable AssertFirstFlag (Environment env, Globals globals) {
            
            env.lookupVariable(MigrationSymbols.PutHash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)SExpressionAtoms.DotText).crossCons(env.lookupVariable(MigrationSymbols.ObjectName).crossCons (Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.LineControlInfo).crossCons(((Sexp)Globals.FALSE).crossCons (Compound.nil))), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.TheProperties);
        }
        
        /// <summary>
        /// Makes the same PutHash call but with FlagQuestion as the last argument. It returns
        /// Before and After joined, so the matched IsDiagonalName element is removed from the
        /// properties.
        /// </summary>
        public Flowable AssertSecondFlag (Environment env, Globals globals) {
            
            env.lookupVariable(MigrationSymbols.PutHash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)SExpressionAtoms.DotText).crossCons(env.lookupVariable(MigrationSymbols.ObjectName).crossCons (Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.LineControlInfo).crossCons(env.lookupVariable(MigrationSymbols.FlagQuestion).crossCons (Compound.nil))), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Before).crossAppend(env.lookupVariable(MigrationSymbols.After).crossAppend(Compound.nil)), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Enters the IsDiagonalName scan only when TheProperties is a SegmentAtom.
        /// </summary>
        public Flowable TryGetTopSegment (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp is SegmentAtom) {
                return ExpandTopSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else { return KStream.theEmptyStream; }
        }
        
        public Flowable ExpandTopSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return ExpandTopLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans TheProperties for an IsDiagonalName property, binding Before and deferring later
        /// positions through label 3.
        /// </summary>
        public Flowable ExpandTopLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame startframe = cframe;
            Flowable testresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Before, (Flowable)seg));
            while (exp != Compound.nil) {
                if ((testresult = ExpandTopNext(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return testresult.interleave (new GenericPromise(this, 3, new object[] { exp, iseg, startframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return ExpandTopNext(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// For each frame of a match, label 2 binds After to the rest of the list.
        /// </summary>
        public Flowable ExpandTopNext (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp != Compound.nil) {
                return MatchTopFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindTopSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return BindTopTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindTopTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.After, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Requires a VbPropKeyword form; its arguments go to MatchTopBranch.
        /// </summary>
        public Flowable MatchTopFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.VbPropKeyword);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return MatchTopBranch(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches arguments (IsDiagonalName v ...). It binds FlagQuestion to v and S1 to any
        /// further arguments, and fails when v is missing or the first item differs.
        /// </summary>
        public Flowable MatchTopBranch (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (!(exp == Compound.nil || !exp.car.equalp((SExpressionAtoms.IsDiagonalName)))) { exp = exp.cdr; } else { return KStream.theEmptyStream; }
            if (!(exp != Compound.nil)) { return KStream.theEmptyStream; } else { cframe = cframe.addBinding(new Binding(MigrationSymbols.FlagQuestion, (Flowable)exp.car)); exp = exp.cdr; }
            return BindTopBranchTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindTopBranchTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Requires a TypeAmpersand form; its arguments go to CheckSelectorEnd.
        /// </summary>
        public Flowable MatchSelectorFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.TypeAmpersand);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return CheckSelectorEnd(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds without new bindings only when there is exactly one argument and it equals
        /// LineXName.
        /// </summary>
        public Flowable CheckSelectorEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((SExpressionAtoms.LineXName)))) { return cframe; } else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Sets CurrentControlIsContainer to FALSE first, so the value stays FALSE unless
        /// ResolveSegmentBindings finds a container property.
        /// </summary>
        public Flowable InitializeFlagAndResolve (Environment env, Globals globals) {
            
            env.setVariable(MigrationSymbols.CurrentControlIsContainer, (Flowable)Globals.FALSE).forceAllSolutions();
            
            return ResolveSegmentBindings(env, globals);
        }
        
        /// <summary>
        /// Searches TheProperties for a ControlContainerName property. If found, SetFlagAndContinue
        /// uses its value and drops the element; otherwise TheProperties is returned unchanged.
        /// </summary>
        public Flowable ResolveSegmentBindings (Environment env, Globals globals) {
            
            Sexp xp = env.lookupVariable(MigrationSymbols.TheProperties).getHead();
            
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = TryGetSegmentRecord(xp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)result.getHead());
                return SetFlagAndContinue(env, globals);
            }
            result = PairFrame.nil;
            env = env.adjoin ((Frame)result.getHead());
            return env.lookupVariable(MigrationSymbols.TheProperties);
        }
        
        /// <summary>
        /// Copies the matched Value into CurrentControlIsContainer, then returns Before and After
        /// joined, without the matched property.
        /// </summary>
        public Flowable SetFlagAndContinue (Environment env, Globals globals) {
            
            env.setVariable(MigrationSymbols.CurrentControlIsContainer, env.lookupVariable(MigrationSymbols.Value)).forceAllSolutions();
            
            return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Before).crossAppend(env.lookupVariable(MigrationSymbols.After).crossAppend(Compound.nil)), (Flowable)null, globals);
        }
        
        public Flowable TryGetSegmentRecord (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp is SegmentAtom) {
                return ExpandSegmentRecord(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else { return KStream.theEmptyStream; }
        }
        
        public Flowable ExpandSegmentRecord (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return ExpandSegmentRecordLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans TheProperties for a ControlContainerName property, binding Before and deferring
        /// later positions through label 1. Label 0 binds After for each match.
        /// </summary>
        public Flowable ExpandSegmentRecordLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame startframe = cframe;
            Flowable testresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Before, (Flowable)seg));
            while (exp != Compound.nil) {
                if ((testresult = ExpandSegmentRecordNext(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return testresult.interleave (new GenericPromise(this, 1, new object[] { exp, iseg, startframe, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return ExpandSegmentRecordNext(exp, cframe, env, globals);
        }
        
        public Flowable ExpandSegmentRecordNext (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (exp != Compound.nil) {
                return MatchRecordFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ExpandSegmentRecordEntry (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            return BindSegmentRecordTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentRecordTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.After, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Requires a VbPropKeyword form; its arguments go to CheckRecordLength.
        /// </summary>
        public Flowable MatchRecordFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.VbPropKeyword);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return CheckRecordLength(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Needs exactly three arguments with ControlContainerName first, and binds Value to the
        /// second. For example, (ControlContainerName v x) binds Value=v; the third item is not
        /// bound.
        /// </summary>
        public Flowable CheckRecordLength (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (!(exp.Length() == 3)) { return KStream.theEmptyStream; }
            if (!exp.car.equalp((SExpressionAtoms.ControlContainerName))) { return KStream.theEmptyStream; }
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Value, (Flowable)exp.cdr.car));
            return cframe;
                
        }
        
        /// <summary>
        /// Requires a TypeAmpersand form; its arguments go to CheckRecordEnd.
        /// </summary>
        public Flowable MatchRecordTopFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            
            Sexp wfe_tmp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MigrationSymbols.TypeAmpersand);
            if (wfe_tmp == null) { return KStream.theEmptyStream; }
            return CheckRecordEnd(((Compound) wfe_tmp).cdr, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds without new bindings only when there is exactly one argument and it equals
        /// UserControlName.
        /// </summary>
        public Flowable CheckRecordEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
            
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((SExpressionAtoms.UserControlName)))) { return cframe; } else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class. The label picks the method, state holds the values saved when the
        /// continuation was created, and arg is the value passed in by flatmap. Promise labels (15,
        /// 13, 11, 9, 7, 5, 3, 1) restart a scan; flatmap labels bind a segment tail or run a rule
        /// body.
        /// </summary>
        public override Flowable call (int label, object[] state, Sexp arg) {
            
            Flowable result = null;
            switch (label) {
            case 17:
                // Here env is the closure's own environment, not a saved one. The body of closure
                // 2 runs on it extended with the argument frame arg.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = EvaluateSegmentMatch(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 16:
                // Guard step from FilterMatchResult: a non-FALSE guard value returns the saved
                // match frame, and FALSE returns the empty stream.
                if (arg != Globals.FALSE) {
                    result = (Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            case 15:
                result = MatchLiteralMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 14:
                // Same as label 17, but for closure 1's body, AppendResultSegment.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = AppendResultSegment(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 13:
                // Restarts the scan one element past the saved match position (state[0].cdr). It
                // keeps the saved segment start and the starting frame, which has no Before
                // binding yet.
                result = ExpandSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 12:
                // Flatmap step: arg is the frame from the element match, and state[0] is the list
                // after that element, which gets bound to After.
                result = ExpandRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 11:
                result = ExpandSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 10:
                result = ExpandSegmentIter((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 9:
                result = ExpandSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 8:
                result = BindRemainingSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 7:
                result = ExpandSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 6:
                result = BindSequenceSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                result = ExpandInitLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 4:
                result = BindInitSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                result = ExpandTopLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 2:
                result = BindTopSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                result = ExpandSegmentRecordLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 0:
                result = ExpandSegmentRecordEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects which of the four rule bodies apply runs; it is set by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; only env is passed to the base class.
        /// </summary>
        public RuleClosure (int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the pattern of the selected rule and evaluates its body. When exp
        /// equals CallXOperator, closures 2 and 1 run the body once for every binding frame through
        /// flatmap; otherwise only the first frame is used. If the pattern fails, the outcome
        /// depends on exp.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            
            Flowable result = null;
            Flowable bindings = null;
            // Closure 3 accepts only an empty argument list; anything else fails.
            switch (closureid) {
            case 3:
                if (args == Compound.nil) {
                    bindings = PairFrame.nil;
                    result = ApplyToEmptyArgs(env.adjoin((Frame)bindings.getHead()), globals);
                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            case 2:
                bindings = BindFirstElement(args, env, globals);
                if (bindings != KStream.theEmptyStream) {
                    // The CallXOperator path runs the body once for each binding frame, using
                    // labels 17 and 14.
                    if (exp != MigrationSymbols.CallXOperator) {
                        result = EvaluateSegmentMatch(env.adjoin((Frame)bindings.getHead()), globals);
                    } else {
                        result = bindings.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
                    }
                }
                break;
            case 1:
                bindings = StartSegmentMatch(args, env, globals);
                if (bindings != KStream.theEmptyStream) {
                    if (exp != MigrationSymbols.CallXOperator) {
                        result = AppendResultSegment(env.adjoin((Frame)bindings.getHead()), globals);
                    } else {
                        result = bindings.flatmap(new GenericInternalFunction(this, 14, new object[] { globals }));
                    }
                }
                break;
            case 0:
                bindings = BindFiveParts(args, env, globals);
                if (bindings != KStream.theEmptyStream) {
                    // Closure 0's pattern yields a single frame, so there is no per-frame variant.
                    result = ExpandTemplate(env.adjoin((Frame)bindings.getHead()), globals);
                }
                break;
            }
            // No match. With CallXOperator the result is the empty stream; a SymbolAtom exp is
            // returned as the value; any other exp raises OutOfTheLanguageException.
            if (bindings == KStream.theEmptyStream) {
                if (exp == MigrationSymbols.CallXOperator) {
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
        /// Copies keep the same closureid and are bound to the given environment; globals is passed
        /// as null, which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy (Environment env) {
            return new RuleClosure(closureid, env, null);
        }
        
    }
}
