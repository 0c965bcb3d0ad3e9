/*
 * Five syntax constructors and four closure classes turn call forms into calls on functions bound
 * to arrow symbols. A constructor's static Define binds a functor symbol to a new instance.
 * Building that instance also binds it under its type symbol. execbody registers two closure
 * methods, ids 0 and 1, while the environment is not yet initialised. match turns an argument list
 * into a Frame of bindings, or returns KStream.theEmptyStream when the shape does not fit. At
 * apply time each closure accepts only an empty argument list and looks up values by the symbols
 * that match binds.
 */
namespace Zenletia.VBUpgrade.Bootstrap {

using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Its base is given VbAssertSymbol. match binds the whole argument list under ParamsSymbol,
    /// and execbody registers ChainClosure ids 0 and 1.
    /// </summary>
    [Serializable()]
    public class SequenceConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The constructor has already bound RescueVbStatement to the new instance in env, so after
        /// this call env holds it under both the type symbol and functor. The result is whatever
        /// env.defineVariable returns.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new SequenceConstructor(env,globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // The guard stops the two methods from being defined again once env reports it is
            // initialised. The id given to each closure selects the branch its apply runs.
            if(!env.IsInitialized()){
                env.defineMethod(KnownSymbols.LprintSymbol, new ChainClosure(0,env,globals));
                env.defineMethod(KnownSymbols.ResToSymbol, new ChainClosure(1,env,globals));
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            // Matching starts from the empty PairFrame, and no element count is checked, so every
            // compound, Compound.nil included, yields a Frame rather than theEmptyStream.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            return this.BindSegment(exp,exp, tframe, env, globals); 
        } 

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The result of addBinding is reassigned, so the frame returned is the one carrying
            // the binding. Example: for args (x y) it maps ParamsSymbol to a SegmentAtom over (x
            // y), ended by Compound.nil.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ParamsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Stores e and g in the inherited env and globals fields. Binding the type symbol to this
        /// instance happens here, during construction, before Define adds the functor binding.
        /// </summary>
        public SequenceConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KnownSymbols.VbAssertSymbol){
            env = e;
            globals = g;
            this.type = KnownSymbols.RescueVbStatement;
            e.defineVariable(KnownSymbols.RescueVbStatement,this);
        }
 
    }


    /// <summary>
    /// Registered by RestSequenceConstructor. Id 0 yields LiteralStrings.PrintText, and id 1
    /// forwards the Items value to the function bound to VbDebugPrintlineArrowSymbol.
    /// </summary>
    [Serializable()]
    public class SequenceClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // ItemsSymbol is the name RestSequenceConstructor.BindSegment binds to a SegmentAtom
            // of the arguments. Its value is crossAppended onto Compound.nil and passed with a
            // null exp.
            return env.lookupVariable(KnownSymbols.VbDebugPrintlineArrowSymbol).apply(env.lookupVariable(KnownSymbols.ItemsSymbol).crossAppend(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstantValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The result does not depend on env, so every id-0 call returns this same
            // LiteralStrings value.
            return LiteralStrings.PrintText;
        }

        /// <summary>
        /// Picks the branch in apply: 0 runs GetConstantValue and 1 runs ApplyToRest. getcopy
        /// carries it into each copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env reaches the base ClosureAtom; globals is not stored.
        /// </summary>
        public SequenceClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            // funassigned holds PairFrame.nil when args fits and theEmptyStream when it does not.
            // Only the theEmptyStream case is tested after the switch.
            Flowable f = null;
            Flowable funassigned=null;
            // An id other than 0 or 1 matches no case and leaves both f and funassigned null, so
            // apply then returns null.
            switch(closureid){
                case 1: {
                if (args == Compound.nil) {
                    funassigned =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The helper runs in env adjoined with the head of PairFrame.nil cast to
                    // Frame. Since args is empty, no argument values are bound, and its lookups
                    // resolve through the closure's env.
                    f = this.ApplyToRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)funassigned.getHead()),globals);                } 
                else {
                    // Any non-empty args is a mismatch. This sentinel routes control to the exp
                    // fallback after the switch.
                    funassigned = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
                }
                case 0: {
                if (args == Compound.nil) {
                    funassigned =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    f = this.GetConstantValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)funassigned.getHead()),globals);                } 
                else {
                    funassigned = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
                }
            }
            // Fallback on a mismatch. CallXOperatorSymbol is tested first and gives
            // theEmptyStream; any other SymbolAtom is returned unchanged. Example: args (a) with
            // exp a symbol s returns s.
            if(funassigned == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                if(exp == KnownSymbols.CallXOperatorSymbol){
                    f= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else if(exp is SymbolAtom){
                    f= exp;
                }else {
                    // A null exp also lands here, since it is neither equal to CallXOperatorSymbol
                    // nor a SymbolAtom.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return f;

        }
    
 
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps closureid and closes over the given env; null for globals is harmless
            // because the constructor does not keep it.
            return new SequenceClosure2(this.closureid,env,null);
        }
    }


    /// <summary>
    /// Same shape as SequenceConstructor but keyed by VbDebugPrintlineSymbol. It binds the
    /// arguments under ItemsSymbol and registers SequenceClosure2 ids 0 and 1.
    /// </summary>
    [Serializable()]
    public class RestSequenceConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new RestSequenceConstructor(env,globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            if(!env.IsInitialized()){
                // Id 0 answers LprintSymbol with PrintText. Id 1, under ResToSymbol, rebuilds the
                // call through VbDebugPrintlineArrowSymbol.
                env.defineMethod(KnownSymbols.LprintSymbol, new SequenceClosure2(0,env,globals));
                env.defineMethod(KnownSymbols.ResToSymbol, new SequenceClosure2(1,env,globals));
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            // Every argument list matches, empty included, and the only binding produced is
            // ItemsSymbol.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            return this.BindSegment(exp,exp, tframe, env, globals); 
        } 

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Example: for args ("a" 1) the frame maps ItemsSymbol to a SegmentAtom over ("a" 1).
            // SequenceClosure2.ApplyToRest looks up that same symbol.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ItemsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public RestSequenceConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KnownSymbols.VbDebugPrintlineSymbol){
            env = e;
            globals = g;
            // SequenceConstructor, RestSyntaxConstructor and SingleSyntaxConstructor use this same
            // RescueVbStatement symbol, and each binds it to itself in e when built.
            this.type = KnownSymbols.RescueVbStatement;
            e.defineVariable(KnownSymbols.RescueVbStatement,this);
        }
 
    }


    /// <summary>
    /// Same dispatch as SequenceClosure2; ApplyTail targets VbDebugPrintArrowSymbol instead of
    /// VbDebugPrintlineArrowSymbol.
    /// </summary>
    [Serializable()]
    public class RestSequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The ItemsSymbol value, bound by RestSyntaxConstructor.BindSegment, becomes the
            // argument list of the VbDebugPrintArrowSymbol function, with a null exp.
            return env.lookupVariable(KnownSymbols.VbDebugPrintArrowSymbol).apply(env.lookupVariable(KnownSymbols.ItemsSymbol).crossAppend(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same constant as SequenceClosure2.GetConstantValue, independent of env.
            return LiteralStrings.PrintText;
        }

        /// <summary>
        /// 0 selects GetConstant and 1 selects ApplyTail. Other values make apply return null.
        /// </summary>
        public int closureid = 0;

        public RestSequenceClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Empty args runs the helper for the id. Non-empty args gives theEmptyStream for
        /// CallXOperatorSymbol, exp itself for another SymbolAtom, or an OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            Flowable f = null;
            Flowable funassigned=null;
            switch(closureid){
                case 1: {
                if (args == Compound.nil) {
                    funassigned =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The frame adjoined is the head of PairFrame.nil, so no argument bindings are
                    // added.
                    f = this.ApplyTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)funassigned.getHead()),globals);                } 
                else {
                    funassigned = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
                }
                case 0: {
                if (args == Compound.nil) {
                    funassigned =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    f = this.GetConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)funassigned.getHead()),globals);                } 
                else {
                    funassigned = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
                }
            }
            // Reached only when args was non-empty and closureid was 0 or 1.
            if(funassigned == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                if(exp == KnownSymbols.CallXOperatorSymbol){
                    f= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else if(exp is SymbolAtom){
                    f= exp;
                }else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return f;

        }
    
 
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps the id and takes the new env; globals is not kept.
            return new RestSequenceClosure(this.closureid,env,null);
        }
    }


    /// <summary>
    /// Keyed by VbDebugPrintSymbol. It binds all arguments under ItemsSymbol and registers
    /// RestSequenceClosure ids 0 and 1.
    /// </summary>
    [Serializable()]
    public class RestSyntaxConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new RestSyntaxConstructor(env,globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            if(!env.IsInitialized()){
                // Registration follows the same order as the other statement constructors: id 0
                // under LprintSymbol, then id 1 under ResToSymbol.
                env.defineMethod(KnownSymbols.LprintSymbol, new RestSequenceClosure(0,env,globals));
                env.defineMethod(KnownSymbols.ResToSymbol, new RestSequenceClosure(1,env,globals));
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            // No element count is checked, so the whole list, Compound.nil included, becomes the
            // ItemsSymbol segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            return this.BindSegment(exp,exp, tframe, env, globals); 
        } 

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Example: args (x) gives a frame mapping ItemsSymbol to a SegmentAtom over (x), which
            // RestSequenceClosure.ApplyTail forwards.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ItemsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public RestSyntaxConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KnownSymbols.VbDebugPrintSymbol){
            env = e;
            globals = g;
            // Binds the shared RescueVbStatement symbol to this instance in e during construction.
            this.type = KnownSymbols.RescueVbStatement;
            e.defineVariable(KnownSymbols.RescueVbStatement,this);
        }
 
    }


    /// <summary>
    /// Registered by TripleSyntaxConstructor, with id 0 under ExpressionTypeSymbol and id 1 under
    /// ResToSymbol.
    /// </summary>
    [Serializable()]
    public class TripleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToTriple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Builds the argument list from the four names TripleSyntaxConstructor.match binds.
            // AppName, Section and Key are consed on in that order. The Default value, a
            // SegmentAtom of any extra arguments, is joined at the tail with crossAppend. The list
            // goes to the VbGetSettingArrowSymbol function with a null exp.
            return env.lookupVariable(KnownSymbols.VbGetSettingArrowSymbol).apply(env.lookupVariable(KnownSymbols.AppNameSymbol).crossCons(env.lookupVariable(KnownSymbols.SectionSymbol).crossCons(env.lookupVariable(KnownSymbols.KeySymbol).crossCons(env.lookupVariable(KnownSymbols.DefaultSymbol).crossAppend(Compound.nil)))), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies the function bound to VariantSymbol to an empty argument list with a null
            // exp.
            return env.lookupVariable(KnownSymbols.VariantSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// 0 selects GetEmptyArgs and 1 selects ApplyToTriple; getcopy preserves it.
        /// </summary>
        public int closureid = 0;

        public TripleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Dispatch and the mismatch fallback follow SequenceClosure2.apply; only the helpers
        /// called differ.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            Flowable f = null;
            Flowable funassigned=null;
            switch(closureid){
                case 1: {
                if (args == Compound.nil) {
                    funassigned =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Runs with no argument bindings, so AppName, Section, Key and Default must
                    // resolve through env.
                    f = this.ApplyToTriple(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)funassigned.getHead()),globals);                } 
                else {
                    funassigned = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
                }
                case 0: {
                if (args == Compound.nil) {
                    funassigned =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    f = this.GetEmptyArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)funassigned.getHead()),globals);                } 
                else {
                    funassigned = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
                }
            }
            // A symbol exp equal to CallXOperatorSymbol gives theEmptyStream; other symbols come
            // back unchanged and non-symbols throw.
            if(funassigned == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                if(exp == KnownSymbols.CallXOperatorSymbol){
                    f= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else if(exp is SymbolAtom){
                    f= exp;
                }else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return f;

        }
    
 
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps closureid and closes over env; globals is passed as null and not
            // kept.
            return new TripleClosure(this.closureid,env,null);
        }
    }


    /// <summary>
    /// Keyed by VbGetSettingSymbol and typed RescueVbExpression. match needs at least three
    /// arguments and binds them as AppName, Section and Key. Whatever follows becomes the Default
    /// segment.
    /// </summary>
    [Serializable()]
    public class TripleSyntaxConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new TripleSyntaxConstructor(env,globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            if(!env.IsInitialized()){
                // Unlike the statement constructors, id 0 goes under ExpressionTypeSymbol, not
                // LprintSymbol.
                env.defineMethod(KnownSymbols.ExpressionTypeSymbol, new TripleClosure(0,env,globals));
                env.defineMethod(KnownSymbols.ResToSymbol, new TripleClosure(1,env,globals));
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            // Each of the three steps binds the head of the remaining list and advances to its
            // cdr. Running out early returns theEmptyStream, so fewer than three arguments never
            // match.
            if(exp != Compound.nil){tframe = tframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.AppNameSymbol,exp.car));
exp = exp.cdr;
}
            else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            if(exp != Compound.nil){tframe = tframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.SectionSymbol,exp.car));
exp = exp.cdr;
}
            else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            if(exp != Compound.nil){tframe = tframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.KeySymbol,exp.car));
exp = exp.cdr;
}
            else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            // The remainder after three elements, possibly Compound.nil, goes to DefaultSymbol.
            // Example: (app sec key d1) binds AppName=app, Section=sec, Key=key and Default as a
            // segment over (d1). (app sec) fails at the Key step.
            return this.BindSegment(exp,exp, tframe, env, globals); 
        } 

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Here the segment starts at the fourth argument rather than covering the whole list.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.DefaultSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public TripleSyntaxConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KnownSymbols.VbGetSettingSymbol){
            env = e;
            globals = g;
            // This is the only constructor in the namespace typed RescueVbExpression, and it binds
            // that symbol to itself in e.
            this.type = KnownSymbols.RescueVbExpression;
            e.defineVariable(KnownSymbols.RescueVbExpression,this);
        }
 
    }


    /// <summary>
    /// Registered by SingleSyntaxConstructor. Id 1 forwards the single FormName value to the
    /// VbLoadArrowSymbol function, and id 0 calls the FormSymbol function with no arguments.
    /// </summary>
    [Serializable()]
    public class SingleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // FormName is consed onto Compound.nil, giving a one-element list; for FormName bound
            // to f the call receives (f) and a null exp.
            return env.lookupVariable(KnownSymbols.VbLoadArrowSymbol).apply(env.lookupVariable(KnownSymbols.FormNameSymbol).crossCons(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The function bound to FormSymbol is applied to an empty list with a null exp.
            return env.lookupVariable(KnownSymbols.FormSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// 0 selects GetEmptyArgs and 1 selects ApplySingle.
        /// </summary>
        public int closureid = 0;

        public SingleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Same control flow as the other closures: empty args runs the helper, and non-empty args
        /// falls back on exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            Flowable f = null;
            Flowable funassigned=null;
            switch(closureid){
                case 1: {
                if (args == Compound.nil) {
                    funassigned =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // No argument bindings are adjoined, so FormNameSymbol resolves through env.
                    f = this.ApplySingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)funassigned.getHead()),globals);                } 
                else {
                    funassigned = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
                }
                case 0: {
                if (args == Compound.nil) {
                    funassigned =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    f = this.GetEmptyArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)funassigned.getHead()),globals);                } 
                else {
                    funassigned = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                break;
                }
            }
            // On a mismatch the result depends only on exp, never on the args given.
            if(funassigned == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                if(exp == KnownSymbols.CallXOperatorSymbol){
                    f= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else if(exp is SymbolAtom){
                    f= exp;
                }else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return f;

        }
    
 
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps the id and takes the new env; globals goes in as null.
            return new SingleClosure(this.closureid,env,null);
        }
    }


    /// <summary>
    /// Keyed by VbFunLoadSymbol. It matches exactly one argument and binds it under FormNameSymbol,
    /// with no segment step.
    /// </summary>
    [Serializable()]
    public class SingleSyntaxConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new SingleSyntaxConstructor(env,globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            if(!env.IsInitialized()){
                // Registers SingleClosure id 0 under ExpressionTypeSymbol and id 1 under
                // ResToSymbol, while typed as a statement.
                env.defineMethod(KnownSymbols.ExpressionTypeSymbol, new SingleClosure(0,env,globals));
                env.defineMethod(KnownSymbols.ResToSymbol, new SingleClosure(1,env,globals));
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            // Exactly one argument matches: (f) yields a frame binding FormNameSymbol to f. Both
            // () and (f g) return theEmptyStream.
            if((exp != Compound.nil)&&(exp.cdr == Compound.nil)){
                tframe = tframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.FormNameSymbol,exp.car));
                return tframe;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        } 

        public SingleSyntaxConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KnownSymbols.VbFunLoadSymbol){
            env = e;
            globals = g;
            // Binds RescueVbStatement, the same type symbol the sequence constructors use, to this
            // instance in e.
            this.type = KnownSymbols.RescueVbStatement;
            e.defineVariable(KnownSymbols.RescueVbStatement,this);
        }
 
    }
}
