/*
 * Runs five pattern-directed procedures in one serializable closure class, and closureid picks
 * which one apply runs. Each procedure first matches the argument list against a shape, giving
 * either a Frame of bindings or theEmptyStream, and then evaluates its body in env adjoined with
 * that frame. Ids 1 and 2 walk a segment and return its first non-FALSE element, or FALSE. Id 4
 * tests a PercentEquals form's second argument against MaxIntegerValue and MinIntegerValue, and id
 * 3 maps id 4 over a member segment through MapSegment and SegmentOr. Id 0 searches a segment for
 * a PercentExtends element and splits it out. Stream steps resume through call, keyed by a label
 * and a state array that each creating site packs in a fixed order.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	[System.Serializable()]
	public class ConditionalFormClosure
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the procedure apply runs; only ids 0 to 4 have a case. getcopy carries the id
		/// over, and EvaluateTestBranch builds a fresh closure with id 4.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The constructor ignores globals; env goes to the base class, and apply and call read it
		/// back as the env field when they adjoin frames.
		/// </summary>
		public ConditionalFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case runs a matcher on args and runs its body only when the matcher returns
		/// something other than theEmptyStream. The body sees env adjoined with the head of that
		/// result. The exp argument is never evaluated here; it is only compared with CallXOperator
		/// or returned in the fallback below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			bool TempAssignmentCompilerGeneratedVariable1;
			switch (closureid)
			{
				
				// The pattern is exactly one argument, bound to X; ExpandBodyClauses then decides
				// whether that argument is a PercentEquals form whose value lies out of range.
				case 4: 
					frame = BindBodyFrame(args, env, globals);
					TempAssignmentCompilerGeneratedVariable1 = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ((TempAssignmentCompilerGeneratedVariable1)) {result = ExpandBodyClauses(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);}
					break;
				
				// The pattern is exactly one argument, bound to Members, which EvaluateTestBranch
				// then feeds through MapSegment and SegmentOr.
				case 3: 
					frame = BindTestFrame(args, env, globals);
					TempAssignmentCompilerGeneratedVariable1 = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ((TempAssignmentCompilerGeneratedVariable1)) {result = EvaluateTestBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);}
					break;
				
				// Matches a single non-empty SegmentAtom and binds X to its first element and Rest
				// to the remainder. An empty segment fails here and is left to id 1.
				case 2: 
					frame = CollectSegmentArguments(args, env, globals);
					TempAssignmentCompilerGeneratedVariable1 = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ((TempAssignmentCompilerGeneratedVariable1))
					{
						// Outside CallXOperator only the head frame is used. Under CallXOperator
						// every frame in the stream goes through label 5, which performs the same
						// adjoin and evaluation for each frame.
						TempAssignmentCompilerGeneratedVariable1 = exp != SymbolAtoms.CallXOperator;
						if ((TempAssignmentCompilerGeneratedVariable1)) {result = EvaluateRemainingClauses(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);}
						else
						{
							var callchain1 = frame;
							var lexicalclosure1 = this;
							int callid1 = 5;
							object[] local1 = new object[1];
							local1[0] = globals;
							result = callchain1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(lexicalclosure1, callid1, local1)));
						}
					}
					break;
				
				// Matches only a single empty SegmentAtom, for which the result is FALSE; this
				// ends the chain of or-steps that id 2 performs.
				case 1: 
					frame = CheckEmptySegment(args, env, globals);
					TempAssignmentCompilerGeneratedVariable1 = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ((TempAssignmentCompilerGeneratedVariable1)) {result = ReturnFalseResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);}
					break;
				
				// The pattern is exactly one argument, bound to StubMembers, which
				// BuildNestedAppend then scans for a PercentExtends element.
				case 0: 
					frame = BindHeadArgument(args, env, globals);
					TempAssignmentCompilerGeneratedVariable1 = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if ((TempAssignmentCompilerGeneratedVariable1)) {result = ExpandOrBranches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);}
					break;
			}
			// This runs when the matcher failed. Under CallXOperator the result is an empty
			// stream, so there are no answers. A SymbolAtom exp comes back unchanged, and any
			// other exp raises OutOfTheLanguageException. For example, id 3 called with two
			// arguments and a symbol as exp returns that symbol.
			TempAssignmentCompilerGeneratedVariable1 = !(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!(TempAssignmentCompilerGeneratedVariable1))
			{
				TempAssignmentCompilerGeneratedVariable1 = !(exp == SymbolAtoms.CallXOperator);
				if (!(TempAssignmentCompilerGeneratedVariable1)) {result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				else
				{
					TempAssignmentCompilerGeneratedVariable1 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!(TempAssignmentCompilerGeneratedVariable1)) {result = exp;}
					else {throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
				}
			}
			return result;
		}
		/// <summary>
		/// Resumes a stream step. Each label must match the site that packed its state. Label 0
		/// gets [exp, env, globals] from EvaluateArgument; label 1 gets [rest, env, globals] from
		/// ProcessRemainingArgs; label 2 gets [exp, iseg, initialcframe, env, globals] from
		/// ConsSegmentSequence; labels 3, 4, 6 and 7 get [env, globals]; label 5 gets [globals].
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				case 7: 
					result = ResolveTruthyCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 6: 
					result = ResolveFalsyCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 5: 
					// Label 5 adjoins to the closure's own env field, not to an entry in state.
					// The result passes through the static addjoinresult field before
					// EvaluateRemainingClauses reads it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = EvaluateRemainingClauses(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 4: 
					result = ResolveUnaryTruthy(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 3: 
					result = ResolveUnaryFalsy(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 2: 
					// Restarts the scan one element past the current match, from initialcframe, so
					// the new S1 binding does not stack on the previous one.
					result = ConsSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 1: 
					// arg is a frame from the PercentExtends match, now extended with an S2
					// binding for the elements after the matched one.
					result = BindSequenceFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 0: 
					// arg is a frame already holding I; the matched element itself is added as
					// Extends.
					result = BindRawArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same procedure to another environment; passing null globals is harmless
		/// because the constructor never reads it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConditionalFormClosure(closureid, env, null);
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element (non-nil with a nil cdr) and binds
		/// Members to it. Zero or two arguments give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Members, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTestBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A new id-4 closure over the current env is handed to MapSegment along with Members,
			// and SegmentOr is applied to the mapped result. So the answer is built from the
			// per-member range checks, each of which is FALSE or a comparison result.
			return env.lookupVariable(SymbolAtoms.SegmentOr).apply(env.lookupVariable(SymbolAtoms.MapSegment).apply(new ConditionalFormClosure(4, env, globals).crossCons(env.lookupVariable(SymbolAtoms.Members).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same one-argument check as BindTestFrame, but the argument is bound to X for
		/// ExpandAndCombine.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodyClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandAndCombine(env, globals);
		}
		/// <summary>
		/// X's head must be a PercentEquals form with exactly two arguments, and the second one is
		/// bound to Value. The first comparison is GreaterThan(Value, MaxIntegerValue), and its
		/// results continue at label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAndCombine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg1 = (env.lookupVariable(SymbolAtoms.X)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((frame2 = MatchFunctorArguments(arg1, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame2.getHead());
				var callchain1 = env.lookupVariable(SymbolAtoms.GreaterThan).apply(env.lookupVariable(SymbolAtoms.Value).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeConstants.MaxIntegerValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				var lexicalclosure1 = this;
				int callid1 = 7;
				object[] local1 = new object[2];
				local1[0] = env;
				local1[1] = globals;
				return callchain1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(lexicalclosure1, callid1, local1)));
			}
			else
			{
				frame2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// A member that is not a matching PercentEquals form yields FALSE instead of an
				// error, so it does not count as out of range.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// arg is one result of GreaterThan(Value, MaxIntegerValue). A non-FALSE result is returned
		/// as is, and the lower bound is not checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTruthyCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool TempAssignmentCompilerGeneratedVariable2 = !arg.symbolicP();
			if (!(TempAssignmentCompilerGeneratedVariable2))
			{
				// A comparison that stays symbolic cannot be counted as true or false, so it
				// aborts with UnknownErrorException rather than picking a branch.
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			TempAssignmentCompilerGeneratedVariable2 = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!(TempAssignmentCompilerGeneratedVariable2))
			{
				// The lower bound is checked only when the upper check was FALSE. Example: with
				// Value below MinIntegerValue, GreaterThan gives FALSE, then Less gives non-FALSE,
				// which label 6 returns.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callResult = env.lookupVariable(SymbolAtoms.Less).apply(env.lookupVariable(SymbolAtoms.Value).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeConstants.MinIntegerValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				var lexicalclosure1 = this;
				int callid1 = 6;
				object[] local1 = new object[2];
				local1[0] = env;
				local1[1] = globals;
				return callResult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(lexicalclosure1, callid1, local1)));
			}
			else {return arg;}
		}
		/// <summary>
		/// Last step of the range check, reached from label 6 with a result of Less(Value,
		/// MinIntegerValue). It keeps the same symbolic guard and returns FALSE or the Less result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFalsyCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool TempAssignmentCompilerGeneratedVariable2 = !arg.symbolicP();
			if (!(TempAssignmentCompilerGeneratedVariable2))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			TempAssignmentCompilerGeneratedVariable2 = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!(TempAssignmentCompilerGeneratedVariable2))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else {return arg;}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is headed by PercentEquals. Its return
		/// value replaces exp and is treated as a Compound, so cdr is the argument list after the
		/// functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.PercentEquals))) != null)
			{
				return BindTwoArgumentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. The first is skipped and not bound, and the second is
		/// bound to Value. Example: arguments (a b) bind Value to b, while (a) or (a b c) give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// One argument only, and CollectSegmentAtom further requires it to be a SegmentAtom.
		/// Anything else gives theEmptyStream and falls to apply's fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return CollectSegmentAtom(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				return ExtendSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// A non-empty segment binds X to its first element and passes the remaining list on. An
		/// empty list returns theEmptyStream, which is how id 2 leaves empty segments to id 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SegmentAtom(exp, nil) spans from exp to the end of the list, so Rest holds every
			// element after X. Example: for [p, q, r], X is p and Rest covers q and r.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// X is looked up as a stream; each of its elements goes to label 4, which decides between
		/// returning it and continuing the or-chain with Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainingClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var callchain1 = env.lookupVariable(SymbolAtoms.X);
			var lexicalclosure1 = this;
			int callid1 = 4;
			object[] local1 = new object[2];
			local1[0] = env;
			local1[1] = globals;
			return callchain1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(lexicalclosure1, callid1, local1)));
		}
		/// <summary>
		/// A non-FALSE head is the answer and Rest is left unevaluated. A FALSE head applies
		/// SegmentOr to Rest, and label 3 passes on those results. Symbolic heads raise, as in the
		/// range check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveUnaryTruthy(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool TempAssignmentCompilerGeneratedVariable2 = !arg.symbolicP();
			if (!(TempAssignmentCompilerGeneratedVariable2))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			TempAssignmentCompilerGeneratedVariable2 = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!(TempAssignmentCompilerGeneratedVariable2))
			{
				var callResult = env.lookupVariable(SymbolAtoms.SegmentOr).apply(env.lookupVariable(SymbolAtoms.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				var lexicalclosure1 = this;
				int callid1 = 3;
				object[] local1 = new object[2];
				local1[0] = env;
				local1[1] = globals;
				return callResult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(lexicalclosure1, callid1, local1)));
			}
			else {return arg;}
		}
		/// <summary>
		/// Continues after SegmentOr on Rest. FALSE stays FALSE and any other constant is returned,
		/// so the outcome is the first non-FALSE element or FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveUnaryFalsy(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool TempAssignmentCompilerGeneratedVariable2 = !arg.symbolicP();
			if (!(TempAssignmentCompilerGeneratedVariable2))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			TempAssignmentCompilerGeneratedVariable2 = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!(TempAssignmentCompilerGeneratedVariable2))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else {return arg;}
		}
		/// <summary>
		/// Succeeds only for exactly one argument that is an empty SegmentAtom. The success value
		/// is the empty PairFrame, a frame with no bindings, which is distinct from theEmptyStream
		/// that signals failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool TempAssignmentCompilerGeneratedVariable4 = !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ((TempAssignmentCompilerGeneratedVariable4))
			{
				TempAssignmentCompilerGeneratedVariable4 = exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).isEmpty());
				if ((TempAssignmentCompilerGeneratedVariable4))
				{
					return frame;
				}
				else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}
			else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		/// <summary>
		/// The or of an empty segment; env and globals are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Same one-argument pattern as the others; the argument is bound to StubMembers for
		/// BuildNestedAppend.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StubMembers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOrBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BuildNestedAppend(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNestedAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg11 = (env.lookupVariable(SymbolAtoms.StubMembers)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame11 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe11 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((frame11 = ResolveSegmentAtom(arg11, cframe11, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame11.getHead());
				var callchain1 = env.lookupVariable(SymbolAtoms.S1).crossAppend(env.lookupVariable(SymbolAtoms.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				var applyclosure1 = env.lookupVariable(SymbolAtoms.Segment);
				var callarg1 = applyclosure1.apply(callchain1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				var callchain2 = env.lookupVariable(SymbolAtoms.Extends).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				var applyclosure2 = env.lookupVariable(SymbolAtoms.Segment);
				var callarg2 = callarg1.crossCons(applyclosure2.apply(callchain2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				var applyclosure3 = env.lookupVariable(SymbolAtoms.Segment);
				return applyclosure3.apply(callarg2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				frame11 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame11.getHead());
				// With no PercentExtends element, or when StubMembers is not a segment, the result
				// is Segment applied to StubMembers unchanged plus an empty Segment, so callers
				// see the same two-part shape either way.
				var callchain3 = env.lookupVariable(SymbolAtoms.StubMembers).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				var applyclosure4 = env.lookupVariable(SymbolAtoms.Segment);
				return applyclosure4.apply(callchain3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Anything that is not a SegmentAtom gives theEmptyStream, which sends BuildNestedAppend
		/// to its fallback branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				return ResolveSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ConsSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the list from exp for the first element whose match succeeds, growing the S1
		/// segment over each skipped element. On a match it returns that element's frames
		/// interleaved with a promise that resumes the scan after it, so later matches are produced
		/// lazily.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var initialcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// The segment starts and ends at the same place, so it is empty. On a resumed scan
			// iseg is still the original start, so a later S1 also spans earlier elements, earlier
			// matches included.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			
			while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((frame = ProcessRemainingArgs(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					var callchain1 = frame;
					var lexicalclosure1 = this;
					int callid1 = 2;
					object[] local1 = new object[5];
					local1[0] = exp;
					local1[1] = iseg;
					local1[2] = initialcframe;
					local1[3] = env;
					local1[4] = globals;
					// interleave mixes the frames for this match with those of the deferred scan
					// of later elements. Only when that promise is forced does label 2 continue
					// the search.
					return callchain1.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise(lexicalclosure1, callid1, local1)));
				}
				else
				{
					// The element did not match; moving the end of the same segment object already
					// bound as S1 makes that binding cover the skipped element.
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			// The loop exits only when exp is nil, and ProcessRemainingArgs returns theEmptyStream
			// for nil, so this means no element matched.
			return ProcessRemainingArgs(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries the PercentExtends match on exp's head. Each frame it gives then goes to label 1,
		/// which binds S2 to the tail after that head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRemainingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				var callchain1 = EvaluateArgument(exp.car, cframe, env, globals);
				var lexicalclosure1 = this;
				int callid1 = 1;
				object[] local1 = new object[3];
				local1[0] = exp.cdr;
				local1[1] = env;
				local1[2] = globals;
				return callchain1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(lexicalclosure1, callid1, local1)));
			}
			else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Chains the functor match with label 0, which adds the matched element itself as Extends
		/// to every frame the match produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			frame = MatchOperatorExpression(exp, cframe, env, globals);
			var callchain1 = frame;
			var lexicalclosure1 = this;
			int callid1 = 0;
			object[] local1 = new object[3];
			local1[0] = exp;
			local1[1] = env;
			local1[2] = globals;
			return callchain1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(lexicalclosure1, callid1, local1)));
		}
		/// <summary>
		/// The frame arrives holding I; binding Extends to the whole element lets BuildNestedAppend
		/// reuse it without rebuilding it from I.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Extends, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Matches only an element headed by PercentExtends; the argument list after that functor
		/// becomes I.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.PercentExtends))) != null)
			{
				return BindOperatorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOperatorSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.I, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	}
}
