/*
 * Rewrites an argument list by finding a tagged conditional clause inside it and rebuilding the
 * list around that clause with one of four operators. The closureid chooses the rule: Join,
 * Filter, Select or Group. apply runs the rule's Entry/Loop/Clauses chain, which yields a stream
 * of binding frames. Each frame binds S1 to the items before the clause, Func2 to the clause head,
 * S3 to the clause's arguments and S2 to the items after it. The matching Finish method evaluates
 * the rebuilt expression in env extended with a frame. Continuations are GenericInternalFunction
 * and GenericPromise objects that carry a label and saved state back into call.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// Each instance runs exactly one rule, picked by closureid. Every rule uses its own three call
    /// labels, so one class holds all four rules.
    /// </summary>
    [System.Serializable()]
	public class QueryClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// 3 runs Join (ModuloOperator), 2 runs Filter (DivideOperator), 1 runs Select
		/// (MultiplyOperator) and 0 runs Group (SubtractOperator).
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, and getcopy passes null for it. The Globals instance
		/// used at run time comes from apply and is threaded through every call after that.
		/// </summary>
		public QueryClosure4(int cid, Environment env, Globals globals):
 base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// When exp is CallXOperator, the result is the stream of rewrites for every match.
		/// Otherwise only the first matching frame is rewritten. With no match, the result depends
		/// on exp; see the check after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, temp = null;
			switch (closureid) {
				// The continuation label in this case (11) must match JoinFinish's case in call.
				// The same holds for labels 8, 5 and 2 in the other cases.
				case 3: temp = JoinEntry(args, env, globals); 
				
						    if (temp != KStream.theEmptyStream)
						    {
						        if (exp != Symbols.CallXOperator)
						        {
						            // temp.getHead() is the first matching frame. Later matches in
						            // the stream are never forced on this path.
						            result = JoinFinish(env.adjoin((Frame)temp.getHead()), globals);
						        }
						        else result = temp.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
						    }
						    break;
			case 2: temp = FilterEntry(args, env, globals); 
				
						    if (temp != KStream.theEmptyStream)
						    {
						        if (exp != Symbols.CallXOperator)
						        {
						            result = FilterFinish(env.adjoin((Frame)temp.getHead()), globals);
						        }
						        else result = temp.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
						    }
						    break;
			case 1: temp = SelectEntry(args, env, globals); 
				
						    if (temp != KStream.theEmptyStream)
						    {
						        if (exp != Symbols.CallXOperator)
						        {
						            result = SelectFinish(env.adjoin((Frame)temp.getHead()), globals);
						        }
						        else result = temp.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
						    }
						    break;
			case 0: temp = GroupEntry(args, env, globals); 
				
						    if (temp != KStream.theEmptyStream)
						    {
						        if (exp != Symbols.CallXOperator)
						        {
						            result = GroupFinish(env.adjoin((Frame)temp.getHead()), globals);
						        }
						        else result = temp.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						    }
						    break;
			}		
			// With no match, a CallXOperator caller gets an empty stream, and a bare symbol is
			// handed back unchanged. Any other expression raises OutOfTheLanguageException.
			if (temp == KStream.theEmptyStream)
			{
			    if (exp == Symbols.CallXOperator) result = KStream.theEmptyStream;
			    else if (exp is SymbolAtom) result = exp;
			    else throw new OutOfTheLanguageException(exp);
			}
			
			return result; 
		}
		/// <summary>
		/// The search starts with an empty frame, and the whole list serves as both the scan
		/// position and the segment start.
		/// </summary>
		public Flowable JoinEntry(Compound exp, Environment env, Globals globals)
		{
		    Frame cframe = PairFrame.nil;
			return JoinLoop (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position in turn as the place of the conditional clause. Example: args (a b
		/// (c x y) d) with c the ConditionalOperator. Positions 0 and 1 fail, and setEnd grows S1
		/// to (a), then to (a b). At position 2, Func2=c, S3=(x y) and S2=(d).
		/// </summary>
		public Flowable JoinLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iframe keeps the frame from before S1 is bound, so a resumed search can bind a fresh
			// S1 segment.
			Frame iframe = cframe;
			Flowable temp = null;
			SegmentAtom xilist = new SegmentAtom(iseg, exp);
			// The frame holds the xilist object itself. setEnd below extends that same segment, so
			// S1 always reads as iseg up to the current position.
			cframe = cframe.addBinding(new Binding(Symbols.S1, xilist));
			while (exp != Compound.nil) {
			    temp = JoinClauses(exp, cframe, env, globals);
			    // On a match, the loop returns at once. The promise (label 10) resumes from the
			    // next position with its own new segment, so later setEnd calls cannot change
			    // frames that were already produced.
			    if (temp != KStream.theEmptyStream) return temp.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, iframe, env, globals}));
				exp = exp.cdr;
			    xilist.setEnd(exp);
			}
			// exp is Compound.nil here, so this call always yields the empty stream.
			return JoinClauses(exp, cframe, env, globals);
		}
		/// <summary>
		/// The clause must be the first item at this position. Each frame it yields goes to label
		/// 9, which binds S2 to the items that follow it.
		/// </summary>
		public Flowable JoinClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable temp = JoinClause(exp.car, cframe, env, globals);
				return temp.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the label 9 continuation: exp is the remainder after the clause, and cframe is
		/// the frame the clause produced.
		/// </summary>
		public Flowable JoinWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return JoinBindRest(exp, exp, cframe, env, globals);
		}
		public Flowable JoinBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 covers every item from exp to the end of the list. An empty remainder gives an
			// empty segment.
			cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
			// The frame itself is returned as the Flowable, so a single match is a one-frame
			// result.
			return cframe;
		}
		public Flowable JoinClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// WfeHelper.wfeCheckExpression decides whether the item is an expression that can be a
			// clause. A non-null result is cast to Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) 
				return JoinTaggedClause((Compound)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable JoinTaggedClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
					// The head must be ConditionalOperator itself, or a typed expression whose
					// inner expression is ConditionalOperator. Anything else is no match.
					if (!exp.car.equalp(Symbols.ConditionalOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator)))
					return KStream.theEmptyStream;
				// Func2 is bound to the head as written, including any type wrapper, so Finish
				// applies that exact value.
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return JoinBindClauseSegment(exp, exp, cframe, env, globals);
		}
		public Flowable JoinBindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S3 is the clause's argument list, from just after its head to its end.
			cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable JoinFinish(Environment env, Globals globals)
		{
			// The inner call applies Func2's value to the items of S3. The result passes through
			// ParenOperator and is placed between S1's items and S2's items. ModuloOperator's
			// value is then applied to the rebuilt list. All lookups need the variables bound by
			// the matched frame.
			return env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Filter uses the same chain as Join, with labels 6 to 8 and DivideOperator in its Finish.
		/// </summary>
		public Flowable FilterEntry(Compound exp, Environment env, Globals globals)
		{
		    Frame cframe = PairFrame.nil;
			return FilterLoop (exp, exp, cframe, env, globals);
		}
		public Flowable FilterLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable temp = null;
			SegmentAtom xilist = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, xilist));
			while (exp != Compound.nil) {
			    temp = FilterClauses(exp, cframe, env, globals);
			    // Label 7 resumes FilterLoop at exp.cdr with the frame from before S1 was bound.
			    if (temp != KStream.theEmptyStream) return temp.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, iframe, env, globals}));
				exp = exp.cdr;
			    xilist.setEnd(exp);
			}
			return FilterClauses(exp, cframe, env, globals);
		}
		public Flowable FilterClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable temp = FilterClause(exp.car, cframe, env, globals);
				// Label 6 binds S2 to the rest of the list after the clause.
				return temp.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable FilterWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return FilterBindRest(exp, exp, cframe, env, globals);
		}
		public Flowable FilterBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable FilterClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) 
				return FilterTaggedClause((Compound)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable FilterTaggedClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
					// Filter clause heads must also be ConditionalOperator, either plain or typed.
					if (!exp.car.equalp(Symbols.ConditionalOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator)))
					return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return FilterBindClauseSegment(exp, exp, cframe, env, globals);
		}
		public Flowable FilterBindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable FilterFinish(Environment env, Globals globals)
		{
			// This rebuild matches JoinFinish, but it applies DivideOperator's value to the
			// spliced list.
			return env.lookupVariable(Symbols.DivideOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Select uses labels 3 to 5 and MultiplyOperator; its matching rules are the same as
		/// Join's.
		/// </summary>
		public Flowable SelectEntry(Compound exp, Environment env, Globals globals)
		{
		    Frame cframe = PairFrame.nil;
			return SelectLoop (exp, exp, cframe, env, globals);
		}
		public Flowable SelectLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable temp = null;
			SegmentAtom xilist = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, xilist));
			while (exp != Compound.nil) {
			    temp = SelectClauses(exp, cframe, env, globals);
			    // Label 4 resumes the scan one position later, so every placement of a clause can
			    // yield a rewrite.
			    if (temp != KStream.theEmptyStream) return temp.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, iframe, env, globals}));
				exp = exp.cdr;
			    xilist.setEnd(exp);
			}
			return SelectClauses(exp, cframe, env, globals);
		}
		public Flowable SelectClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable temp = SelectClause(exp.car, cframe, env, globals);
				// Label 3 binds S2 to the items after the matched clause.
				return temp.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable SelectWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SelectBindRest(exp, exp, cframe, env, globals);
		}
		public Flowable SelectBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable SelectClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) 
				return SelectTaggedClause((Compound)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable SelectTaggedClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
					// As in the other rules, only a ConditionalOperator head, plain or typed,
					// allows a match.
					if (!exp.car.equalp(Symbols.ConditionalOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator)))
					return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return SelectBindClauseSegment(exp, exp, cframe, env, globals);
		}
		public Flowable SelectBindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable SelectFinish(Environment env, Globals globals)
		{
			// The rebuilt list is passed to MultiplyOperator's value.
			return env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Group uses labels 0 to 2 and SubtractOperator.
		/// </summary>
		public Flowable GroupEntry(Compound exp, Environment env, Globals globals)
		{
		    Frame cframe = PairFrame.nil;
			return GroupLoop (exp, exp, cframe, env, globals);
		}
		public Flowable GroupLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable temp = null;
			SegmentAtom xilist = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, xilist));
			while (exp != Compound.nil) {
			    temp = GroupClauses(exp, cframe, env, globals);
			    // Label 1 resumes GroupLoop at the next position with the saved starting frame.
			    if (temp != KStream.theEmptyStream) return temp.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, iframe, env, globals}));
				exp = exp.cdr;
			    xilist.setEnd(exp);
			}
			return GroupClauses(exp, cframe, env, globals);
		}
		public Flowable GroupClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable temp = GroupClause(exp.car, cframe, env, globals);
				// Label 0 binds S2 to the items after the clause.
				return temp.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable GroupWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return GroupBindRest(exp, exp, cframe, env, globals);
		}
		public Flowable GroupBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable GroupClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) 
				return GroupTaggedClause((Compound)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable GroupTaggedClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
					// A clause whose head is not ConditionalOperator, plain or typed, yields the
					// empty stream, and the loop moves on.
					if (!exp.car.equalp(Symbols.ConditionalOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator)))
					return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return GroupBindClauseSegment(exp, exp, cframe, env, globals);
		}
		public Flowable GroupBindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable GroupFinish(Environment env, Globals globals)
		{
			// The rebuilt list is passed to SubtractOperator's value.
			return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Continuation dispatch: each rule owns three labels (Group 0-2, Select 3-5, Filter 6-8,
		/// Join 9-11). The lowest label binds S2, the middle one resumes the scan, and the highest
		/// one runs Finish. The state arrays are read in the same order they were packed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label) {
				// The adjoined environment is also stored in the static
				// InternalFunction.addjoinresult. That field is shared by all closures, so the
				// latest Finish overwrites it.
				case 11: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result = JoinFinish(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				// state holds the matched position, the segment start, the frame before S1, env
				// and globals. Taking cdr moves the scan one item past the match.
				case 10: result = JoinLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;
				// arg is the frame yielded by JoinClause, so it is cast to Frame and used
				// directly.
				case 9: result = JoinWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
				case 8: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result = FilterFinish(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				case 7: result = FilterLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;
				case 6: result = FilterWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
				case 5: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result = SelectFinish(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				case 4: result = SelectLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;
				case 3: result = SelectWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
				case 2: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result = GroupFinish(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				case 1: result = GroupLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;
				case 0: result = GroupWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env) 
		{
			// The copy keeps the rule selection and binds the new environment. globals is null,
			// which matches the constructor ignoring it.
			return new QueryClosure4(closureid, env, null);
		}
	}
}
