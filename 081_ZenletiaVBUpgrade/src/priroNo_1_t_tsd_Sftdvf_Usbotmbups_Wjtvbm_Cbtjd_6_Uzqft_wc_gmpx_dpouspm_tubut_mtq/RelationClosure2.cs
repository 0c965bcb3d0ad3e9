/*
 * Implements four pattern-directed relation bodies for the Kablok evaluator, and closureid in
 * apply chooses which one runs. Each body first matches the argument list against a shape,
 * building a Frame of symbol bindings through a chain of match and bind methods; when a step fails
 * it returns KStream.theEmptyStream. A successful frame is adjoined to the closure's environment,
 * and a solve method then calls functions looked up by symbol in that environment to compute the
 * result. Multi-step matches are chained with flatmap over GenericInternalFunction continuations,
 * which come back into this object through call with a numeric label and a state array. When the
 * caller passes CallXOperator as exp, every matching frame is solved through those continuations;
 * otherwise only the first frame is used.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	/// <summary>
	/// A serializable closure atom whose behaviour is fixed by closureid; getcopy keeps that id
	/// when it rebinds the closure to another environment, so a copy runs the same body.
	/// </summary>
	[System.Serializable]
	public class RelationClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Matcher for closureid 3. It needs a non-empty argument list and matches its first
		/// element through MatchFunctorHead; each frame that produces is handed to continuation
		/// label 3, which binds S2 to whatever follows the first element. For example, arguments
		/// (F, t1, t2) with a matching F give frames whose S2 holds the segment (t1 t2); with just
		/// (F), S2 holds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Each match starts from an empty frame, so every binding comes only from this
			// argument list.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = MatchFunctorHead(exp.car, cframe, env, globals);
				RelationClosure2 keeper;
				keeper = this;
				// Label 3 makes call run SolveAndBindSegment on exp.cdr with each frame from
				// result1; the state order {rest, env, globals} must stay in step with the casts
				// for label 3 in call.
				return result1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(keeper, 3, new object[]{exp.cdr,env,globals}));
			} else  {
				// An empty argument list cannot hold the leading term, so no frame is built.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This is the continuation target for label 3. The frame arrives from the MatchFunctorHead
		/// chain, so X, Ini, End and ExpSymbol are already bound when S2 is added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndBindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the whole remaining list, possibly empty, in a SegmentAtom bound to S2 and returns
		/// the extended frame itself as the single solution, so this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression serves as the test. A non-null result is treated as a Compound
		/// whose cdr is the argument list of a ForMarker term. Null means exp has another shape and
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ForMarker)) != null) {
				return SolveRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one argument inside the ForMarker term, and the first must be an IdMarker
		/// term. For each frame this yields, the remaining arguments go to SolveTernaryArgs through
		/// label 2. Example: ForMarker(IdMarker(i), a, b, SeqMarker(s)) arrives here as
		/// (IdMarker(i) a b SeqMarker(s)), and matching continues with (a b SeqMarker(s)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result2 = MatchFirstFunctor(exp.car, cframe, env, globals);
				RelationClosure2 keeper;
				keeper = this;
				// Label 2 routes each frame to SolveTernaryArgs in call; the state array uses the
				// same {rest, env, globals} order as label 3.
				return result2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(keeper, 2, new object[]{exp.cdr,env,globals}));
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly three items: the first is bound to Ini, the second to End, and the third
		/// must pass MatchSecondFunctor. A list that runs short returns the empty stream at the
		/// step where it ends. Example: (a b SeqMarker(s1 s2)) binds Ini=a and End=b, then
		/// ExpSymbol to (s1 s2); both (a b) and (a b c d) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveTernaryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.Ini, exp.car));
				exp = exp.cdr;
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.End, exp.car));
				exp = exp.cdr;
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Checking that exp.cdr is nil makes the third item also the last one, so a fourth
			// item fails here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchSecondFunctor(exp.car, cframe, env, globals);
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same test as MatchFunctorHead, but for a SeqMarker term; its arguments, however many
		/// there are, go on to SolveSecondTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.SeqMarker)) != null) {
				return SolveSecondTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSecondTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSecondSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds ExpSymbol to a SegmentAtom over all the SeqMarker arguments, so an empty
		/// SeqMarker() still matches with an empty segment. Returning the frame ends the match
		/// chain that began at the ForMarker term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ExpSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Tests for an IdMarker term and passes its argument list to BindSingleArg; any other
		/// shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.IdMarker)) != null) {
				return BindSingleArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to XSymbol. IdMarker() and IdMarker(a, b) both
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.XSymbol, exp.car));
				return cframe;
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule body for closureid 3, run in an environment that holds a frame from SolveSequence.
		/// The first statement defines Nxt from NextStmt, which is looked up in env rather than
		/// taken from the frame. When IsEmptySegment's head is FALSE, Nxt is SegmentFirst of
		/// NextStmt; otherwise Nxt is the empty segment that SegmentSymbol gives with no arguments.
		/// Example: with NextStmt empty, Nxt becomes an empty segment. Nxt must be defined before
		/// NextStmt is advanced, because both read the old NextStmt.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.Nxt, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.SegmentFirst).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// When NextStmt is not empty, it becomes its rest, which drops the
			// element just taken as Nxt. When it is empty, it becomes an empty segment. For
			// example, if NextStmt is (a b c), Nxt is a and NextStmt becomes (b c).
			env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.NextStmt, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.SegmentRest).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// AnalizeExpr runs over the ExpSymbol items only for its effects. forceAllSolutions
			// makes it run fully now, before the result below is built, and its solutions are
			// discarded.
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.AnalizeExpr).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ExpSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Rebuilds a segment shaped like the matched input: ForMarker(IdMarker(X), Ini, End,
			// SeqMarker(...)) followed by the S2 items, where SeqMarker holds the result of
			// InnerFor applied to the ExpSymbol items. Nxt is placed after the SeqMarker term only
			// when IsEqual on (Nxt, IdMarker(X)) does not give FALSE; otherwise an empty segment
			// stands there. Example: X=i, Ini=a, End=b, S2=(t) and Nxt equal to IdMarker(i) give a
			// ForMarker term with five arguments, followed by t.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ForMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.IdMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.Ini).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.End).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.InnerFor).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ExpSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((object)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.IsEqual).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.Nxt).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.IdMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.Nxt)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matcher for closureid 2. It binds ExpSymbol to a segment of the whole argument list, so
		/// any list, including an empty one, matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same segment binding as BindQueryTail and BindSecondSegment; the returned frame is the
		/// single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ExpSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Runs AnalizeExpr over all the ExpSymbol items for its effects and forces it to
		/// completion. It then returns those same items rebuilt as a segment through SegmentSymbol.
		/// For example, arguments (p q) are analysed and come back as the segment (p q).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryAndSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.AnalizeExpr).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ExpSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ExpSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matcher for closureid 0. The list must be non-empty: Elem takes the first item and
		/// RestSymbol a segment of the others. Example: (d, e1, e2) binds Elem=d and RestSymbol=(e1
		/// e2), while () returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.Elem, exp.car));
				exp = exp.cdr;
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp has already been advanced past the first item, so RestSymbol never includes
			// Elem.
			return BindRestOfArgs(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestOfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// BuildQueryFrame is forced first only for its effects, and its value is thrown away. The
		/// result is the stream from AnalizeExpr applied to the RestSymbol items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDirectQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			BuildQueryFrame(env, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.AnalizeExpr).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.RestSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Looks at the head of Elem. If it is a DimListMarker term, its arguments become ExpSymbol
		/// in a frame adjoined to env, and IterSegment is applied to a new closureid 1 closure and
		/// the ExpSymbol items. Any other Elem yields Compound.nil instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp function = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.Elem).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This is a reference comparison with theEmptyStream, which MatchQueryFunctor returns
			// whenever the test fails.
			if (((flowable = MatchQueryFunctor(function, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// env is reassigned to the adjoined environment so the lookups below, and the new
				// closure, see ExpSymbol.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead()));
				// The new closureid 1 closure captures this adjoined env, so its body runs with
				// ExpSymbol and every binding visible here.
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.IterSegment).apply(new RelationClosure2(1, env, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ExpSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else  {
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Matcher for closureid 1. It takes exactly one argument and binds it to XSymbol; no
		/// arguments, or two or more, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.XSymbol, exp.car));
				return cframe;
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the stream from GetRedims applied to the single bound item X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFromSelf(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.GetRedims).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Succeeds only on a DimListMarker term, whose arguments, any number of them,
		/// BindQueryTail binds as one segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.DimListMarker)) != null) {
				return SolveQueryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveQueryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindQueryTail(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.ExpSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects this class creates, with
		/// label choosing the step. Labels 2 and 3 receive the frame itself as arg and read {rest
		/// list, env, globals} from state, matching the arrays built in SolveRemainder and
		/// SolveSequence. Labels 0, 1 and 4 receive a stream whose head is a frame, adjoin it to
		/// this closure's env, and read only globals from state[0], as built in apply.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				case 4:
					// The adjoined environment is held in InternalFunction's static addjoinresult
					// field, which is shared by all users of that class, and is read back on the
					// next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					result = ExecuteRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 3:
					// The frame arrives as arg itself, not as the head of a stream, so no adjoin
					// happens at this step.
					result = SolveAndBindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 2:
					result = SolveTernaryArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					result = QueryAndSolve(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					result = SolveDirectQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				default:
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which body apply runs. The constructor sets it and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Binds the closure to env through the base class and records which body it runs.
		/// </summary>
		public RelationClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid. Each case builds a frame from args with its matcher and, on
		/// success, runs the matching solve method in env extended by that frame. exp is compared
		/// by reference with CallXOperator. If it is not that marker, only the head of the match
		/// stream is solved directly; if it is, the whole stream is flatmapped through call with
		/// labels 4, 1 or 0, so every frame is solved. Closureid 1 has no such split and always
		/// solves the head.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			switch (closureid) {
				case 1:
					matches = BindSingleTerm(args, env, globals);
					if ((matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						result = SolveFromSelf(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead())), globals);
					}
					break;
				case 3:
					matches = SolveSequence(args, env, globals);
					if ((matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// SolveSequence can produce several frames from its flatmap chain, and
						// only the CallXOperator branch below goes past the first one.
						if ((exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.CallXOperator)) {
							result = ExecuteRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead())), globals);
						} else  {
							result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
					break;
				case 2:
					matches = StartSegmentQuery(args, env, globals);
					if ((matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						if ((exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.CallXOperator)) {
							result = QueryAndSolve(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead())), globals);
						} else  {
							result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 0:
					matches = BindFirstArgument(args, env, globals);
					if ((matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						if ((exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.CallXOperator)) {
							result = SolveDirectQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead())), globals);
						} else  {
							result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
				default:
					break;
			}
			// A failed match is handled by the shape of exp. Under CallXOperator it gives the
			// empty stream; a SymbolAtom exp is returned unchanged as the result; any other exp
			// raises OutOfTheLanguageException carrying exp.
			if ((matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.VbSymbolAtoms.CallXOperator)) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
					result = exp;
				} else  {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid bound to the given env, so the copy runs the
		/// same body in the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new RelationClosure2(this.closureid, env, null);
		}
	}
}
