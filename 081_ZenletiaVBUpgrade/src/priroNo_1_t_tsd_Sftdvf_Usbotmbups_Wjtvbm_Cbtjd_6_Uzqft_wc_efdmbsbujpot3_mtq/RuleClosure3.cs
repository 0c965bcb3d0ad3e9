/*
 * Runs one rule body as a straight sequence of steps against a shared Environment, reading and
 * writing named variables and calling values looked up there with apply. Every step ends in
 * forceAllSolutions, so its effects happen at once and in source order; later steps read variables
 * that earlier ones set. Branches compare getHead() with Globals.FALSE, so any other head counts
 * as true. Execute2 sets a group of flags and variables, assembles one list into m82234, may hand
 * off to EvaluateAlternative, then resets several flags and returns m82234.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    [Serializable]
    public partial class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Produces the value bound to m82234 after running every step below. It calls the class's
        /// Evaluate only when m83018 is not FALSE, and EvaluateAlternative only when m83380 and the
        /// z183379 test on m83334 are both non-FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Before m82234 is built, z183301 takes z182883's value, and m82892 and m83334 are
            // defined from z182883 through m82378. z183335 is set to TRUE only when the z182397
            // test on m83336's result is not FALSE; otherwise that ternary just yields
            // Globals.TRUE and leaves z183335 as it was.
            env.setVariable(SymbolCatalog.z183301, env.lookupVariable(SymbolCatalog.z182883)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.m82892, MUtils.the_sexecuting(SymbolCatalog.z182823, env.lookupVariable(SymbolCatalog.z182455)).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons(MUtils.the_sexecuting(SymbolCatalog.m83306, env.lookupVariable(SymbolCatalog.z182455)).crossCons(Compound.nil))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.m83334, env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons(Compound.nil))), null, globals)))).forceAllSolutions();
            ((env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.m83336).apply(env.lookupVariable(SymbolCatalog.m82360).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.m82574).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.z183335, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
            // m83302 is raised to TRUE here and lowered to FALSE near the end, so every step in
            // between sees it set. z183301, z183335, m83020 and z183021 are reset in the same
            // closing group before returning.
            env.setVariable(SymbolCatalog.m83302, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            // z183089 holds the result of z183337 on m83334. It is read later as the second half
            // of the condition that decides whether the CloneMethodName branch runs.
            env.setVariable(SymbolCatalog.z183089, env.lookupVariable(SymbolCatalog.z183337).apply(env.lookupVariable(SymbolCatalog.m83334).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // z183303 is set to FALSE and, unlike the flags around it, is not reset before
            // returning.
            env.setVariable(SymbolCatalog.z183303, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // Sends m82744 through the_sexecuting to the z182745 value with z182883 and
            // UserDefinedTypeKeyword. The matching m82800 call on the same value, with no
            // arguments, comes after m82234 is built, so the steps between run inside that pair
            // and both calls must keep their places.
            MUtils.the_sexecuting(SymbolCatalog.m82744, env.lookupVariable(SymbolCatalog.z182745)).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons(((Sexp)KnownSymbols.UserDefinedTypeKeyword).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // z183019, m83020 and z183021 each get the result of calling ResultKey with no
            // arguments. z183019 is tested below to compute m83018, and m83020 is spliced into the
            // list built in the branch.
            env.setVariable(SymbolCatalog.z183019, env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.m83020, env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.z183021, env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals)).forceAllSolutions();
            // A new RuleClosure3 tagged 7 captures this env and globals and is passed as the first
            // argument to z182241; the second argument is z183039 applied to z182391 appended with
            // nil. z183347, defined right after from OptionKey on z182883 and z182391, is spliced
            // into m82234 below.
            env.lookupVariable(SymbolCatalog.z182241).apply(new RuleClosure3(7, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z183039).apply(env.lookupVariable(SymbolCatalog.z182391).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.z183347, env.lookupVariable(SymbolCatalog.m82470).apply(env.lookupVariable(SymbolCatalog.OptionKey).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons(env.lookupVariable(SymbolCatalog.z182391).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            // m83018 ends up as the negation of the z182397 test on z183019. If that test's head
            // is FALSE, m83018 becomes TRUE; otherwise it becomes FALSE. The env and symbol are
            // held in locals, and the if picks the value before setVariable runs.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment _usrCB1 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom _usrCB2 = SymbolCatalog.m83018;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB4;
            if ((env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.z183019).crossCons(Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB3 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                _usrCB4 = _usrCB3;
            }
            else
            {
                _usrCB4 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            // Writes m83018. Right after this, m83348 is defined as a no-argument ResultKey result
            // and becomes the last piece of m82234's list.
            _usrCB1.setVariable(_usrCB2, _usrCB4).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.m83348, env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals)))).forceAllSolutions();
            // These locals compute, in order, the callee and each piece of the argument list for
            // m82234. z183349 is the callee. The list starts with _usrCB8, then m82892 added with
            // crossCons, then _usrCB10, z183347, _usrCB12, _usrCB20 and m83348 joined with
            // crossAppend and ended with Compound.nil. Evaluating them into locals first fixes the
            // order in which their calls and side effects happen.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment _usrCB5 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom _usrCB6 = SymbolCatalog.m82234;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB7 = env.lookupVariable(SymbolCatalog.z183349);
            // If sending m82826 to m82530 with m83334 gives a FALSE head, the first piece is
            // m82774 applied to m82360. Otherwise it is ResultKey applied to the result of calling
            // z182825 with no arguments.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB8 = (MUtils.the_sexecuting(SymbolCatalog.m82826, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.m83334).crossCons(Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.m82360).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182825).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB9 = env.lookupVariable(SymbolCatalog.m82892);
            // Here z182391 is passed to m83350 as a one-element list, while elsewhere in this
            // method it is appended to nil with crossAppend.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB10 = env.lookupVariable(SymbolCatalog.m83350).apply(env.lookupVariable(SymbolCatalog.z182391).crossCons(Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB11 = env.lookupVariable(SymbolCatalog.z183347);
            // Evaluate runs only when m83018 is not FALSE. When m83018 is FALSE, this piece is a
            // no-argument ResultKey call instead, the same call used for many other values in this
            // method.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB12 = (env.lookupVariable(SymbolCatalog.m83018).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals) : Evaluate(env, globals));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB20;
            // Works as a short-circuit and: z183089 is looked at only when m83018 is not FALSE, so
            // the branch runs only when both are non-FALSE. For example, m83018 TRUE with z183089
            // FALSE takes the else path.
            if (((env.lookupVariable(SymbolCatalog.m83018).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.z183089)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                // The branch calls z182831 with six arguments: the ResultKey-wrapped z182825
                // result, z183359 applied to m82892, the CloneMethodName string, two no-argument
                // ResultKey results, and m82778 applied to _usrCB34.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB13 = env.lookupVariable(SymbolCatalog.z182831);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB14 = env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182825).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB15 = env.lookupVariable(SymbolCatalog.z183359).apply(env.lookupVariable(SymbolCatalog.m82892).crossCons(Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom _usrCB16 = KnownSymbols.CloneMethodName;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB17 = env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB18 = env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB19 = env.lookupVariable(SymbolCatalog.m82778);
                // _usrCB34 starts with z183365's result and then m82282's result, followed by
                // m83020 appended ahead of m82834's result. KnownSymbols.CompoundSlot12 and
                // CompoundSlot23 are created on first use and kept in those static fields, so
                // later runs reuse the same Compound.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB34 = env.lookupVariable(SymbolCatalog.z183365).apply(env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z183275).apply(((Sexp)KnownSymbols.ResultName).crossCons(env.lookupVariable(SymbolCatalog.z183359).apply(env.lookupVariable(SymbolCatalog.m82892).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z183163).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82282).apply(env.lookupVariable(SymbolCatalog.z182279).apply((KnownSymbols.CompoundSlot12 == null) ? KnownSymbols.CompoundSlot12 = new Compound(KnownSymbols.InitStructName, Compound.nil) : KnownSymbols.CompoundSlot12, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83352).crossCons(((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83020).crossAppend(env.lookupVariable(SymbolCatalog.m82834).apply(env.lookupVariable(SymbolCatalog.z182279).apply(((KnownSymbols.CompoundSlot23 == null) ? KnownSymbols.CompoundSlot23 = new Compound(KnownSymbols.ResultName, Compound.nil) : KnownSymbols.CompoundSlot23), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _usrCB21 = _usrCB13.apply(_usrCB14.crossCons(_usrCB15.crossCons(((Sexp)_usrCB16).crossCons(_usrCB17.crossCons(_usrCB18.crossCons(_usrCB19.apply(_usrCB34, null, globals).crossCons(Compound.nil)))))), null, globals);
                _usrCB20 = _usrCB21;
            }
            else
            {
                // When the branch does not run, its place in the list is filled by a no-argument
                // ResultKey result.
                _usrCB20 = env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals);
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(_usrCB5.defineVariable(_usrCB6, _usrCB7.apply(_usrCB8.crossAppend(_usrCB9.crossCons(_usrCB10.crossAppend(_usrCB11.crossAppend(_usrCB12.crossAppend(_usrCB20.crossAppend(env.lookupVariable(SymbolCatalog.m83348).crossAppend(Compound.nil))))))), null, globals)))).forceAllSolutions();
            ((env.lookupVariable(SymbolCatalog.m83380).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.z183379).apply(env.lookupVariable(SymbolCatalog.m83334).crossCons(Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : EvaluateAlternative(env, globals)).forceAllSolutions();
            // Runs after m82234 is defined and after the optional EvaluateAlternative call. It
            // passes m83328 the result of m82378 on z182379, DotSeparator and m82892, followed by
            // m83018. This is the shape used to define m83334, but with m82892 in place of
            // z182883.
            env.lookupVariable(SymbolCatalog.m83328).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.m82892).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83018).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // Closes the pair opened by the m82744 call on z182745.
            MUtils.the_sexecuting(SymbolCatalog.m82800, env.lookupVariable(SymbolCatalog.z182745)).apply(Compound.nil, null, globals).forceAllSolutions();
            // The reset group begins here. z183301 gets KnownSymbols.EmptyString, m83302 and
            // z183335 go to FALSE, and m83020 and z183021 get fresh no-argument ResultKey results.
            // z183019 and m83018 keep the values set earlier.
            env.setVariable(SymbolCatalog.z183301, KnownSymbols.EmptyString).forceAllSolutions();
            env.setVariable(SymbolCatalog.m83302, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            env.setVariable(SymbolCatalog.z183335, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            env.setVariable(SymbolCatalog.m83020, env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.z183021, env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals)).forceAllSolutions();
            // Returns m82234 as looked up now, after all the steps above, not the stream returned
            // by its defineVariable call.
            return env.lookupVariable(SymbolCatalog.m82234);
        }

        /// <summary>
        /// Execute2 calls this only after m82234 is defined, since it passes m82234 to m83374.
        /// Execute2 forces its result and then discards it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Updates z183371 by applying m83372 to its old value and a fresh z183373 result, so
            // each call builds on the value the previous call left.
            env.setVariable(SymbolCatalog.z183371, env.lookupVariable(SymbolCatalog.m83372).apply(env.lookupVariable(SymbolCatalog.z183371).crossCons(env.lookupVariable(SymbolCatalog.z183373).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m83374).apply(env.lookupVariable(SymbolCatalog.m82234).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // If m82600, applied to the m82388 result for z182379 and m83378, gives a FALSE head,
            // this calls z182697 with z183375 and z182883. Otherwise it sends m83376 to z183377
            // with no arguments.
            return ((env.lookupVariable(SymbolCatalog.m82600).apply(env.lookupVariable(SymbolCatalog.m82388).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.m83378).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolCatalog.z182697).apply(env.lookupVariable(SymbolCatalog.z183375).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons(Compound.nil)), null, globals) : MUtils.the_sexecuting(SymbolCatalog.m83376, env.lookupVariable(SymbolCatalog.z183377)).apply(Compound.nil, null, globals));
        }
    }
}
