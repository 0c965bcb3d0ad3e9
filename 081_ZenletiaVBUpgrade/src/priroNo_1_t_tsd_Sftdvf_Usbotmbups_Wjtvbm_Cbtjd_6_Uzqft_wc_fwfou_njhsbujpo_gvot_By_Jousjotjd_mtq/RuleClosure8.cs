/*
 * Implements four pattern-directed rewrite rules in one closure type, with closureid choosing
 * which rule apply runs. Rule 0 passes a single expression and a newly built ColArgs value to
 * ChangeCalleventparams. Rule 1 rebuilds a parameter list, rule 2 turns one parameter into a
 * definition segment, and rule 3 rewrites a seven-part VbSubDecl form. Each rule first matches its
 * argument list with a Bind or Match helper, which returns either a Frame of bindings or
 * KStream.theEmptyStream; on a match, the rule's Execute method runs in env adjoined with that
 * frame. Rule 1 creates rule 2 closures over its own environment, so each matching rule 2 call
 * extends the NewParameters variable that rule 1 defined and later returns. When the chosen rule
 * does not match, apply returns the empty stream for CallXOperator, returns exp itself for a
 * symbol, and throws OutOfTheLanguageException otherwise.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime;using System;using System.Collections;using System.Collections.Generic;using System.Linq;using System.Text;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
    [Serializable]
    public class RuleClosure8 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs; only the values 0 to 3 have a case. getcopy carries it
        /// over, so a copy runs the same rule in another environment.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base ClosureAtom, so getcopy
        /// passing null for it changes nothing.
        /// </summary>
        public RuleClosure8(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Label 0 is the only label handled. It matches the GenericInternalFunction that rule 3
        /// builds with label 0 and state {globals}, so state[0] must hold the Globals. Any other
        /// label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                    case 0:
                        // The frame is taken from the head of arg and adjoined to the closure's
                        // env. The result passes through the static InternalFunction.addjoinresult
                        // field, so that field holds whichever environment was adjoined last.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        // Runs the same body as the direct path in apply, so each frame reaching
                        // here is rewritten exactly as the first frame is when exp is not
                        // CallXOperator.
                        result = ExecuteSevenPartBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
            }
            return result;
        }
        
        /// <summary>
        /// Dispatches on closureid rather than on the shape of args. args is the list to match; exp
        /// is consulted only to decide how rule 3 runs and what to return when nothing matched.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Stays null unless a case runs. The fallback below compares it with theEmptyStream by
            // reference.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            bool flowIsNoMatch;
            switch (this.closureid)
            {
                    // Rule 2 needs exactly one argument, bound to X. The parameter held in X is
                    // then turned into a segment and appended to NewParameters.
                    case (2):
                    match = this.BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), env, globals);
                    // The match helpers signal failure by returning the shared theEmptyStream
                    // instance, so an identity comparison is enough here and in every case below.
                    flowIsNoMatch = (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flowIsNoMatch == false)
                    {
                        // The head of the match is the Frame of bindings. Adjoining it makes X
                        // visible to ExecuteSingleArgAppend, while outer variables such as
                        // NewParameters and EventParamName stay reachable through env.
                        result = this.ExecuteSingleArgAppend(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(match.getHead())))))
                        , globals);
                    }
                    break;
                    // Rule 3 needs args to hold exactly one expression: a VbSubDecl form with
                    // exactly seven parts after its head.
                    case (3):
                    match = this.ParseSevenPartForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), env, globals);
                    flowIsNoMatch = (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flowIsNoMatch == false)
                    {
                        // flowIsNoMatch is reused here to mean that exp is CallXOperator. When it
                        // is not, only the head of the match stream, the first frame, is used.
                        flowIsNoMatch = (exp == SymbolRegistry.CallXOperator);
                        if (flowIsNoMatch == false)
                        {
                            result = this.ExecuteSevenPartBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())
                            )), globals);
                        }
                        else
                        {
                            // For CallXOperator, the whole match stream is flat-mapped through
                            // call label 0. That path adjoins each frame and runs
                            // ExecuteSevenPartBody, so every solution in the stream is rewritten,
                            // not just the head.
                            result = match.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] {globals})))
                            );
                        }
                    }
                    break;
                    // Rule 1 needs exactly two arguments, bound as EventParamName and then Args.
                    // ExecuteTwoPartDefinition then rebuilds the parameter segment from Args.
                    case (1):
                    match = this.BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), env, globals);
                    flowIsNoMatch = (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flowIsNoMatch == false)
                    {
                        result = this.ExecuteTwoPartDefinition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(match.getHead())))))
                        , globals);
                    }
                    break;
                    // Rule 0 needs exactly one argument, bound to Exp. It is passed on with a
                    // freshly defined ColArgs value.
                    case (0):
                    match = this.BindHeadSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), env, globals);
                    flowIsNoMatch = (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flowIsNoMatch == false)
                    {
                        result = this.ExecuteHeadDefinition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())
                        )), globals);
                    }
                    break;
            }
            // The fallback for a chosen rule that did not match. The test is recomputed from match
            // so that all cases share one exit.
            flowIsNoMatch = (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (flowIsNoMatch == true)
            {
                // Under CallXOperator, a failed match yields the empty stream, so the caller sees
                // no solution rather than an exception.
                flowIsNoMatch = (exp == SymbolRegistry.CallXOperator);
                if (flowIsNoMatch == true)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A bare symbol is returned unchanged. Example: with closureid 1 and args (a b
                    // c), BindTwoArguments fails on length 3; if exp is a SymbolAtom, exp itself
                    // comes back as the result.
                    flowIsNoMatch = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (flowIsNoMatch == true)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other exp that the chosen rule rejects is reported with
                        // OutOfTheLanguageException, carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Keeps the rule number and binds the copy to the given environment instead of this
        /// closure's env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure8(this.closureid, env, null);
        }
        
        /// <summary>
        /// Checks the outer argument list, then hands its single element to MatchSevenPartFunctor
        /// with an empty starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSevenPartForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Bindings start from the nil PairFrame. addBinding's return value carries each
            // binding forward, which is why every call below reassigns the frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition reads "exp is not nil and exp.cdr is nil", meaning args has exactly
            // one element. Example: ((VbSubDecl ...)) passes, while () and (x y) both return the
            // empty stream.
            if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
            {
                return MatchSevenPartFunctor(exp.car, frame4, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// A non-null result from WfeHelper.wfeFunctorCheckExpression against VbSubDecl is treated
        /// as a match and cast to Compound. Its cdr, the items after the head, goes to
        /// BindSevenParts; a null result fails the rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenPartFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolRegistry.VbSubDecl)))))!=null))
            {
                return BindSevenParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly seven parts are required, bound by position as Modifiers, Type, MethodName,
            // Args, Imps, Body and HandlesName. Six or eight parts return the empty stream.
            // ExecuteSevenPartBody later rebuilds the VbSubDecl form from these same names in this
            // order.
            if ((exp.Length() == (7)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSevenPartBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Body is replaced first. RubyEventTdbgUnboundColumnFetchParameterCorrection is
            // applied to the two items ListItemC and Args; its result is placed before the old
            // Body items, and Seq is applied to the combined list. The setVariable result is
            // forced before the return expression reads Body again, so the rebuilt VbSubDecl sees
            // the new body.
            env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventTdbgUnboundColumnFetchParameterCorrection).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtomTable.ListItemC)).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
            // Returns Seq over one item: ChangeRubyEventParamsToWfcEvents applied to a Segment of
            // two VbArg nodes and a VbSubDecl rebuilt from the seven bound parts. The first VbArg
            // holds FALSE, a Constructor of NewEventSenderArg and NilOperand. The second holds
            // FALSE, a Constructor of NewEventArgs and ListItemC, the same atom passed with Args
            // above.
            return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(env.lookupVariable(SymbolRegistry.NewEventSenderArg).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtomTable.NilOperand)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                        , null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(env.lookupVariable(SymbolRegistry.NewEventArgs).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtomTable.ListItemC)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                        , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                    , null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))
                    , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            , null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly two arguments: the first is bound to EventParamName and the second to Args.
            // Example: (e (p1 p2)) gives EventParamName=e and Args=(p1 p2), while (e) or (e a b)
            // fails.
            if ((exp.Length() == (2)))
            {
                frame2 = frame2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame2 = frame2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame2;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// NewParameters is first defined, in this adjoined env, as Segment applied to no
        /// arguments, and forced. Defining it here places the accumulator where the rule 2 closures
        /// built below can find it, since they capture this same env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteTwoPartDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.NewParameters, env.lookupVariable(SymbolRegistry.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            // A new rule 2 closure over this env is passed, together with Args, to IterSegment,
            // and the result is forced. Each matching rule 2 call sets NewParameters to a Segment
            // of its old items followed by that parameter's alternative, so afterwards
            // NewParameters holds what the visited parameters contributed.
            env.lookupVariable(SymbolRegistry.IterSegment).apply(new RuleClosure8(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            , null, globals).forceAllSolutions();
            // Read only after the iteration is forced. Before that point, the variable still holds
            // the empty starting segment.
            return env.lookupVariable(SymbolRegistry.NewParameters);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame5 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Uses the same exactly-one-element test as ParseSevenPartForm. The element is bound
            // to X without inspection; its shape is checked later, in BuildRuleAlternatives.
            if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
            {
                frame5 = frame5.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame5;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSingleArgAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // setVariable updates the NewParameters binding reached through the closure env, which
            // is the environment rule 1 defined it in. The new value is Segment applied to the old
            // items followed by those of this parameter's alternative.
            return env.setVariable(SymbolRegistry.NewParameters, env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.NewParameters).crossAppend(BuildRuleAlternatives(env, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals));
        }
        
        /// <summary>
        /// Tries two shapes of the parameter in X, Integer first and then String. A match yields
        /// Segment(Def(typeAtom, typeKeyword(), DotKeyword(IdKeyword(EventParamName),
        /// IdKeyword(typeAtom)))); a parameter matching neither shape yields an empty Segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of X's value is examined by both matchers.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp headExp = env.lookupVariable(SymbolRegistry.X).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchOuterFunctor accepts only a VbArg form with three parts whose third part equals
            // IntegerParamAtom.
            bool flowIsNoMatch = ((match = MatchOuterFunctor(headExp, emptyFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if ((flowIsNoMatch == false))
            {
                // Adjoining the match frame binds F1 and Type1. The expression below takes the
                // parameter name from EventParamName, which rule 1 bound in an enclosing frame.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable def = env.lookupVariable(SymbolRegistry.Def);
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeAtom = SymbolAtomTable.IntegerParamAtom;
                // Integer is called with no arguments; its result becomes the second argument of
                // Def.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeKeyword = env.lookupVariable(SymbolRegistry.Integer).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
                // IdKeyword is applied here to EventParamName, and below to the one-item type
                // list. The two results are the first and second arguments of DotKeyword.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramNameId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
                // The one-item list holding IntegerParamAtom is built on first use and cached in
                // the static SymbolAtomTable.IntegerParamList, so later calls pass the same
                // Compound instance to IdKeyword.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeList;if ((SymbolAtomTable.IntegerParamList != null))
                        typeList = SymbolAtomTable.IntegerParamList;
                else {typeList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IntegerParamAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.IntegerParamList = typeList;}
                // Example: when the head of X is (VbArg f t IntegerParamAtom) and EventParamName
                // is e, the result is Segment(Def(IntegerParamAtom, Integer(),
                // DotKeyword(IdKeyword(e), IdKeyword(IntegerParamAtom)))).
                return segment.apply(def.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(typeAtom)).crossCons(typeKeyword.crossCons(dotKeyword.apply(paramNameId.crossCons(idKeyword.apply(typeList, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                        , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                , null, globals);
            }
            else
            {
                // Second shape: the same three-part VbArg form, with StringParamAtom as its third
                // part. This branch mirrors the Integer one, using the String atom, the
                // StringKeyword result and the cached String list.
                flowIsNoMatch = ((match = MatchFunctorThree(headExp, emptyFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if ((flowIsNoMatch == false))
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable def = env.lookupVariable(SymbolRegistry.Def);
                    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeAtom = SymbolAtomTable.StringParamAtom;
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeKeyword = env.lookupVariable(SymbolRegistry.StringKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramNameId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
                    // Cached the same way, in SymbolAtomTable.StringParamList.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeList;if ((SymbolAtomTable.StringParamList != null))
                        typeList = SymbolAtomTable.StringParamList;
                    else {typeList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.StringParamAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SymbolAtomTable.StringParamList = typeList;}
                    return segment.apply(def.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(typeAtom)).crossCons(typeKeyword.crossCons(dotKeyword.apply(paramNameId.crossCons(idKeyword.apply(typeList, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                        , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                , null, globals);
                }
                else
                {
                    // Neither shape matched. The nil PairFrame is adjoined, and the parameter
                    // contributes Segment applied to no arguments. Example: (VbArg f t) has only
                    // two parts, so it fails both length checks and lands here.
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                    return env.lookupVariable(SymbolRegistry.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                
            }
            
        }
        
        /// <summary>
        /// Uses the same VbArg functor test as MatchOuterFunctor, but hands the parts to
        /// BindThreeArgumentsWithSentinel, which requires StringParamAtom as the third part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolRegistry.VbArg)))))!=null))
            {
                return BindThreeArgumentsWithSentinel(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgumentsWithSentinel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly three parts. F1 and Type1 are bound before the third part is
            // checked; if that check fails, the empty stream is returned and the partly filled
            // frame is dropped.
            bool flowIsNoMatch = (exp.Length() != ((3)));
            if ((flowIsNoMatch == false))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // flowIsNoMatch is true here when the third part equals StringParamAtom, so the
                // false branch below is the failure path.
                flowIsNoMatch = exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtomTable.StringParamAtom)));
                if ((flowIsNoMatch == false))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    return cframe;
                }
                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// The Integer-shaped VbArg check that BuildRuleAlternatives tries first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolRegistry.VbArg)))))!=null))
            {
                return BindThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Does the same three-part binding as BindThreeArgumentsWithSentinel, but requires
        /// IntegerParamAtom as the third part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool flowIsNoMatch = (exp.Length() != ((3)));
            if ((flowIsNoMatch == false))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // A true result from equalp means a match here; the false branch returns the empty
                // stream.
                flowIsNoMatch = exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtomTable.IntegerParamAtom)));
                if ((flowIsNoMatch == false))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    return cframe;
                }
                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one argument, bound to Exp. Example: (a) matches, while () and (a b) fail.
            if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
            {
                frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame1;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Defines ColArgs as NewKeyword applied to Constructor(ColArgsTypeAtom) and
        /// ParamKeyword(), forced at once. It then passes Exp and that ColArgs value to
        /// ChangeCalleventparams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteHeadDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // targetEnv is the same adjoined env, so the ColArgs definition is visible to the
            // lookup in the return expression.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom colArgsSymbol = SymbolRegistry.ColArgs;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
            // The one-item list holding ColArgsTypeAtom is cached in
            // SymbolAtomTable.ColArgsTypeList, in the same way as the parameter type lists.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeList;if ((SymbolAtomTable.ColArgsTypeList != null))
                        typeList = SymbolAtomTable.ColArgsTypeList;
                else {typeList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ColArgsTypeAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.ColArgsTypeList = typeList;}
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(targetEnv.defineVariable(colArgsSymbol, newKeyword.apply(constructor.apply(typeList, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                    , null, globals)))).forceAllSolutions();
            // The ColArgs definition above runs and is forced first, so this lookup sees the newly
            // built value rather than an outer binding of the same name.
            return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.ColArgs).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals);
        }
    }
}
