/*
 * Builds statement forms and matches pattern forms for a rewrite run by the interpreter. The
 * builder methods look up keyword functions such as Id, Dot, Funcall, Seq, ForEach, Def and
 * Constructor in the environment. They nest the results with crossCons and pass the finished
 * statement to the AddPreStats control taken from StatementsControl. The Match methods take an
 * expression and a frame and return either KStream.theEmptyStream or frames extended with bindings
 * such as TheRecordsAffected, TheParameters, Variable and Rest. EmitFill picks a branch from how
 * TheParams matches, and its fallback reads AdapName and RsArrow, which DefineArrowsAndAdapter
 * defines. Argument lists held in static AdoMappings fields are built on first use and reused
 * afterwards.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    public partial class ADODB_Command_Execute : ClosureAtom
    {
        /// <summary>
        /// Emits two pre-statements. With a fresh name T bound to TmpVariableName, the first is
        /// ForEach(Id(T), ArrowRes(TheParameters), Seq(Funcall(Dot(Dot(ArrowRes(X),
        /// Id(ParametersMemberName)), Id(AddCall)), Id(T)))), and it is forced at once. The second
        /// is Def(T, Constructor(SqlParameterTypeWithSpace)), which is returned without
        /// forceAllSolutions. TheParameters and X must already be bound in env.
        /// </summary>
        public Flowable AddParametersStatements(Environment env, Globals globals)
        {
            Environment a = env;
            SymbolAtom b = ReservedSymbols.TmpVariableName;
            Flowable c = env.lookupVariable(ReservedSymbols.GenerateNewName);
            Compound d;
            // A one-element argument list for GenerateNewName. A null field means it has not been
            // built yet; once stored, the same Compound is reused on every later call.
            if( !object.ReferenceEquals(AdoMappings.TempParameterNameArgs, null) ) d = AdoMappings.TempParameterNameArgs; else
            {
                d = new Compound(AdoMappings.TempParameterName, Compound.nil);
                AdoMappings.TempParameterNameArgs = d;
            }
            // Forcing the definition here makes the later lookups of TmpVariableName in this
            // method see the generated name.
            a.defineVariable(b, c.apply(d, null, globals)).forceAllSolutions();
            Flowable e = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl));
            Flowable f = env.lookupVariable(ReservedSymbols.ForEachKeyword);
            // g is the loop variable Id(T) and h is ArrowRes(TheParameters), which fill the first
            // two ForEach slots.
            Flowable g = env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Compound.nil), null, globals);
            Flowable h = env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.TheParameters).crossCons(Compound.nil), null, globals);
            Flowable i = env.lookupVariable(ReservedSymbols.SeqKeyword);
            Flowable j = env.lookupVariable(ReservedSymbols.FuncallKeyword);
            Flowable k = env.lookupVariable(ReservedSymbols.DotKeyword);
            Flowable l = env.lookupVariable(ReservedSymbols.DotKeyword);
            Flowable m = env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.X).crossCons(Compound.nil), null, globals);
            Flowable n = env.lookupVariable(ReservedSymbols.IdKeyword);
            Compound o;
            if( !object.ReferenceEquals(AdoMappings.ParametersMemberNameArgs, null) ) o = AdoMappings.ParametersMemberNameArgs; else
            {
                o = new Compound(AdoMappings.ParametersMemberName, Compound.nil);
                AdoMappings.ParametersMemberNameArgs = o;
            }
            // l builds the inner Dot(ArrowRes(X), Id(ParametersMemberName)), and k later wraps it
            // in the outer Dot that adds Id(AddCall).
            Flowable p = l.apply(m.crossCons(n.apply(o, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable q = env.lookupVariable(ReservedSymbols.IdKeyword);
            Compound r;
            if( !object.ReferenceEquals(AdoMappings.AddCallArgs, null) ) r = AdoMappings.AddCallArgs; else
            {
                r = new Compound(AdoMappings.AddCall, Compound.nil);
                AdoMappings.AddCallArgs = r;
            }
            // This is forced before the Def statement below is built, so the ForEach reaches
            // AddPreStats first.
            e.apply(f.apply(g.crossCons(h.crossCons(i.apply(j.apply(k.apply(p.crossCons(q.apply(r, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.TmpVariableName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
            Flowable s = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl));
            Flowable t = env.lookupVariable(ReservedSymbols.DefKeyword);
            Flowable u = env.lookupVariable(ReservedSymbols.TmpVariableName);
            Flowable v = env.lookupVariable(ReservedSymbols.ConstructorKeyword);
            Compound w;
            if( !object.ReferenceEquals(AdoMappings.SqlParameterTypeWithSpaceArgs, null) ) w = AdoMappings.SqlParameterTypeWithSpaceArgs; else
            {
                w = new Compound(AdoMappings.SqlParameterTypeWithSpace, Compound.nil);
                AdoMappings.SqlParameterTypeWithSpaceArgs = w;
            }
            // Def takes the value of TmpVariableName directly, not Id of it as the loop header
            // does.
            return s.apply(t.apply(u.crossCons(v.apply(w, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Succeeds only when exp is a SegmentAtom. Its contents are then matched as a plain list.
        /// </summary>
        public Flowable MatchRecordsAffectedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( exp is SegmentAtom )
            {
                return MatchRecordsAffectedAndParameters(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least two elements. For segment contents (a b c d) it binds
        /// TheRecordsAffected=a and TheParameters=b, and leaves (c d) for BindRest. A list of zero
        /// or one element gives the empty stream.
        /// </summary>
        public Flowable MatchRecordsAffectedAndParameters(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool a = object.ReferenceEquals(exp, Compound.nil);
            if( !a )
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.TheRecordsAffected, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = object.ReferenceEquals(exp, Compound.nil);
            if( !a )
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.TheParameters, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps the remainder, even when it is nil, back into a SegmentAtom bound to Rest. So (a
        /// b) still matches, with an empty Rest. The extended frame itself is returned as the
        /// result.
        /// </summary>
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Matches the head value of TheParams against an empty frame. On a match, env gains that
        /// frame, IsEqual(TheRecordsAffected, AmpDefaultValue()) is evaluated and its result is fed
        /// through three ifinternalfunction steps. Otherwise it emits Funcall(Dot(Id(AdapName),
        /// Id(FillCall)), RsArrow) as a pre-statement.
        /// </summary>
        public Flowable EmitFill(Environment env, Globals globals)
        {
            Sexp a = env.lookupVariable(ReservedSymbols.TheParams).getHead();
            Flowable b = null;
            Frame c = PairFrame.nil;
            // Failure is signalled by theEmptyStream. On success only the first frame, from
            // getHead, is adjoined to env.
            if( (b = MatchParamsSegment(a, c, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
                env = env.adjoin((Frame) b.getHead());
                // The three steps are chained with flatmap, so each one runs on every result of
                // the one before. Each step carries its own number pair plus the extended env.
                return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheRecordsAffected).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(124, 123, this, env, globals)).flatmap(new ifinternalfunction(126, 125, this, env, globals)).flatmap(new ifinternalfunction(128, 127, this, env, globals));
            }
            else
            {
                // The fallback adjoins the head of PairFrame.nil in place of a match frame.
                b = PairFrame.nil;
                env = env.adjoin((Frame) b.getHead());
                Flowable f = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReservedSymbols.AddPreStats, env.lookupVariable(ReservedSymbols.StatementsControl));
                Flowable g = env.lookupVariable(ReservedSymbols.FuncallKeyword);
                Flowable h = env.lookupVariable(ReservedSymbols.DotKeyword);
                Flowable i = env.lookupVariable(ReservedSymbols.IdKeyword).apply(env.lookupVariable(ReservedSymbols.AdapName).crossCons(Compound.nil), null, globals);
                Flowable j = env.lookupVariable(ReservedSymbols.IdKeyword);
                Compound k;
                if( !object.ReferenceEquals(AdoMappings.FillCallArgs, null) ) k = AdoMappings.FillCallArgs; else
                {
                    k = new Compound(AdoMappings.FillCall, Compound.nil);
                    AdoMappings.FillCallArgs = k;
                }
                // RsArrow is passed as the single call argument after the Dot target.
                return f.apply(g.apply(h.apply(i.crossCons(j.apply(k, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ReservedSymbols.RsArrow).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
        }
        /// <summary>
        /// Accepts only a SegmentAtom and matches its contents with MatchRecordsAffected.
        /// </summary>
        public Flowable MatchParamsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( exp is SegmentAtom )
            {
                return MatchRecordsAffected(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one element. For contents (a b) it binds TheRecordsAffected=a and passes
        /// (b) on as Rest. An empty list gives the empty stream.
        /// </summary>
        public Flowable MatchRecordsAffected(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( !object.ReferenceEquals(exp, Compound.nil) )
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.TheRecordsAffected, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindParamsRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Like BindRest, this turns the remainder, nil included, into the Rest segment and returns
        /// the extended frame.
        /// </summary>
        public Flowable BindParamsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Defines RsArrow as ArrowRes(Variable) and CmdArrow as ArrowRes(X), forcing both at once.
        /// It then binds AdapName to a fresh name from GenerateNewName(AdapterKey), and that last
        /// definition is returned unforced. Variable and X must already be bound in env.
        /// </summary>
        public Flowable DefineArrowsAndAdapter(Environment env, Globals globals)
        {
            env.defineVariable(ReservedSymbols.RsArrow, env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.Variable).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(ReservedSymbols.CmdArrow, env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.X).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            Environment a = env;
            SymbolAtom b = ReservedSymbols.AdapName;
            Flowable c = env.lookupVariable(ReservedSymbols.GenerateNewName);
            Compound d;
            if( !object.ReferenceEquals(AdoMappings.AdapterKeyArgs, null) ) d = AdoMappings.AdapterKeyArgs; else
            {
                d = new Compound(AdoMappings.AdapterKey, Compound.nil);
                AdoMappings.AdapterKeyArgs = d;
            }
            return a.defineVariable(b, c.apply(d, null, globals));
        }
        /// <summary>
        /// Tries two alternatives for exp. MatchOuterForm runs now, while the second is wrapped in
        /// GenericPromise 48 with exp, the input frame, env and globals. interleave then takes
        /// solutions from both streams in turn.
        /// </summary>
        public Flowable MatchAll(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame a = cframe;
            Flowable b = null;
            b = MatchOuterForm(exp, cframe, env, globals);
            return b.interleave(new GenericPromise(this, 48, new object[]{exp, a, env, globals}));
        }
        /// <summary>
        /// An entry point that hands the same expression and frame to the EPair functor check, as
        /// the numbered Form methods below do with their own bodies.
        /// </summary>
        public Flowable MatchPairForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchEPairFunctor(exp, cframe, env, globals);
        }
        public Flowable MatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSecondFormBody(exp, cframe, env, globals);
        }
        public Flowable MatchThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchThirdFormBody(exp, cframe, env, globals);
        }
        public Flowable MatchFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFourthFormBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null when there is no match for EPair, which gives the
        /// empty stream. A non-null result is used as a Compound, and its cdr holds the arguments.
        /// </summary>
        public Flowable MatchEPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( !object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair), null) )
            {
                return MatchEPairArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one argument, which is matched by MatchEPairFirst. flatmap then hands
        /// each frame it yields to GenericInternalFunction 44, which holds the remaining arguments,
        /// env and globals. The rest is therefore matched once per solution of the first.
        /// </summary>
        public Flowable MatchEPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( !object.ReferenceEquals(exp, Compound.nil) )
            {
                Flowable c = MatchEPairFirst(exp.car, cframe, env, globals);
                GenericInternalFunction d = new GenericInternalFunction(this, 44, new object[]{exp.cdr, env, globals});
                return c.flatmap(d);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a list of exactly one element. (x) goes on to MatchAmpSet, while () or (x y)
        /// give the empty stream.
        /// </summary>
        public Flowable MatchSingleSetArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if( !( object.ReferenceEquals(exp, Compound.nil) ? true : !object.ReferenceEquals(exp.cdr, Compound.nil) ) )
            {
                return MatchAmpSet(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Uses the same functor test as MatchEPairFunctor, here for AmpSet. Its argument list goes
        /// to MatchAmpSetArgs.
        /// </summary>
        public Flowable MatchAmpSet(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( !object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpSet), null) )
            {
                return MatchAmpSetArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects exactly two arguments. For (v c) it binds Variable=v, and c must then be an
        /// AmpCall form. (), (v) and (v c d) all give the empty stream.
        /// </summary>
        public Flowable MatchAmpSetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool a = object.ReferenceEquals(exp, Compound.nil);
            if( !a )
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.Variable, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // True when nothing, or more than one element, remains after the Variable argument.
            a = object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil);
            if( !a )
            {
                return MatchAmpCall(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Uses the same functor test for AmpCall. Its arguments continue in MatchAmpCallArgs with
        /// the frame that already holds Variable.
        /// </summary>
        public Flowable MatchAmpCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( !object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall), null) )
            {
                return MatchAmpCallArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
