/*
 * Runs four special-form bodies from one closure class, and closureid picks which one apply runs.
 * apply first checks the argument count and binds the arguments into a fresh frame, then runs the
 * chosen body in this.env extended with that frame. Three of the bodies read a form from the
 * m51252 variable and try a fixed series of shape matchers on it. The first matcher that returns a
 * frame wins: its frame is adjoined, and the branch builds a nested call of looked-up functions
 * using apply, crossCons and crossAppend. Matchers report failure by returning
 * KStream.theEmptyStream, and steps deferred through flatmap come back in through call, where a
 * label selects the step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid, which apply handles for the values 0
	/// to 3. Every frame that apply builds is adjoined to the captured this.env that the
	/// constructor passes to the ClosureAtom base.
	/// </summary>
	[global::System.Serializable]public class SpecialFormClosure4 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument check for body 3. It succeeds only when the argument list has exactly one
		/// element, and binds that element to z152513 in a new frame. With (x) the frame holds
		/// z152513 bound to x. With () or (x y) it returns theEmptyStream, which apply treats as a
		/// failed match and handles with its fallback on exp.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnaryArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings are added on top of the empty PairFrame.nil. The result of addBinding is
			// stored back in frame, and that stored frame is what the method returns as its match
			// result.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// exp != nil rules out the empty list and exp.cdr == nil rules out a second element,
			// so together the two tests require exactly one argument.
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152513, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// The Frame is returned as a Flowable. apply reads it back with getHead() and
				// casts it to Frame before adjoining it to this.env.
				return frame;
			}
			// theEmptyStream is the shared failure value. Every caller in this class tests for it
			// with != against KStream.theEmptyStream, so a failed match has to return exactly this
			// object.
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body 3 calls the function bound to m49928 with a one-element argument list. That list is
		/// built by crossCons of z152513's value, the argument that BindUnaryArgument bound, onto
		/// Compound.nil. As everywhere in this class, the second argument to apply is null and
		/// globals is passed through.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithEmptyList(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152513).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Argument check for body 2. It needs exactly two arguments: the first is bound to m49676
		/// and the second to m51252. With (a b) the frame holds m49676 bound to a and m51252 bound
		/// to b. One or three arguments give theEmptyStream. BindPairFrame and BindSecondPair do
		/// the same for bodies 1 and 0.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Length() counts the elements of the list, so after this test the two car reads below
			// stay within the list.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Moving exp to its cdr makes the next car read the second argument.
				exp = exp.cdr;
				frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51252, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body 2 stores into m52090 the result of calling z149749 with a cached one-element list,
		/// then passes control to DispatchForm with the same environment. The stream returned by
		/// setVariable is forced before the dispatch, so the assignment is carried out first rather
		/// than left pending when DispatchForm starts looking up variables.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndDispatch(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env2 = env;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom symbol = SymbolCatalog.m52090;
			// Keywords.z152469 is built on first use as a one-element Compound holding
			// Keywords.m52468, and is then stored back. Later calls, from any instance, reuse that
			// same list instead of building a new one. The same lazy pattern is used for every
			// cached keyword list in this class.
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = env.lookupVariable(SymbolCatalog.z149749).apply((Keywords.z152469 == null ? Keywords.z152469 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52468, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z152469), null, globals);
			// The result of setVariable is forced and then discarded; only the effect of the
			// assignment on env2, which is the same environment as env, is wanted here.
			env2.setVariable(symbol, value).forceAllSolutions();
			return this.DispatchForm(env, globals);
		}
		/// <summary>
		/// Takes the head of m51252's value as the form and tries three shapes, each of which needs
		/// functor m50608. The first shape has no operands, the second has at least one operand,
		/// and the third takes the whole operand list as one segment. The first matcher that
		/// returns a frame wins, and its frame is adjoined to env before the branch runs, so the
		/// names it bound can be found with lookupVariable. If no shape matches,
		/// OutOfTheLanguageException is thrown with Keywords.m49734.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead() takes the first value of the stream bound to m51252, and only that value
			// is matched.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			// cframe is never reassigned here, so every matcher starts from the empty
			// PairFrame.nil, and bindings made during a failed attempt do not carry into the next
			// one.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Zero-operand case: ValidateEmptyTail hands back the empty frame unchanged. The test
			// only counts theEmptyStream as failure, so a match that binds nothing still succeeds.
			if ((flow = this.MatchHeadSegment(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame from the winning matcher is adjoined to env, so the branch below runs
				// in an environment that has the matcher's bindings.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				// Calls z152261 with three arguments. The first is z149927 applied to two values:
				// m49928 of m49676, and m49916 of the cached Keywords.z152263 list. The second is
				// m49928 of z152087. The third is the value of m52088 itself. The calls used as
				// arguments run before the call that receives them, so z149927 runs before
				// z152261.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.z152263 == null ? Keywords.z152263 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z152263), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52088).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else if ((flow = this.MatchOperandSegment(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// At least one operand: z152475 holds the first operand and SegmentKey holds the
				// rest. DefineAndEvaluate continues in the extended environment and reads both
				// bindings.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return this.DefineAndEvaluate(env, globals);
			}
			else if ((flow = this.MatchTailExpression(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Segment case: m51810 holds all the operands as one SegmentAtom, which
				// RunSecondaryBranch passes to m49928.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return this.RunSecondaryBranch(env, globals);
			}
			else
			{
				// Reached when none of the three matchers returns a frame, for example when the
				// head is not an m50608 form.
				throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Keywords.m49734));
			}
		}
		/// <summary>
		/// Makes three forced calls for their effects, in this order: m52480 with the cached
		/// Keywords.z152481 list, m51448 with z152483's value, and m52480 again with the cached
		/// list holding Keywords.SuccessFrame. It then calls z152261. The first argument is z149927
		/// applied to m49928 of m49676 and m49916 of the z152263 list. The rest of the argument
		/// list comes from m49928 applied to the m51810 segment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondaryBranch(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forced and then discarded. Only the effect of each call matters, and the second
			// m52480 call comes after the m51448 call, in the order written.
			env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.m52482 == null ? Keywords.m52482 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.z152481, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.m52482), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m51448).apply(env.lookupVariable(SymbolCatalog.z152483).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.z151491 == null ? Keywords.z151491 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z151491), null, globals).forceAllSolutions();
			// The m49928 result on the segment is joined with crossAppend onto Compound.nil
			// instead of crossCons. This differs from the other argument positions, which each add
			// one value with crossCons.
			return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.z152263 == null ? Keywords.z152263 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z152263), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Shape test for any m50608 form. wfeFunctorCheckExpression returns null when exp does not
		/// have functor m50608. A non-null result is used as a Compound whose cdr is the operand
		/// list, and that cdr goes to BindSegmentTail with no count check.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindSegmentTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes exp as both the list to bind and the iseg argument of BindSegment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m51810 to a SegmentAtom that runs from exp to Compound.nil, which covers every
		/// remaining operand. When exp is already nil, the segment is empty. The value of the
		/// assignment, which is the extended frame, is returned as the match result.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Sets m49948 to the first operand z152475. If z152223 of that operand is not FALSE,
		/// m49948 is replaced with z152221 of the operand. A condition over m49948 then chooses
		/// between EvaluateFalseBranch and DispatchSecondaryForm. Example: when z152223 returns
		/// FALSE, m49948 keeps the operand itself and the test sees that operand.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndEvaluate(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// m49948 is defined and forced here first, so the setVariable on the next line acts on
			// a binding that already holds the operand.
			env.defineVariable(SymbolCatalog.m49948, env.lookupVariable(SymbolCatalog.z152475)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z152223).apply(env.lookupVariable(SymbolCatalog.z152475).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.m49948, env.lookupVariable(SymbolCatalog.z152221).apply(env.lookupVariable(SymbolCatalog.z152475).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Gets a callable from MUtils.the_sexecuting(m49784, z149785) and applies it to
			// m49948. That result is passed to z150303, and the output is flatmapped with label 2,
			// so each value goes through ReduceConditional via call. Only the head of the reduced
			// stream is compared with Globals.FALSE. Any other value picks DispatchSecondaryForm.
			return (env.lookupVariable(SymbolCatalog.z150303).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, env, globals)).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? this.EvaluateFalseBranch(env, globals) : this.DispatchSecondaryForm(env, globals));
		}
		/// <summary>
		/// Label-2 step for the condition in DefineAndEvaluate. A value that is still symbolic
		/// stops evaluation with UnknownErrorException, and a constant that is not FALSE is
		/// returned as it is. For FALSE, a second test runs: ApplySymbol is called with z152475
		/// followed by the result of calling m52076 with no arguments, and each value that yields
		/// goes through ReduceConstantCondition via label 1.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditional(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This check comes first, so a symbolic value never reaches the comparison with FALSE,
			// even when it would otherwise have been treated as true.
			if (arg.symbolicP())
			{
				throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// Compared by reference with Globals.FALSE. Every other constant is passed back
			// unchanged as the condition result.
			if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return arg;
			}
			// env and globals for the label-1 step are captured again here, so
			// ReduceConstantCondition gets them through state[0] and state[1] the same way this
			// method did.
			return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152475).crossCons(env.lookupVariable(SymbolCatalog.m52076).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, env, globals));
		}
		/// <summary>
		/// Label-1 step: the same symbolic check as ReduceConditional, but FALSE ends the chain
		/// here and is returned as Globals.FALSE. The condition is therefore FALSE when the first
		/// test gives FALSE and the second test also gives FALSE.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return arg;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Picks a handler by the operand count of the m50608 form read from m51252. Five, four,
		/// three, two and one operands call z152237, m52312, z152371, z152427 and m52454
		/// respectively, each with the list of m49676 and m51252. The count matchers each need an
		/// exact length, so none of them overlaps another. The last matcher, the segment match,
		/// takes any other count, such as zero or six operands, and runs RunEvaluatedBranch.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecondaryForm(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Five operands bind m52286, m52276, z152255, z152231 and m52486 in operand order.
			if ((flow = this.MatchQuintOperands(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				// The counted branches differ only in which function is called. Each passes a
				// two-element list built from m49676 and m51252.
				return env.lookupVariable(SymbolCatalog.z152237).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flow = this.MatchQuadOperands(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				// m52312 receives the same two values as the other counted branches.
				return env.lookupVariable(SymbolCatalog.m52312).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flow = this.MatchTripleOperands(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return env.lookupVariable(SymbolCatalog.z152371).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flow = this.MatchPairOperands(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return env.lookupVariable(SymbolCatalog.z152427).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flow = this.MatchSingleOperand(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return env.lookupVariable(SymbolCatalog.m52454).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flow = this.MatchTailSegment(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Segment match: m51810 holds the whole operand list, and RunEvaluatedBranch reads
				// it.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return this.RunEvaluatedBranch(env, globals);
			}
			else
			{
				// The segment matcher puts no condition on the operands, so this exception comes
				// from a form whose functor is not m50608.
				throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Keywords.m49734));
			}
		}
		/// <summary>
		/// Entered from DispatchSecondaryForm, and does the same steps as RunSecondaryBranch. First
		/// come three forced calls: m52480 with the z152481 list, m51448 with z152483's value, and
		/// m52480 with the SuccessFrame list. Then z152261 is called with z149927's result first,
		/// followed by m49928's result on the m51810 segment, joined with crossAppend. The segment
		/// it reads is the one MatchTailSegment bound just before.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunEvaluatedBranch(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The three forced calls run before the final call and in the order written, with
			// their results discarded.
			env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.m52482 == null ? Keywords.m52482 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.z152481, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.m52482), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m51448).apply(env.lookupVariable(SymbolCatalog.z152483).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.z151491 == null ? Keywords.z151491 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z151491), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.z152263 == null ? Keywords.z152263 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z152263), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Catch-all shape for DispatchSecondaryForm: any m50608 form, whose whole operand list is
		/// passed to BindTailSegment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindTailSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes exp as both the segment start and the iseg argument.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m51810 to a SegmentAtom over every remaining operand, which may be none, and
		/// returns the extended frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// One-operand shape for DispatchSecondaryForm. The count check is done by BindLastOperand.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindLastOperand(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one operand, bound to m52286 in the caller's cframe. This is the same non-nil
		/// and cdr-nil test that BindUnaryArgument uses.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-operand shape for DispatchSecondaryForm, with the count checked by BindPairOperands.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindPairOperands(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two operands, bound to m52286 and m52276 in order. With (f a b), m52286 is bound
		/// to a and m52276 to b.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Three-operand shape for DispatchSecondaryForm, with the count checked by
		/// BindTripleOperands.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindTripleOperands(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly three operands, bound to m52286, m52276 and z152255 in order. The Length test
		/// guards the three car reads.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Four-operand shape for DispatchSecondaryForm, with the count checked by
		/// BindQuadOperands.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuadOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindQuadOperands(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly four operands, bound to m52286, m52276, z152255 and z152231 in order.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152231, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Five-operand shape. DispatchSecondaryForm tries it first among the counted shapes.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuintOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindQuintOperands(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly five operands. With (f a b c d e), m52286 is bound to a, m52276 to b, z152255 to
		/// c, z152231 to d and m52486 to e.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuintOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152231, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52486, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Taken when the condition in DefineAndEvaluate is FALSE. After the same three forced
		/// calls as RunSecondaryBranch, it calls z152261 with three groups of arguments: z149927's
		/// result, then m49928 of the first operand z152475, then m49928's result on the SegmentKey
		/// segment, joined with crossAppend. z152475 and SegmentKey were bound by
		/// MatchOperandSegment in DispatchForm before DefineAndEvaluate ran.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFalseBranch(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The forced calls come first, so their effects are in place before the final call is
			// built.
			env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.m52482 == null ? Keywords.m52482 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.z152481, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.m52482), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m51448).apply(env.lookupVariable(SymbolCatalog.z152483).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.z151491 == null ? Keywords.z151491 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z151491), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.z152263 == null ? Keywords.z152263 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z152263), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152475).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Shape that needs at least one operand. BindOperandHead rejects an empty operand list.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindOperandHead(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first operand to z152475 and passes the rest on to BindOperandTail. With (f a
		/// b c), z152475 is bound to a and the rest is (b c). With (f a), the rest is Compound.nil,
		/// which still matches as an empty segment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152475, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindOperandTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SegmentKey to a SegmentAtom over the operands after the first, and returns the
		/// extended frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Zero-operand shape: an m50608 form whose operand list is empty.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.ValidateEmptyTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// On success, cframe is returned unchanged with no bindings added, since this step only
		/// checks the shape.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateEmptyTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument check for body 1, with the same bindings as BindTwoOperands: two arguments into
		/// m49676 and m51252, otherwise theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51252, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for body 1, which passes straight to EvaluateHeadForm.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOuterForm(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateHeadForm(env, globals);
		}
		/// <summary>
		/// Matches the head of m51252's value against two m50608 shapes that each have one operand.
		/// The nested shape, whose single operand is an m52076 form with nothing after the functor,
		/// is tried first, because MatchNestedTail accepts any single operand and would also take
		/// it. Both branches call z152261 with z149927's result first and the values of z152087 and
		/// m52088 last. They differ in the keyword list given to m49916 and in whether there is a
		/// middle argument built from m52286.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			// Both matchers start from this empty frame.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((flow = this.MatchNestedHead(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				// z152087 is passed here as its raw value, which differs from DispatchForm, where
				// it first goes through m49928.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.z152263 == null ? Keywords.z152263 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z152263), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152087).crossCons(env.lookupVariable(SymbolCatalog.m52088).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else if ((flow = this.MatchNestedTail(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				// Middle argument: z149937 is called with m49938's no-argument result and the
				// operand bound to m52286. z152299 then takes that result together with
				// Keywords.z152139, and m52298 is applied to a one-element list of z152299's
				// result. m49916 gets the cached z152297 list here instead of z152263.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.z152297 == null ? Keywords.z152297 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52296, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z152297), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z152139).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152087).crossCons(env.lookupVariable(SymbolCatalog.m52088).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			else
			{
				// Reached when the form is not an m50608 form with exactly one operand.
				throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Keywords.m49734));
			}
		}
		/// <summary>
		/// Any m50608 form with one operand. BindNestedTail binds that operand to m52286.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindNestedTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one operand, bound to m52286. With (f a), m52286 is bound to a.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// First half of a two-level shape test. It needs m50608 with exactly one operand, and
		/// MatchNestedOperand then looks inside that operand.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.MatchNestedOperand(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks for exactly one operand, then hands that operand itself, not the list, to
		/// MatchHeadOperand.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return this.MatchHeadOperand(exp.car, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The inner operand has to have functor m52076.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
			{
				return this.ValidateSingleTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The inner m52076 form may have no operands of its own. Nothing is bound, so success
		/// gives back the empty frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSingleTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument check for body 0, with the same bindings as BindTwoOperands: m49676 and m51252.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondPair(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51252, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for body 0, which passes straight to EvaluateDefineBody.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineForm(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateDefineBody(env, globals);
		}
		/// <summary>
		/// Splits m50608 forms that have at least one operand by looking at the first operand. If
		/// it is an m52076 form with no operands of its own, the rest go into m51810 and
		/// DefineLocalSymbol runs. Otherwise the first operand goes into m52286, the rest into
		/// m51810, and DefineMemberAndApply runs. The order matters because MatchDefineTail accepts
		/// any first operand, including one that MatchDefineHead would take. An empty operand list
		/// or a different functor throws.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((flow = this.MatchDefineHead(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// getHead takes the first frame yielded by the flatmap in BindOperandList, which
				// already has the m51810 segment.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return this.DefineLocalSymbol(env, globals);
			}
			else if ((flow = this.MatchDefineTail(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return this.DefineMemberAndApply(env, globals);
			}
			else
			{
				throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Keywords.m49734));
			}
		}
		/// <summary>
		/// Defines z152251 as m52068 applied to three values: the m51810 segment, z149699 of the
		/// cached SuccessFrame list, and z149699 with no arguments. It then continues in
		/// ApplyDefinedOutput, which reads z152251 back. DefineLocalSymbol builds the same value.
		/// The two paths differ in which step follows and in the m52286 binding that only this path
		/// has.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMemberAndApply(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env2 = env;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom symbol = SymbolCatalog.z152251;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply((Keywords.z151491 == null ? Keywords.z151491 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z151491), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			
			// Forced before the next step, so z152251 is bound by the time ApplyDefinedOutput
			// looks it up.
			env2.defineVariable(symbol, value).forceAllSolutions();
			return this.ApplyDefinedOutput(env, globals);
		}
		/// <summary>
		/// Needs z152251's value to be a SegmentAtom with exactly one element, which is bound to
		/// m52276. Any other value throws. It then calls z152261 with five arguments: z149927's
		/// result using the z152297 list, the m52298 chain over m52286 and Keywords.z152139 as in
		/// EvaluateHeadForm, z149937 of z150237's no-argument result and m52276, and finally
		/// z152087 and m52088.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefinedOutput(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The value is read again from the environment, so it is the one DefineMemberAndApply
			// just defined.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.z152251).getHead();
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((flow = this.BindDefineTail(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.z152297 == null ? Keywords.z152297 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52296, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z152297), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z152139).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152087).crossCons(env.lookupVariable(SymbolCatalog.m52088).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}
			// There is no second shape here, so any failed check ends in this exception.
			throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Keywords.m49734));
		}
		/// <summary>
		/// Checks the type before the element count. A value that is not a SegmentAtom fails at
		/// once. Otherwise its segmentValue list goes to BindDefineValue, and a frame it returns
		/// replaces cframe.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp;
			
			if (expr is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				if ((temp = this.BindDefineValue(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					cframe = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Exactly one element, bound to m52276. A segment over (v) binds m52276 to v. A segment
		/// over () or over (v w) fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// m50608 form with any first operand, checked by BindDefineOperand.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindDefineOperand(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first operand to m52286 and passes the rest to BindDefineSegment to become
		/// m51810. An empty operand list fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindDefineSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m51810 to a SegmentAtom over the operands after the first, and returns the
		/// extended frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Defines z152251 with the same m52068 expression as DefineMemberAndApply, then continues
		/// in ApplyAssignedLocal. It is reached when the first operand was an m52076 form with no
		/// operands, so m52286 is not bound on this path.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineLocalSymbol(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env2 = env;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom symbol = SymbolCatalog.z152251;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply((Keywords.z151491 == null ? Keywords.z151491 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z151491), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			
			// Forced so that z152251 exists before ApplyAssignedLocal reads it.
			env2.defineVariable(symbol, value).forceAllSolutions();
			return this.ApplyAssignedLocal(env, globals);
		}
		/// <summary>
		/// Does the same single-element segment check as ApplyDefinedOutput and binds that element
		/// to m52276. The call it builds gives m49916 the z152263 list and has no argument derived
		/// from m52286. z152261 receives z149927's result, z149937 of z150237's result and m52276,
		/// then z152087 and m52088.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAssignedLocal(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.z152251).getHead();
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The matcher is given PairFrame.nil directly, which is the same empty frame that
			// cframe holds.
			if ((flow = this.BindAssignedOperand(exp, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.z152263 == null ? Keywords.z152263 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): Keywords.z152263), null, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152087).crossCons(env.lookupVariable(SymbolCatalog.m52088).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			// Reached when z152251's value is not a SegmentAtom with exactly one element.
			throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Keywords.m49734));
		}
		/// <summary>
		/// Same check as BindDefineTail: the value has to be a SegmentAtom, and its element list is
		/// checked by BindAssignedValue.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp;
			
			if (expr is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				if ((temp = this.BindAssignedValue(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					cframe = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Exactly one element, bound to m52276. An empty segment or one with two or more elements
		/// returns theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// m50608 form whose first operand has to pass MatchOperandSegmentHead.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
			{
				return this.BindOperandList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the first operand with MatchOperandSegmentHead, then uses flatmap to pass each
		/// frame it yields to call with label 0. The captured state is exp.cdr, env and globals.
		/// Label 0 runs BindOperandsFromStart, which binds the remaining operands as the m51810
		/// segment on top of that frame. An empty operand list fails before any check runs.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.MatchOperandSegmentHead(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Label-0 step. cframe is the frame from the first-operand check, and exp is the captured
		/// list of the remaining operands.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandsFromStart(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindOperandSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m51810 to a SegmentAtom over every operand after the first, and returns the
		/// extended frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The first operand has to be an m52076 form, and ValidateOperandTail then checks what
		/// follows its functor.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandSegmentHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
			{
				return this.ValidateOperandTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The m52076 form may have nothing after its functor. Success adds no bindings.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateOperandTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for the steps deferred with GenericInternalFunction. The label picks the
		/// step, and state holds the values captured when that function was built, in the order
		/// they were passed. Labels 2 and 1 get an evaluated value in arg and the state [env,
		/// globals]. Label 0 gets a Frame in arg and the state [remaining operands, env, globals].
		/// Any other label returns null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch (label)
			{
				// Built by DefineAndEvaluate to reduce the condition value.
				case 2:
					result = this.ReduceConditional(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				// Built by ReduceConditional for the second test.
				case 1:
					result = this.ReduceConstantCondition(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				// Built by BindOperandList. The casts rely on state[0] holding the remaining
				// operands as a Compound.
				case 0:
					result = this.BindOperandsFromStart((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			
			return result;
		}
		
		/// <summary>
		/// Chooses which of the four bodies apply runs. getcopy copies it, so a copied closure
		/// keeps its body.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env is kept, through the base constructor. globals is not stored, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public SpecialFormClosure4(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the body chosen by closureid on args. The matching argument check builds a frame,
		/// and that frame is adjoined to this.env to make the body's environment. If the check
		/// fails, exp decides what happens: EndMarker gives theEmptyStream, any other SymbolAtom is
		/// returned as the result, and anything else throws OutOfTheLanguageException carrying exp.
		/// Example: closureid 2 with args (a) fails the two-argument check, so when exp is a
		/// SymbolAtom other than EndMarker, the call returns exp.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			
			// Ids 3, 2, 1 and 0 lead to ApplyWithEmptyList, EvaluateAndDispatch, ReduceOuterForm
			// and EvaluateDefineForm. Any other id leaves flow null, so the failure block below is
			// skipped and null is returned.
			switch (this.closureid)
			{
				case 3:
					flow = this.BindUnaryArgument(args, this.env, globals);
					
					if (flow != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The frame is adjoined to the captured this.env, not to an environment
						// from the caller.
						result = this.ApplyWithEmptyList(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead()), globals);
					}
					break;
				case 2:
					flow = this.BindTwoOperands(args, this.env, globals);
					
					if (flow != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.EvaluateAndDispatch(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead()), globals);
					}
					break;
				case 1:
					flow = this.BindPairFrame(args, this.env, globals);
					
					if (flow != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ReduceOuterForm(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead()), globals);
					}
					break;
				case 0:
					flow = this.BindSecondPair(args, this.env, globals);
					
					if (flow != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.EvaluateDefineForm(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead()), globals);
					}
					break;
			}
			
			// Only a failed argument check gets here, because a successful one sets flow to a
			// frame.
			if (flow == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// EndMarker is compared by reference before the SymbolAtom test, so it gets
				// theEmptyStream even if it is itself a SymbolAtom.
				if (exp == SymbolCatalog.EndMarker)
				{
					result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					// exp is neither EndMarker nor a SymbolAtom, so it is reported as outside the
					// language.
					throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		/// <summary>
		/// Makes a new closure with the same closureid bound to the given environment. globals is
		/// passed as null because the constructor does not keep it.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure4(this.closureid, env, null);
		}
	}
}
