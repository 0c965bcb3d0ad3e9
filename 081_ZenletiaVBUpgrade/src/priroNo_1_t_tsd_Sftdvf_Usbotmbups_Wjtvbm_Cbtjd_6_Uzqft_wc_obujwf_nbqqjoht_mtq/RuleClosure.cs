/*
 * Runs one of four fixed rules, chosen by an integer id, over an argument list, and stores or
 * returns values built from those arguments through functions looked up in the closure's
 * environment. apply calls a match method that checks the list's length and binds its elements to
 * named symbols in a new frame. On success, that frame is adjoined to the environment and the
 * paired body method evaluates against it. Bodies reach every value and helper (string appending,
 * hash insertion, registration) through lookupVariable, so the matched names must be bound before
 * a body runs. When a match fails, apply falls back on its second argument instead of a body.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    using System;
    
    
    /// <summary>
    /// A closure whose behaviour is fixed by closureid rather than by a stored body; copies keep
    /// the id and swap only the environment.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Selects the rule: 3 takes one argument, 2 and 0 take two arguments with different
        /// bindings, and 1 takes three. Any other value matches no branch in apply, leaves tmpExp
        /// null and makes apply return null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not used here; the id is the only state this class adds to what
        /// the base constructor takes.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid to one match/body pair. Each match returns either
        /// KStream.theEmptyStream, meaning the arguments do not fit, or a frame of bindings. The
        /// body then evaluates in this.env extended by that frame, so the bound names are visible
        /// to it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpExp = null;
            if ((closureid == 3)) {
                tmpExp = this.MatchSingleArgument(args, this.env, globals);
                if ((tmpExp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // For example, args holding one element t give a frame binding TypeNameAtom to
                    // t. The head of the match result is cast to Frame and adjoined before
                    // BuildSingleArgumentBody looks TypeNameAtom up.
                    result = this.BuildSingleArgumentBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpExp.getHead()))), globals);
                }
            }
            else {
                if ((closureid == 2)) {
                    tmpExp = this.MatchFirstPair(args, this.env, globals);
                    if ((tmpExp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.BuildFirstPairBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpExp.getHead()))), globals);
                    }
                }
                else {
                    if ((closureid == 1)) {
                        tmpExp = this.MatchTripleArguments(args, this.env, globals);
                        if ((tmpExp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            result = this.BuildTripleArgumentBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpExp.getHead()))), globals);
                        }
                    }
                    else {
                        if ((closureid == 0)) {
                            tmpExp = this.MatchSecondPair(args, this.env, globals);
                            if ((tmpExp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                                result = this.BuildSecondPairBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpExp.getHead()))), globals);
                            }
                        }
                    }
                }
            }
            // Reached only when a match ran and failed; the test compares by reference against the
            // shared empty stream. The result then depends on exp: the CallXOperatorAtom symbol
            // yields the empty stream, any other symbol is returned as is, and anything else is
            // rejected with OutOfTheLanguageException.
            if ((tmpExp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Symbols.CallXOperatorAtom)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Copies carry the same id into the given environment; globals are passed as null because
        /// the constructor ignores them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Succeeds only for a list of exactly one element: an empty list, or a list whose cdr is
        /// not nil, yields the empty stream. Example: (x) binds TypeNameAtom to x, while (x y)
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeNameAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
        }
        
        /// <summary>
        /// Calls the function bound to PuthashAtom with three arguments in this order. First, the
        /// current module name, DotAtom and the type name appended into one string. Second, the
        /// NativeDeclsMappingAtom value. Third, DeclarePrefixAtom appended to the type name. Every
        /// function and value is read from env, so the frame from MatchSingleArgument must already
        /// be adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.PuthashAtom).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.CurrentModuleNameAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.DotAtom)).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.NativeDeclsMappingAtom).crossCons(env.lookupVariable(Symbols.StringAppendAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.DeclarePrefixAtom)).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Requires Length() of exactly 2 and binds the first element to MethodNameAtom and the
        /// second to LibraryNameAtom. For example, (m l) gives MethodName m and LibraryName l,
        /// while one or three elements give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() != 2)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodNameAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
        }
        
        /// <summary>
        /// Passes the method name twice, then the library name, to the function bound to
        /// RegisterNativeMethodAtom, and returns whatever that call yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstPairBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.RegisterNativeMethodAtom).apply(env.lookupVariable(Symbols.MethodNameAtom).crossCons(env.lookupVariable(Symbols.MethodNameAtom).crossCons(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Requires exactly three elements, bound in order to MethodNameAtom, AliasNameAtom and
        /// LibraryNameAtom; for example, (m a l) binds m, a and l respectively.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() != 3)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodNameAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AliasNameAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
        }
        
        /// <summary>
        /// Defines FullMappingNameAtom by appending DeclarePrefixAtom, the library name passed
        /// through GetNativeLibraryNameAtom, DotAtom and the alias. It then defines FullNameAtom by
        /// appending the current module name, DotAtom and the method name. Each definition is
        /// forced with forceAllSolutions before the next step runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTripleArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.FullMappingNameAtom, env.lookupVariable(Symbols.StringAppendAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.DeclarePrefixAtom)).crossCons(env.lookupVariable(Symbols.GetNativeLibraryNameAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.DotAtom)).crossCons(env.lookupVariable(Symbols.AliasNameAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.FullNameAtom, env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.CurrentModuleNameAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.DotAtom)).crossCons(env.lookupVariable(Symbols.MethodNameAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            // Reads back both names defined above, so the two defineVariable calls must come
            // first. The call uses the same argument order as BuildSingleArgumentBody: the full
            // name, then the NativeDeclsMappingAtom value, then the mapped name.
            return env.lookupVariable(Symbols.PuthashAtom).apply(env.lookupVariable(Symbols.FullNameAtom).crossCons(env.lookupVariable(Symbols.NativeDeclsMappingAtom).crossCons(env.lookupVariable(Symbols.FullMappingNameAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Same two-element rule as MatchFirstPair, but binds the first element to NewMembersAtom
        /// and the second to CurrentMembersAtom, so callers pass the new list first and the current
        /// list second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() != 2)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewMembersAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CurrentMembersAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
        }
        
        /// <summary>
        /// Defines MembersHashAtom as a fresh table from the function bound to MakehashAtom, called
        /// with an empty argument list, then adds both member lists to it and returns the flattened
        /// contents.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondPairBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.MembersHashAtom, env.lookupVariable(Symbols.MakehashAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            // Current members are grouped and added before new members, and both calls target the
            // same MembersHashAtom table, so swapping them changes which group reaches the table
            // first. Each call is forced so that its effect on the table is complete before the
            // next step uses it.
            env.lookupVariable(Symbols.AddPinvokeMembersToHashAtom).apply(env.lookupVariable(Symbols.GroupPinvokeDeclarationsAtom).apply(env.lookupVariable(Symbols.CurrentMembersAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.MembersHashAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.AddPinvokeMembersToHashAtom).apply(env.lookupVariable(Symbols.GroupPinvokeDeclarationsAtom).apply(env.lookupVariable(Symbols.NewMembersAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.MembersHashAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
            // Converts the table with HashtableToSegmentAtom and passes that to FlattenHashAtom.
            // Only this final value is returned; the earlier calls matter solely through what they
            // put in the table.
            return env.lookupVariable(Symbols.FlattenHashAtom).apply(env.lookupVariable(Symbols.HashtableToSegmentAtom).apply(env.lookupVariable(Symbols.MembersHashAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
    }
}
