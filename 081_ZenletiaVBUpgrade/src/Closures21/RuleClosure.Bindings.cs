/*
 * Evaluates parts of a rule closure over streams of solutions. A match step tests an expression
 * taken from the environment: on success it returns a frame, possibly extended with a binding, and
 * on failure it returns the empty stream. Holds turns that outcome into TRUE or FALSE, while
 * EvaluateQuery adds the matched frame to the environment and runs RunQueryBody, which defines
 * variables that its later conditions read. Continuations are handed to flatmap as
 * GenericInternalFunction objects that carry the environment and globals. RunPreamble, ProcessBody
 * and ProcessRest each work in a new child Environment and return early when a stored value tests
 * FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
		
namespace Zenletia.VBUpgrade.Closures21 {
	
	
	public partial class RuleClosure : ClosureAtom {
		#region evalmethod_Sexp_yes
/// <summary>
/// Matches the head of z168101 against an empty frame. Only whether the match stream is empty
/// matters: any success yields TRUE and no match yields FALSE.
/// </summary>
public Flowable Holds(Environment env,Globals globals) {
			Flowable result = ((Flowable)null);
			Sexp exp = (env.lookupVariable(Symbols.z168101).getHead());
			Environment tEnv = (env);
			Flowable tResult = KStream.theEmptyStream;

			// Starting from PairFrame.nil means no earlier bindings constrain the match.
			tResult = MatchBody(exp, PairFrame.nil, tEnv, globals);
			
			// The comparison is by reference with the shared empty-stream object, so a failed
			// match must return exactly KStream.theEmptyStream.
			if (!((tResult) == (KStream.theEmptyStream))) {
				result = Globals.TRUE;
				return result;
			}
			tResult = ((Flowable)null);

			result = Globals.FALSE;
			return result;

		}
/// <summary>
/// Works as a one-case switch. If the functor check on z168125 returns non-null, the arguments are
/// bound; otherwise the result is the empty stream, meaning no match.
/// </summary>
public Flowable MatchBody(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable result = ((Flowable)null);
			{
				bool tSwitchStmt = false;
				// The check's result replaces exp. When it is non-null it is cast to Compound, and
				// its cdr (the part after the functor) is what gets bound.
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z168125)) != null)) {
					tSwitchStmt = true;
					result = BindArguments(((Compound)(exp)).cdr, cframe, env, globals);
				}
				if (!tSwitchStmt) {
					result = KStream.theEmptyStream;
				}
				return result;
			}

		}
/// <summary>
/// The same compound is passed as both the expression and the segment; AddSegmentBinding reads only
/// the first.
/// </summary>
public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals) {

			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			// Binds m68122 to a segment over the whole argument list, ending at Compound.nil. The
			// extended frame is itself the success result, so once the functor check passes the
			// match cannot fail.
			cframe = cframe.addBinding(new Binding(Symbols.m68122, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
/// <summary>
/// Has the same shape as Holds, but the match is a type check. On success it continues into
/// RunQueryBody; on failure it returns Compound.nil rather than FALSE.
/// </summary>
public Flowable EvaluateQuery(Environment env,Globals globals) {
			Flowable result = ((Flowable)null);
			Sexp exp = (env.lookupVariable(Symbols.z168101).getHead());
			Environment tEnv = (env);
			Flowable tResult = KStream.theEmptyStream;

			tResult = CheckType(exp, PairFrame.nil, tEnv, globals);
			
			if (!((tResult) == (KStream.theEmptyStream))) {
				// The frame is the head of the success stream. CheckType returns its input frame
				// unchanged, so this adjoins PairFrame.nil with no new bindings.
				env = tEnv.adjoin(((Frame)(tResult.getHead())));
				result = RunQueryBody(env, globals);
				return result;
			}
			tResult = ((Flowable)null);

			result = Compound.nil;
			return result;

		}
/// <summary>
/// Defines m68106 and z168107 in env first, because the conditions and both return calls below look
/// them up. Each definition's result is forced with forceAllSolutions.
/// </summary>
public Flowable RunQueryBody(Environment env,Globals globals) {
			Flowable result = ((Flowable)null);

			((Sexp)(env.defineVariable(Symbols.m68106, MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z168101).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(Symbols.z168107, env.lookupVariable(Symbols.m67996)))).forceAllSolutions();
			// tcond is the first of four conditions joined by &&. Evaluation stops at the first
			// one that fails, so later applies run only when the earlier ones hold.
			Flowable tcond = env.lookupVariable(Symbols.z168035).apply(env.lookupVariable(Symbols.m68106).crossCons(Compound.nil), null, globals);
			result = Globals.FALSE;
			if (tcond.flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals})).getHead() != Globals.FALSE
				&& env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.z167859).apply(env.lookupVariable(Symbols.m68106).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z168107).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE
				&& env.lookupVariable(Symbols.m67702).apply(env.lookupVariable(Symbols.z167773).apply(env.lookupVariable(Symbols.m67780).apply(env.lookupVariable(Symbols.m68106).crossCons(((Sexp)(SexpConstants.DotAtom)).crossCons(env.lookupVariable(Symbols.z167693).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
				&& env.lookupVariable(Symbols.m68116).getHead() == Globals.FALSE) {
				// tValue is the negation of the head of z168115: TRUE when that head is FALSE, and
				// FALSE otherwise. It is then passed to continuation 4.
				Flowable tValue = Globals.TRUE;
				if (env.lookupVariable(Symbols.z168115).getHead() != Globals.FALSE) {
					tValue = Globals.FALSE;
				}
				result = tValue.flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
			}
			// result starts as FALSE, so a failed condition also lands here and returns TRUE. Only
			// a non-FALSE result from continuation 4 reaches the m68108 calls.
			if (result.getHead() == Globals.FALSE) {
				return Globals.TRUE;
			}
			// The two m68108 calls differ only in their middle argument. It is m68106 itself when
			// z168111 of m68106 is FALSE, and m68110 applied to m68106 otherwise.
			if (env.lookupVariable(Symbols.z168111).apply(env.lookupVariable(Symbols.m68106).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) {
				return env.lookupVariable(Symbols.m68108).apply(env.lookupVariable(Symbols.z168109).crossCons(env.lookupVariable(Symbols.m68106).crossCons(env.lookupVariable(Symbols.z168107).crossCons(Compound.nil))), null, globals);
			}
			return env.lookupVariable(Symbols.m68108).apply(env.lookupVariable(Symbols.z168109).crossCons(env.lookupVariable(Symbols.m68110).apply(env.lookupVariable(Symbols.m68106).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z168107).crossCons(Compound.nil))), null, globals);
		}
/// <summary>
/// A symbolic argument raises an exception. A FALSE constant is replaced by z168111 applied to
/// m68106 and then continued with index 5; any other constant is returned as it is.
/// </summary>
public Flowable ReduceCondition(Sexp arg,Environment env,Globals globals) {
			if ((((Sexp)(arg)).symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return env.lookupVariable(Symbols.z168111).apply(env.lookupVariable(Symbols.m68106).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
			}
			else  {
				return arg;
			}
		}
/// <summary>
/// Uses the same symbolic check as ReduceCondition. Because FALSE is compared by reference and
/// returned as that same object, any non-symbolic input comes back as arg itself.
/// </summary>
public Flowable CollapseFalse(Sexp arg,Environment env,Globals globals) {
			if ((((Sexp)(arg)).symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else  {
				return arg;
			}
		}
/// <summary>
/// For a FALSE argument, tcond becomes FALSE when m67782 applied to m68106 and m68114 is non-FALSE,
/// and TRUE otherwise. That value is then continued with index 3.
/// </summary>
public Flowable ReduceNotNull(Sexp arg,Environment env,Globals globals) {
			if ((((Sexp)(arg)).symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				Flowable tcond = Globals.TRUE;
				if (env.lookupVariable(Symbols.m67782).apply(env.lookupVariable(Symbols.m68106).crossCons(env.lookupVariable(Symbols.m68114).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
					tcond = Globals.FALSE;
				}
				return tcond.flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
			}
			else  {
				return arg;
			}
		}
/// <summary>
/// Behaves exactly like CollapseFalse.
/// </summary>
public Flowable CollapseFalseConstant(Sexp arg,Environment env,Globals globals) {
			if ((((Sexp)(arg)).symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else  {
				return arg;
			}
		}
/// <summary>
/// Succeeds with the unchanged frame when AMHelper.isType accepts expr as z167857, and fails with
/// the empty stream otherwise. It never adds a binding.
/// </summary>
public Flowable CheckType(Sexp expr,Frame cframe,Environment env,Globals globals) {
			if (!AMHelper.isType(Symbols.z167857, expr, env, globals)) {
				return KStream.theEmptyStream;
			}
			else  {
				return cframe;
			}
		}
/// <summary>
/// Extends the frame with m68076 bound to expr and always succeeds with the new frame.
/// </summary>
public Flowable BindExpression3(Sexp expr,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.m68076, expr));
			return cframe;
		}
public Flowable RunPreamble(Environment env,Globals globals) {
			// Runs the m68090 procedure taken from m68042 with no arguments and forces all its
			// solutions before ProcessBody starts.
			MUtils.the_sexecuting(Symbols.m68090, env.lookupVariable(Symbols.m68042)).apply(Compound.nil, null, globals).forceAllSolutions();
			return ProcessBody(env, globals);
		}
public Flowable ProcessBody(Environment env,Globals globals) {
			Flowable result = ((Flowable)null);
			Environment tEnv = (env);

			// z168021 is set in a new child of the caller's environment. ProcessRest does the same
			// in its own child.
			env = new Environment(tEnv);
			// The conditional picks the second argument of z168093. If z168097 of z167717 is
			// FALSE, it is m68094 called with no arguments; otherwise it is m67642 applied to the
			// result of executing z168095 on m68096 of z167717.
			env.setVariable(Symbols.z168021, MUtils.the_sexecuting(Symbols.m68092, env.lookupVariable(Symbols.m68042)).apply(env.lookupVariable(Symbols.z167827).apply(env.lookupVariable(Symbols.m67858).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z167769).crossCons(env.lookupVariable(Symbols.z167643).apply(((env.lookupVariable(Symbols.z168097).apply(env.lookupVariable(Symbols.z167717).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(Symbols.z168093).apply(env.lookupVariable(Symbols.z167827).apply(env.lookupVariable(Symbols.m67858).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.m68094).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(Symbols.z168093).apply(env.lookupVariable(Symbols.z167827).apply(env.lookupVariable(Symbols.m67858).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.m67642).apply(MUtils.the_sexecuting(Symbols.z168095, env.lookupVariable(Symbols.m68096).apply(env.lookupVariable(Symbols.z167717).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).crossCons(env.lookupVariable(Symbols.z167769).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			bool tSwitchStmt = false;
			// When m67702 of the stored value is FALSE, that stored value is returned and
			// ProcessRest never runs.
			if (env.lookupVariable(Symbols.m67702).apply(env.lookupVariable(Symbols.z168021).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) {
				tSwitchStmt = true;
				result = env.lookupVariable(Symbols.z168021);
			}
			if (!tSwitchStmt) {
				result = ProcessRest(env, globals);
			}
			return result;

		}
public Flowable ProcessRest(Environment env,Globals globals) {
			Flowable result = ((Flowable)null);
			Environment tEnv = (env);

			env = new Environment(tEnv);
			// Applies the same early-return test as ProcessBody, here to m67844 applied to z167717
			// and m67996. Only when the test passes is z167677 applied to m67996.
			env.setVariable(Symbols.z168021, env.lookupVariable(Symbols.m67844).apply(env.lookupVariable(Symbols.z167717).crossCons(env.lookupVariable(Symbols.m67996).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			bool tSwitchStmt = false;
			if (env.lookupVariable(Symbols.m67702).apply(env.lookupVariable(Symbols.z168021).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) {
				tSwitchStmt = true;
				result = env.lookupVariable(Symbols.z168021);
			}
			if (!tSwitchStmt) {
				result = env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m67996).crossCons(Compound.nil), null, globals);
			}
			return result;

		}
/// <summary>
/// An empty match passes straight through, and so does an empty filter result. A single-element
/// filter result keeps matchresult unless it is the Globals.FALSE object itself, which gives the
/// empty stream. A longer result is flatmapped through continuation 2, which carries matchresult.
/// </summary>
public Flowable ResolveMatches(Flowable matchresult,Environment env,Globals globals) {
			Flowable result = ((Flowable)null);
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			// The filter reads m67716 and m67858 from the matched frame, so the frame must be
			// adjoined before InvokeFilter runs.
			result = InvokeFilter(env.adjoin(((Frame)(matchresult))), globals);
			if (result != KStream.theEmptyStream) {
				if (result.isSingletonStream()) {
					result = (result == Globals.FALSE) ? KStream.theEmptyStream : matchresult;
				}
				else {
					result = result.flatmap(new GenericInternalFunction(this, 2, new object[]{matchresult}));
				}
			}
			return result;
		}
		public Flowable InvokeFilter(Environment env,Globals globals) {
			Flowable exp = (env.lookupVariable(Symbols.m67716));
			Flowable cframe = (env.lookupVariable(Symbols.m67858));
			// Applies z167785 to a two-element list of the values of m67716 and m67858; BindQuery
			// is what places m67716 in a frame.
			return env.lookupVariable(Symbols.z167785).apply(exp.crossCons(cframe.crossCons(Compound.nil)), null, globals);

		}
public Flowable BindQuery(Sexp exp,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.m67716, exp));
			return cframe;
		}
public Flowable PrepareQuery(Environment env,Globals globals) {
			// First runs z168067 from m67768 on m67996 and z167717, forcing all its solutions.
			// Then it returns z167677 applied to the result of z168071 from m67768 on m67996.
			MUtils.the_sexecuting(Symbols.z168067, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67996).crossCons(env.lookupVariable(Symbols.z167717).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.z167677).apply(MUtils.the_sexecuting(Symbols.z168071, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67996).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		#endregion
	}
}
