/*
 * Implements four pattern-matching closures, picked by closureid. On each apply call, the argument
 * list is first matched into a Frame of bindings, and then a body runs in the closure environment
 * extended with that frame. Closure 1 matches a complete type name followed by a
 * TypeDefinitionAtom form whose items must each be two-argument EpairAtom forms. It binds that run
 * of items as FieldPairsAtom and hands a new closure 2 plus the run to the function bound to
 * MapSegmentAtom. Closure 2 matches one EpairAtom form, looks up or records the variable name in
 * the NativeVarRenamingsAtom table, and applies OverrideCsNameAtom to the dotted qualified name.
 * Closure 3 accepts one argument and yields nil, while closure 0 binds every argument and reports
 * a NativeTypeFieldsErrorAtom error.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
    [Serializable]
    public class FormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Prelude of closure 3: the argument list must hold exactly one item, which is bound to
        /// TheTypeAtom in a fresh frame. For example, (a) binds a, while () and (a b) both give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The guard rejects an empty list and any list with a second item, so only
            // single-element lists get through.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = exp.car;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheTypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)value));
                return cframe;
            }
            else
            {
                // The empty stream is the failure signal that apply tests for after every prelude.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Body of closure 3: it ignores its environment and always yields nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        
        /// <summary>
        /// Prelude of closure 1: it matches exactly two arguments. The first is bound to
        /// TypeCompleteNameAtom, and the second must be a TypeDefinitionAtom form whose items are
        /// then matched. For example, (N (def ...)) gets through, while (N) or (N d e) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool matchCondition = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!matchCondition)
			{
				// The name binding is made before the second item is checked, so
				// ResolveBodyFunctor receives a frame that already holds it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeCompleteNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// After dropping the first item, exactly one item must remain; the same
			// nil-or-more-than-one test as in BindSingleArgument.
			matchCondition = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (!matchCondition)
			{
				return ResolveBodyFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        }
        
        
        /// <summary>
        /// Returns the empty stream unless wfeFunctorCheckExpression accepts the item for
        /// TypeDefinitionAtom. On success, the accepted value is treated as a Compound and its cdr,
        /// everything after its first element, becomes the body list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBodyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDefinitionAtom)) != null)
            {
                return EvaluateBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Starts the sequence match with the body list serving both as the remaining items and as
        /// the start of the matched segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSequence(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Matches every item of exp as a two-argument EpairAtom form. It records the items matched
        /// so far as a segment from iseg bound to FieldPairsAtom, and returns that frame only if
        /// the whole list matches. If any item fails, the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
            // The segment begins empty, because start and end are both exp on the first call. Its
            // end is moved forward by setEnd as items match.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The segment binding goes into cframe, which is the frame finally returned.
            // currentFrame, the frame without it, is the one threaded through each item match.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FieldPairsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Each item is matched on its own. A result other than the empty stream means it
                // matched, and exp then moves to the following item.
                if ((result = EvaluateFirstForm(exp.car, currentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // When there is exactly one solution, the loop continues with its frame.
                    // Otherwise, the rest of the list is matched once per solution.
                    if (result.isSingletonStream())
                    {
                        currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        // Call label 2 resumes EvaluateSequence for each solution frame. It uses
                        // the already advanced exp and the original iseg, so the rebuilt segment
                        // still starts at the first body item.
                        return result
							.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // Inside the loop exp is never nil here, so FinishSequence yields the empty
                    // stream and a single unmatched item fails the whole body.
                    return FinishSequence(exp, cframe, env, globals);
                }
                
                // Moves the end of the segment bound above to the item after the one just matched.
                // For example, after two of three items, the segment covers the first two.
                segment.setEnd(exp);
            }
            // The loop ends only when exp is nil, so this returns cframe together with its
            // FieldPairsAtom binding.
            return FinishSequence(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Each body item is matched by ResolveDefinitionFunctor, meaning it has to be an EpairAtom
        /// form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ResolveDefinitionFunctor(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Success is signalled only when the list has been used up. Leftover items turn into the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Accepts an item that wfeFunctorCheckExpression passes for EpairAtom, then checks the
        /// item's arguments (its cdr) with CheckPairLength.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefinitionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
            {
                return CheckPairLength(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Needs exactly two arguments in the pair form and hands back cframe with no bindings
        /// added. One or three arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairLength(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
				exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Body of closure 1: calls the function bound to MapSegmentAtom with a new closure 2 and
        /// the FieldPairsAtom segment. Closure 2 is built over this environment, so
        /// TypeCompleteNameAtom stays visible when it runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBindingSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.MapSegmentAtom).apply(new FormClosure(2, env, globals).crossCons
				(env.lookupVariable(Symbols.FieldPairsAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Prelude of closure 2: the argument list must hold exactly one item, and that item must
        /// be a two-argument EpairAtom form whose arguments are bound by BindPairValues.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
			// Uses the same nil-or-more-than-one test as the other preludes, so (p) gets through
			// and (p q) fails.
			bool matchCondition = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (!matchCondition)
			{
				return ResolveBindingFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        }
        
        
        /// <summary>
        /// Keeps the arguments of the EpairAtom form (the cdr) for binding. Anything the check
        /// rejects gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
            {
                return BindPairValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds the first pair argument to VarNameAtom and the second to TypeAtom. For example,
        /// arguments (x t) bind x and t; a length other than 2 gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.VarNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Body of closure 2: looks the variable name up in the NativeVarRenamingsAtom table and
        /// stores the answer as NativeNameCaseAtom. forceAllSolutions runs each call right away,
        /// before the next step reads its result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NativeNameCaseAtom, env.lookupVariable(Symbols.GethashAtom).apply
				(
				env.lookupVariable(Symbols.VarNameAtom).crossCons(
				env.lookupVariable(Symbols.NativeVarRenamingsAtom)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// True when the null test on the lookup result gives FALSE, which means the table held
			// an entry for this name.
			bool matchCondition = (env.lookupVariable(Symbols.NullQueryAtom).apply(env.lookupVariable(Symbols.NativeNameCaseAtom).crossCons(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			
			(matchCondition ? env.setVariable(Symbols.VarNameAtom, env.lookupVariable(Symbols.NativeNameCaseAtom))
			: env.lookupVariable(Symbols.PuthashAtom).apply
			(
			env.lookupVariable(Symbols.VarNameAtom).crossCons(
			env.lookupVariable(Symbols.NativeVarRenamingsAtom)
			.crossCons(
			env.lookupVariable(Symbols.VarNameAtom)
			.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
        
			// Calls the OverrideCsNameAtom function from RenamingTableAtom with two arguments. The
			// first joins the complete type name, DotAtom and the variable name, in that order.
			// The second is the variable name, possibly already replaced above.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.OverrideCsNameAtom, env.lookupVariable(Symbols.RenamingTableAtom)).apply
			(
			env.lookupVariable(Symbols.StringAppendAtom).apply(
			env.lookupVariable(Symbols.TypeCompleteNameAtom).crossCons(
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.DotAtom).crossCons(
			env.lookupVariable(Symbols.VarNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
			.crossCons(env.lookupVariable(Symbols.VarNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Prelude of closure 0: starts from an empty frame and binds the whole argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds AnythingAtom to a segment running from the first argument to nil, which covers
            // every argument, empty lists included.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AnythingAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        
        /// <summary>
        /// Body of closure 0: passes NativeTypeFieldsErrorAtom and the segment bound to
        /// AnythingAtom to the ReportErrorToConsoleAtom function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegmentBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			return env.lookupVariable(Symbols.ReportErrorToConsoleAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.NativeTypeFieldsErrorAtom).crossCons
			(env.lookupVariable(Symbols.AnythingAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Continuation entry used by GenericInternalFunction in flatmap. The label picks the body
        /// to run for each solution, and these labels differ from the closure ids: label 3 runs
        /// closure 1's body, label 1 runs closure 2's, label 0 runs closure 0's, and label 2
        /// resumes a sequence match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 3: 
                    // Extends this closure's env with the solution frame and keeps it in the
                    // static InternalFunction.addjoinresult before passing it on. Because the
                    // field is static, every use of it shares the value.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ApplyBindingSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                
                case 2: 
                    // For label 2, state holds the remaining items, the segment start, the
                    // environment and globals, in that order; the other labels keep globals at
                    // state[0].
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound remaining = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentStart = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]);
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]);
                    Zenletia.Kablok.Runtime.evaluator.Globals callGlobals = ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    // Here arg is cast straight to a Frame, not taken through getHead as the other
                    // labels do.
                    result = EvaluateSequence(remaining, segmentStart, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, callEnv, callGlobals);
                    break;
                
                case 1: 
                    // Runs closure 2's body in the environment extended with one solution frame.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = DefineAndApply(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                
                case 0: 
                    // Runs closure 0's error-reporting body for one solution frame.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ApplySegmentBinding(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                
            }
            return result;
        }
        
        /// <summary>
        /// Picks which prelude and body apply runs. apply handles ids 0 to 3, and getcopy keeps the
        /// id.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored, and only env reaches the base class.
        /// </summary>
        public FormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the prelude for closureid and then its body. When exp is CallXOperatorAtom, the
        /// body is flatmapped over every solution frame. For other exp values only the first frame,
        /// taken with getHead, is used.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable preluderesult = null;
            switch (this.closureid)
            {
                case 2: 
                    // Closure 2's body runs directly on the first frame, or through call label 1
                    // for each frame.
                    preluderesult = BindSingleValue(args, env, globals);
                    if (preluderesult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperatorAtom)
                        {
							result = DefineAndApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)preluderesult.getHead()), globals);
                        }
                        else
                        {
                            // Label 1 in call sends each solution frame on to DefineAndApply.
                            result = preluderesult.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                
                case 3: 
                    // Closure 3 has no per-solution branch, so EmptyBody runs on the first frame
                    // whatever exp is.
                    preluderesult = BindSingleArgument(args, env, globals);
                    if (preluderesult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EmptyBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)preluderesult.getHead()), globals);
                    }
                    break;
                
                case 1: 
                    // Closure 1's body runs directly, or through call label 3 when every solution
                    // is wanted.
                    preluderesult = BindTwoArguments(args, env, globals);
                    if (preluderesult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperatorAtom)
                        {
                            result = ApplyBindingSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)preluderesult.getHead()), globals);
                        }
                        else
                        {
                            result = preluderesult.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                
                case 0: 
                    // Closure 0 sends the whole argument list to its error-reporting body.
                    preluderesult = StartSequence(args, env, globals);
                    if (preluderesult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperatorAtom)
                        {
                            result = ApplySegmentBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)preluderesult.getHead()), globals);
                        }
                        else
                        {
                            result = preluderesult.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                
            }
            // A failed prelude is resolved according to exp. With CallXOperatorAtom it becomes the
            // empty stream, with any other symbol that symbol is returned unchanged, and with a
            // value that is not a symbol an OutOfTheLanguageException is thrown.
            if (preluderesult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperatorAtom)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Gives back a closure with the same id bound to the given environment; globals is passed
        /// as null, which the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new FormClosure(this.closureid, env, null);
        }
    }
}
