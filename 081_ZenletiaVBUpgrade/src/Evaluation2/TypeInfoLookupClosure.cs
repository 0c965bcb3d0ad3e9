/*
 * Provides four entries in one closure atom, and closureid picks which one apply runs: a type-info
 * lookup, an other-type check, a defined-in-class test and a field character-type check. Each
 * entry first runs an analyzer that pattern-matches the argument list into a Frame of bindings, or
 * yields KStream.theEmptyStream on a mismatch. It then runs an evaluator in the closure's
 * environment adjoined with that frame, calling functions looked up there by SymbolCatalog
 * symbols. Nested matches are chained through GenericInternalFunction and GenericPromise objects
 * that carry a numeric label and a state array, and those labels come back through call. When the
 * call site is CallXOperator, entries 0 and 2 evaluate every matching frame instead of only the
 * first.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Evaluation2
{
    [Serializable]
    public class TypeInfoLookupClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the entry apply runs: 0 is type info, 1 is other type, 2 is defined in class and
        /// 3 is field character type. Any other value matches no case in apply.
        /// </summary>
        public int closureid = 0;

        #region Constructors
        /// <summary>
        /// Only the environment reaches the base class. globals isn't stored, so apply and every
        /// helper receive it as an argument instead.
        /// </summary>
        public TypeInfoLookupClosure(int cid, Environment env, Globals globals) : base (env)
        {
            closureid = cid;
        }
        #endregion
        
        #region Internal Functions
        /// <summary>
        /// Accepts exactly two arguments, and the first must satisfy AMHelper.isType for
        /// VbUserType. It binds TypeSymbol to the first and Field to the second. For example, (T f)
        /// yields a frame with both, while (T) or (T f g) yields the empty stream, which apply
        /// treats as no match.
        /// </summary>
        public Flowable AnalyzeFieldCharTypeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame args = PairFrame.nil;

            if (exp.Length() == 2 && AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals))
            {
                args = args.addBinding(new Binding(SymbolCatalog.TypeSymbol , (Flowable) exp.car));
                exp = exp.cdr;
                args = args.addBinding(new Binding(SymbolCatalog.Field , (Flowable) exp.car));
                exp = exp.cdr;
                
                return args;
             }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines TypeInfoRecord in env as the result of GetTypeInfoForNameResolution, then checks
        /// it. The arguments are TypeSymbol, the GetCompleteName result for TypeSymbol taken from
        /// the global symbol table, the IdName of Field, and FALSE. forceAllSolutions runs on the
        /// defined value before CheckFieldCharType reads TypeInfoRecord back from the same env.
        /// </summary>
        public Flowable EvaluateFieldCharType(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable (
                SymbolCatalog.TypeInfoRecord,
                env.lookupVariable (SymbolCatalog.GetTypeInfoForNameResolution).apply(
                        env.lookupVariable (SymbolCatalog.TypeSymbol).crossCons(
                MUtils.the_sexecuting (SymbolCatalog.GetCompleteName, env.lookupVariable (SymbolCatalog.GlobalSymbolTable)).apply(
                        env.lookupVariable (SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(
                MUtils.the_sexecuting (SymbolCatalog.IdName, env.lookupVariable (SymbolCatalog.Field)).crossCons(
                        Globals.FALSE.crossCons(Compound.nil))
                )), null, globals))).forceAllSolutions();
            return CheckFieldCharType(env, globals);
        }
        /// <summary>
        /// Matches the head of TypeInfoRecord against a Bag form, and with no match the answer is
        /// FALSE. Otherwise it calls GetFieldType with Definition, the Field's IdName, FALSE and
        /// the Field's CharacterType, then passes that result to NullP. It returns FALSE when
        /// NullP's head is anything but FALSE, and TRUE when it is FALSE.
        /// </summary>
        public Flowable CheckFieldCharType(Environment env, Globals globals)
        {
            Sexp typeInfo = env.lookupVariable (SymbolCatalog.TypeInfoRecord).getHead();
            Flowable match;
            Frame frame = PairFrame.nil;

            if ((match = MatchTypeInfoBag(typeInfo , frame, env, globals)) == KStream.theEmptyStream)
                return Globals.FALSE;
            else
            {
                // Adjoining the bag's bindings makes Definition and MappingP visible to the
                // lookups that follow.
                env = env.adjoin((Frame) match.getHead());
                return (env.lookupVariable (SymbolCatalog.NullP).apply(
                                env.lookupVariable (SymbolCatalog.GetFieldType).apply(
                                env.lookupVariable (SymbolCatalog.Definition).crossCons(
                                MUtils.the_sexecuting (SymbolCatalog.IdName, env.lookupVariable (SymbolCatalog.Field)).crossCons(
                                Globals.FALSE.crossCons(
                                MUtils.the_sexecuting (SymbolCatalog.CharacterType, env.lookupVariable (SymbolCatalog.Field)).crossCons(
                                Compound.nil)))), null, globals).crossCons(
                Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE
                :
                Globals.TRUE;
            }
        }
        /// <summary>
        /// Succeeds only when exp has the Bag functor, and the arguments after the functor go to
        /// BindTypeInfoBag.
        /// </summary>
        public Flowable MatchTypeInfoBag (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
                return BindTypeInfoBag (((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly three elements after Bag: the first is skipped, Definition binds the
        /// second and MappingP the third. For (Bag a d m) the frame gets Definition=d and
        /// MappingP=m, and any other count gives the empty stream.
        /// </summary>
        public Flowable BindTypeInfoBag (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Definition , (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.MappingP , (Flowable) exp.car));
                exp = exp.cdr;
                
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Expects the first argument to be an AmpFunType form and the remaining arguments to be a
        /// single field. Each frame from the first match is passed, via label 5, through
        /// BindFieldArg with the remaining arguments. The result is therefore a stream of frames,
        /// not a single frame.
        /// </summary>
        public Flowable AnalyzeDefinedInClassArgs(Compound exp, Environment env, Globals globals)
        {
            Frame args = PairFrame.nil;

            if (exp != Compound.nil)
            {
                Flowable typeMatches = MatchAmpFunType(exp.car, args, env, globals);
                return ((Flowable) typeMatches).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a one-element list, binding Field to that element. An empty list or a
        /// longer one gives the empty stream.
        /// </summary>
        public Flowable BindFieldArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Field , (Flowable) exp.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an AmpFunType form and hands its arguments to BindAmpFunType.
        /// </summary>
        public Flowable MatchAmpFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null)
                return BindAmpFunType (((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument after AmpFunType must satisfy isType for VbUserType and becomes
        /// TypeSymbol. An empty argument list or a failed type check gives the empty stream. The
        /// remaining arguments, possibly none, go on to BindAmpFunRest.
        /// </summary>
        public Flowable BindAmpFunType (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                if (!(AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals)))
                    return KStream.theEmptyStream;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol , (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            return BindAmpFunRest (exp, exp, cframe, env, globals);
        }
        public Flowable BindAmpFunRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            
            // Rest binds a segment over every remaining element, so this step accepts any tail,
            // including an empty one.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest , (Flowable) new SegmentAtom(exp, Compound.nil)));

            return cframe;
        }
        /// <summary>
        /// Calls IsDefinedInThisSpecificClass with the bound TypeSymbol and Field and returns its
        /// result unchanged.
        /// </summary>
        public Flowable EvaluateDefinedInClass(Environment env, Globals globals)
        {
            return (env.lookupVariable (SymbolCatalog.IsDefinedInThisSpecificClass).apply(
                                env.lookupVariable (SymbolCatalog.TypeSymbol).crossCons(
                                env.lookupVariable (SymbolCatalog.Field).crossCons(
                                Compound.nil)), null, globals)) ;
        }
        /// <summary>
        /// Takes exactly two arguments with no type check, binding OtherType and Field. For (X f)
        /// both bind; any other length gives the empty stream.
        /// </summary>
        public Flowable AnalyzeOtherTypeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame args = PairFrame.nil;

            if (exp.Length() == 2)
            {
                args = args.addBinding(new Binding(SymbolCatalog.OtherType , (Flowable) exp.car));
                exp = exp.cdr;
                args = args.addBinding(new Binding(SymbolCatalog.Field , (Flowable) exp.car));
                exp = exp.cdr;
                
                return args;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The bindings are not consulted: once the arguments match, the answer is FALSE.
        /// </summary>
        public Flowable EvaluateOtherType(Environment env, Globals globals)
        {
            return (Globals.FALSE);
        }
        /// <summary>
        /// Expects four arguments: an AmpType form followed by three values. MatchTypeSymbol
        /// produces frames for the first argument, and label 3 then binds the other three onto each
        /// frame through BindTypeInfoArgs.
        /// </summary>
        public Flowable AnalyzeTypeInfoArgs(Compound exp, Environment env, Globals globals)
        {
            Frame args = PairFrame.nil;

            if (exp != Compound.nil)
            {
                Flowable typeMatches = MatchTypeSymbol(exp.car, args, env, globals);
                return ((Flowable) typeMatches).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly three elements, bound in order to CompleteName, IdName and
        /// CheckFormSpecialCond. For (c i flag) all three bind, and any other length gives the
        /// empty stream.
        /// </summary>
        public Flowable BindTypeInfoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CompleteName , (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName , (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CheckFormSpecialCond , (Flowable) exp.car));
                exp = exp.cdr;
                
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs MatchAmpType first, then via label 2 adds TypeSymbol bound to the whole form. This
        /// keeps both the form and its parts visible to EvaluateTypeInfo.
        /// </summary>
        public Flowable MatchTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable ampTypeMatches = null;
            ampTypeMatches = MatchAmpType(exp, cframe, env, globals);
            return ((Flowable) ampTypeMatches).flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }
        public Flowable BindTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            // exp here is the full AmpType form, not only its arguments.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol , (Flowable) exp));

            return cframe;
        }
        /// <summary>
        /// Matches an AmpType form and passes its arguments to BindAmpType.
        /// </summary>
        public Flowable MatchAmpType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null)
                return BindAmpType (((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds TypeName to the first argument after AmpType and Rest to the others. With no
        /// arguments the form does not match.
        /// </summary>
        public Flowable BindAmpType (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeName , (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            return BindAmpTypeRest (exp, exp, cframe, env, globals);
        }
        public Flowable BindAmpTypeRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest , (Flowable) new SegmentAtom(exp, Compound.nil)));

            return cframe;
        }
        /// <summary>
        /// Picks one of three results. If CheckFormSpecialCond is not FALSE and
        /// IsFormSpecialCondition holds for CompleteName and IdName, it returns GetTypeInfo applied
        /// to a one-element list holding FormTypeAtom. If instead NullP of TypeSymbol's Info has
        /// head FALSE, it returns that Info when HasToTypeDefinition is TRUE, and nil when it is
        /// not. In every other case it falls back to GetTypeInfo on TypeName.
        /// </summary>
        public Flowable EvaluateTypeInfo(Environment env, Globals globals)
        {
            // A FALSE CheckFormSpecialCond short-circuits, so IsFormSpecialCondition is only
            // called when the flag is set. The FormTypeAtom argument list is built once and kept
            // in the static WellKnownAtoms.CompoundSlot05, which every closure reads.
            return (
                    ( (env.lookupVariable (SymbolCatalog.CheckFormSpecialCond).getHead() == Globals.FALSE) ? Globals.FALSE
                    :
                    env.lookupVariable (SymbolCatalog.IsFormSpecialCondition).apply(
                                env.lookupVariable (SymbolCatalog.CompleteName).crossCons(
                                env.lookupVariable (SymbolCatalog.IdName).crossCons(
                                Compound.nil)), null, globals)).getHead() != Globals.FALSE) ? env.lookupVariable (SymbolCatalog.GetTypeInfo).apply(
                WellKnownAtoms.CompoundSlot05 ?? (WellKnownAtoms.CompoundSlot05 = new Compound(WellKnownAtoms.FormTypeAtom, Compound.nil)), null, globals)
                :
                (env.lookupVariable (SymbolCatalog.NullP).apply(
                                MUtils.the_sexecuting (SymbolCatalog.Info, env.lookupVariable (SymbolCatalog.TypeSymbol)).crossCons(
                                Compound.nil), null, globals)).getHead() == Globals.FALSE ? 
                (HasToTypeDefinition(env, globals).getHead() == Globals.FALSE) ? Compound.nil : MUtils.the_sexecuting (SymbolCatalog.Info, env.lookupVariable (SymbolCatalog.TypeSymbol))
                :
                env.lookupVariable (SymbolCatalog.GetTypeInfo).apply(
                                env.lookupVariable (SymbolCatalog.TypeName).crossCons(
                                Compound.nil), null, globals)
                ;
        }
        /// <summary>
        /// Takes the head of TypeSymbol's Info and returns TRUE when MatchInfoBag returns anything
        /// other than the shared empty stream, and FALSE otherwise. Any bindings the match made are
        /// discarded.
        /// </summary>
        public Flowable HasToTypeDefinition(Environment env, Globals globals)
        {
            Sexp info = MUtils.the_sexecuting (SymbolCatalog.Info, env.lookupVariable (SymbolCatalog.TypeSymbol)).getHead();
            Flowable match;
            Frame frame = PairFrame.nil;

            if ((match = MatchInfoBag(info , frame, env, globals)) == KStream.theEmptyStream)
                return Globals.FALSE;
            else
                return Globals.TRUE;
        }
        /// <summary>
        /// Matches a Bag form and hands its arguments to BindInfoBag.
        /// </summary>
        public Flowable MatchInfoBag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
                return BindInfoBag (((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Skips the first element after Bag and requires a second one, which MatchMapping must
        /// accept. Label 1 then requires exactly one further element, bound as MappingP. So (Bag x
        /// m p) can match, while (Bag x) and (Bag x m) cannot.
        /// </summary>
        public Flowable BindInfoBag (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;

            if (!(exp == Compound.nil))
            {
                Flowable mappingMatches = MatchMapping(exp.car, cframe, env, globals);
                return ((Flowable) mappingMatches).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a one-element list, binding MappingP to that element.
        /// </summary>
        public Flowable BindMappingArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.MappingP , (Flowable) exp.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Tries two shapes: a ToMultipleHashtable form whose only argument equals FALSE, and,
        /// through the label 0 promise, a ToTypeDefinition form. interleave joins the two result
        /// streams. The promise keeps the incoming frame so that the second alternative starts from
        /// the same bindings as the first.
        /// </summary>
        public Flowable MatchMapping(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable hashtableMatches = null;
            hashtableMatches = MatchNullHashtable(exp, cframe, env, globals);
            return ((Flowable) hashtableMatches).interleave(new GenericPromise(this, 0, new object[] { exp, savedFrame, env, globals }));
        }
        /// <summary>
        /// Target of the promise created in MatchMapping; it only forwards to
        /// MatchToTypeDefinition.
        /// </summary>
        public Flowable MatchToTypeDefinitionAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (MatchToTypeDefinition(exp, cframe, env, globals));
        }
        /// <summary>
        /// Matches a ToTypeDefinition form and passes its arguments on.
        /// </summary>
        public Flowable MatchToTypeDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTypeDefinition)) != null)
                return BindToTypeDefinition (((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindToTypeDefinition (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDefinitionSegment (exp, exp, cframe, env, globals);
        }
        public Flowable BindDefinitionSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            
            // Def binds a segment over all arguments, so ToTypeDefinition matches with any number
            // of them, including none.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Def , (Flowable) new SegmentAtom(exp, Compound.nil)));

            return cframe;
        }
        /// <summary>
        /// Matches a ToMultipleHashtable form and checks its argument list with CheckFalseArgument;
        /// no new binding is made.
        /// </summary>
        public Flowable MatchNullHashtable(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToMultipleHashtable)) != null)
                return CheckFalseArgument (((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a one-element list whose element is equalp to FALSE, returning the
        /// frame unchanged. For example, (FALSE) matches, while (), (FALSE x) and (TRUE) do not.
        /// </summary>
        public Flowable CheckFalseArgument (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.FALSE)))
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion
        #region Call
        /// <summary>
        /// Dispatches on the label numbers given to GenericInternalFunction and GenericPromise in
        /// this class. arg is the frame produced by the previous step, and state is the array
        /// captured when the label was created, so each cast must follow that creation site's
        /// order. Labels 4 and 6 adjoin the frame's head to the closure's own env through the
        /// static InternalFunction.addjoinresult before evaluating.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label) {
                case 6: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());result = EvaluateDefinedInClass (InternalFunction.addjoinresult, (Globals) state[0]); break;
                case 5: result = BindFieldArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 4: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());result = EvaluateTypeInfo (InternalFunction.addjoinresult, (Globals) state[0]); break;
                case 3: result = BindTypeInfoArgs((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 2: result = BindTypeSymbol((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 1: result = BindMappingArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 0: result = MatchToTypeDefinitionAlternative((Sexp) state[0], (Frame)state[1], (Environment) state[2], (Globals) state[3]); break;
            }
            return result;
        }
        #endregion
        #region Apply
        /// <summary>
        /// Runs the entry chosen by closureid. The analyzer builds frames from args, and on a match
        /// the evaluator runs in env adjoined with the first frame. For entries 0 and 2, when exp
        /// is CallXOperator, every frame is instead evaluated through label 4 or 6, giving a stream
        /// of results.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable analyser_return = null;
            switch (closureid) {
                case 3:
                    analyser_return = AnalyzeFieldCharTypeArgs (args, env, globals);
                    if (analyser_return != KStream.theEmptyStream) 
                        {result = EvaluateFieldCharType(env.adjoin((Frame) analyser_return.getHead()), globals);}
                    break;
                case 2:
                    analyser_return = AnalyzeDefinedInClassArgs (args, env, globals);
                    if (analyser_return != KStream.theEmptyStream) 
                        {
                            if (exp != SymbolCatalog.CallXOperator)
                                result = EvaluateDefinedInClass(env.adjoin((Frame) analyser_return.getHead()), globals);
                            else
                    	        result = ((Flowable) analyser_return).flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                    }
                    break;
                case 1:
                    analyser_return = AnalyzeOtherTypeArgs (args, env, globals);
                    if (analyser_return != KStream.theEmptyStream) 
                        {result = EvaluateOtherType(env.adjoin((Frame) analyser_return.getHead()), globals);}
                    break;
                case 0:
                    analyser_return = AnalyzeTypeInfoArgs (args, env, globals);
                    if (analyser_return != KStream.theEmptyStream) 
                        {
                            if (exp != SymbolCatalog.CallXOperator)
                                result = EvaluateTypeInfo(env.adjoin((Frame) analyser_return.getHead()), globals);
                            else
                    	        result = ((Flowable) analyser_return).flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                    }
                    break;
            }
            // On an argument mismatch, a CallXOperator call yields the empty stream. Any other
            // call returns exp itself when exp is a SymbolAtom, and throws
            // OutOfTheLanguageException otherwise.
            if (analyser_return == KStream.theEmptyStream) 
            {
                if (exp != SymbolCatalog.CallXOperator)
                {
                    if (exp is SymbolAtom) result = exp;
                    else throw new OutOfTheLanguageException(exp);
                }
                else result = KStream.theEmptyStream;
            }
            return result;
        }
        #endregion
        #region Memory Management
        /// <summary>
        /// Builds a fresh closure with the same closureid, bound to the given environment. Passing
        /// null for globals loses nothing, since the constructor doesn't keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
        {
            return new TypeInfoLookupClosure(closureid, env, null);
        }
        #endregion
    }
}
