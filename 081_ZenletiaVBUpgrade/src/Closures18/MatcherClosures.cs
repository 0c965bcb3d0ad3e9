/*
 * Implements one ClosureAtom whose behaviour is chosen by closureid. apply dispatches to one of
 * four entry points, numbered 0 to 3, each of which pattern-matches the argument list into a Frame
 * of named bindings, adjoins that frame to the closure's environment and calls procedures looked
 * up by MappingSymbols names. Every matching step returns either a frame or KStream.theEmptyStream
 * for no match. Steps that match more than once are chained with flatmap and
 * GenericInternalFunction continuations, which come back into call under a numeric label and carry
 * the rest of the list, env and globals in a state array. Entry 1 replaces InfoForLogStack with
 * SegmentRest applied to it and, depending on the shape of the stack's head, passes values to the
 * RsSet* procedures. When a match fails, apply either returns an empty stream, returns the symbol
 * given as exp, or throws.
 */
namespace Zenletia.VBUpgrade.Closures18
{
    
    
    /// <summary>
    /// One instance serves one entry point, fixed at construction; getcopy keeps that id and
    /// rebinds only the environment.
    /// </summary>
    [System.Serializable()]
    public class MatcherClosures : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Matches an argument list of exactly one element and binds Name to it in a fresh frame.
        /// For (x) the frame holds Name = x; for () or (x y) the result is theEmptyStream, which
        /// apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs after apply adjoins the Name frame. It looks up RsSetObjectName and calls it with
        /// the one-element list built by consing Name's value onto nil, then returns that call's
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MappingSymbols.RsSetObjectName).apply(env.lookupVariable(MappingSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Uses the same exactly-one-element check as BindSingleValue but binds Type instead of
        /// Name; entry 2 calls it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes Type's value as the only argument to RsSetObjectType, in the same way
        /// EvaluateSingleBinding does for Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MappingSymbols.RsSetObjectType).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Body of entry 1, reached after apply adjoins an empty frame; it hands off directly to
        /// EvaluateRuleBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateRuleBody(env, globals);
        }
        
        /// <summary>
        /// Reads the head of InfoForLogStack and tries three shapes in order; the first match wins.
        /// An empty segment returns Compound.nil. A segment of two or more items whose second item
        /// is a four-argument Bag goes to ApplyRuleBindings. A segment of exactly one item goes to
        /// ProcessSolutions. Anything else throws. The order works because BindSegmentItems needs a
        /// second item, so a one-item segment fails there and falls through to the third test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MappingSymbols.InfoForLogStack).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // CheckSegmentNotEmpty returns the nil frame, rather than theEmptyStream, only when
            // head is an empty SegmentAtom, so this branch handles the empty case.
            if ((res = CheckSegmentNotEmpty(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // For an empty stack head nothing is passed to the setters and the stack variable
                // is left as it is.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else if ((res = BindSegmentOrEmpty(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is adjoined. For a head [o (Bag a b c
                // d) r] it holds OldInfo = o, PmeType = a, ObjectType = b, ObjectName = c, Pme = d
                // and Rest = a segment of r.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                return ApplyRuleBindings(env, globals);
            }
            else if ((res = BindSegmentFrame(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Reached for a one-item segment such as [o], which BindSegmentFrame has bound as
                // OldInfo = o.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                return ProcessSolutions(env, globals);
            }
            else
            {
                // Covers a head that is not a segment, and a segment such as [o x] where x is not
                // a four-argument Bag; both raise OutOfTheLanguageException with a fixed atom from
                // AtomTable.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomTable.m107180);
            }
        }
        
        /// <summary>
        /// Path for a one-item stack head. It first replaces InfoForLogStack with SegmentRest
        /// applied to it. It then calls RsSetPmeType, RsSetObjectType and RsSetObjectName with
        /// fixed one-element argument lists from AtomTable, and returns RsSetPme's stream for the
        /// same fixed list. The call order matches ApplyRuleBindings, so on both paths the stack
        /// changes before the setters run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions is called on the result of setVariable before any setter is looked
            // up.
            env.setVariable(MappingSymbols.InfoForLogStack, env.lookupVariable(MappingSymbols.SegmentRest).apply(env.lookupVariable(MappingSymbols.InfoForLogStack).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // Each argument list is built on first use and cached in an AtomTable static field
            // through the null check and assignment, so later calls reuse the same Compound.
            env.lookupVariable(MappingSymbols.RsSetPmeType).apply(((AtomTable.z1109019 != null) ?  AtomTable.z1109019 : AtomTable.z1109019 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomTable.m109018)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
            // The cached list m109020 is shared by this call and the next two.
            env.lookupVariable(MappingSymbols.RsSetObjectType).apply(((AtomTable.m109020 != null) ?  AtomTable.m109020 : AtomTable.m109020 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomTable.z1107093)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
            env.lookupVariable(MappingSymbols.RsSetObjectName).apply(((AtomTable.m109020 != null) ?  AtomTable.m109020 : AtomTable.m109020 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomTable.z1107093)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
            // Only this last call's stream is returned; it has no forceAllSolutions applied here.
            return env.lookupVariable(MappingSymbols.RsSetPme).apply(((AtomTable.m109020 != null) ?  AtomTable.m109020 : AtomTable.m109020 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomTable.z1107093)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Succeeds only when expr is a SegmentAtom whose items pass AddSegmentBinding, and returns
        /// the extended frame. A non-segment, or a segment whose items fail that check, gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
            if ((expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                res = AddSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(expr)).segmentValue(), cframe, env, globals);
                if ((res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Checks for exactly one item: for (o) it binds OldInfo = o onto the given frame, and for
        /// () or (o p) it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.OldInfo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Path for a Bag stack head. After the stack is replaced through SegmentRest, it calls
        /// RsSetPmeType, RsSetObjectType and RsSetObjectName with the values bound by
        /// BindFourArguments, forcing each, and returns RsSetPme's stream for Pme. For a head [o
        /// (Bag a b c d)] the four calls receive (a), (b), (c) and (d) in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each intermediate result has forceAllSolutions called on it before the next step
            // runs; only RsSetPme's stream is returned without it.
            env.setVariable(MappingSymbols.InfoForLogStack, env.lookupVariable(MappingSymbols.SegmentRest).apply(env.lookupVariable(MappingSymbols.InfoForLogStack).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            env.lookupVariable(MappingSymbols.RsSetPmeType).apply(env.lookupVariable(MappingSymbols.PmeType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(MappingSymbols.RsSetObjectType).apply(env.lookupVariable(MappingSymbols.ObjectType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(MappingSymbols.RsSetObjectName).apply(env.lookupVariable(MappingSymbols.ObjectName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(MappingSymbols.RsSetPme).apply(env.lookupVariable(MappingSymbols.Pme).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Passes a SegmentAtom's item list to BindSegmentItems; any other expression gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                return BindSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a list of at least two items. It binds OldInfo to the first item and matches the
        /// second with MatchFunctorTail. For each resulting frame it continues through call label
        /// 2, where the items after the second are bound as Rest. For (o) the second check fails
        /// and theEmptyStream is returned, which leaves single items to BindSegmentFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.OldInfo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // This local is the label call will receive and is separate from the closureid
                // field. The state order (rest, env, globals) must match the casts in call's case
                // 2.
                int closureid = 2;
                object[] closurestate = new object[3];
                closurestate[0] = exp.cdr;
                closurestate[1] = env;
                closurestate[2] = globals;
                // flatmap runs the continuation on each frame MatchFunctorTail produces.
                return MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, closureid, closurestate));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of continuation label 2. It binds all remaining items, including none, as Rest,
        /// and BuildSegmentFrame always returns a frame, so this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BuildSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps exp in a new SegmentAtom, with nil as its second argument, and binds it to Rest.
        /// Remaining items (r1 r2) give Rest = a segment of r1 r2; no remaining items give an empty
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Requires exp to pass WfeHelper's functor check against Bag. A null result means no
        /// match. Otherwise the code treats the result as a Compound whose cdr holds the arguments
        /// and passes them to BindFourArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Bag))) != null)
            {
                return BindFourArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds exactly four arguments, in order, to PmeType, ObjectType, ObjectName and Pme; (a b
        /// c d) gives PmeType = a through Pme = d. Any other length returns theEmptyStream before
        /// anything is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 4))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.PmeType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ObjectType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ObjectName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Pme, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns cframe unchanged only for an empty SegmentAtom. A non-empty segment or a
        /// non-segment gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentNotEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) 
                        && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(expr)).isEmpty()))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        
        /// <summary>
        /// Matching for entry 0. It binds Exp to the first argument and matches the second with
        /// MatchSecondFunctor, then continues through call label 0, where BindThirdItem requires
        /// exactly one more argument for PmeName. For (e (AmpFunType t s1 s2) p) the frame holds
        /// Exp = e, ObjectType = t, SymbolS = a segment of s1 s2 and PmeName = p. With fewer or
        /// more than three arguments no frame is produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Label 0's state order (arguments after the second, env, globals) matches the
                // casts in call's case 0.
                int closureid = 0;
                object[] closurestate = new object[3];
                closurestate[0] = exp.cdr;
                closurestate[1] = env;
                closurestate[2] = globals;
                return MatchSecondFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, closureid, closurestate));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applied to the arguments that follow the second: it binds PmeName when exactly one
        /// remains and returns theEmptyStream when none or several remain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.PmeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the functor check against AmpFunType. A non-null result's arguments go to
        /// BindSecondItem; null means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpFunType))) != null)
            {
                return BindSecondItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one functor argument: it binds ObjectType to the first and passes the
        /// rest to BuildTailSegment. A functor with no arguments gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ObjectType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BuildTailSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds SymbolS to a new SegmentAtom of the remaining functor arguments, which is empty
        /// when there are none, so this step always returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Calls SetInfoForLog with the three-element list (Exp ObjectType PmeName), read from the
        /// adjoined match frame, and returns its stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteJoinedRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return 
              env.lookupVariable(MappingSymbols.SetInfoForLog).apply(env.lookupVariable(MappingSymbols.Exp).crossCons(env.lookupVariable(MappingSymbols.ObjectType).crossCons(env.lookupVariable(MappingSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction. The label selects the step, state
        /// is the array built where the continuation was created, and arg is the value flatmap
        /// supplies from the preceding stream. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            switch (label)
            {
                case 2:
                    // Label 2 comes from BindSegmentItems: state holds the items after the Bag
                    // expression, env and globals, and arg is the frame produced by
                    // MatchFunctorTail.
                    return BindCompoundItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                case 1:
                    // Label 1 comes from entry 0 under CallXOperator. Its state carries only
                    // globals, so the frame taken from arg.getHead() is adjoined to this closure's
                    // own env. The result is stored in the static InternalFunction.addjoinresult
                    // before it is used.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    return ExecuteJoinedRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                case 0:
                    // Label 0 comes from BindRuleHead: state holds the arguments after the second,
                    // env and globals, and arg is the frame produced by MatchSecondFunctor.
                    return BindThirdItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Selects apply's entry point, 0 to 3. The constructor sets it and getcopy copies it.
        /// Local variables of the same name inside methods are continuation labels, not this field.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// env goes to the ClosureAtom base, and apply and call later read it as env. globals is
        /// not stored, because apply and call each receive their own.
        /// </summary>
        public MatcherClosures(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Matches args for the entry chosen by closureid, adjoins the first matching frame to env
        /// and runs that entry's body. exp decides what a failed match means: CallXOperator gives
        /// theEmptyStream, a SymbolAtom is returned as it is, and anything else throws
        /// OutOfTheLanguageException. A closureid outside 0 to 3 leaves res and retval null, so
        /// null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (closureid)
            {
                case 3:
                    res = BindSingleValue(args, env, globals);
                    if ((res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        retval = EvaluateSingleBinding(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                    }
                    break;
                case 2:
                    res = BindSecondValue(args, env, globals);
                    if ((res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        retval = EvaluateSecondBinding(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                    }
                    break;
                case 1:
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        // Entry 1 accepts only an empty argument list and uses the empty PairFrame
                        // as the frame to adjoin.
                        res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retval = EvaluateWithEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                    }
                    else
                        res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    res = BindRuleHead(args, env, globals);
                    if ((res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Without CallXOperator only the first frame of res is used. With it,
                        // every frame goes through call label 1, which yields a stream of
                        // ExecuteJoinedRule results.
                        if ((exp != MappingSymbols.CallXOperator))
                        {
                            retval = ExecuteJoinedRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                        }
                        else
                        {
                            int closureid = 1;
                            object[] closurestate = new object[1];
                            closurestate[0] = globals;
                            retval = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, closureid, closurestate));
                        }
                    }
                    break;
            }
            // Reached when an entry's match failed. res is compared with theEmptyStream by
            // reference, so only that exact object counts as a failure.
            if ((res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == MappingSymbols.CallXOperator))
                {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    retval = exp;
                }
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return retval;
        }
        
        /// <summary>
        /// Returns a new closure with the same closureid bound to the given environment. null is
        /// passed for globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new MatcherClosures(this.closureid, env, null);
        }
    }
}
