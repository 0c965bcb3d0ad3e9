/*
 * Implements a closure whose closureid picks one of four rewrite routines for a single argument
 * expression. Each routine takes the head of that expression and matches it against a call
 * pattern: a CallKeyword or FuncallKeyword tag followed by a fixed number of fields. It then
 * builds a replacement form by applying procedures looked up in the environment to the bound
 * fields. Matching uses lazy streams: the CallKeyword test is interleaved with a deferred
 * FuncallKeyword test, and each frame is flat-mapped through a field binder, with both deferred
 * steps coming back through call by label. Routines 3 and 2 define working variables with
 * defaults, let a match overwrite them, then emit a four-statement sequence; routines 1 and 0
 * compute new constructor arguments for ChangeCallEventParams.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
    /// <summary>
    /// A closure atom whose behavior is fixed entirely by closureid; getcopy keeps the id when
    /// rebinding the environment, so a copy dispatches to the same routine.
    /// </summary>
    [Serializable()]
    public class QueryClosure:ClosureAtom
    {
		/// <summary>
		/// Read by apply to choose a routine: 3 runs RunQuery, 2 RunSecondQuery, 1 RunThirdQuery, 0
		/// RunFourthQuery; any other value matches no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment handed to the base
		/// constructor are kept.
		/// </summary>
		public QueryClosure(int cid,Environment env,Globals globals):base(env)
{
closureid = cid;
}
        
        /// <summary>
        /// Binds the single argument as Exp in a frame layered over the closure's environment, then
        /// runs the routine chosen by closureid. If the argument list is not exactly one element,
        /// the result depends on exp instead.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply ( Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            // Stays null when closureid is outside 0 to 3, which skips both the cases and the
            // empty-stream fallback below.
            Kablok.Runtime.evaluator.streams.Flowable matches = null;
			switch(closureid)
			{
				// Routine 3: the returned frame binds Exp to the sole argument, and adjoining it
				// lets RunQuery and its helpers look the argument up by that symbol.
				case 3:
					matches = BindFirstArgument(args, env, globals);
                    // Only the first frame of matches is used; with one argument there is exactly
                    // one binding frame.
                    if (  ( matches != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
						return RunQuery(env.adjoin( (Frame)matches.getHead() ), globals);
}
					break;
				// Routine 2, with the same one-argument rule, feeding RunSecondQuery.
				case 2:
					matches = BindHeadArgument(args, env, globals);
                    if (  ( matches != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
						return RunSecondQuery(env.adjoin( (Frame)matches.getHead() ), globals);
}
					break;
				// Routine 1, with the same one-argument rule, feeding RunThirdQuery.
				case 1:
					matches = BindSecondHead(args, env, globals);
                    if (  ( matches != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
						return RunThirdQuery(env.adjoin( (Frame)matches.getHead() ), globals);
}
					break;
				// Routine 0, with the same one-argument rule, feeding RunFourthQuery.
				case 0:
					matches = BindThirdHead(args, env, globals);
                    if (  ( matches != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
						return RunFourthQuery(env.adjoin( (Frame)matches.getHead() ), globals);
}
					break;
			}
            // Reached when the argument list was empty or had two or more elements. A
            // CallXOperator exp gives the empty stream, a bare SymbolAtom is returned unchanged,
            // and anything else raises OutOfTheLanguageException carrying exp.
            if (  ( matches == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
                if (  ( exp == SymbolTable2.CallXOperator )  ) {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ( exp is SymbolAtom ) {
                    return exp;
                }
                else
{
                    throw new OutOfTheLanguageException(exp);
}
            }
            // Only reached when closureid matched no case. Every successful binding returns above,
            // and every empty one returns or throws in the block before this.
            return default( Kablok.Runtime.evaluator.streams.Flowable );
        }
        /// <summary>
        /// Builds a fresh closure on the given environment with the same closureid; globals is
        /// passed as null since the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
        /// <summary>
        /// Accepts only a one-element argument list. For (x) it returns a frame binding Exp to x;
        /// for () or (x y) it returns the empty stream, which apply treats as no match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument ( Compound exp, Environment env, Globals globals)
        {
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first test rejects an empty list and the second rejects a list with anything
            // after its first element.
            if (  ( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolTable2.Exp, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
        }
        /// <summary>
        /// Defines four working variables in env before matching, so they exist even when the head
        /// does not match. ValueExp and ColumnExp get the result of calling NopKeyword with no
        /// arguments, CancelExp gets FALSE, and NewVarName gets a cached placeholder name.
        /// ProcessRuleHead can then overwrite them with setVariable.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable RunQuery ( Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTable2.ValueExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.CancelExp, global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.ColumnExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.NewVarName, CachedCompounds.UndefinedCellValueCancelEventArgsName)).forceAllSolutions();
            // Must come after the defines and before the form below is built, because the form
            // reads ColumnExp, CancelExp, ValueExp and NewVarName; its result is forced so any
            // updates are made before those lookups.
            ProcessRuleHead( env, globals).forceAllSolutions();
            // Applies SeqKeyword to four statements. First, DefKeyword declares NewVarName with
            // the constructor form for CellValueCancelEventArgsTypeName and initializes it with
            // NewKeyword over that constructor and parameters (ColumnExp, zero). Then two
            // AssignKeyword statements store CancelExp, coerced through ForceType and
            // AmpersandBoolean, into the Cancel member, and ValueExp into the Value member.
            // Finally ChangeCallEventParams is applied to Exp and the identifier of NewVarName.
            // The cached compounds are created on first use and then reused.
            return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.NewVarName).crossCons(MUtils.the_sexecuting(SymbolTable2.ScConstructor, env.lookupVariable(SymbolTable2.Helpers)).apply((CachedCompounds.EventCompoundSlot55 ?? (CachedCompounds.EventCompoundSlot55 = new Compound(CachedCompounds.CellValueCancelEventArgsTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.NewKeyword).apply(MUtils.the_sexecuting(SymbolTable2.ScConstructor, env.lookupVariable(SymbolTable2.Helpers)).apply((CachedCompounds.EventCompoundSlot55 ?? (CachedCompounds.EventCompoundSlot55 = new Compound(CachedCompounds.CellValueCancelEventArgsTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.ColumnExp).crossCons(CachedCompounds.ZeroValue.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.AssignKeyword).apply(env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewVarName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply((CachedCompounds.EventCompoundSlot23 ?? (CachedCompounds.EventCompoundSlot23 = new Compound(CachedCompounds.CancelName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ForceType).apply(env.lookupVariable(SymbolTable2.AmpersandBoolean).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolTable2.CancelExp).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.AssignKeyword).apply(env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewVarName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply((CachedCompounds.EventCompoundSlot57 ?? (CachedCompounds.EventCompoundSlot57 = new Compound(CachedCompounds.ValueName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ValueExp).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewVarName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Matches the head of Exp against a call tag followed by four fields. On a match it runs
        /// ApplyRuleBody with those fields visible; otherwise it leaves the defaults from RunQuery
        /// untouched.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ProcessRuleHead ( Environment env, Globals globals)
        {
            // Only the head of the Exp argument is matched, not the whole expression.
            Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable matches = null;
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the match stream is taken; further alternatives from the
            // interleaved tag tests are ignored.
            if (  ( ( matches = MatchExpressionPart(head, frame, env, globals) ) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
                // Adjoining the frame to a local env makes FunctionRef, Column, Value and Cancel
                // visible to ApplyRuleBody without touching the caller's env variable.
                env = env.adjoin( (Frame)matches.getHead() );
                return ApplyRuleBody(env, globals);
			}
            // With no match, the empty compound is returned and nothing is reassigned.
            return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Overwrites the working variables that RunQuery defined with values taken from the
        /// matched fields. NewVarName is set last, and the result of that set is returned to
        /// ProcessRuleHead.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBody ( Environment env, Globals globals)
        {
			// Column and Value are stored as bound, with no conversion.
			env.setVariable(SymbolTable2.ColumnExp, env.lookupVariable(SymbolTable2.Column)).forceAllSolutions();
			// Cancel is the only field passed through PretranslatedExp before it is stored.
			env.setVariable(SymbolTable2.CancelExp, env.lookupVariable(SymbolTable2.PretranslatedExp).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable2.ValueExp, env.lookupVariable(SymbolTable2.Value)).forceAllSolutions();
            // GetNewVarName receives a cached base name and the constructor form for
            // CellValueCancelEventArgsTypeName, and its result becomes the variable name used by
            // every statement RunQuery emits.
            return env.setVariable(SymbolTable2.NewVarName, env.lookupVariable(SymbolTable2.GetNewVarName).apply(CachedCompounds.CellValueCancelEventArgsName.crossCons(MUtils.the_sexecuting(SymbolTable2.ScConstructor, env.lookupVariable(SymbolTable2.Helpers)).apply((CachedCompounds.EventCompoundSlot55 ?? (CachedCompounds.EventCompoundSlot55 = new Compound(CachedCompounds.CellValueCancelEventArgsTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        /// <summary>
        /// Normalizes exp with wfeCheckExpression and, if that yields a value, matches it as a
        /// list; a null result means the head cannot match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchExpressionPart ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The checked value replaces exp and is treated as a Compound for the list match.
            if (  ( ( exp = WfeHelper.wfeCheckExpression(exp) ) != null )  ) {
                return MatchCompoundParts((Compound)exp, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a list shaped as (tag f col val cancel). The tag is tested by MatchElement, and
        /// each frame it yields goes through label 7, BindFourFieldFrame, with the rest of the list
        /// (f col val cancel) held in the state array.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchCompoundParts ( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty list has no tag, so it gives the empty stream.
            if (  ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) {
                return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the four fields after the tag onto cframe in order. For (f col val cancel) it
        /// binds FunctionRef to f, Column to col, Value to val and Cancel to cancel, and returns
        /// the extended frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindFourFieldFrame ( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length must be exactly 4; a list of 3 or 5 elements gives the empty stream, so
            // the head as a whole must have 5 elements.
            if (  ( exp.Length() == 4 )  ) {
                cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.Column, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.Value, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.Cancel, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Produces the frames under which exp is accepted as the leading tag. The CallKeyword test
        /// runs now, while the FuncallKeyword test is wrapped in a promise for label 6 and only
        /// runs when interleave forces it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchElement ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_;
            Flowable first;
            Forzable remain;
            // The frame is copied into cframe_ before it is captured in the promise's state array.
            cframe_ = cframe;
            first = IsVariableTag(exp, cframe, env, globals);
            remain = new GenericPromise(this, 6, new object[]{exp, cframe_, env, globals});
            // Each test returns either the unchanged cframe or the empty stream, so the combined
            // stream holds one frame for each keyword test that accepts exp.
            return first.interleave(remain);
        }
        /// <summary>
        /// Accepts FuncallKeyword itself, or a typed expression whose inner expression is
        /// FuncallKeyword, and returns cframe unchanged because the tag binds nothing.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable IsPatternTag ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( !( exp.equalp(SymbolTable2.FuncallKeyword) || (  exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword) ) ) )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as IsPatternTag but for CallKeyword; this is the branch MatchElement evaluates
        /// first.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable IsVariableTag ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( !( exp.equalp(SymbolTable2.CallKeyword) || (  exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword) ) ) )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same one-element rule as BindFirstArgument, binding Exp for routine 2.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument ( Compound exp, Environment env, Globals globals)
        {
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (  ( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolTable2.Exp, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
        }
        /// <summary>
        /// Defines AsciiExp and NewVarName as the result of calling NopKeyword with no arguments,
        /// and CancelExp as FALSE, so they exist whether or not the head matches. ProcessSecondHead
        /// can then overwrite them.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable RunSecondQuery ( Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTable2.AsciiExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.CancelExp, global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.NewVarName, env.lookupVariable(SymbolTable2.NopKeyword).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // Must run before the sequence below reads NewVarName, CancelExp and AsciiExp; the
            // result is forced so any updates are made first.
            ProcessSecondHead( env, globals).forceAllSolutions();
            // Applies SeqKeyword to four statements. The first assigns CancelExp, coerced through
            // ForceType and AmpersandBoolean, to the Cancel member of NewVarName. The second
            // applies LogAmpersandGetEwi to LogmFunctionParameterRemoved with the cached event and
            // ascii names. The third applies RemKeyword to AsciiExp. The last applies
            // ChangeCallEventParams to Exp and the identifier of NewVarName.
            return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.AssignKeyword).apply(env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewVarName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply((CachedCompounds.EventCompoundSlot23 ?? (CachedCompounds.EventCompoundSlot23 = new Compound(CachedCompounds.CancelName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ForceType).apply(env.lookupVariable(SymbolTable2.AmpersandBoolean).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolTable2.CancelExp).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(CachedCompounds.EventName.crossCons(CachedCompounds.AsciiName.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.AsciiExp).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewVarName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Like ProcessRuleHead, but the four fields after the tag are FunctionRef, Column, Ascii
        /// and Cancel, and a match runs ApplySecondBody.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ProcessSecondHead ( Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable matches = null;
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the match stream is used.
            if (  ( ( matches = ProcessSecondCandidate(head, frame, env, globals) ) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
                // The adjoined frame is visible only to ApplySecondBody through this local env.
                env = env.adjoin( (Frame)matches.getHead() );
                return ApplySecondBody(env, globals);
			}
            // With no match, the defaults from RunSecondQuery remain.
            return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Overwrites CancelExp, AsciiExp and NewVarName with values derived from the matched
        /// fields; the result of the final set is returned.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ApplySecondBody ( Environment env, Globals globals)
        {
			// Cancel passes through PretranslatedExp before it is stored, as in ApplyRuleBody.
			env.setVariable(SymbolTable2.CancelExp, env.lookupVariable(SymbolTable2.PretranslatedExp).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Ascii is stored as bound.
			env.setVariable(SymbolTable2.AsciiExp, env.lookupVariable(SymbolTable2.Ascii)).forceAllSolutions();
            // GetNewVarDeclCached gets four arguments: a cached base name, the constructor form
            // for CellCancelEventArgsTypeName, a NewKeyword form built from that constructor with
            // parameters (Column, zero), and a cached correction name. Column is read straight
            // from the match here, since this routine has no ColumnExp.
            return env.setVariable(SymbolTable2.NewVarName, env.lookupVariable(SymbolTable2.GetNewVarDeclCached).apply(CachedCompounds.CancelEventArgName.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply((CachedCompounds.EventCompoundSlot24 ?? (CachedCompounds.EventCompoundSlot24 = new Compound(CachedCompounds.CellCancelEventArgsTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply((CachedCompounds.EventCompoundSlot24 ?? (CachedCompounds.EventCompoundSlot24 = new Compound(CachedCompounds.CellCancelEventArgsTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Column).crossCons(CachedCompounds.ZeroValue.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(CachedCompounds.CellCancelCorrectionName.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
        }
        /// <summary>
        /// Normalizes exp with wfeCheckExpression and matches the result as a list, or gives the
        /// empty stream when the check yields null.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ProcessSecondCandidate ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( ( exp = WfeHelper.wfeCheckExpression(exp) ) != null )  ) {
                return MatchSecondCompound((Compound)exp, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (tag f col ascii cancel): the tag goes through MatchSecondElement, and each
        /// frame it yields goes to label 5, BindSecondFieldFrame, with the remaining list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchSecondCompound ( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) {
                return MatchSecondElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For (f col ascii cancel) it binds FunctionRef, Column, Ascii and Cancel in that order;
        /// any length other than 4 gives the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSecondFieldFrame ( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( exp.Length() == 4 )  ) {
                cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.Column, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.Ascii, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.Cancel, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Interleaves the immediate CallKeyword test with a promise for label 4, which runs the
        /// FuncallKeyword test on demand.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchSecondElement ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_;
            Flowable first;
            Forzable remain;
            cframe_ = cframe;
            first = IsSecondVariableTag(exp, cframe, env, globals);
            remain = new GenericPromise(this, 4, new object[]{exp, cframe_, env, globals});
            return first.interleave(remain);
        }
        /// <summary>
        /// FuncallKeyword test for routine 2. It returns cframe unchanged when exp is the keyword
        /// or a typed expression wrapping it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable IsSecondPatternTag ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( !( exp.equalp(SymbolTable2.FuncallKeyword) || (  exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword) ) ) )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// CallKeyword test for routine 2, with the same accept rule and unchanged frame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable IsSecondVariableTag ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( !( exp.equalp(SymbolTable2.CallKeyword) || (  exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword) ) ) )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same one-element rule as BindFirstArgument, binding Exp for routine 1.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSecondHead ( Compound exp, Environment env, Globals globals)
        {
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (  ( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolTable2.Exp, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
        }
        /// <summary>
        /// Defines no defaults. If the head does not match, ResolveThirdHead returns the empty
        /// compound and that becomes NewParams.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable RunThirdQuery ( Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTable2.NewParams, ResolveThirdHead(env, globals))).forceAllSolutions();
            // The original expression and the new argument form are passed together to
            // ChangeCallEventParams, and its result is the closure's result.
            return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matches the head against a tag followed by three fields and, on success, builds a
        /// NewKeyword form for CellEventArgsTypeName from the bound Column and Row.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveThirdHead ( Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable matches = null;
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the match stream is used.
            if (  ( ( matches = ResolveThirdCandidate(head, frame, env, globals) ) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
                env = env.adjoin( (Frame)matches.getHead() );
                // The fields arrive as row then column but are passed to ParamKeyword as column
                // then row. For example, a head (call f 3 7) binds Row to 3 and Column to 7, so
                // the parameters are 7 then 3.
                return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply((CachedCompounds.EventCompoundSlot38 ?? (CachedCompounds.EventCompoundSlot38 = new Compound(CachedCompounds.CellEventArgsTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Column).crossCons(env.lookupVariable(SymbolTable2.Row).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
            // No match gives the empty compound, which RunThirdQuery still passes on as NewParams.
            return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Normalizes exp with wfeCheckExpression and matches it as a list, or gives the empty
        /// stream when the check yields null.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveThirdCandidate ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( ( exp = WfeHelper.wfeCheckExpression(exp) ) != null )  ) {
                return MatchThirdCompound((Compound)exp, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (tag f row col): the tag goes through MatchThirdElement, and each frame goes to
        /// label 3, BindThirdFieldFrame, with the remaining list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchThirdCompound ( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) {
                return MatchThirdElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly three elements after the tag, so the whole head has 4 elements; any
        /// other length gives the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindThirdFieldFrame ( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( exp.Length() == 3 )  ) {
                cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The second field is bound to Row and the third to Column, which is the reverse
                // of the order ResolveThirdHead uses when building parameters.
                cframe = cframe.addBinding(new Binding(SymbolTable2.Row, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.Column, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Interleaves the immediate CallKeyword test with a promise for label 2, which runs the
        /// FuncallKeyword test on demand.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchThirdElement ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_;
            Flowable first;
            Forzable remain;
            cframe_ = cframe;
            first = IsThirdVariableTag(exp, cframe, env, globals);
            remain = new GenericPromise(this, 2, new object[]{exp, cframe_, env, globals});
            return first.interleave(remain);
        }
        /// <summary>
        /// FuncallKeyword test for routine 1. It returns cframe unchanged on a match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable IsThirdPatternTag ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( !( exp.equalp(SymbolTable2.FuncallKeyword) || (  exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword) ) ) )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// CallKeyword test for routine 1, evaluated first by MatchThirdElement.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable IsThirdVariableTag ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( !( exp.equalp(SymbolTable2.CallKeyword) || (  exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword) ) ) )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same one-element rule as BindFirstArgument, binding Exp for routine 0.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindThirdHead ( Compound exp, Environment env, Globals globals)
        {
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (  ( exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolTable2.Exp, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
        }
        /// <summary>
        /// Same flow as RunThirdQuery: NewParams is the form from ResolveFourthHead, or the empty
        /// compound when the head does not match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable RunFourthQuery ( Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTable2.NewParams, ResolveFourthHead(env, globals))).forceAllSolutions();
            // Passes Exp and NewParams to ChangeCallEventParams and returns its result.
            return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matches the head against a tag followed by two fields and, on success, builds a
        /// NewKeyword form for CellMouseEventArgsTypeName.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveFourthHead ( Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable matches = null;
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the match stream is used.
            if (  ( ( matches = ResolveFourthCandidate(head, frame, env, globals) ) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
                env = env.adjoin( (Frame)matches.getHead() );
                // ParamKeyword gets five values: Column, three zeros, and a nested NewKeyword form
                // for MouseEventArgsTypeName. That nested form's own parameters are the identifier
                // for MouseButtonsNoneName followed by four zeros. Only Column comes from the
                // match, and the bound FunctionRef is not used.
                return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply((CachedCompounds.EventCompoundSlot52 ?? (CachedCompounds.EventCompoundSlot52 = new Compound(CachedCompounds.CellMouseEventArgsTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Column).crossCons(CachedCompounds.ZeroValue.crossCons(CachedCompounds.ZeroValue.crossCons(CachedCompounds.ZeroValue.crossCons(env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply((CachedCompounds.EventCompoundSlot26 ?? (CachedCompounds.EventCompoundSlot26 = new Compound(CachedCompounds.MouseEventArgsTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply((CachedCompounds.EventCompoundSlot25 ?? (CachedCompounds.EventCompoundSlot25 = new Compound(CachedCompounds.MouseButtonsNoneName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(CachedCompounds.ZeroValue.crossCons(CachedCompounds.ZeroValue.crossCons(CachedCompounds.ZeroValue.crossCons(CachedCompounds.ZeroValue.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
            // No match gives the empty compound, which RunFourthQuery passes on as NewParams.
            return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Normalizes exp with wfeCheckExpression and matches it as a list, or gives the empty
        /// stream when the check yields null.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveFourthCandidate ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( ( exp = WfeHelper.wfeCheckExpression(exp) ) != null )  ) {
                return MatchFourthCompound((Compound)exp, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (tag f col): the tag goes through MatchFourthElement, and each frame goes to
        /// label 1, BindTwoFieldFrame, with the remaining list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFourthCompound ( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )  ) {
                return MatchFourthElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For (f col) it binds FunctionRef to f and Column to col; any other length gives the
        /// empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindTwoFieldFrame ( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( exp.Length() == 2 )  ) {
                cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.Column, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Interleaves the immediate CallKeyword test with a promise for label 0, which runs the
        /// FuncallKeyword test on demand.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFourthElement ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_;
            Flowable first;
            Forzable remain;
            cframe_ = cframe;
            first = IsFourthVariableTag(exp, cframe, env, globals);
            remain = new GenericPromise(this, 0, new object[]{exp, cframe_, env, globals});
            return first.interleave(remain);
        }
        /// <summary>
        /// FuncallKeyword test for routine 0. It returns cframe unchanged on a match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable IsFourthPatternTag ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( !( exp.equalp(SymbolTable2.FuncallKeyword) || (  exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword) ) ) )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// CallKeyword test for routine 0, evaluated first by MatchFourthElement.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable IsFourthVariableTag ( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (  ( !( exp.equalp(SymbolTable2.CallKeyword) || (  exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword) ) ) )  ) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Callback for the GenericInternalFunction and GenericPromise objects created in this
        /// class. Odd labels (2 times closureid plus 1) are field binders: they take the frame from
        /// arg and the remaining list, env and globals from state. Even labels (2 times closureid)
        /// are tag tests: they take exp, frame, env and globals from state and ignore arg.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg) {
			Flowable expr = null;
			switch(label)
			{
				// Label 7 comes from MatchCompoundParts, routine 3.
				case 7:
					expr = BindFourFieldFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 6 comes from the promise in MatchElement, routine 3.
				case 6:
					expr = IsPatternTag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Label 5 comes from MatchSecondCompound, routine 2.
				case 5:
					expr = BindSecondFieldFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 4 comes from the promise in MatchSecondElement, routine 2.
				case 4:
					expr = IsSecondPatternTag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Label 3 comes from MatchThirdCompound, routine 1.
				case 3:
					expr = BindThirdFieldFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 2 comes from the promise in MatchThirdElement, routine 1.
				case 2:
					expr = IsThirdPatternTag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Label 1 comes from MatchFourthCompound, routine 0.
				case 1:
					expr = BindTwoFieldFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 0 comes from the promise in MatchFourthElement, routine 0.
				case 0:
					expr = IsFourthPatternTag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			// A label outside 0 to 7 leaves expr null.
			return expr;
        }
    }
}
