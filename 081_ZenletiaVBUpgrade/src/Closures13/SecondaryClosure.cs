/*
 * Provides a second closure atom with the same matching and dispatch scheme as PrimaryClosure,
 * differing only in method names and in the ClosureCache fields its bodies read and fill. For
 * closureid 0 to 3, apply passes args to a BuildAltBinding method, which accepts only a
 * one-element list. That method returns a frame binding z1238677 to the element, or
 * theEmptyStream. On a match the frame is adjoined to the closure environment, and the paired
 * ApplyAltBody calls the procedure found under m238708 with a cached one-element list. On failure
 * the exp argument decides between theEmptyStream, returning a symbol, or an exception.
 */
using Zenletia.VBUpgrade.Closures13;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13 {
    [System.Serializable()]
    public class SecondaryClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Picks the BuildAltBinding and ApplyAltBody pair; an id outside 0 to 3 matches no case,
        /// so apply returns null rather than reaching its fallback.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment passed here is kept by ClosureAtom and becomes env for every later apply
        /// on this instance.
        /// </summary>
        public SecondaryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Written as a negated or, the test accepts exp only when it is not nil and its cdr is
        /// nil; for example (7) binds z1238677 to 7, whereas an empty list or (7 8) returns
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAltBinding3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((bool)(((object)exp) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // The matched element goes into a fresh frame built on PairFrame.nil, so the
                // result carries a single binding.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))); 
                return frame; 
            }
            else {
                // This marker is what apply looks for before switching to its exp-based fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
        }

        /// <summary>
        /// Called with env already extended by the frame from BuildAltBinding3; the procedure under
        /// m238708 in that environment receives a one-element list, and its return value is passed
        /// straight back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltBody3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.m238708);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // First use builds the list around ClosureCache.m239224 and parks it in z1239225;
            // every later call hands the procedure that same cached instance.
            if (((object)ClosureCache.z1239225 != null)) arguments = ClosureCache.z1239225; else {arguments= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.m239224, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ClosureCache.z1239225 = arguments; }
            // With a null exp, a closure procedure whose pattern fails here ends in its own exp
            // fallback with only null to inspect.
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Pattern for closureid 2, accepting exactly the same one-element shapes as
        /// BuildAltBinding3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAltBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((bool)(((object)exp) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))); 
                return frame; 
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
        }

        /// <summary>
        /// Body for closureid 2; its argument element is ClosureCache.m239216 and its cached list
        /// lives in z1239217, apart from the other bodies' slots.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltBody2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.m238708);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            if (((object)ClosureCache.z1239217 != null)) arguments = ClosureCache.z1239217; else {arguments= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.m239216, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ClosureCache.z1239217 = arguments; }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Pattern for closureid 1; a nil argument list, or one longer than one element, gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAltBinding1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((bool)(((object)exp) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))); 
                return frame; 
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
        }

        /// <summary>
        /// Body for closureid 1, building its list from ClosureCache.m239210 and caching it in
        /// z1239211.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltBody1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.m238708);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            if (((object)ClosureCache.z1239211 != null)) arguments = ClosureCache.z1239211; else {arguments= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.m239210, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ClosureCache.z1239211 = arguments; }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Pattern for closureid 0, again deciding by list length alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAltBinding0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((bool)(((object)exp) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))); 
                return frame; 
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
        }

        /// <summary>
        /// Body for closureid 0, with ClosureCache.m239204 as its element and z1239205 as its cache
        /// field.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltBody0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.m238708);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // Because the field is static, all SecondaryClosure instances, getcopy results
            // included, reuse the list built by whichever instance ran this body first.
            if (((object)ClosureCache.z1239205 != null)) arguments = ClosureCache.z1239205; else {arguments= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.m239204, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ClosureCache.z1239205 = arguments; }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// args feeds the pattern; exp matters only when that pattern rejects args.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // One numbered pattern is tried per call, and the other ids are not tried when it
            // fails.
            switch (closureid) {
                case 3: 
                    match = BuildAltBinding3(args, env, globals);
                    if (((bool)(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        // The head of the match, cast to Frame, is layered onto the closure
                        // environment with adjoin before the body runs in it.
                        retval = ApplyAltBody3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals); 
                    }
                 break;
                case 2: 
                    match = BuildAltBinding2(args, env, globals);
                    if (((bool)(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        retval = ApplyAltBody2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals); 
                    }
                 break;
                case 1: 
                    match = BuildAltBinding1(args, env, globals);
                    if (((bool)(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        retval = ApplyAltBody1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals); 
                    }
                 break;
                case 0: 
                    match = BuildAltBinding0(args, env, globals);
                    if (((bool)(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        retval = ApplyAltBody0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals); 
                    }
                 break;
              }
            // Compared by reference against theEmptyStream, so a null match from an unknown id
            // bypasses this block.
            if (((bool)((object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                // Identity with z1238699 turns the failed match into an empty-stream result.
                if (((bool)((object)exp == (object)ClosureSymbols.z1238699))) {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
                else {
                    // A symbol atom in exp becomes the return value itself.
                    if (((bool)(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))) {
                        retval = exp; 
                    }
                    else {
                        // Any other exp, null included when z1238699 is a different object, is
                        // reported through OutOfTheLanguageException.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); 
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Returns a fresh SecondaryClosure with the same closureid over the supplied env, passing
        /// null for globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SecondaryClosure(closureid,env,null);
        }
    }
}
