/*
 * Implements a closure atom whose apply matches its argument list against a one-element pattern
 * and, on success, runs one of four bodies chosen by closureid. Each BuildBinding method turns a
 * matching list into a frame that binds symbol z1238677 to the list's single element, or returns
 * theEmptyStream to mark no match. apply adjoins that frame to the closure's environment and hands
 * the result to the ApplyBody with the same number. That body looks up the procedure named m238708
 * there and calls it with a one-element list cached in static ClosureCache fields. When the
 * pattern fails, apply falls back on its exp argument instead.
 */
using Zenletia.VBUpgrade.Closures13;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13 {
    [System.Serializable()]
    public class PrimaryClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Only values 0 to 3 have a case in apply; any other id leaves match null, skips the
        /// no-match fallback as well, and apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// cid becomes closureid and env goes to ClosureAtom, from which apply later reads env;
        /// globals is not stored on the instance.
        /// </summary>
        public PrimaryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// The condition reduces to exp != nil &amp;&amp; exp.cdr == nil, so only a one-element
        /// list matches: (a) yields a frame binding z1238677 to a, while () and (a b) yield
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBinding3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((bool)(((object)exp) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // The element is bound as it arrives, without evaluation, and the frame itself is
                // returned as the Flowable result that apply inspects.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))); 
                return frame; 
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
        }

        /// <summary>
        /// env here is the closure environment after adjoin with BuildBinding3's frame; the
        /// procedure found under m238708 in it is called with a fixed one-element list, and its
        /// result becomes this body's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBody3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.m238708);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // The list is built once from ClosureCache.m239250 and stored in z1239251; later calls
            // reuse that same Compound object, and setting z1239251 back to null forces a rebuild
            // on the next call.
            if (((object)ClosureCache.z1239251 != null)) arguments = ClosureCache.z1239251; else {arguments= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.m239250, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ClosureCache.z1239251 = arguments; }
            // exp is passed as null, so if the procedure is one of these closures and its pattern
            // fails, its fallback sees a null exp.
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Same one-element test and z1238677 binding as BuildBinding3; it is paired with
        /// ApplyBody2 for closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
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
        /// Body for closureid 2: it works like ApplyBody3, except that the argument comes from
        /// ClosureCache.m239242 and the built list is cached in z1239243.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBody2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.m238708);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            if (((object)ClosureCache.z1239243 != null)) arguments = ClosureCache.z1239243; else {arguments= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.m239242, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ClosureCache.z1239243 = arguments; }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Pattern for closureid 1, with the same acceptance rule: nil, or a list with a second
        /// element, returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBinding1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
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
        /// Body for closureid 1, drawing its argument element from ClosureCache.m239236 and caching
        /// the built list in z1239237.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBody1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.m238708);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            if (((object)ClosureCache.z1239237 != null)) arguments = ClosureCache.z1239237; else {arguments= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.m239236, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ClosureCache.z1239237 = arguments; }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Pattern for closureid 0; like the others it judges only the shape of exp, a list of
        /// length one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBinding0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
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
        /// Body for closureid 0, using ClosureCache.m239230 for its single argument and z1239231 as
        /// its cache slot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBody0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.m238708);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            if (((object)ClosureCache.z1239231 != null)) arguments = ClosureCache.z1239231; else {arguments= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.m239230, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ClosureCache.z1239231 = arguments; }
            return procedure.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// args is tested against the pattern for closureid, and exp is used only when that pattern
        /// fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // Each case runs one BuildBinding and, if it matched, the ApplyBody with the same
            // number; no case falls through to another.
            switch (closureid) {
                case 3: 
                    match = BuildBinding3(args, env, globals);
                    if (((bool)(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        // getHead of the match result is cast to Frame and adjoined to the
                        // closure's own env, and the body runs in that extended environment.
                        retval = ApplyBody3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals); 
                    }
                 break;
                case 2: 
                    match = BuildBinding2(args, env, globals);
                    if (((bool)(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        retval = ApplyBody2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals); 
                    }
                 break;
                case 1: 
                    match = BuildBinding1(args, env, globals);
                    if (((bool)(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        retval = ApplyBody1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals); 
                    }
                 break;
                case 0: 
                    match = BuildBinding0(args, env, globals);
                    if (((bool)(match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        retval = ApplyBody0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals); 
                    }
                 break;
              }
            // Reference comparison: the fallback runs only when a case executed and its pattern
            // failed, not for an id with no case.
            if (((bool)((object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                // An exp that is the very object z1238699 turns the failure into theEmptyStream
                // rather than an error.
                if (((bool)((object)exp == (object)ClosureSymbols.z1238699))) {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
                else {
                    if (((bool)(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))) {
                        retval = exp; 
                    }
                    else {
                        // Anything else that is not a symbol atom raises OutOfTheLanguageException
                        // carrying exp; this includes the null exp that the bodies pass, whenever
                        // z1238699 is not null.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); 
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// The copy keeps closureid and binds to the given env; its bodies still share the static
        /// ClosureCache lists with the original.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PrimaryClosure(closureid,env,null);
        }
    }
}
