/*
 * Runs six list-rewriting procedures as one closure type, where closureid picks the body that
 * apply runs, and it holds the pattern matchers and lazy continuations those bodies use. apply
 * checks the argument count, binds the arguments in a new frame, adjoins that frame to the
 * captured env and runs the body. The bodies for ids 4, 2 and 0 create RuleClosure instances with
 * ids 5, 3 and 1 that share their env, and pass each one, with the list bound to z1262421, to the
 * procedure bound to m262212. The bodies for ids 5, 3 and 1 match their single argument against an
 * m262344 form and use only the first frame the matchers produce. Deferred matching work is stored
 * in GenericPromise and GenericInternalFunction objects with numeric labels, and call maps each
 * label back to the method that resumes the search.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq
{
	/// <summary>
	/// The class is serializable. Its only field of its own is closureid, so a copy rebuilt from
	/// the serialized data runs the same body as the original.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs: 0 ApplyIncrementRule, 1 ApplyRuleSequence, 2
		/// ApplyTwoArgumentRule, 3 ApplySingleArgumentRule, 4 RunProgramBody, 5 ProcessStatements.
		/// These ids are separate from the continuation labels that call handles, even where the
		/// numbers coincide.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept (env through the base constructor). The globals argument is
		/// not stored, which is why getcopy can pass null. Each apply receives globals again from
		/// its caller.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case first runs the arity checker for its id. The checker returns a frame of
		/// parameter bindings, or KStream.theEmptyStream on a count mismatch. The body runs only
		/// when a frame comes back, in this.env extended by that frame. Parameters therefore shadow
		/// outer names, while setVariable on names that are not parameters still reaches the env
		/// the closure captured. exp is consulted only by the mismatch fallback after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable forReturn = null;
			// After the switch, cframe is KStream.theEmptyStream only when the arity check for the
			// chosen id failed. The fallback test below depends on this.
			Flowable cframe = null;
			switch(this.closureid)
			{
			// Id 5 takes exactly one argument and runs the four accumulator updates of
			// ProcessStatements. RunProgramBody creates these closures over its own env.
			case 5: 
	cframe = ExtractSingleArgument(args,this.env,globals);
	if (cframe != KStream.theEmptyStream) {
				forReturn =  ProcessStatements(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()),globals);
	}
				break;
			// Id 3 takes exactly one argument and rewrites it when its first element has one of
			// two fixed shapes. ApplyTwoArgumentRule creates these closures.
			case 3: 
	cframe = ExtractOneArgument(args,this.env,globals);
							if (cframe != KStream.theEmptyStream) {
				forReturn =  ApplySingleArgumentRule(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()),globals);
	}
				break;
			// Id 1 takes exactly one argument and rebuilds it around two keyed forms.
			// ApplyIncrementRule creates these closures.
			case 1: 
	cframe = BindSingleArgument(args,this.env,globals);
	if (cframe != KStream.theEmptyStream) {
				forReturn =  ApplyRuleSequence(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()),globals);
	}
				break;
			// Id 4 needs exactly four arguments and runs the whole RunProgramBody sequence.
			case 4: 
	cframe = EvaluateFourArgBinding(args,this.env,globals);
	if (cframe != KStream.theEmptyStream) {
				forReturn =  RunProgramBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()),globals);
	}
				break;
			// Id 2 needs exactly two arguments: the list and the value that id 3 later reads as
			// z1262493.
			case 2: 
	cframe = ExtractTwoArguments(args,this.env,globals);
	if (cframe != KStream.theEmptyStream) {
				forReturn =  ApplyTwoArgumentRule(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()),globals);
	}
				break;
			// Id 0 needs exactly three arguments: the list and the two values that id 1 reads as
			// m262578 and z1262579.
			case 0: 
	cframe = BindTwoArguments(args,this.env,globals);
							if (cframe != KStream.theEmptyStream) {
				forReturn =  ApplyIncrementRule(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()),globals);
	}
				break;}
		// Fallback for a wrong argument count, with three outcomes. If exp is the
		// ClauseSymbols.z1262229 instance, the result is the empty stream. If exp is any other
		// SymbolAtom, exp itself is returned. Anything else throws. Example: a closure of id 2
		// called with three arguments and exp being a compound raises OutOfTheLanguageException.
		if(cframe == KStream.theEmptyStream){
				// This is a reference comparison, not equalp, so only that exact symbol instance
				// produces the empty stream.
				if((object)exp == (object)ClauseSymbols.z1262229)
					forReturn =  KStream.theEmptyStream;
				else if(exp is SymbolAtom){
					// Any other symbol is returned as the call's value without evaluation.
					forReturn =  exp;
				}else { 
					// The exception carries the offending expression so the caller can report it.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
		}
		return forReturn;
		}

		/// <summary>
		/// Rebinds the same body to a different env while keeping closureid. null is enough for
		/// globals because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid,env,null);
		}

		/// <summary>
		/// Arity check for id 4. Exactly four arguments are bound in order to z1262421, z1262817,
		/// z1262493 and m262814. Example: args (L a b c) binds z1262421=L, z1262817=a, z1262493=b,
		/// m262814=c. Any other count, including an empty list, returns the empty stream, which
		/// sends apply to its fallback.
		/// </summary>
		public Flowable EvaluateFourArgBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The length is checked once before any car or cdr, so the four steps below always
			// find an element.
			if (exp.Length() == 4)
			{
				// Bindings are added to PairFrame.nil one at a time, and each addBinding result
				// replaces cframe, so the returned frame holds all four.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262421, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262817, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262493, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262814, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of id 4. It first defines four accumulators, z1262615, m262616, z1262617 and
		/// m262618, as Compound.nil in this env. It then runs one pass over z1262421 with an id 5
		/// closure that updates them, derives six values from them, rewrites the list twice and
		/// returns a new m262344 form built from all of it. Each statement's result is forced
		/// before the next statement runs, so every step sees the effects of the steps above it.
		/// </summary>
		public Flowable RunProgramBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.z1262615, Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.m262616, Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.z1262617, Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.m262618, Compound.nil)).forceAllSolutions();
			// The accumulators defined just above must exist before this pass: the id 5 closure
			// captures this env, so its lookups see nil at first and its setVariable calls change
			// these bindings. The pass result is forced and then discarded; only those side
			// effects are kept. The next lines define z1262809 from z1262577 applied to m262618
			// and z1262617, m262578 and z1262579 as copies of z1262615 and z1262617, m262810 from
			// z1262577 applied to m262616 and z1262615, and z1262811 from m262812 applied to
			// cached terms, m262814 and m262816 of z1262817.
			env.lookupVariable(ClauseSymbols.m262212).apply(new RuleClosure(5,env,globals).crossCons(env.lookupVariable(ClauseSymbols.z1262421).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.z1262809, env.lookupVariable(ClauseSymbols.z1262577).apply(env.lookupVariable(ClauseSymbols.m262618).crossCons(env.lookupVariable(ClauseSymbols.z1262617).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.m262578, env.lookupVariable(ClauseSymbols.z1262615))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.z1262579, env.lookupVariable(ClauseSymbols.z1262617))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.m262810, env.lookupVariable(ClauseSymbols.z1262577).apply(env.lookupVariable(ClauseSymbols.m262616).crossCons(env.lookupVariable(ClauseSymbols.z1262615).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.z1262811, env.lookupVariable(ClauseSymbols.m262812).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedTerms.z1262813).crossCons(env.lookupVariable(ClauseSymbols.m262814).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedTerms.z1262815).crossCons(env.lookupVariable(ClauseSymbols.m262816).apply(env.lookupVariable(ClauseSymbols.z1262817).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
			// First rewrite of the list: the procedure bound to m262496 receives the current list
			// plus m262578 and z1262579, the copies of two accumulators taken after the pass.
			// setVariable writes the result back to the z1262421 parameter in this call's frame,
			// so the next line reads the rewritten list, not the original argument.
			env.setVariable(ClauseSymbols.z1262421, env.lookupVariable(ClauseSymbols.m262496).apply(env.lookupVariable(ClauseSymbols.z1262421).crossCons(env.lookupVariable(ClauseSymbols.m262578).crossCons(env.lookupVariable(ClauseSymbols.z1262579).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// Second rewrite: m262584 receives the list produced by the line above together with
			// z1262493, the third argument of this call. Swapping the two rewrites would change
			// what each procedure sees.
			env.setVariable(ClauseSymbols.z1262421, env.lookupVariable(ClauseSymbols.m262584).apply(env.lookupVariable(ClauseSymbols.z1262421).crossCons(env.lookupVariable(ClauseSymbols.z1262493).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// The value bound to m262344 is looked up once here and applied last, to the full
			// argument list built below.
			Flowable callee = env.lookupVariable(ClauseSymbols.m262344);
			// The value bound to m262282 produces the first element of the result, from the cached
			// one-element term.
			Flowable builder = env.lookupVariable(ClauseSymbols.m262282);
			Compound cachedTerm;
			// The compound holding CachedTerms.m262818 is built once and then reused from the
			// static CachedTerms.z1262819. The test is by reference, so only a null slot triggers
			// construction.
			if ((object)CachedTerms.z1262819 != null)
				cachedTerm = CachedTerms.z1262819;
			else
			{
				// Runs only on the first call: it builds the one-element list (m262818) ending in
				// Compound.nil.
				cachedTerm = new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedTerms.m262818, Compound.nil);
				// Storing the list in the static slot means every later RunProgramBody call, from
				// any RuleClosure instance, passes the same object to the builder.
				CachedTerms.z1262819 = cachedTerm;
			}
			// The argument list, in order, is: the builder result, z1262811, then four m262238
			// forms, and last the elements of the rewritten z1262421 spliced in with crossAppend
			// rather than nested. The four forms each hold a cached key, a value and Globals.TRUE:
			// CachedTerms.m262742 with z1262809, z1262507 with m262578, z1262515 with z1262579 and
			// m262654 with m262810. Those keys are the cached terms the id 5 matchers compare with
			// equalp.
			return callee.apply(builder.apply(cachedTerm, null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262811).crossCons(env.lookupVariable(ClauseSymbols.m262238).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedTerms.m262742).crossCons(env.lookupVariable(ClauseSymbols.z1262809).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ClauseSymbols.m262238).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedTerms.z1262507).crossCons(env.lookupVariable(ClauseSymbols.m262578).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ClauseSymbols.m262238).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedTerms.z1262515).crossCons(env.lookupVariable(ClauseSymbols.z1262579).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ClauseSymbols.m262238).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedTerms.m262654).crossCons(env.lookupVariable(ClauseSymbols.m262810).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262421).crossAppend(Compound.nil))))))), null, globals);
		}

		/// <summary>
		/// Arity check for id 5: exactly one argument, bound to z1262501. Example: args (x) gives a
		/// frame binding x. An empty list fails the nil test, and (x y) fails because its cdr is
		/// not nil; both return the empty stream.
		/// </summary>
		public Flowable ExtractSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262501, exp.car));
			return cframe;
		}

		/// <summary>
		/// Body of id 5. The first three updates are forced and their results dropped; the head
		/// statement's result is returned. All four read the same z1262501 value and match it
		/// independently. Each writes a different accumulator (z1262615, m262616, z1262617,
		/// m262618, in call order), so none of them sees another's write within one call.
		/// </summary>
		public Flowable ProcessStatements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			ProcessPatternBindings(env,globals).forceAllSolutions();
			ProcessAssignments(env,globals).forceAllSolutions();
			ApplyAssignmentRules(env,globals).forceAllSolutions();
			return ProcessHeadStatement(env,globals);
		}

		/// <summary>
		/// Matches the argument against the pattern built by MatchAgainstPattern. Only the first
		/// frame is adjoined, and UpdateMatchFlag then runs with the m262514 and z1262741 values
		/// from that frame. Without a match, the result is Compound.nil and m262618 keeps its
		/// value.
		/// </summary>
		public Flowable ProcessHeadStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of whatever is bound to z1262501 is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q17 = env.lookupVariable(ClauseSymbols.z1262501).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable q18 = null;
			// Matching starts from an empty frame, so the frame that comes back holds only the
			// pattern's own bindings.
			Frame q19 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by reference: on failure the matchers return the
			// KStream.theEmptyStream instance itself.
			if (((q18 = MatchAgainstPattern(q17,q19,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first frame of the match stream is used. Later alternatives, such as
				// other split points or the other element order, are never read.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q18.getHead());
				return UpdateMatchFlag(env,globals);
			}
			
			return (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// First computes a candidate, m262714, by applying z1262715 to m262514 and z1262741. It
		/// then replaces accumulator m262618 with the candidate when the test bound to m262640 on
		/// the current value is not FALSE, or when the comparison bound to m262716 of candidate
		/// against current is not FALSE. Otherwise it returns Globals.TRUE and writes nothing. Both
		/// checks compare getHead by reference to Globals.FALSE, so any other value, including nil,
		/// counts as a pass.
		/// </summary>
		public Flowable UpdateMatchFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.m262714, env.lookupVariable(ClauseSymbols.z1262715).apply(env.lookupVariable(ClauseSymbols.m262514).crossCons(env.lookupVariable(ClauseSymbols.z1262741).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// The first test looks only at the current accumulator; the comparison below is
			// evaluated only when this test returns FALSE. Example: right after RunProgramBody
			// resets m262618 to nil, the candidate is stored whenever m262640 does not answer
			// FALSE for nil.
			if ((object)env.lookupVariable(ClauseSymbols.m262640).apply(env.lookupVariable(ClauseSymbols.m262618).crossCons(Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return env.setVariable(ClauseSymbols.m262618, env.lookupVariable(ClauseSymbols.m262714));
			// The candidate comes first and the current value second in the argument list.
			// Swapping them would change which value the comparison keeps.
			if ((object)env.lookupVariable(ClauseSymbols.m262716).apply(env.lookupVariable(ClauseSymbols.m262714).crossCons(env.lookupVariable(ClauseSymbols.m262618).crossCons(Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return env.setVariable(ClauseSymbols.m262618, env.lookupVariable(ClauseSymbols.m262714));
			// TRUE signals that the match succeeded but the accumulator was left unchanged.
			return (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}

		/// <summary>
		/// Accepts an m262344 form that holds, among any other elements, an m262238 form keyed by
		/// CachedTerms.m262742 and another keyed by CachedTerms.z1262515, in either order. Frames
		/// for the m262742-first order come from MatchFunctorLead. The z1262515-first order is
		/// wrapped in a GenericPromise with label 33, and the two streams are joined with
		/// interleave.
		/// </summary>
		public Flowable MatchAgainstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The incoming frame is saved so the deferred branch starts from exactly the same
			// bindings as the first branch.
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			frcur = MatchFunctorLead(exp, cframe, env, globals);
			return frcur.interleave(new GenericPromise(this, 33, new object[] { exp, intcframe, env, globals }));
		}

		/// <summary>
		/// Target of promise label 33, which runs the z1262515-first order of the head pattern.
		/// </summary>
		public Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorExpression(exp,cframe,env,globals);
		}

		/// <summary>
		/// z1262515-first order: an m262344 head, then segment z1262539, the z1262515 form, segment
		/// z1262529, the m262742 form, and the rest bound to z1262519.
		/// </summary>
		public Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp does not carry the given functor. On
			// success its result is treated as a Compound whose cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
				return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the leading segment empty by passing the same list as both its start and its
		/// current position.
		/// </summary>
		public Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Searches every split point for the segment z1262539: the segment covers iseg up to exp,
		/// and the list from exp on must satisfy MatchSequenceElements. Example with arguments (A B
		/// C), where only B is the wanted form. At A the rest fails, exp moves to (B C) and the
		/// segment becomes (A). At B frames appear and are returned at once, and label 32 defers
		/// the search from (C).
		/// </summary>
		public Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			// SegmentAtom(iseg, exp) starts with zero length. setEnd changes it in place, and the
			// binding below holds this same object, so each attempt sees the current extent.
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			// The binding is added before the loop so every attempt in this call shares it. The
			// deferred search resumes from intcframe and builds a new SegmentAtom, so frames
			// already returned keep the extent they had.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchSequenceElements(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Returns at the first position that yields frames. Later positions are
					// reached only through promise label 32, which call resumes with exp.cdr and
					// the same iseg.
					return frcur.interleave(new GenericPromise(this, 32, new object[] { exp, iseg, intcframe, env, globals }));
				}
				// Moves one element further, and the segment grows to cover the element just
				// skipped.
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// Reached only when no position matched. exp is nil here, and MatchSequenceElements
			// returns the empty stream for nil, so this reports failure.
			return MatchSequenceElements(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches the first remaining element with MatchFirstElement. For each frame that yields,
		/// flatmap continues on the rest through function label 31, with that frame as the
		/// argument, so bindings accumulate along the chain. An empty list fails.
		/// </summary>
		public Flowable MatchSequenceElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchFirstElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 31, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 31: starts the middle segment z1262529 empty at the first
		/// element after the z1262515 form.
		/// </summary>
		public Flowable MatchSegmentsFromTemplate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentRest(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same split-point search as MatchSegmentSequence, but for the middle segment z1262529.
		/// Its deferred positions come back through promise label 30.
		/// </summary>
		public Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262529, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchSegmentRestElements(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 30, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// exp is nil at this point, so this call returns the empty stream and the search
			// fails.
			return MatchSegmentRestElements(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element for the m262742 form through MatchFunctorForm, then lets label 29 bind
		/// whatever follows it.
		/// </summary>
		public Flowable MatchSegmentRestElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchFunctorForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 29: binds everything after the second keyed form.
		/// </summary>
		public Flowable MatchCompoundWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainingSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds z1262519 to the remaining elements, possibly none. Because it never fails, the
		/// pattern's last part adds no alternatives.
		/// </summary>
		public Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262519, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The element must carry the m262238 functor; its arguments then go to MatchSequenceBody.
		/// </summary>
		public Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchSequenceBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The form's arguments must be the CachedTerms.m262742 key (compared with equalp), one
		/// value bound to z1262741, and then anything, bound to m262652. Example: arguments (K v w)
		/// bind z1262741=v and m262652=(w). Arguments (K) fail for lack of a value, and a different
		/// first argument fails at once.
		/// </summary>
		public Flowable MatchSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262742)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262741, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m262652 to a segment running from exp to the end of the list, so zero trailing
		/// arguments are accepted.
		/// </summary>
		public Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262652, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// In the z1262515-first order, the first keyed element must be an m262238 form checked by
		/// MatchGuardedElement.
		/// </summary>
		public Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchGuardedElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same layout as MatchSequenceBody, but with key CachedTerms.z1262515: the next argument
		/// is bound to m262514 and the trailing arguments to m262646. No second argument, or the
		/// wrong key, gives the empty stream.
		/// </summary>
		public Flowable MatchGuardedElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262515)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262514, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindGuardedElementTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// m262646 takes the trailing arguments of whichever keyed form comes first in the list. In
		/// this order that is the z1262515 form.
		/// </summary>
		public Flowable BindGuardedElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262646, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// m262742-first order of the head pattern: an m262344 head whose arguments go to
		/// MatchLeadBody.
		/// </summary>
		public Flowable MatchFunctorLead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
				return MatchLeadBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the leading segment empty at the first argument.
		/// </summary>
		public Flowable MatchLeadBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentPairs(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for the leading segment z1262539 of the m262742-first order. Deferred
		/// positions return through promise label 28.
		/// </summary>
		public Flowable MatchSegmentPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchSegmentPairsTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 28, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// exp is nil after the loop, so this call fails.
			return MatchSegmentPairsTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchCompoundHead. Each resulting frame continues through
		/// function label 27 on the elements after it.
		/// </summary>
		public Flowable MatchSegmentPairsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchCompoundHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 27: begins the middle segment after the m262742 form.
		/// </summary>
		public Flowable MatchCompoundPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCompoundPairsSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for the middle segment z1262529. Deferred positions return through
		/// promise label 26.
		/// </summary>
		public Flowable MatchCompoundPairsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262529, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchCompoundPairsTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 26, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// Only reached with exp nil, which fails.
			return MatchCompoundPairsTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchCompoundFunctor, then binds the rest through function label
		/// 25.
		/// </summary>
		public Flowable MatchCompoundPairsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchCompoundFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 25.
		/// </summary>
		public Flowable BindCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindCompoundSegmentTail(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds z1262519 to everything after the z1262515 form; this binding never fails.
		/// </summary>
		public Flowable BindCompoundSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262519, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Requires the m262238 functor before checking for the z1262515 key.
		/// </summary>
		public Flowable MatchCompoundFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchCompoundGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Key CachedTerms.z1262515 and its value m262514. Here, because the form comes second, the
		/// trailing arguments go to m262652, so m262646 and m262652 follow position, not key.
		/// </summary>
		public Flowable MatchCompoundGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262515)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262514, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindCompoundTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m262652, possibly to an empty segment.
		/// </summary>
		public Flowable BindCompoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262652, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The first keyed element of the m262742-first order must carry the m262238 functor.
		/// </summary>
		public Flowable MatchCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchCompoundHeadBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the CachedTerms.m262742 key and binds z1262741 to the next argument. The
		/// trailing arguments go to m262646 because this form comes first.
		/// </summary>
		public Flowable MatchCompoundHeadBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262742)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262741, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindCompoundHeadTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m262646 to the arguments after the z1262741 value.
		/// </summary>
		public Flowable BindCompoundHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262646, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Third update in ProcessStatements. The pattern is an m262344 form containing one m262238
		/// form keyed by CachedTerms.z1262515 anywhere. Its value, m262514, replaces accumulator
		/// z1262617 when m262640 on the current value is not FALSE, or when z1262639 of new against
		/// current is not FALSE. The method returns TRUE when it matched but did not write, and
		/// Compound.nil when nothing matched.
		/// </summary>
		public Flowable ApplyAssignmentRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q22 = env.lookupVariable(ClauseSymbols.z1262501).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable q23 = null;
			Frame q24 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((q23 = MatchAssignmentFunctor(q22,q24,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q23.getHead());
				// This test can replace the accumulator based on its current value alone, before
				// any comparison.
				if ((object)env.lookupVariable(ClauseSymbols.m262640).apply(env.lookupVariable(ClauseSymbols.z1262617).crossCons(Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return env.setVariable(ClauseSymbols.z1262617, env.lookupVariable(ClauseSymbols.m262514));
				// This comparison uses z1262639, not the m262716 used for m262618 and m262616. The
				// new value is passed first.
				if ((object)env.lookupVariable(ClauseSymbols.z1262639).apply(env.lookupVariable(ClauseSymbols.m262514).crossCons(env.lookupVariable(ClauseSymbols.z1262617).crossCons(Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return env.setVariable(ClauseSymbols.z1262617, env.lookupVariable(ClauseSymbols.m262514));
				return (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			return (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// The argument must be an m262344 form; MatchAssignmentBody then scans its elements.
		/// </summary>
		public Flowable MatchAssignmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
				return MatchAssignmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the leading segment empty at the first element.
		/// </summary>
		public Flowable MatchAssignmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAssignmentSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Searches each position for the z1262515 form, growing segment z1262539 until one
		/// position matches. Later positions come back through promise label 24.
		/// </summary>
		public Flowable MatchAssignmentSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchAssignmentTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 24, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// The loop ended at nil, so this call fails.
			return MatchAssignmentTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchAssignmentTarget, then binds the rest through function label
		/// 23.
		/// </summary>
		public Flowable MatchAssignmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchAssignmentTarget(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 23.
		/// </summary>
		public Flowable BindAssignmentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAssignmentSegmentTail(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// In this single-form pattern, z1262529 holds everything after the keyed form, not a
		/// middle segment as in the two-form patterns.
		/// </summary>
		public Flowable BindAssignmentSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262529, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The element must carry the m262238 functor.
		/// </summary>
		public Flowable MatchAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchAssignmentTargetBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires CachedTerms.z1262515 first and binds the next argument to m262514. Arguments
		/// after that value go to z1262449.
		/// </summary>
		public Flowable MatchAssignmentTargetBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262515)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262514, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindAssignmentTargetTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds z1262449 to the remaining arguments, possibly none.
		/// </summary>
		public Flowable BindAssignmentTargetTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262449, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Second update in ProcessStatements. It matches an m262344 form holding a
		/// CachedTerms.z1262507-keyed form and a CachedTerms.m262654-keyed form in either order. On
		/// a match it adjoins the first frame and runs ApplyFlagUpdate; otherwise it returns
		/// Compound.nil.
		/// </summary>
		public Flowable ProcessAssignments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q6 = env.lookupVariable(ClauseSymbols.z1262501).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable q7 = null;
			Frame q8 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((q7 = MatchConditionalPrefix(q6,q8,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q7.getHead());
				// The frame supplies m262506 and z1262653, the two values ApplyFlagUpdate
				// combines.
				return ApplyFlagUpdate(env,globals);
			}
			
			return (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Works like UpdateMatchFlag, but the candidate m262714 comes from z1262715 applied to
		/// m262506 and z1262653, and the accumulator is m262616. The candidate is stored when
		/// m262640 on the current value or m262716 of candidate against current is not FALSE.
		/// Otherwise the method returns TRUE.
		/// </summary>
		public Flowable ApplyFlagUpdate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.m262714, env.lookupVariable(ClauseSymbols.z1262715).apply(env.lookupVariable(ClauseSymbols.m262506).crossCons(env.lookupVariable(ClauseSymbols.z1262653).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// The current-value test comes first, so the comparison below is skipped whenever this
			// test already stores the candidate.
			if ((object)env.lookupVariable(ClauseSymbols.m262640).apply(env.lookupVariable(ClauseSymbols.m262616).crossCons(Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return env.setVariable(ClauseSymbols.m262616, env.lookupVariable(ClauseSymbols.m262714));
			// The candidate is the first argument of the comparison and the current accumulator
			// the second.
			if ((object)env.lookupVariable(ClauseSymbols.m262716).apply(env.lookupVariable(ClauseSymbols.m262714).crossCons(env.lookupVariable(ClauseSymbols.m262616).crossCons(Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return env.setVariable(ClauseSymbols.m262616, env.lookupVariable(ClauseSymbols.m262714));
			return (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}

		/// <summary>
		/// Alternation of the two element orders. The z1262507-first order comes from
		/// ParseExpressionHead. The m262654-first order is deferred behind promise label 22, and
		/// interleave joins the two streams.
		/// </summary>
		public Flowable MatchConditionalPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			frcur = ParseExpressionHead(exp, cframe, env, globals);
			return frcur.interleave(new GenericPromise(this, 22, new object[] { exp, intcframe, env, globals }));
		}

		/// <summary>
		/// Target of promise label 22.
		/// </summary>
		public Flowable MatchConditionalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchConditionalFunctor(exp,cframe,env,globals);
		}

		/// <summary>
		/// m262654-first order: an m262344 head, then segment z1262539, the m262654 form, segment
		/// z1262529, the z1262507 form, and the rest in z1262519.
		/// </summary>
		public Flowable MatchConditionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
				return MatchConditionalBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the leading segment with zero length.
		/// </summary>
		public Flowable MatchConditionalBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchConditionalSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for z1262539 before the m262654 form. Deferred positions return
		/// through promise label 21.
		/// </summary>
		public Flowable MatchConditionalSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchConditionalTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 21, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// This is the failure exit: exp is nil here.
			return MatchConditionalTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchLetHead, then continues after it through function label 20.
		/// </summary>
		public Flowable MatchConditionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchLetHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 20: starts the middle segment.
		/// </summary>
		public Flowable MatchLoopPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLoopSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for the middle segment z1262529 before the z1262507 form. Deferred
		/// positions come back through promise label 19.
		/// </summary>
		public Flowable MatchLoopSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262529, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchLoopTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 19, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// exp is nil, so this call fails.
			return MatchLoopTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchLoopFunctor, then binds the tail through function label 18.
		/// </summary>
		public Flowable MatchLoopTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchLoopFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 18.
		/// </summary>
		public Flowable MatchLoopHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLoopSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds z1262519 to the elements after the z1262507 form.
		/// </summary>
		public Flowable BindLoopSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262519, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The element must carry the m262238 functor for the z1262507 key check.
		/// </summary>
		public Flowable MatchLoopFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchLoopRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the CachedTerms.z1262507 key, binds m262506 to the next argument, and binds the
		/// trailing arguments to m262652 because this form comes second.
		/// </summary>
		public Flowable MatchLoopRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262507)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262506, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindLoopRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m262652 to the remaining arguments.
		/// </summary>
		public Flowable BindLoopRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262652, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The first keyed element of the m262654-first order must carry the m262238 functor.
		/// </summary>
		public Flowable MatchLetHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchLetBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the CachedTerms.m262654 key and binds z1262653 to the next argument. The
		/// trailing arguments go to m262646 because this form comes first.
		/// </summary>
		public Flowable MatchLetBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262654)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262653, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindLetRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m262646, possibly to an empty segment.
		/// </summary>
		public Flowable BindLetRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262646, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// z1262507-first order: an m262344 head whose arguments go to ParseExpressionRest.
		/// </summary>
		public Flowable ParseExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
				return ParseExpressionRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the leading segment empty.
		/// </summary>
		public Flowable ParseExpressionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseSegmentBinding(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for z1262539 before the z1262507 form. Deferred positions return
		/// through promise label 17.
		/// </summary>
		public Flowable ParseSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = ParseSegmentTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 17, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// exp is nil after the loop, so this call fails.
			return ParseSegmentTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with ParseSequenceHead. Each frame continues through function label
		/// 16.
		/// </summary>
		public Flowable ParseSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return ParseSequenceHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 16: middle segment before the m262654 form.
		/// </summary>
		public Flowable ParseGuardedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ParseSegmentSequence(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for z1262529. Deferred positions come back through promise label 15.
		/// </summary>
		public Flowable ParseSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262529, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = ParseSegmentSequenceTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 15, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// Only reached with exp nil, which fails.
			return ParseSegmentSequenceTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with ParseSequenceFunctor, then binds what follows through function
		/// label 14.
		/// </summary>
		public Flowable ParseSegmentSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return ParseSequenceFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 14.
		/// </summary>
		public Flowable BindSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentSequenceTail(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds z1262519 to the elements after the m262654 form.
		/// </summary>
		public Flowable BindSegmentSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262519, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The element must carry the m262238 functor for the m262654 check.
		/// </summary>
		public Flowable ParseSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return ParseSequenceBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the CachedTerms.m262654 key and binds z1262653. Coming second, its trailing
		/// arguments go to m262652.
		/// </summary>
		public Flowable ParseSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262654)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262653, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSequenceTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m262652 to the arguments left after z1262653.
		/// </summary>
		public Flowable BindSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262652, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The first keyed element of the z1262507-first order must carry the m262238 functor.
		/// </summary>
		public Flowable ParseSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return ParseSequenceGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the CachedTerms.z1262507 key and binds m262506. Its trailing arguments go to
		/// m262646 because it comes first.
		/// </summary>
		public Flowable ParseSequenceGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262507)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262506, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSequenceSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m262646 to the rest of that form's arguments.
		/// </summary>
		public Flowable BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262646, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// First update in ProcessStatements. The pattern is an m262344 form with one m262238 form
		/// keyed by CachedTerms.z1262507 anywhere. Its value, m262506, replaces accumulator
		/// z1262615 when m262640 on the current value is not FALSE, or when z1262639 of new against
		/// current is not FALSE. The method returns TRUE when it matched but did not write, and
		/// Compound.nil when nothing matched.
		/// </summary>
		public Flowable ProcessPatternBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q4 = env.lookupVariable(ClauseSymbols.z1262501).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable q5 = null;
			Frame q6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((q5 = MatchPatternBindings(q4,q6,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q5.getHead());
				// Checks the current accumulator on its own first; a pass writes the new value at
				// once.
				if ((object)env.lookupVariable(ClauseSymbols.m262640).apply(env.lookupVariable(ClauseSymbols.z1262615).crossCons(Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return env.setVariable(ClauseSymbols.z1262615, env.lookupVariable(ClauseSymbols.m262506));
				// z1262639 compares the new value, first, with the current value.
				if ((object)env.lookupVariable(ClauseSymbols.z1262639).apply(env.lookupVariable(ClauseSymbols.m262506).crossCons(env.lookupVariable(ClauseSymbols.z1262615).crossCons(Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return env.setVariable(ClauseSymbols.z1262615, env.lookupVariable(ClauseSymbols.m262506));
				return (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			return (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// The argument must carry the m262344 functor.
		/// </summary>
		public Flowable MatchPatternBindings(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
				return MatchPatternBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the leading segment empty.
		/// </summary>
		public Flowable MatchPatternBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPatternSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Scans positions left to right for the z1262507 form, growing z1262539 over the skipped
		/// elements. Deferred positions come back through promise label 13.
		/// </summary>
		public Flowable MatchPatternSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchPatternTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// exp is nil, so this call returns the empty stream.
			return MatchPatternTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchPatternHead, then binds the rest through function label 12.
		/// </summary>
		public Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchPatternHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 12.
		/// </summary>
		public Flowable MatchPatternGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPatternSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds z1262529 to everything after the keyed form.
		/// </summary>
		public Flowable BindPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262529, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The element must carry the m262238 functor.
		/// </summary>
		public Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchPatternHeadBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires CachedTerms.z1262507 first, binds m262506 to the second argument and z1262449
		/// to the arguments after it.
		/// </summary>
		public Flowable MatchPatternHeadBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262507)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262506, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindPatternHeadTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds z1262449 to the rest of the form's arguments.
		/// </summary>
		public Flowable BindPatternHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262449, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Arity check for id 2: exactly two arguments, bound to z1262421 and z1262493. Example: (L
		/// v) binds z1262421=L and z1262493=v. Every other count returns the empty stream.
		/// </summary>
		public Flowable ExtractTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262421, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262493, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of id 2. It passes an id 3 closure and the list z1262421 to m262212 and returns the
		/// result. The closure captures this env, so the z1262493 bound by this call is visible
		/// inside ApplyArgumentBody.
		/// </summary>
		public Flowable ApplyTwoArgumentRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ClauseSymbols.m262212).apply(new RuleClosure(3,env,globals).crossCons(env.lookupVariable(ClauseSymbols.z1262421).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Arity check for id 3: exactly one argument, bound to z1262501. An empty list and a list
		/// of two or more elements both fail.
		/// </summary>
		public Flowable ExtractOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262501, exp.car));
			return cframe;
		}

		/// <summary>
		/// Runs ProcessArgumentRules in the env that apply extended.
		/// </summary>
		public Flowable ApplySingleArgumentRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessArgumentRules(env,globals);
		}

		/// <summary>
		/// Rewrites the argument when it is an m262344 form whose first argument is either an
		/// m262282 form holding only CachedTerms.m262256, or a z1262261 form whose two arguments
		/// are z1262255 forms holding CachedTerms.m262252 and m262256 in that order. Unlike the id
		/// 5 and id 1 patterns, this one checks only the first argument, with no leading segment.
		/// Anything else is returned unchanged.
		/// </summary>
		public Flowable ProcessArgumentRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q9 = env.lookupVariable(ClauseSymbols.z1262501).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable q10 = null;
			Frame q11 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame is used, even when both shapes of the first argument could
			// match.
			if (((q10 = MatchArgumentHead(q9,q11,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q10.getHead());
				return ApplyArgumentBody(env,globals);
			}
			// No-match path: the argument bound to z1262501 is returned exactly as given.
			q10 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q10.getHead());
			return env.lookupVariable(ClauseSymbols.z1262501);
		}

		/// <summary>
		/// Binds m262484 to z1262485 applied to z1262493, which comes from the enclosing id 2 call.
		/// It then applies the m262344 value to m262484, the elements after the matched first
		/// argument (m262216), and the elements of z1262471 applied to m262484. Example: for
		/// (m262344 H a b), the result is that value applied to (N a b ...), where N is m262484 and
		/// the trailing elements come from z1262471.
		/// </summary>
		public Flowable ApplyArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClauseSymbols.m262484, env.lookupVariable(ClauseSymbols.z1262485).apply(env.lookupVariable(ClauseSymbols.z1262493).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(ClauseSymbols.m262344).apply(env.lookupVariable(ClauseSymbols.m262484).crossCons(env.lookupVariable(ClauseSymbols.m262216).crossAppend(env.lookupVariable(ClauseSymbols.z1262471).apply(env.lookupVariable(ClauseSymbols.m262484).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// The argument must carry the m262344 functor.
		/// </summary>
		public Flowable MatchArgumentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Only the first argument is tested, with MatchArgumentItem. Each frame then passes
		/// through function label 11 to bind the rest. An argument list with no elements fails.
		/// </summary>
		public Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchArgumentItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 11.
		/// </summary>
		public Flowable MatchArgumentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindArgumentTail(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds m262216 to every element after the first, as a segment. crossAppend later splices
		/// it back in.
		/// </summary>
		public Flowable BindArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262216, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Alternation of the two accepted shapes: the m262282 shape comes from MatchArgumentStart,
		/// and the z1262261 shape is deferred behind promise label 10.
		/// </summary>
		public Flowable MatchArgumentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			frcur = MatchArgumentStart(exp, cframe, env, globals);
			return frcur.interleave(new GenericPromise(this, 10, new object[] { exp, intcframe, env, globals }));
		}

		/// <summary>
		/// Target of promise label 10.
		/// </summary>
		public Flowable MatchArgumentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchArgumentForm(exp,cframe,env,globals);
		}

		/// <summary>
		/// Requires the z1262261 functor and passes its arguments to MatchArgumentSegments.
		/// </summary>
		public Flowable MatchArgumentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262261)) != null)
				return MatchArgumentSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must pass MatchArgumentPart. Each frame then passes through function
		/// label 9 to check that exactly one more argument follows.
		/// </summary>
		public Flowable MatchArgumentSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchArgumentPart(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 9. Exactly one element must remain: an empty list, or more than
		/// one element, fails.
		/// </summary>
		public Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSingleArgumentItem(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The last element must carry the z1262255 functor.
		/// </summary>
		public Flowable MatchSingleArgumentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262255)) != null)
				return MatchArgumentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// That form must hold exactly one argument equal to CachedTerms.m262256. On success the
		/// frame comes back unchanged, since this check binds nothing.
		/// </summary>
		public Flowable MatchArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262256))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first element of the z1262261 form must carry the z1262255 functor.
		/// </summary>
		public Flowable MatchArgumentPart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.z1262255)) != null)
				return MatchArgumentEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument equal to CachedTerms.m262252 and returns the frame without
		/// adding bindings.
		/// </summary>
		public Flowable MatchArgumentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262252))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// First accepted shape: an m262282 form.
		/// </summary>
		public Flowable MatchArgumentStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262282)) != null)
				return MatchArgumentStartBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Its single argument must equal CachedTerms.m262256. A form with zero or two arguments
		/// fails.
		/// </summary>
		public Flowable MatchArgumentStartBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.m262256))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Arity check for id 0: exactly three arguments, bound to z1262421, m262578 and z1262579.
		/// Example: (L p q) binds L, p and q in that order. Any other count, including an empty
		/// list, returns the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262421, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262578, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262579, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of id 0. It passes an id 1 closure and the list to m262212, then writes the result
		/// back into z1262421 with setVariable. The return value is whatever setVariable returns.
		/// Because the id 1 closure captures this env, it reads the m262578 and z1262579 bound by
		/// this call.
		/// </summary>
		public Flowable ApplyIncrementRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(ClauseSymbols.z1262421, env.lookupVariable(ClauseSymbols.m262212).apply(new RuleClosure(1,env,globals).crossCons(env.lookupVariable(ClauseSymbols.z1262421).crossCons(Compound.nil)), null, globals));
		}

		/// <summary>
		/// Arity check for id 1: a single argument bound to z1262501. Zero or several arguments
		/// fail.
		/// </summary>
		public Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262501, exp.car));
			return cframe;
		}

		/// <summary>
		/// Runs ApplyRuleSequenceBody in the env that apply extended.
		/// </summary>
		public Flowable ApplyRuleSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ApplyRuleSequenceBody(env,globals);
		}

		/// <summary>
		/// Matches an m262344 form holding a CachedTerms.z1262507 form and a CachedTerms.z1262515
		/// form in either order, and rebuilds it. Each keyed value is combined through z1262577
		/// with a parameter of the enclosing id 0 call. When nothing matches, the argument is
		/// returned unchanged.
		/// </summary>
		public Flowable ApplyRuleSequenceBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q = env.lookupVariable(ClauseSymbols.z1262501).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable q2 = null;
			Frame q3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame is taken, so when several split points match, the one found
			// first is rebuilt.
			if (((q2 = MatchRuleHead(q,q3,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q2.getHead());
				// The new list is segment z1262539, then a z1262507 form holding z1262577(m262506,
				// m262578) followed by its trailing arguments z1262505, then segment z1262529,
				// then a z1262515 form holding z1262577(m262514, z1262579) followed by z1262513,
				// then z1262519. The z1262507 form is always placed first, even when the match
				// found the other order.
				return env.lookupVariable(ClauseSymbols.m262344).apply(env.lookupVariable(ClauseSymbols.z1262539).crossAppend(env.lookupVariable(ClauseSymbols.m262238).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedTerms.z1262507).crossCons(env.lookupVariable(ClauseSymbols.z1262577).apply(env.lookupVariable(ClauseSymbols.m262506).crossCons(env.lookupVariable(ClauseSymbols.m262578).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262505).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262529).crossAppend(env.lookupVariable(ClauseSymbols.m262238).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedTerms.z1262515).crossCons(env.lookupVariable(ClauseSymbols.z1262577).apply(env.lookupVariable(ClauseSymbols.m262514).crossCons(env.lookupVariable(ClauseSymbols.z1262579).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262513).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(ClauseSymbols.z1262519).crossAppend(Compound.nil))))), null, globals);
			}
			// No-match path: returns the value bound to z1262501, the original argument.
			q2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) q2.getHead());
			return env.lookupVariable(ClauseSymbols.z1262501);
		}

		/// <summary>
		/// Alternation: the z1262507-first order comes from MatchRuleCollection, and the
		/// z1262515-first order is deferred behind promise label 8.
		/// </summary>
		public Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			frcur = MatchRuleCollection(exp, cframe, env, globals);
			return frcur.interleave(new GenericPromise(this, 8, new object[] { exp, intcframe, env, globals }));
		}

		/// <summary>
		/// Target of promise label 8.
		/// </summary>
		public Flowable MatchRuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRuleFunctor(exp,cframe,env,globals);
		}

		/// <summary>
		/// z1262515-first order: requires the m262344 functor before the element scan.
		/// </summary>
		public Flowable MatchRuleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
				return MatchRuleBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the leading segment with no elements.
		/// </summary>
		public Flowable MatchRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRuleSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for z1262539 before the z1262515 form. Deferred positions return
		/// through promise label 7.
		/// </summary>
		public Flowable MatchRuleSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchRuleTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// exp is nil here, so the search reports failure.
			return MatchRuleTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchRuleItem, then continues after it through function label 6.
		/// </summary>
		public Flowable MatchRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchRuleItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 6: middle segment before the z1262507 form.
		/// </summary>
		public Flowable MatchRuleSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRuleSegmentList(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for the middle segment z1262529. Deferred positions return through
		/// promise label 5.
		/// </summary>
		public Flowable MatchRuleSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262529, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchRuleTailItem(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// Only reached at nil, which fails.
			return MatchRuleTailItem(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchRuleTarget, then binds the rest through function label 4.
		/// </summary>
		public Flowable MatchRuleTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchRuleTarget(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 4.
		/// </summary>
		public Flowable BindRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRuleSegmentTail(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds z1262519 to the elements after the z1262507 form.
		/// </summary>
		public Flowable BindRuleSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262519, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The z1262507 element must carry the m262238 functor.
		/// </summary>
		public Flowable MatchRuleTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchRuleGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires CachedTerms.z1262507 and binds m262506. In this pattern the trailing arguments
		/// go to z1262505 in either order, so the rebuild keeps each form's own extra arguments.
		/// </summary>
		public Flowable MatchRuleGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262507)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262506, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return MatchRuleFilter(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds z1262505 to the arguments after m262506.
		/// </summary>
		public Flowable MatchRuleFilter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262505, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The z1262515 element must carry the m262238 functor.
		/// </summary>
		public Flowable MatchRuleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchRuleFilterBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires CachedTerms.z1262515, binds m262514 to the next argument, and binds the
		/// arguments after it to z1262513.
		/// </summary>
		public Flowable MatchRuleFilterBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262515)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262514, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRuleFilterTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds z1262513 to the rest of the z1262515 form's arguments.
		/// </summary>
		public Flowable BindRuleFilterTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262513, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// z1262507-first order: the argument must carry the m262344 functor.
		/// </summary>
		public Flowable MatchRuleCollection(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262344)) != null)
				return MatchRuleCollectionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the leading segment empty.
		/// </summary>
		public Flowable MatchRuleCollectionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRuleCollectionTail(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for z1262539 before the z1262507 form. Deferred positions come back
		/// through promise label 3.
		/// </summary>
		public Flowable MatchRuleCollectionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262539, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchRuleCollectionRest(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// exp is nil at this point, so this call fails.
			return MatchRuleCollectionRest(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchRuleCollectionHead. Each frame then continues through
		/// function label 2.
		/// </summary>
		public Flowable MatchRuleCollectionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchRuleCollectionHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 2: middle segment before the z1262515 form.
		/// </summary>
		public Flowable MatchRuleCollectionStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRuleCollectionPairs(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split-point search for z1262529. Deferred positions come back through promise label 1.
		/// </summary>
		public Flowable MatchRuleCollectionPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame intcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frcur = null;
			SegmentAtom segfar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262529, segfar));
			while (exp != Compound.nil)
			{
				if (((frcur = MatchRuleCollectionPairsTail(exp,cframe,env,globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return frcur.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, intcframe, env, globals }));
				}
				exp = exp.cdr;
				segfar.setEnd(exp);
			}
			// Reached at nil only, which yields the empty stream.
			return MatchRuleCollectionPairsTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element with MatchRuleCollectionItem, then binds the tail through function
		/// label 0.
		/// </summary>
		public Flowable MatchRuleCollectionPairsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return MatchRuleCollectionItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of function label 0.
		/// </summary>
		public Flowable BindRuleCollectionHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRuleCollectionEnd(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds z1262519 to the elements after the z1262515 form.
		/// </summary>
		public Flowable BindRuleCollectionEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262519, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The z1262515 element must carry the m262238 functor.
		/// </summary>
		public Flowable MatchRuleCollectionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchRuleCollectionItemBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires CachedTerms.z1262515 and binds m262514, with trailing arguments in z1262513,
		/// the same names as in the other order.
		/// </summary>
		public Flowable MatchRuleCollectionItemBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262515)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262514, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRuleCollectionItem(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds z1262513 to the remaining arguments.
		/// </summary>
		public Flowable BindRuleCollectionItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262513, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// The leading z1262507 element must carry the m262238 functor.
		/// </summary>
		public Flowable MatchRuleCollectionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClauseSymbols.m262238)) != null)
				return MatchRuleCollectionGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires CachedTerms.z1262507, binds m262506, and sends the trailing arguments to
		/// z1262505.
		/// </summary>
		public Flowable MatchRuleCollectionGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedTerms.z1262507)))
				return KStream.theEmptyStream;
			else exp = exp.cdr;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.m262506, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRuleCollectionTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds z1262505 to what follows m262506.
		/// </summary>
		public Flowable BindRuleCollectionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClauseSymbols.z1262505, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Resumes deferred matching work by label. Each label must match the number given where
		/// the promise or function was created. Promise labels for segment searches carry (exp,
		/// iseg, frame, env, globals) and restart one element further on. Alternation labels carry
		/// (exp, frame, env, globals) and run the second order. Function labels carry (rest, env,
		/// globals), and arg is the frame produced by the previous element match.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable forReturn = null;
			// Any label outside 0 to 33 leaves forReturn null.
			switch (label)
			{
			// Label 33 runs the second order of the id 5 head pattern from the saved frame.
			case 33:
				forReturn = MatchExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			// state[0] is the position that already matched, so its cdr makes the resumed search
			// try the next split point.
			case 32:
				forReturn = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 31 continues after the first keyed form. arg is the frame produced by that
			// match, cast to Frame.
			case 31:
				forReturn = MatchSegmentsFromTemplate((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 30 resumes the middle-segment search of the z1262515-first head order.
			case 30:
				forReturn = MatchSegmentRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 29 binds the tail after the m262742 form.
			case 29:
				forReturn = MatchCompoundWithSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 28 resumes the leading-segment search of the m262742-first head order.
			case 28:
				forReturn = MatchSegmentPairs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 27 continues after the m262742 form with the frame from arg.
			case 27:
				forReturn = MatchCompoundPairs((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 26 resumes the middle-segment search before the z1262515 form.
			case 26:
				forReturn = MatchCompoundPairsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 25 binds z1262519 after the second keyed form.
			case 25:
				forReturn = BindCompoundSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 24 resumes the single-form search used by ApplyAssignmentRules.
			case 24:
				forReturn = MatchAssignmentSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 23 binds the remainder after the z1262515 form.
			case 23:
				forReturn = BindAssignmentSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 22 runs the m262654-first order for ProcessAssignments.
			case 22:
				forReturn = MatchConditionalExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			// Label 21 resumes the leading-segment search of that m262654-first order.
			case 21:
				forReturn = MatchConditionalSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 20 continues after the m262654 form.
			case 20:
				forReturn = MatchLoopPrefix((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 19 resumes the middle segment before the z1262507 form.
			case 19:
				forReturn = MatchLoopSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 18 binds the final remainder of the m262654-first order.
			case 18:
				forReturn = MatchLoopHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 17 resumes the leading segment of the z1262507-first order.
			case 17:
				forReturn = ParseSegmentBinding(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 16 continues after the z1262507 form.
			case 16:
				forReturn = ParseGuardedSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 15 resumes the middle-segment search before the m262654 form.
			case 15:
				forReturn = ParseSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 14 binds z1262519 in the z1262507-first order.
			case 14:
				forReturn = BindSegmentSequence((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 13 resumes the scan used by ProcessPatternBindings.
			case 13:
				forReturn = MatchPatternSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 12 binds the elements after the z1262507 form.
			case 12:
				forReturn = MatchPatternGuard((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 11 binds the elements after the first argument checked by id 3.
			case 11:
				forReturn = MatchArgumentSequence((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 10 tries the z1262261 shape of that first argument.
			case 10:
				forReturn = MatchArgumentExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			// Label 9 checks that exactly one z1262255 form remains.
			case 9:
				forReturn = MatchSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 8 runs the z1262515-first order of the id 1 pattern.
			case 8:
				forReturn = MatchRuleExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			// Label 7 resumes its leading-segment search.
			case 7:
				forReturn = MatchRuleSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 6 continues after the z1262515 form.
			case 6:
				forReturn = MatchRuleSequence((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 5 resumes the middle segment before the z1262507 form.
			case 5:
				forReturn = MatchRuleSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 4 binds the tail of the z1262515-first id 1 order.
			case 4:
				forReturn = BindRuleSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 3 resumes the leading segment of the z1262507-first id 1 order.
			case 3:
				forReturn = MatchRuleCollectionTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 2 continues after the z1262507 form.
			case 2:
				forReturn = MatchRuleCollectionStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 1 resumes the middle-segment search before the z1262515 form.
			case 1:
				forReturn = MatchRuleCollectionPairs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Label 0 binds z1262519 in the z1262507-first id 1 order.
			case 0:
				forReturn = BindRuleCollectionHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			// Returns the resumed stream so the interleave or flatmap that held the continuation
			// can keep drawing frames from it.
			return forReturn;
		}
	}
}
