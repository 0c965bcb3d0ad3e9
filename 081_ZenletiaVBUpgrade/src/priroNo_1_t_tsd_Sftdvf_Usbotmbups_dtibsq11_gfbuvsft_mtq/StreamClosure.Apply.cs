/*
 * Runs the compiled bodies of a stream-based closure, where every evaluation yields a Flowable of
 * results and KStream.theEmptyStream means no result. apply picks one of four bodies by closureid
 * and first matches the call arguments into a stream of frames. It then either runs the body in
 * the first frame, or, when exp is ParserSymbols.CallXOperator, flat-maps the body over every
 * frame through a GenericInternalFunction. call is the entry point for those functions: it routes
 * on the label, unpacks the saved state array and runs the matching helper. Each label and its
 * state layout must match wherever that GenericInternalFunction is created, including the labels
 * built in this file.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom { 
		/// <summary>
		/// Picks the body that apply runs; only the values 0 to 3 have a case in apply.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// The environment goes to the base constructor and is read back as env in apply and call;
		/// globals is not kept, so each apply call receives it again.
		/// </summary>
		public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env) {
			closureid=cid;
		}

		/// <summary>
		/// Returns the result stream of one call. The body's helpers receive env extended with a
		/// matched frame, never the bare closure environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable a=null;
			Flowable evalargs=null;
			// All four cases share one shape and differ only in the matching helper, the body
			// helper and the flat-map label (3→51, 2→43, 1→29, 0→16), which must match the cases
			// at the top of call.
			switch (closureid) {
				case 3 :
					// For a normal call only the head of the frame stream is used, so later
					// matches are ignored; only the CallXOperator path visits every frame.
					evalargs=RunFirstClause(args,env,globals);
					if(evalargs!=KStream.theEmptyStream)
						if(exp!=ParserSymbols.CallXOperator)
							a= InitializeRules(env.adjoin((Frame) evalargs.getHead()),globals);
						else
							a= evalargs.flatmap(new GenericInternalFunction(this, 51, new object[] { globals }));
					else
						a = KStream.theEmptyStream;
					break;
				case 2 :
					evalargs=RunFirstRule(args,env,globals);
					if(evalargs!=KStream.theEmptyStream)
						if(exp!=ParserSymbols.CallXOperator)
							a= BuildCrossProduct(env.adjoin((Frame) evalargs.getHead()),globals);
						else
							a= evalargs.flatmap(new GenericInternalFunction(this, 43, new object[] { globals }));
					else
						a = KStream.theEmptyStream;
					break;
				case 1 :
					evalargs=MatchEachPattern(args,env,globals);
					if(evalargs!=KStream.theEmptyStream)
						if(exp!=ParserSymbols.CallXOperator)
							a= BuildEvaluationPlan(env.adjoin((Frame) evalargs.getHead()),globals);
						else
							a= evalargs.flatmap(new GenericInternalFunction(this, 29, new object[] { globals }));
					else
						a = KStream.theEmptyStream;
					break;
				case 0 :
					evalargs=EvaluateInEmptyFrame(args,env,globals);
					if(evalargs!=KStream.theEmptyStream)
						if(exp!=ParserSymbols.CallXOperator)
							a= EvaluateBody(env.adjoin((Frame) evalargs.getHead()),globals);
						else
							a= evalargs.flatmap(new GenericInternalFunction(this, 16, new object[] { globals }));
					else
						a = KStream.theEmptyStream;
					break;
			}
			// An empty match is handled here rather than in the switch. A normal call yields the
			// empty stream, a CallXOperator symbol is returned as is, and any other exp raises
			// OutOfTheLanguageException.
			if(evalargs==KStream.theEmptyStream)
				if(exp!=ParserSymbols.CallXOperator)
					return KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					return exp;
				else 
					throw new OutOfTheLanguageException(exp);
			else 
				return a;
		}

		/// <summary>
		/// Resumes a suspended step: label selects the helper, state holds the values captured when
		/// the GenericInternalFunction was built, and arg is the current stream element, used as a
		/// frame in most cases.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Flowable a=null;
			Flowable arg1=null;
			switch (label) {
				// Flat-map step from apply's case 3. arg is a frame stream whose head extends env.
				// The result goes through the static InternalFunction.addjoinresult, which every
				// caller writes, so it must be read before another adjoin runs.
				case 51:	
					InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
					return InitializeRules(
								InternalFunction.addjoinresult,
								(Globals) state[0]
								);
				// arg is ignored here. The step resumes on the list after its first element, so a
				// saved (a b c) continues as (b c). state[1] to state[4] are passed through
				// unchanged.
				case 50:	
					return RunSegmentClauses(
								((Compound) state[0]).cdr,
								(Compound) state[1],
								(Frame) state[2],
								(Environment) state[3],
								(Globals) state[4]
								);
				// Binds arg as the current frame and resumes with the compound, environment and
				// globals captured in state.
				case 49:	
					return RunAllClauses(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 48:	
					return RunAllSegments(
								((Compound) state[0]).cdr,
								(Compound) state[1],
								(Frame) state[2],
								(Environment) state[3],
								(Globals) state[4]
								);
				case 47:	
					return RunSegment(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 46:	
					return MatchAndExpand(
								(Sexp) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				// Gate on a test value: any result other than Globals.FALSE passes the saved
				// stream in state[0] on, and FALSE yields the empty stream, dropping that branch.
				case 45:	
					if(arg!=Globals.FALSE)
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				case 44:	
					if(arg!=Globals.FALSE)
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				case 43:	
					InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
					return BuildCrossProduct(
								InternalFunction.addjoinresult,
								(Globals) state[0]
								);
				case 42:	
					return RunRuleSegment(
								((Compound) state[0]).cdr,
								(Compound) state[1],
								(Frame) state[2],
								(Environment) state[3],
								(Globals) state[4]
								);
				case 41:	
					return EvaluateSegments(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 40:	
					return InterleaveSegments(
								((Compound) state[0]).cdr,
								(Compound) state[1],
								(Frame) state[2],
								(Environment) state[3],
								(Globals) state[4]
								);
				case 39:	
					return EvaluateSegment(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 38:	
					return MatchAndContinue(
								(Sexp) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				// Filters one frame by a condition evaluated in the saved environment extended
				// with that frame. An empty result drops the frame, and a single result keeps it
				// unless it is the Globals.FALSE object.
				case 37:	
					arg1=null;
					arg1=EvaluateCondition(((Environment) state[0]).adjoin((Frame) arg),(Globals) state[1]);
					if(arg1!=KStream.theEmptyStream)
						if(arg1.isSingletonStream())
							if(arg1!=Globals.FALSE)
								return arg;
							else
								return KStream.theEmptyStream;
						else 
							return arg1.flatmap(new GenericInternalFunction(this, 36, new object[] { arg }));
					else
						return KStream.theEmptyStream;
				case 36:	
					if(arg!=Globals.FALSE)
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				case 35:	
					arg1=null;
					arg1=IsNotMissing(((Environment) state[0]).adjoin((Frame) arg),(Globals) state[1]);
					if(arg1!=KStream.theEmptyStream)
						if(arg1.isSingletonStream())
							if(arg1!=Globals.FALSE)
								return arg;
							else
								return KStream.theEmptyStream;
						else 
							return arg1.flatmap(new GenericInternalFunction(this, 34, new object[] { arg }));
					else
						return KStream.theEmptyStream;
				case 34:	
					if(arg!=Globals.FALSE)
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				case 33:	
					return EvaluateInterleaved(
								(Sexp) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				// Unlike its neighbours, this step takes both expression and frame from state and
				// ignores arg, so the frame is the one fixed when the function was built.
				case 32:	
					return EvaluateChecked(
								(Sexp) state[0],
								(Frame) state[1],
								(Environment) state[2],
								(Globals) state[3]
								);
				case 31:	
					return BindFirst(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 30:	
					return BindSingleArgument(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 29:	
					InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
					return BuildEvaluationPlan(
								InternalFunction.addjoinresult,
								(Globals) state[0]
								);
				case 28:	
					arg1=null;
					arg1=EvaluateConjunction(((Environment) state[0]).adjoin((Frame) arg),(Globals) state[1]);
					if(arg1!=KStream.theEmptyStream)
						if(arg1.isSingletonStream())
							if(arg1!=Globals.FALSE)
								return arg;
							else
								return KStream.theEmptyStream;
						else 
							return arg1.flatmap(new GenericInternalFunction(this, 27, new object[] { arg }));
					else
						return KStream.theEmptyStream;
				case 27:	
					if(arg!=Globals.FALSE)
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				case 26:	
					return MatchSegmentSequence(
								((Compound) state[0]).cdr,
								(Compound) state[1],
								(Frame) state[2],
								(Environment) state[3],
								(Globals) state[4]
								);
				case 25:	
					return MatchSegmentFromStart(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 24:	
					return MatchSegmentWithBinding(
								((Compound) state[0]).cdr,
								(Compound) state[1],
								(Frame) state[2],
								(Environment) state[3],
								(Globals) state[4]
								);
				case 23:	
					return BindSegmentAtom(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 22:	
					arg1=null;
					// The same filter shape as label 37, testing CheckNotBound; label 21 keeps the
					// frame once for each non-FALSE result.
					arg1=CheckNotBound(((Environment) state[0]).adjoin((Frame) arg),(Globals) state[1]);
					if(arg1!=KStream.theEmptyStream)
						if(arg1.isSingletonStream())
							if(arg1!=Globals.FALSE)
								return arg;
							else
								return KStream.theEmptyStream;
						else 
							return arg1.flatmap(new GenericInternalFunction(this, 21, new object[] { arg }));
					else
						return KStream.theEmptyStream;
				case 21:	
					if(arg!=Globals.FALSE)
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				case 20:	
					return EvaluateInterleaved2(
								(Sexp) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 19:	
					return ProcessCall(
								(Sexp) state[0],
								(Frame) state[1],
								(Environment) state[2],
								(Globals) state[3]
								);
				case 18:	
					return BindFirstArgument(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 17:	
					return BindLastArgument(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 16:	
					// Flat-map step from apply's case 0, the same shape as label 51 but running
					// EvaluateBody.
					InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
					return EvaluateBody(
								InternalFunction.addjoinresult,
								(Globals) state[0]
								);
				// Replaces the first element of the saved list with Globals.TRUE and keeps the
				// rest, so (x y z) becomes (TRUE y z) before binding against arg.
				case 15:	
					return BindMarkedValue(
								new Compound(Globals.TRUE, ((Compound) state[0]).cdr),
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 14:	
					arg1=null;
					// The same filter shape as label 37, testing EvaluatePlan; label 13 keeps the
					// frame once for each non-FALSE result.
					arg1=EvaluatePlan(((Environment) state[0]).adjoin((Frame) arg),(Globals) state[1]);
					if(arg1!=KStream.theEmptyStream)
						if(arg1.isSingletonStream())
							if(arg1!=Globals.FALSE)
								return arg;
							else
								return KStream.theEmptyStream;
						else 
							return arg1.flatmap(new GenericInternalFunction(this, 13, new object[] { arg }));
					else
						return KStream.theEmptyStream;
				case 13:	
					if(arg!=Globals.FALSE)
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				case 12:	
					return ProcessClauseSegments(
								((Compound) state[0]).cdr,
								(Compound) state[1],
								(Frame) state[2],
								(Environment) state[3],
								(Globals) state[4]
								);
				// The same head replacement as label 15, passed to EvaluateClauseTail with arg as
				// the frame.
				case 11:	
					return EvaluateClauseTail(
								new Compound(Globals.TRUE, ((Compound) state[0]).cdr),
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 10:	
					return ProcessTailSegments(
								((Compound) state[0]).cdr,
								(Compound) state[1],
								(Frame) state[2],
								(Environment) state[3],
								(Globals) state[4]
								);
				case 9:	
					return EvaluateBranches(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				// The only step that takes two saved compounds; arg supplies the frame between
				// them and state[2] and state[3] move down one slot.
				case 8:	
					return ProcessBranchSegments(
								(Compound) state[0],
								(Compound) state[1],
								(Frame) arg,
								(Environment) state[2],
								(Globals) state[3]
								);
				case 7:	
					if(arg!=Globals.FALSE)
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				case 6:	
					return ContinueMatch(
								(Sexp) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 5:	
					return ResumeMatch(
								(Sexp) state[0],
								(Frame) state[1],
								(Environment) state[2],
								(Globals) state[3]
								);
				case 4:	
					return BindCompound(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				case 3:	
					return MatchCompound(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				// The same FALSE gate as label 45, passing state[0] through for any other value.
				case 2:	
					if(arg!=Globals.FALSE)
						return (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				case 1:	
					return BindCompoundArgument(
								(Compound) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				// Matches the saved expression against the frame arg in the saved environment.
				case 0:	
					return MatchSexp(
								(Sexp) state[0],
								(Frame) arg,
								(Environment) state[1],
								(Globals) state[2]
								);
				// A label without a case returns a, which is still null here.
				default:
					return a;
			}
		}
	}
}
