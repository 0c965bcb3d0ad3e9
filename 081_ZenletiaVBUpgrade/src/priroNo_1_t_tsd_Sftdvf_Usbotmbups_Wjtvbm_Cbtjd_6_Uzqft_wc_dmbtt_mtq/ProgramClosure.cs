/*
 * Implements a program body as a closure atom whose apply dispatches on closureid: id 1 runs setup
 * calls in Bootstrap, matches a five-element segment in EvaluateBody, then drives the long
 * ProcessFrames sequence, while ids 2 and 3 are small closures that ProcessFrames creates over its
 * own environment and hands to other functions as callbacks. Every step reads and writes named
 * variables of the shared Environment through lookupVariable, defineVariable and setVariable, and
 * results are drained with forceAllSolutions so their side effects land before the next step reads
 * them. The Match* methods destructure lists and strings into Frames, returning
 * KStream.theEmptyStream on failure, and call resumes their lazy alternatives by label. Constant
 * argument lists are built once and kept in static VbAttributeAtoms.CompoundCache fields.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	/// <summary>
	/// Serializable closure atom; getcopy rebuilds it with the same closureid over a new
	/// environment, so a copy runs the same body.
	/// </summary>
	[System.Serializable]
	public class ProgramClosure
		: ClosureAtom
	{
		/// <summary>
		/// Selects the body apply runs: 0 NilValue, 1 Bootstrap, 2 RunWithFrame, 3
		/// ContinueRecursion; ids 2 and 3 are created only inside ProcessFrames.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; the environment passed to base is the one apply later extends
		/// with adjoin, so closures built in ProcessFrames see and update that method's variables.
		/// </summary>
		public ProgramClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Body of closure 1: runs four setup calls in a fixed order, defines z174723 as nil, then
		/// evaluates the program body.
		/// </summary>
		public Flowable Bootstrap(Environment env, Globals globals)
		{
			Flowable importNamespace = env.lookupVariable(SymbolTable2.z174993);
			Compound systemArgs;
			// Each constant argument list is built on first use and stored in a static cache, so
			// later runs pass the same Compound instead of allocating a new one.
			if (VbAttributeAtoms.CompoundCache09 != null)
			{
				systemArgs = VbAttributeAtoms.CompoundCache09;
			}
			else
			{
				systemArgs = new Compound((Sexp)VbAttributeAtoms.SystemNamespace, (Compound)Compound.nil);
				VbAttributeAtoms.CompoundCache09 = systemArgs;
			}
			// forceAllSolutions drains the result stream so the call's side effects happen now;
			// the values themselves are discarded.
			importNamespace.apply(systemArgs, null, globals).forceAllSolutions();

			// The conditional below calls m74996 with VbClassTag, the value of m74998 and nil only
			// when prefixCheck yields a head other than Globals.FALSE; otherwise it evaluates to
			// Globals.TRUE and nothing else runs.
			Flowable prefixCheck = env.lookupVariable(SymbolTable2.z174999);
			Compound prefixArgs;
			if (VbAttributeAtoms.CompoundCache08 != null)
			{
				prefixArgs = VbAttributeAtoms.CompoundCache08;
			}
			else
			{
				prefixArgs = new Compound((Sexp)VbAttributeAtoms.NewNamespacesPrefix, (Compound)Compound.nil);
				VbAttributeAtoms.CompoundCache08 = prefixArgs;
			}
			(prefixCheck.apply(prefixArgs, null, globals).getHead() == Globals.FALSE
				? Globals.TRUE
				: env.lookupVariable(SymbolTable2.m74996).apply(
					((Sexp)VbAttributeAtoms.VbClassTag).crossCons(
						env.lookupVariable(SymbolTable2.m74998).crossCons(
							((Sexp)Compound.nil).crossCons((Flowable)Compound.nil))),
					null, globals)).forceAllSolutions();

			// The next two steps fetch their handlers through MUtils.the_sexecuting from the
			// values of z175003 and z175007 and follow the same cached one-argument pattern.
			Flowable keywordHandler = MUtils.the_sexecuting(SymbolTable2.m75002, env.lookupVariable(SymbolTable2.z175003));
			Compound keywordArgs;
			if (VbAttributeAtoms.CompoundCache07 != null)
			{
				keywordArgs = VbAttributeAtoms.CompoundCache07;
			}
			else
			{
				keywordArgs = new Compound((Sexp)VbAttributeAtoms.ClassKeyword, (Compound)Compound.nil);
				VbAttributeAtoms.CompoundCache07 = keywordArgs;
			}
			keywordHandler.apply(keywordArgs, null, globals).forceAllSolutions();

			Flowable wordHandler = MUtils.the_sexecuting(SymbolTable2.m75006, env.lookupVariable(SymbolTable2.z175007));
			Compound wordArgs;
			if (VbAttributeAtoms.CompoundCache06 != null)
			{
				wordArgs = VbAttributeAtoms.CompoundCache06;
			}
			else
			{
				wordArgs = new Compound((Sexp)VbAttributeAtoms.ClassWord, (Compound)Compound.nil);
				VbAttributeAtoms.CompoundCache06 = wordArgs;
			}
			wordHandler.apply(wordArgs, null, globals).forceAllSolutions();

			((Sexp)env.defineVariable(SymbolTable2.z174723, (Flowable)Compound.nil)).forceAllSolutions();
			// z174723 has just been defined as nil here so that the setVariable in closure 2's
			// RunBlock has a binding to update.
			return EvaluateBody(env, globals);
		}

		/// <summary>
		/// Calls m75132 with the elements of z174983 as arguments and wraps each solution in a
		/// one-element list, which must hold a SegmentAtom of exactly five elements. With a single
		/// solution its frame is used directly; with several, every solution is matched and
		/// processed lazily through call label 2.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Flowable segments = env.lookupVariable(SymbolTable2.m75132).apply(
				env.lookupVariable(SymbolTable2.z174983).crossAppend((Flowable)Compound.nil),
				null, globals).crossCons((Flowable)Compound.nil);
			// Only the first solution decides whether to throw: if it is not a five-element
			// segment, OutOfTheLanguageException carrying LetKeyword is raised. Example: a segment
			// (a b c d e) binds z175013=a, m75014=b, z175015=c, m75016=d, z175017=e.
			Flowable frames = MatchSegmentBinding((Compound)segments.getHead(), env, globals);
			if (frames == KStream.theEmptyStream)
			{
				throw new OutOfTheLanguageException((Flowable)VbAttributeAtoms.LetKeyword);
			}
			if (segments.isSingletonStream())
			{
				return ProcessFrames(env.adjoin((Frame)frames.getHead()), globals);
			}
			// The order env, globals must match the indices read by case 2 of call.
			object[] state = new object[2];
			state[0] = env;
			state[1] = globals;
			return segments.flatmap(new GenericInternalFunction(this, 2, state));
		}

		/// <summary>
		/// Runs once per matched five-element frame. The steps are strictly ordered because later
		/// calls read variables that earlier ones define or set, such as m75022, z175027, m75030,
		/// m75088 and z175105. The pattern cond ? Globals.TRUE : action runs action only when
		/// cond's head is not Globals.FALSE. Returns the value finally bound to m75122.
		/// </summary>
		public Flowable ProcessFrames(Environment env, Globals globals)
		{
			// Passes the second segment element (m75014) to the handler, then defines m75022 from
			// the fifth element (z175017) and z175023 from a no-argument call to m74748.
			MUtils.the_sexecuting(SymbolTable2.m75020, env.lookupVariable(SymbolTable2.z175021)).apply(
				env.lookupVariable(SymbolTable2.m75014).crossCons((Flowable)Compound.nil),
				null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75022, env.lookupVariable(SymbolTable2.m74776).apply(
				env.lookupVariable(SymbolTable2.z175017).crossCons((Flowable)Compound.nil),
				null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z175023, env.lookupVariable(SymbolTable2.m74748).apply(
				(Compound)Compound.nil, null, globals))).forceAllSolutions();
			// Feeds the result of m75026 on m75022 to the handler selected from z175025.
			MUtils.the_sexecuting(SymbolTable2.m75024, env.lookupVariable(SymbolTable2.z175025)).apply(
				env.lookupVariable(SymbolTable2.m75026).apply(
					env.lookupVariable(SymbolTable2.m75022).crossCons((Flowable)Compound.nil),
					null, globals).crossCons((Flowable)Compound.nil),
				null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z175027, (Flowable)Compound.nil)).forceAllSolutions();
			// z175027 was just defined as nil; after m75028 runs on m75014, the next step
			// overwrites it with the result of the no-argument z175029 handler, and AssignResult
			// may overwrite it again.
			env.lookupVariable(SymbolTable2.m75028).apply(
				env.lookupVariable(SymbolTable2.m75014).crossCons((Flowable)Compound.nil),
				null, globals).forceAllSolutions();
			env.setVariable(SymbolTable2.z175027, MUtils.the_sexecuting(SymbolTable2.z175029, env.lookupVariable(SymbolTable2.z175021)).apply(
				(Compound)Compound.nil, null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75030, BuildOutput(env, globals))).forceAllSolutions();
			(env.lookupVariable(SymbolTable2.m75062).apply(
				env.lookupVariable(SymbolTable2.m75030).crossCons((Flowable)Compound.nil),
				null, globals).getHead() == Globals.FALSE
				? Globals.TRUE
				: env.setVariable(SymbolTable2.m75030, env.lookupVariable(SymbolTable2.z175061).apply(
					env.lookupVariable(SymbolTable2.m74984).crossCons((Flowable)Compound.nil),
					null, globals))).forceAllSolutions();
			// By now m75030 holds BuildOutput's result, replaced by z175061 applied to m74984 when
			// m75062 on it is not FALSE. This step rewraps it through z175063 with m74998 before
			// it and the z175065 member after it, and m75066 is then derived from it by z175067.
			env.setVariable(SymbolTable2.m75030, MUtils.the_sexecuting(SymbolTable2.z175063, env.lookupVariable(SymbolTable2.m75064)).apply(
				env.lookupVariable(SymbolTable2.m74998).crossCons(
					env.lookupVariable(SymbolTable2.m75030).crossCons(
						MUtils.the_sexecuting(SymbolTable2.z175065, env.lookupVariable(SymbolTable2.m75064)).crossCons((Flowable)Compound.nil))),
				null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75066, env.lookupVariable(SymbolTable2.z175067).apply(
				env.lookupVariable(SymbolTable2.m75030).crossCons((Flowable)Compound.nil),
				null, globals))).forceAllSolutions();

			// Double inversion: flagsMissing is TRUE exactly when m75062 on m75066 returns FALSE,
			// and only then does CheckFlags run; any other head makes the next line evaluate to
			// Globals.TRUE.
			Flowable flagsMissing = env.lookupVariable(SymbolTable2.m75062).apply(
				env.lookupVariable(SymbolTable2.m75066).crossCons((Flowable)Compound.nil),
				null, globals).getHead() != Globals.FALSE
				? Globals.FALSE
				: Globals.TRUE;
			(flagsMissing.getHead() == Globals.FALSE ? Globals.TRUE : CheckFlags(env, globals)).forceAllSolutions();

			// The value of m74984 goes through handler m75078 of z175077, and that result through
			// handler m75076.
			MUtils.the_sexecuting(SymbolTable2.m75076, env.lookupVariable(SymbolTable2.z175077)).apply(
				MUtils.the_sexecuting(SymbolTable2.m75078, env.lookupVariable(SymbolTable2.z175077)).apply(
					env.lookupVariable(SymbolTable2.m74984).crossCons((Flowable)Compound.nil),
					null, globals).crossCons((Flowable)Compound.nil),
				null, globals).forceAllSolutions();
			// Replaces the first element z175013 with z175079's result on it, and defines m75080
			// the same way from the fourth element m75016.
			env.setVariable(SymbolTable2.z175013, env.lookupVariable(SymbolTable2.z175079).apply(
				env.lookupVariable(SymbolTable2.z175013).crossCons((Flowable)Compound.nil),
				null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75080, env.lookupVariable(SymbolTable2.z175079).apply(
				env.lookupVariable(SymbolTable2.m75016).crossCons((Flowable)Compound.nil),
				null, globals))).forceAllSolutions();
			// Closure 2 captures this environment; each argument it receives is bound to m75084
			// and passed to z175083, and the result becomes z174723. m74730 receives that closure
			// and m75022, and its result replaces m75022.
			env.setVariable(SymbolTable2.m75022, env.lookupVariable(SymbolTable2.m74730).apply(
				new ProgramClosure(2, env, globals).crossCons(
					env.lookupVariable(SymbolTable2.m75022).crossCons((Flowable)Compound.nil)),
				null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75088, env.lookupVariable(SymbolTable2.m74748).apply(
				(Compound)Compound.nil, null, globals))).forceAllSolutions();
			// m75088 was just defined from m74748. Closure 3, given to z175089 with the z175095
			// member of z175077, folds each argument into m75088 as z175091(m75092(arg), m75088),
			// the same update ComputeFallback applies to m74984.
			env.lookupVariable(SymbolTable2.z175089).apply(
				new ProgramClosure(3, env, globals).crossCons(
					MUtils.the_sexecuting(SymbolTable2.z175095, env.lookupVariable(SymbolTable2.z175077)).crossCons((Flowable)Compound.nil)),
				null, globals).forceAllSolutions();
			// Runs handler m75096 with a fresh m74748 result; z175097 is then defined from handler
			// m75078 on m74984, and when its head is not FALSE m75088 is extended through m75098
			// with m74984.
			MUtils.the_sexecuting(SymbolTable2.m75096, env.lookupVariable(SymbolTable2.z175077)).apply(
				env.lookupVariable(SymbolTable2.m74748).apply(
					(Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil),
				null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z175097, MUtils.the_sexecuting(SymbolTable2.m75078, env.lookupVariable(SymbolTable2.z175077)).apply(
				env.lookupVariable(SymbolTable2.m74984).crossCons((Flowable)Compound.nil),
				null, globals))).forceAllSolutions();
			(env.lookupVariable(SymbolTable2.z175097).getHead() == Globals.FALSE
				? Globals.TRUE
				: env.setVariable(SymbolTable2.m75088, MUtils.the_sexecuting(SymbolTable2.m75098, env.lookupVariable(SymbolTable2.z175077)).apply(
					env.lookupVariable(SymbolTable2.m75088).crossCons(
						env.lookupVariable(SymbolTable2.m74984).crossCons((Flowable)Compound.nil)),
					null, globals))).forceAllSolutions();

			// shouldAppend is TRUE only when m75102 is not FALSE and z175101 on m75100 returns
			// FALSE. Example: m75102 non-FALSE and z175101 giving FALSE set m75022 to
			// z175099(m75022, m75100); m75102 FALSE skips the z175101 call entirely.
			Flowable shouldAppend;
			if (env.lookupVariable(SymbolTable2.m75102).getHead() != Globals.FALSE)
			{
				shouldAppend = env.lookupVariable(SymbolTable2.z175101).apply(
					env.lookupVariable(SymbolTable2.m75100).crossCons((Flowable)Compound.nil),
					null, globals).getHead() != Globals.FALSE
					? Globals.FALSE
					: Globals.TRUE;
			}
			else
			{
				shouldAppend = Globals.FALSE;
			}
			(shouldAppend.getHead() == Globals.FALSE
				? Globals.TRUE
				: env.setVariable(SymbolTable2.m75022, env.lookupVariable(SymbolTable2.z175099).apply(
					env.lookupVariable(SymbolTable2.m75022).crossCons(
						env.lookupVariable(SymbolTable2.m75100).crossCons((Flowable)Compound.nil)),
					null, globals))).forceAllSolutions();

			((Sexp)env.defineVariable(SymbolTable2.z175103, env.lookupVariable(SymbolTable2.m75104).apply(
				env.lookupVariable(SymbolTable2.m74998).crossCons((Flowable)Compound.nil),
				null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z175105, env.lookupVariable(SymbolTable2.z175097).getHead() == Globals.FALSE
				? env.lookupVariable(SymbolTable2.m74748).apply((Compound)Compound.nil, null, globals)
				: ComputeFallback(env, globals))).forceAllSolutions();
			(env.lookupVariable(SymbolTable2.z175111).apply(
				env.lookupVariable(SymbolTable2.m74984).crossCons((Flowable)Compound.nil),
				null, globals).getHead() == Globals.FALSE
				? Globals.TRUE
				: env.setVariable(SymbolTable2.z175105, env.lookupVariable(SymbolTable2.m75110).apply(
					env.lookupVariable(SymbolTable2.z175105).crossCons((Flowable)Compound.nil),
					null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75112, BuildResult(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75122, env.lookupVariable(SymbolTable2.z175123).apply(
				env.lookupVariable(SymbolTable2.m75124).apply(
					env.lookupVariable(SymbolTable2.z175125).apply(
						env.lookupVariable(SymbolTable2.m75030).crossCons((Flowable)Compound.nil),
						null, globals).crossCons(
							env.lookupVariable(SymbolTable2.m75126).apply(
								(Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)),
					null, globals).crossCons(
						env.lookupVariable(SymbolTable2.z175079).apply(
							env.lookupVariable(SymbolTable2.z175127).apply(
								env.lookupVariable(SymbolTable2.z175015).crossCons((Flowable)Compound.nil),
								null, globals).crossCons((Flowable)Compound.nil),
							null, globals).crossAppend(
								env.lookupVariable(SymbolTable2.z175105).crossAppend(
									MUtils.the_sexecuting(SymbolTable2.m75128, env.lookupVariable(SymbolTable2.z175021)).apply(
										(Compound)Compound.nil, null, globals).crossAppend(
											env.lookupVariable(SymbolTable2.m75112).crossCons((Flowable)Compound.nil))))),
				null, globals))).forceAllSolutions();
			// m75122 was built above as z175123 applied to m75124(z175125(m75030), m75126())
			// followed by the elements of z175079(z175127(z175015)), of z175105, of the m75128
			// handler's result and then m75112; z175105 came from m74748 or ComputeFallback
			// depending on z175097. Here it passes once more through handler z175129 of m75130.
			env.setVariable(SymbolTable2.m75122, MUtils.the_sexecuting(SymbolTable2.z175129, env.lookupVariable(SymbolTable2.m75130)).apply(
				env.lookupVariable(SymbolTable2.m75122).crossCons((Flowable)Compound.nil),
				null, globals)).forceAllSolutions();
			// Runs the no-argument handler z175131 of z175003 only after the result is complete,
			// then returns the m75122 value.
			MUtils.the_sexecuting(SymbolTable2.z175131, env.lookupVariable(SymbolTable2.z175003)).apply(
				(Compound)Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m75122);
		}

		/// <summary>
		/// Must run after m75030, z175097, z175103, m75088, m75022, z175023 and z175027 are set,
		/// since it reads all of them. m75114 combines m75030 with EmptyString or z175115 depending
		/// on z175097; m75116 is z175117 applied to m75114, an m75118 result, then the elements of
		/// z175013, m75080, z175079(m75088), m75022, z175023 and the m75120 and z175121 handler
		/// results, with z175027 as the last argument.
		/// </summary>
		public Flowable BuildResult(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.m75114, env.lookupVariable(SymbolTable2.z174929).apply(
				env.lookupVariable(SymbolTable2.m75030).crossCons(
					(env.lookupVariable(SymbolTable2.z175097).getHead() == Globals.FALSE
						? VbAttributeAtoms.EmptyString
						: env.lookupVariable(SymbolTable2.z175115)).crossCons((Flowable)Compound.nil)),
				null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75116, env.lookupVariable(SymbolTable2.z175117).apply(
				env.lookupVariable(SymbolTable2.m75114).crossCons(
					env.lookupVariable(SymbolTable2.m75118).apply(
						MUtils.the_sexecuting(SymbolTable2.z175119, env.lookupVariable(SymbolTable2.z175021)).apply(
							env.lookupVariable(SymbolTable2.z175103).crossCons((Flowable)Compound.nil),
							null, globals).crossAppend((Flowable)Compound.nil),
						null, globals).crossCons(
							env.lookupVariable(SymbolTable2.z175013).crossAppend(
								env.lookupVariable(SymbolTable2.m75080).crossAppend(
									env.lookupVariable(SymbolTable2.z175079).apply(
										env.lookupVariable(SymbolTable2.m75088).crossCons((Flowable)Compound.nil),
										null, globals).crossAppend(
											env.lookupVariable(SymbolTable2.m75022).crossAppend(
												env.lookupVariable(SymbolTable2.z175023).crossAppend(
													MUtils.the_sexecuting(SymbolTable2.m75120, env.lookupVariable(SymbolTable2.z175021)).apply(
														env.lookupVariable(SymbolTable2.m74998).crossCons(
															env.lookupVariable(SymbolTable2.m75114).crossCons(
																((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil))),
														null, globals).crossAppend(
															MUtils.the_sexecuting(SymbolTable2.z175121, env.lookupVariable(SymbolTable2.z175021)).apply(
																env.lookupVariable(SymbolTable2.m75114).crossCons((Flowable)Compound.nil),
																null, globals).crossAppend(
																	env.lookupVariable(SymbolTable2.z175027).crossCons((Flowable)Compound.nil)))))))))),
				null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m75116);
		}

		/// <summary>
		/// Used for z175105 only when z175097's head is not FALSE. Runs handler m75076 with the
		/// cached one-element list holding Globals.TRUE, folds m75108(m74984) into m75088 through
		/// z175091 and m75092, and returns handler z175109's result on m74984.
		/// </summary>
		public Flowable ComputeFallback(Environment env, Globals globals)
		{
			Flowable handler = MUtils.the_sexecuting(SymbolTable2.m75076, env.lookupVariable(SymbolTable2.z175077));
			Compound trueArgs;
			if (VbAttributeAtoms.CompoundCache05 != null)
			{
				trueArgs = VbAttributeAtoms.CompoundCache05;
			}
			else
			{
				trueArgs = new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil);
				VbAttributeAtoms.CompoundCache05 = trueArgs;
			}
			handler.apply(trueArgs, null, globals).forceAllSolutions();
			env.setVariable(SymbolTable2.m75088, env.lookupVariable(SymbolTable2.z175091).apply(
				env.lookupVariable(SymbolTable2.m75092).apply(
					env.lookupVariable(SymbolTable2.m75108).apply(
						env.lookupVariable(SymbolTable2.m74984).crossCons((Flowable)Compound.nil),
						null, globals).crossCons((Flowable)Compound.nil),
					null, globals).crossCons(
						env.lookupVariable(SymbolTable2.m75088).crossCons((Flowable)Compound.nil)),
				null, globals)).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolTable2.z175109, env.lookupVariable(SymbolTable2.z175077)).apply(
				env.lookupVariable(SymbolTable2.m74984).crossCons((Flowable)Compound.nil),
				null, globals);
		}

		/// <summary>
		/// Argument matcher for closure 3: succeeds only for exactly one argument, binding it to
		/// z174725; an empty list or two or more arguments give the empty stream, which apply
		/// treats as a failed call. The frame itself is the one-solution result that apply reads
		/// with getHead.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.z174725, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same accumulation as in ComputeFallback with the bound argument in place of
		/// m75108(m74984): m75088 becomes z175091(m75092(arg), m75088). Example: calls with a, then
		/// b, then c nest the earlier value three levels deep.
		/// </summary>
		public Flowable ContinueRecursion(Environment env, Globals globals)
		{
			return env.setVariable(SymbolTable2.m75088, env.lookupVariable(SymbolTable2.z175091).apply(
				env.lookupVariable(SymbolTable2.m75092).apply(
					env.lookupVariable(SymbolTable2.z174725).crossCons((Flowable)Compound.nil),
					null, globals).crossCons(
						env.lookupVariable(SymbolTable2.m75088).crossCons((Flowable)Compound.nil)),
				null, globals));
		}

		/// <summary>
		/// Argument matcher for closure 2, with the same one-argument rule as BindSingleArgument
		/// but binding m75084.
		/// </summary>
		public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.m75084, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable RunWithFrame(Environment env, Globals globals)
		{
			return RunBlock(env, globals);
		}

		/// <summary>
		/// Sets z174723 (defined as nil by Bootstrap) to z175083 applied to the bound argument,
		/// runs handler z175085 of z175025, and returns the new z174723 as closure 2's result.
		/// </summary>
		public Flowable RunBlock(Environment env, Globals globals)
		{
			env.setVariable(SymbolTable2.z174723, env.lookupVariable(SymbolTable2.z175083).apply(
				env.lookupVariable(SymbolTable2.m75084).crossCons((Flowable)Compound.nil),
				null, globals)).forceAllSolutions();
			MUtils.the_sexecuting(SymbolTable2.z175085, env.lookupVariable(SymbolTable2.z175025)).apply(
				(Compound)Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.z174723);
		}

		/// <summary>
		/// Succeeds only when the head of m75066 has the m75074 functor with exactly two arguments:
		/// (m75074 x y) binds m75070=x and z175071=y before AssignResult runs; any other shape
		/// returns nil with nothing set.
		/// </summary>
		public Flowable CheckFlags(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(SymbolTable2.m75066).getHead();
			Frame frame = PairFrame.nil;
			Flowable matched = MatchHead(target, frame, env, globals);
			if (matched != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matched.getHead());
				return AssignResult(env, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Makes m75030 the first matched argument. The second, z175071, is copied into z175027
		/// only when m75062 on it returns FALSE; otherwise the result is Globals.TRUE and z175027
		/// keeps its earlier value.
		/// </summary>
		public Flowable AssignResult(Environment env, Globals globals)
		{
			env.setVariable(SymbolTable2.m75030, env.lookupVariable(SymbolTable2.m75070)).forceAllSolutions();
			Flowable valueMissing = env.lookupVariable(SymbolTable2.m75062).apply(
				env.lookupVariable(SymbolTable2.z175071).crossCons((Flowable)Compound.nil),
				null, globals).getHead() != Globals.FALSE
				? Globals.FALSE
				: Globals.TRUE;
			return valueMissing.getHead() == Globals.FALSE
				? Globals.TRUE
				: env.setVariable(SymbolTable2.z175027, env.lookupVariable(SymbolTable2.z175071));
		}

		/// <summary>
		/// A non-null result of wfeFunctorCheckExpression is treated as a Compound whose cdr, the
		/// arguments after the functor, must hold exactly two items.
		/// </summary>
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolTable2.m75074);
			if (exp != null)
			{
				return MatchPairBindings(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Length must be exactly 2; one or three items give the empty stream.
		/// </summary>
		public Flowable MatchPairBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m75070, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z175071, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reads the head of handler z175033's result on m74984 and tries two shapes of the z174959
		/// functor in order. A single string argument containing DotCharacter has the m74910
		/// segment after its last DotCharacter passed to z175057; any other single argument,
		/// including a string without DotCharacter, is returned as is. No match returns nil. The
		/// string shape comes first because the second accepts any single argument.
		/// </summary>
		public Flowable BuildOutput(Environment env, Globals globals)
		{
			Sexp declaration = MUtils.the_sexecuting(SymbolTable2.z175033, env.lookupVariable(SymbolTable2.m75034)).apply(
				env.lookupVariable(SymbolTable2.m74984).crossCons((Flowable)Compound.nil),
				null, globals).getHead();
			Frame frame = PairFrame.nil;
			// Only the head of the match stream is adjoined, so only the first split found is
			// used.
			Flowable matched = MatchLeadingElement(declaration, frame, env, globals);
			if (matched != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matched.getHead());
				return env.lookupVariable(SymbolTable2.z175057).apply(
					env.lookupVariable(SymbolTable2.m74910).crossAppend((Flowable)Compound.nil),
					null, globals);
			}
			matched = MatchSecondElement(declaration, frame, env, globals);
			if (matched != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matched.getHead());
				return env.lookupVariable(SymbolTable2.m75058);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Accepts (z174959 x) for any single x, binding x to m75058.
		/// </summary>
		public Flowable MatchSecondElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolTable2.z174959);
			if (exp != null)
			{
				return MatchTailSingle(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTailSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m75058, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts (z174959 s) only when s is a StringAtom, which is then matched as a character
		/// list.
		/// </summary>
		public Flowable MatchLeadingElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolTable2.z174959);
			if (exp != null)
			{
				return MatchSingleElement(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStringAtom(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharSegment(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCharSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each split point from left to right: m74920 is a SegmentAtom from iseg to the
		/// current position, its end advanced with setEnd as the scan moves. At the first position
		/// where MatchSegmentTail succeeds, that result is interleaved with a promise (call label
		/// 1) that resumes one element further on from startFrame. Example: for a D b D c, with D
		/// equal to DotCharacter, the first D fails because another D follows, and the second gives
		/// m74920 = a D b and m74910 = c.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m74920, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable matched = MatchSegmentTail(exp, cframe, env, globals);
				if (matched != KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					return matched.interleave(new GenericPromise(this, 1, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reaching the end means no split was found; the empty tail cannot match, so this
			// gives the empty stream.
			return MatchSegmentTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// The current element must equal DotCharacter; the elements after it go to MatchSequence,
		/// so that element belongs to neither segment.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp)VbAttributeAtoms.DotCharacter))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m74910 to a segment over the remaining elements and extends its end while each
		/// element differs from DotCharacter; the first DotCharacter stops the walk and MatchEnd
		/// fails because elements remain. So m74910 can only be the whole rest of the list. Element
		/// results that are not single solutions resume through call label 0 for each alternative
		/// frame.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame elementFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m74910, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable matched = MatchElement(exp.car, elementFrame, env, globals);
				if (matched == KStream.theEmptyStream)
				{
					return MatchEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!matched.isSingletonStream())
				{
					object[] state = new object[4];
					state[0] = exp;
					state[1] = iseg;
					state[2] = env;
					state[3] = globals;
					return matched.flatmap(new GenericInternalFunction(this, 0, state));
				}
				elementFrame = (Frame)matched.getHead();
				segment.setEnd(exp);
			}
			return MatchEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts MatchEmptyMarker: an element equal to DotCharacter fails, and any other element
		/// succeeds with the frame unchanged.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (MatchEmptyMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds only when the list is exhausted.
		/// </summary>
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)VbAttributeAtoms.DotCharacter))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Requires a one-element list whose item is a SegmentAtom whose segmentValue has exactly
		/// five elements; the frame from MatchFiveElements is returned as the single solution.
		/// </summary>
		public Flowable MatchSegmentBinding(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			if (!(exp.car is SegmentAtom))
			{
				return KStream.theEmptyStream;
			}
			Flowable matched = MatchFiveElements(((SegmentAtom)exp.car).segmentValue(), frame, env, globals);
			if (matched == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			frame = (Frame)matched;
			return frame;
		}

		/// <summary>
		/// Binds the five elements in order to z175013, m75014, z175015, m75016 and z175017; any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable MatchFiveElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z175013, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m75014, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z175015, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m75016, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z175017, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Closure 0 body: takes no arguments and returns the shared EmptyString atom.
		/// </summary>
		public Flowable NilValue(Environment env, Globals globals)
		{
			return VbAttributeAtoms.EmptyString;
		}

		/// <summary>
		/// Resumes lazy continuations: the label is the number given to GenericInternalFunction or
		/// GenericPromise, and state is read with the indices it was filled with in EvaluateBody
		/// (2), MatchSegmentLoop (1) and MatchSequence (0). Case 1 moves to the cdr of the saved
		/// position so the split already returned is not tried again; case 0 continues the sequence
		/// with the alternative frame passed as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2:
					result = ProcessFrames(
						((Environment)state[0]).adjoin((Frame)MatchSegmentBinding((Compound)arg, (Environment)state[0], (Globals)state[1]).getHead()),
						(Globals)state[1]);
					break;
				case 1:
					result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					result = MatchSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Matches args before running a body: ids 0 and 1 require an empty list, ids 2 and 3
		/// exactly one argument. On a failed match exp decides the outcome: z174747 gives the empty
		/// stream, any other SymbolAtom is returned itself, and anything else, including the null
		/// that every apply call in this file passes, raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
			{
				case 3:
					frames = BindSingleArgument(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						result = ContinueRecursion(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				case 2:
					frames = MatchFirstArgument(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						result = RunWithFrame(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				case 1:
					if (args == Compound.nil)
					{
						frames = PairFrame.nil;
						// Adjoins an empty frame so the body runs in an extension of the captured
						// environment.
						result = Bootstrap(env.adjoin((Frame)frames.getHead()), globals);
					}
					else
					{
						frames = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						frames = PairFrame.nil;
						result = NilValue(env.adjoin((Frame)frames.getHead()), globals);
					}
					else
					{
						frames = KStream.theEmptyStream;
					}
					break;
			}
			if (frames == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.z174747)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but passes no globals, which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ProgramClosure(closureid, env, null);
		}
	}
}
