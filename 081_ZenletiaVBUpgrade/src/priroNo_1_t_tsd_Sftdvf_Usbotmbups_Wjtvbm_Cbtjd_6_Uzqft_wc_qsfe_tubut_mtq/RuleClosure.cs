/*
 * Defines two type constructors and the closure objects they register as methods. RelationType and
 * SingletonType each match an argument list into a frame: both bind HandleName, and RelationType
 * also binds PrintItems to the rest of the list. In execbody they register numbered closures under
 * method symbols such as GetStr, Lprint and ToRes. Each closure's apply switches on its closureid
 * and checks the argument list. On a match it evaluates a body in this.env extended with the
 * matched frame; otherwise it falls back on exp. RuleClosure bodies share Params and PrintType,
 * which RelationType.execbody resets on every run; the GetPrintType closures add arguments to
 * Params and set PrintType.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
    /// <summary>
    /// Closure whose closureid picks one of four bodies: 3 and 2 pattern-match a list argument,
    /// while 1 and 0 accept only an empty list and return a fixed keyword atom.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Continuation entry for the flatmap path in apply. Label 1 resumes SolveAll and label 0
        /// resumes MarkTrue, both in this.env extended with the head frame of arg. state[0] carries
        /// the Globals captured when the GenericInternalFunction was built. The extended
        /// environment passes through the static InternalFunction.addjoinresult, which is shared
        /// with other code. Any other label returns null.
        /// </summary>
        public  override Flowable call (int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label){
            case 1:
                InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                result = this.SolveAll(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 0:
                InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                result = this.MarkTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Fails with the empty stream on an empty list. Otherwise it binds Exp to the first
        /// element and Rest to the remaining segment, so (a b c) gives Exp=a and Rest=(b c).
        /// </summary>
        public  Flowable MatchHead(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(VbSymbols.Exp, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;;
            return this.BindSegment(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Body of closure 3. It first rebuilds Params through Segment from its old value combined,
        /// via crossAppend, with a one-element list holding Exp. All solutions are forced so this
        /// update is done before the next step, which applies GetPrintType to Rest. Each call
        /// therefore consumes one element: for (a b) with Params empty, Params becomes (a), then
        /// GetPrintType runs on (b) and that call adds b.
        /// </summary>
        public  Flowable SolveAll(Environment env, Globals globals)
        {
            env.setVariable(VbSymbols.Params, env.lookupVariable(VbSymbols.Segment).apply(((Flowable)env.lookupVariable(VbSymbols.Params)).crossAppend(((Flowable)env.lookupVariable(VbSymbols.Exp)).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(VbSymbols.GetPrintType).apply(((Flowable)env.lookupVariable(VbSymbols.Rest)).crossAppend(Compound.nil), null, globals);
        }
        /// <summary>
        /// Never fails: the whole list, empty included, is bound to Rest, so closure 2 accepts the
        /// () that MatchHead rejects.
        /// </summary>
        public  Flowable MatchTail(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            return this.BindTailSegment(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Body of closure 2. It sets the shared PrintType, which execbody starts at FALSE, and
        /// returns whatever setVariable returns.
        /// </summary>
        public  Flowable MarkTrue(Environment env, Globals globals)
        {
            return env.setVariable(VbSymbols.PrintType, Globals.TRUE);
        }
        /// <summary>
        /// Body of closure 1, reached only for an empty argument list.
        /// </summary>
        public  Flowable GetDefaultResult(Environment env, Globals globals)
        {
            return VbKeywordAtoms.WriteKeyword;
        }
        /// <summary>
        /// Binds Rest to the segment from exp to the end of the list. iseg, env and globals play no
        /// part, and the extended frame is the returned value.
        /// </summary>
        public  Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        public  Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Body of closure 0, reached only for an empty argument list.
        /// </summary>
        public  Flowable GetFalseResult(Environment env, Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }
    /// <summary>
    /// Selects the body in apply; it is set by the constructor and carried over by getcopy.
    /// </summary>
    public int closureid = 0;
        public RuleClosure(int cid, Environment env, Globals globals):base(env){closureid = cid;}
/// <summary>
/// Rebinds the same body to another environment. The constructor does not use globals, so passing
/// null loses nothing.
/// </summary>
public override ClosureAtom getcopy(Environment env) {return new RuleClosure(closureid, env, null);}
        /// <summary>
        /// out_every holds the match result: a frame, or KStream.theEmptyStream on failure.
        /// out_every1 holds the value returned. When exp is Callxoperator, a successful match is
        /// expanded with flatmap over every frame; for any other exp only the head frame is used
        /// directly.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable out_every1 = null;
            Flowable out_every = null;

switch (this.closureid){
case 3:
out_every = this.MatchHead(args, this.env, globals);
            if (out_every != KStream.theEmptyStream)
            {
                if (exp != VbSymbols.Callxoperator)
                {
                    out_every1 = this.SolveAll( this.env.adjoin((Frame)out_every.getHead()), globals);
                }
                else
                {
                    out_every1 = out_every.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                }
            

}
break;
case 2:
out_every = this.MatchTail(args, this.env, globals);
            if (out_every != KStream.theEmptyStream)
            {
                if (exp != VbSymbols.Callxoperator)
                {
                    out_every1 = this.MarkTrue( this.env.adjoin((Frame)out_every.getHead()), globals);
                }
                else
                {
                    out_every1 = out_every.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                }
            

}
break;
case 1:
// An empty argument list matches with PairFrame.nil as the frame; any other list fails.
if(args == Compound.nil)
			{
				out_every = PairFrame.nil;
				out_every1 = 
					this.GetDefaultResult(this.env.adjoin((Frame)out_every.getHead()), globals);
			}
			else
			{
				out_every = KStream.theEmptyStream;
			};
break;
case 0:
if(args == Compound.nil)
			{
				out_every = PairFrame.nil;
				out_every1 = 
					this.GetFalseResult(this.env.adjoin((Frame)out_every.getHead()), globals);
			}
			else
			{
				out_every = KStream.theEmptyStream;
			};
break;
}
// Failure handling shared by all cases. Under Callxoperator the caller gets the empty stream, a
// symbol exp is returned as the value, and any other exp raises OutOfTheLanguageException.
if (out_every == KStream.theEmptyStream)
            {
                if (exp == VbSymbols.Callxoperator)
                {
                    out_every1 = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        out_every1 = exp;
                    }
                    else throw new OutOfTheLanguageException(exp);;;
                }
            }
            return out_every1;
        }
    }
    /// <summary>
    /// Type constructor whose instances match a non-empty list, binding HandleName to its head and
    /// PrintItems to the rest.
    /// </summary>
    [System.Serializable()]
    public class RelationType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds functor to a new RelationType. The constructor also defines VbPredefinedStatement
        /// in the same env, so the instance is reachable under both names.
        /// </summary>
        public  static Flowable DefineRelation(SymbolAtom functor, Environment env,Globals globals)
        {
            return env.defineVariable(functor, new RelationType(env, globals));
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(VbSymbols.HandleName, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;;
            return this.BindFrameSegment(exp, exp, frame, env, globals);
        }
        public override void execbody(Environment env, Globals globals)
        {
            // Methods are registered only while env reports it is not initialized. Six closures go
            // under GetPrintType (two RuleClosures and four GoalClosures), and ToRes gets an
            // AssertQueryAtom.
            if (!env.IsInitialized())
            {
            env.defineMethod(VbSymbols.GetStr, new RuleClosure(0, env, globals));
            env.defineMethod(VbSymbols.Lprint, new RuleClosure(1, env, globals));
            env.defineMethod(VbSymbols.GetPrintType, new RuleClosure(2, env, globals));
            env.defineMethod(VbSymbols.GetPrintType, new RuleClosure(3, env, globals));
            env.defineMethod(VbSymbols.GetPrintType, new GoalClosure(0, env, globals));
            env.defineMethod(VbSymbols.GetPrintType, new GoalClosure(1, env, globals));
            env.defineMethod(VbSymbols.GetPrintType, new GoalClosure(2, env, globals));
            env.defineMethod(VbSymbols.GetPrintType, new GoalClosure(3, env, globals));
            env.defineMethod(VbSymbols.ToRes, new AssertQueryAtom(0, env, globals));
            }
            // Unlike the method registrations, these run on every execbody. Params starts as
            // Segment applied to the empty list and PrintType as FALSE, the state that the
            // GetPrintType closures then build on.
            env.defineVariable(VbSymbols.Params, env.lookupVariable(VbSymbols.Segment).apply(Compound.nil, null, globals));
            env.defineVariable(VbSymbols.PrintType, Globals.FALSE);
        }
        /// <summary>
        /// The base constructor receives AmpWrite. type is set to VbPredefinedStatement, and the
        /// instance is defined under that symbol in e.
        /// </summary>
        public RelationType(Environment e,Globals g): base(VbSymbols.AmpWrite)
        {
env = e;globals = g;this.type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this);
        }
        /// <summary>
        /// Binds PrintItems to the segment from exp to the end of the list, so (h x y) leaves
        /// PrintItems=(x y).
        /// </summary>
        public  Flowable BindFrameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbSymbols.PrintItems, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
    }
    /// <summary>
    /// Closure with three bodies, all requiring an empty argument list: 2 builds a value from
    /// HandleName, 1 returns UnLockKeyword and 0 returns EmptyString.
    /// </summary>
    [System.Serializable()]
    public class ListClosure : ClosureAtom
    {
        /// <summary>
        /// Reads HandleName, which SingletonType.match binds, and makes the two-element list
        /// (AmpLong() HandleName). It applies ForceType to that list, then applies ColonVbUnlock to
        /// a one-element list holding the result.
        /// </summary>
        public  Flowable BuildPairList(Environment env, Globals globals)
        {
            return env.lookupVariable(VbSymbols.ColonVbUnlock).apply(((Flowable)env.lookupVariable(VbSymbols.ForceType)).apply(((Flowable)env.lookupVariable(VbSymbols.AmpLong)).apply(Compound.nil, null, globals).crossCons(((Flowable)env.lookupVariable(VbSymbols.HandleName)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        public  Flowable ReturnTrueResult(Environment env, Globals globals)
        {
            return VbKeywordAtoms.UnLockKeyword;
        }
        public  Flowable ReturnFalseResult(Environment env, Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }
    public int closureid = 0;
        public ListClosure(int cid, Environment env, Globals globals):base(env){closureid = cid;}
public override ClosureAtom getcopy(Environment env) {return new ListClosure(closureid, env, null);}
        /// <summary>
        /// Same shape as RuleClosure.apply without the pattern cases, so a non-empty argument list
        /// always goes to the failure handling below.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable out_every1 = null;
            Flowable out_every = null;

switch (this.closureid){
case 2:
if(args == Compound.nil)
			{
				out_every = PairFrame.nil;
				out_every1 = 
					this.BuildPairList(this.env.adjoin((Frame)out_every.getHead()), globals);
			}
			else
			{
				out_every = KStream.theEmptyStream;
			};
break;
case 1:
if(args == Compound.nil)
			{
				out_every = PairFrame.nil;
				out_every1 = 
					this.ReturnTrueResult(this.env.adjoin((Frame)out_every.getHead()), globals);
			}
			else
			{
				out_every = KStream.theEmptyStream;
			};
break;
case 0:
if(args == Compound.nil)
			{
				out_every = PairFrame.nil;
				out_every1 = 
					this.ReturnFalseResult(this.env.adjoin((Frame)out_every.getHead()), globals);
			}
			else
			{
				out_every = KStream.theEmptyStream;
			};
break;
}
// On failure the result is the empty stream under Callxoperator, exp itself if it is a symbol, and
// otherwise OutOfTheLanguageException.
if (out_every == KStream.theEmptyStream)
            {
                if (exp == VbSymbols.Callxoperator)
                {
                    out_every1 = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        out_every1 = exp;
                    }
                    else throw new OutOfTheLanguageException(exp);;;
                }
            }
            return out_every1;
        }
    }
    /// <summary>
    /// Type constructor whose match accepts exactly one element: (x) binds HandleName to x, while
    /// () and (x y) both yield the empty stream.
    /// </summary>
    [System.Serializable()]
    public class SingletonType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public  static Flowable DefineSingleton(SymbolAtom functor, Environment env,Globals globals)
        {
            return env.defineVariable(functor, new SingletonType(env, globals));
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(VbSymbols.HandleName, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;;
        }
        /// <summary>
        /// Registers ListClosure ids 0, 1 and 2 under GetStr, Lprint and ToRes when env is not
        /// initialized. Unlike RelationType, it sets no per-run variables.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
            env.defineMethod(VbSymbols.GetStr, new ListClosure(0, env, globals));
            env.defineMethod(VbSymbols.Lprint, new ListClosure(1, env, globals));
            env.defineMethod(VbSymbols.ToRes, new ListClosure(2, env, globals));
            }
        }
        /// <summary>
        /// The base constructor receives AmpUnlock, and registration under VbPredefinedStatement
        /// follows RelationType.
        /// </summary>
        public SingletonType(Environment e,Globals g): base(VbSymbols.AmpUnlock)
        {
env = e;globals = g;this.type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this);
        }
    }
    /// <summary>
    /// Same three-body layout as ListClosure, with body 2 building two forced pairs instead of one.
    /// </summary>
    [System.Serializable()]
    public class TupleClosure : ClosureAtom
    {
        /// <summary>
        /// Builds ForceType applied to (AmpLong() HandleName) and ForceType applied to (AmpLong()
        /// Ini), and puts both in a two-element list. ColonVbUnlock is applied to that list.
        /// HandleName and Ini are looked up in the extended environment at call time.
        /// </summary>
        public  Flowable BuildNestedPairs(Environment env, Globals globals)
        {
            return env.lookupVariable(VbSymbols.ColonVbUnlock).apply(((Flowable)env.lookupVariable(VbSymbols.ForceType)).apply(((Flowable)env.lookupVariable(VbSymbols.AmpLong)).apply(Compound.nil, null, globals).crossCons(((Flowable)env.lookupVariable(VbSymbols.HandleName)).crossCons(Compound.nil)), null, globals).crossCons(((Flowable)env.lookupVariable(VbSymbols.ForceType)).apply(((Flowable)env.lookupVariable(VbSymbols.AmpLong)).apply(Compound.nil, null, globals).crossCons(((Flowable)env.lookupVariable(VbSymbols.Ini)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        public  Flowable ReturnTrueValue(Environment env, Globals globals)
        {
            return VbKeywordAtoms.UnLockKeyword;
        }
        public  Flowable ReturnFalseValue(Environment env, Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }
    public int closureid = 0;
        public TupleClosure(int cid, Environment env, Globals globals):base(env){closureid = cid;}
public override ClosureAtom getcopy(Environment env) {return new TupleClosure(closureid, env, null);}
        /// <summary>
        /// The three cases differ only in their body. Each succeeds on an empty argument list with
        /// PairFrame.nil as the frame, and the failure handling at the end matches ListClosure.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable out_every1 = null;
            Flowable out_every = null;

switch (this.closureid){
case 2:
if(args == Compound.nil)
			{
				out_every = PairFrame.nil;
				out_every1 = 
					this.BuildNestedPairs(this.env.adjoin((Frame)out_every.getHead()), globals);
			}
			else
			{
				out_every = KStream.theEmptyStream;
			};
break;
case 1:
if(args == Compound.nil)
			{
				out_every = PairFrame.nil;
				out_every1 = 
					this.ReturnTrueValue(this.env.adjoin((Frame)out_every.getHead()), globals);
			}
			else
			{
				out_every = KStream.theEmptyStream;
			};
break;
case 0:
if(args == Compound.nil)
			{
				out_every = PairFrame.nil;
				out_every1 = 
					this.ReturnFalseValue(this.env.adjoin((Frame)out_every.getHead()), globals);
			}
			else
			{
				out_every = KStream.theEmptyStream;
			};
break;
}
if (out_every == KStream.theEmptyStream)
            {
                if (exp == VbSymbols.Callxoperator)
                {
                    out_every1 = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        out_every1 = exp;
                    }
                    else throw new OutOfTheLanguageException(exp);;;
                }
            }
            return out_every1;
        }
    }
}
