/*
 * Builds, through functions looked up in the environment, a Segment expression whose KeywordNew
 * part names a constructor and its parameter list, choosing the form by which of several matchers
 * accepts a pattern made from FunctionRef and Expressions. The matchers return streams, and
 * KStream.theEmptyStream always means no match. List walkers such as ExpandEach, MatchEachSegment
 * and ExpandRest match the head with one matcher and pass the tail to a GenericInternalFunction
 * continuation through flatmap. ApplyMatch keeps a candidate frame only if the guard in
 * CheckBinding accepts it, and that guard reads IsMigratingUserControl and then ArgDecls.
 * One-element name lists are cached in static VbNameTable slots, built on first use and shared by
 * every branch and call.
 */
using System;
namespace Zenletia.VBUpgrade.Closures20
{
    public partial class ClosureQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The branches are tried in a fixed order: key-event, then key-press, then ExpandPattern,
        /// with the else branch taking every pattern none of them accepts. An expression accepted
        /// by more than one matcher therefore gets the earliest form. Each branch extends env with
        /// the matched frame before building its output, so the later lookups, such as P1, are made
        /// in the extended environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The pattern is the head of the stream returned by calling Epair with the two-element
            // list (FunctionRef Expressions). Consing onto Compound.nil with crossCons is how
            // every argument list in this method is built.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pattern = env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.Expressions).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // Every matcher starts from the empty PairFrame. The matched bindings come back in the
            // returned stream, not through this variable.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The assignment inside the condition keeps the matcher's stream in match. The test
            // compares it by reference against the single shared empty-stream instance.
            if ((match = MatchKeyEventPattern(pattern,frame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head of the match stream is used and cast to Frame, so any further
                // alternative matches are ignored.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
                // The MeKeyword list is built once and then reused by later calls and by all four
                // branches, which is why each branch repeats the null check.
                if (VbNameTable.CompoundSlot08 == null)
                {
                    VbNameTable.CompoundSlot08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.MeKeyword,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                if (VbNameTable.CompoundSlot07 == null)
                {
                    VbNameTable.CompoundSlot07 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.KeyEventArgsName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                if (VbNameTable.CompoundSlot06 == null)
                {
                    VbNameTable.CompoundSlot06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.KeysType,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                // The result is Segment applied to (KeywordId(Me list),
                // KeywordNew(KeywordConstructor(KeyEventArgsName list),
                // KeywordParam(ForceType(AmpType(KeysType list), P1)))). The constructor therefore
                // gets exactly one argument: P1 forced to the type that AmpType returns for
                // KeysType.
                return env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(VbNameTable.CompoundSlot08,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordNew).apply(env.lookupVariable(UpgradeSymbols.KeywordConstructor).apply(VbNameTable.CompoundSlot07,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordParam).apply(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpType).apply(VbNameTable.CompoundSlot06,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.P1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
            }
            else if ((match = MatchKeyPressPattern(pattern,frame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
                if (VbNameTable.CompoundSlot08 == null)
                {
                    VbNameTable.CompoundSlot08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.MeKeyword,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                if (VbNameTable.CompoundSlot05 == null)
                {
                    VbNameTable.CompoundSlot05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.KeyPressEventArgsName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                // This has the same outer shape as the key-event result. Here the constructor is
                // named by the KeyPressEventArgsName list, and its single argument is P1 forced to
                // the type that AmpChar returns when called with an empty list.
                return env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(VbNameTable.CompoundSlot08,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordNew).apply(env.lookupVariable(UpgradeSymbols.KeywordConstructor).apply(VbNameTable.CompoundSlot05,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordParam).apply(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpChar).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.P1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
            }
            else if ((match = ExpandPattern(pattern,frame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
                if (VbNameTable.CompoundSlot08 == null)
                {
                    VbNameTable.CompoundSlot08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.MeKeyword,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                if (VbNameTable.CompoundSlot04 == null)
                {
                    VbNameTable.CompoundSlot04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.MouseEventArgsName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                if (VbNameTable.CompoundSlot03 == null)
                {
                    VbNameTable.CompoundSlot03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.MouseButtonsType,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                // The mouse form passes five constructor arguments, in this order. First comes P1
                // forced to AmpType of MouseButtonsType. Next come P2, P3 and P4, each forced to
                // the type from AmpInteger. Last is the IntegerZero literal, which is added
                // without any ForceType wrapper.
                return env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(VbNameTable.CompoundSlot08,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordNew).apply(env.lookupVariable(UpgradeSymbols.KeywordConstructor).apply(VbNameTable.CompoundSlot04,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordParam).apply(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpType).apply(VbNameTable.CompoundSlot03,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.P1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.P2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.P3).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.P4).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.IntegerZero).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
            }
            else
            {
                // No matcher succeeded, so match becomes the empty PairFrame. The env-extension
                // step then runs the same way as in the other branches.
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
                if (VbNameTable.CompoundSlot08 == null)
                {
                    VbNameTable.CompoundSlot08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.MeKeyword,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                // Here the constructor name is computed: ToRes(FunctionRef) feeds GetComponentId,
                // which feeds GetEventargsClassName. ForceActivexArgTypes is called with
                // FunctionRef, the ArgDecls after ChangeParamsToByval, and Expressions. Its result
                // is crossAppended onto nil rather than consed, so the list it returns becomes
                // KeywordParam's argument list itself instead of a single argument.
                return env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(VbNameTable.CompoundSlot08,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordNew).apply(env.lookupVariable(UpgradeSymbols.KeywordConstructor).apply(env.lookupVariable(UpgradeSymbols.GetEventargsClassName).apply(env.lookupVariable(UpgradeSymbols.GetComponentId).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordParam).apply(env.lookupVariable(UpgradeSymbols.ForceActivexArgTypes).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.ChangeParamsToByval).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Expressions).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
            }
        }
        /// <summary>
        /// When wfeFunctorCheckExpression returns null, the expression does not fit and no match is
        /// reported. Otherwise its result replaces exp, is cast to Compound, and only its cdr is
        /// walked by ExpandEach.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.Epair)) != null)
            {
                //here do the match
                return ExpandEach(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The car is matched by MatchPatternElement, and each value in the resulting stream is
        /// flatmapped through continuation 34. That continuation was created with the tail, env and
        /// globals; cframe is not among the values it captures.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchPatternElement(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,34,new object[]{exp.cdr,env,globals}));
            }
            // An empty list, including a nil cdr passed in from ExpandPattern, yields the empty
            // stream, which counts as no match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Only a list of exactly one element is accepted. For example, (a) sends a to ExtendFrame
        /// and then to ApplyMatch, while () or (a b) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ApplyMatch(ExtendFrame(exp.car, cframe, env, globals), env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The result is one of three things: the empty stream, the candidate matchresult itself,
        /// or a stream flatmapped from the guard's output.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty candidate returns at once, so the guard in CheckBinding is never evaluated
            // for it.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            // The non-empty candidate is cast to Frame and adjoined, so the guard sees its
            // bindings. A non-Frame value here throws InvalidCastException.
            output = CheckBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (output == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (output.isSingletonStream())
            {
                // A singleton result counts as success unless it is the Globals.FALSE instance
                // itself, compared by reference. On success the candidate frame is returned, not
                // the guard's value.
                if (output != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    output = matchresult;
                }
                else
                {
                    output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                // A guard result with more than one element is flatmapped through continuation 33,
                // which carries the candidate frame.
                output = output.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,33,new object[]{matchresult}));
            }
            return output;
        }
        /// <summary>
        /// If the head of IsMigratingUserControl is Globals.FALSE, this returns FALSE and
        /// IsSatisfiable is never called. Otherwise the answer is whatever IsSatisfiable returns,
        /// TRUE or FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.IsMigratingUserControl).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : IsSatisfiable(env,globals);
        }
        /// <summary>
        /// Only a SegmentAtom can extend the frame, and any other expression gives the empty
        /// stream. The atom's segment value is matched against cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
                if (output == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // A non-empty match replaces cframe and is returned. The cast requires
                // MatchSegmentValue to yield a Frame whenever it succeeds.
                cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)output;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The stream from matching is reduced to a boolean, and any bindings it produced are
        /// dropped. For example, if the head of ArgDecls is not a SegmentAtom, MatchSegment returns
        /// the empty stream and the result is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSatisfiable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argDecls = env.lookupVariable(UpgradeSymbols.ArgDecls).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((match = MatchSegment(argDecls,frame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// A SegmentAtom hands its compound value to MatchEachSegment, and every other expression
        /// fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchEachSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// This walks the list the same way ExpandEach does, but uses MatchSegmentElement for the
        /// head and continuation 32 for the tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchSegmentElement(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,32,new object[]{exp.cdr, env, globals}));
            }
            // An empty segment list never matches, so an empty segment makes IsSatisfiable return
            // FALSE.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// This walks the list the same way as ExpandEach and MatchEachSegment, but uses
        /// ExpandRestElement for the head and continuation 31, which captures the tail, env and
        /// globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ExpandRestElement(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,31,new object[]{exp.cdr, env, globals}));
            }
            // As in the other walkers, an empty list gives the empty stream.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }//end of ClosureQueryAtom
}//end of namespace Zenletia.VBUpgrade.Closures20
