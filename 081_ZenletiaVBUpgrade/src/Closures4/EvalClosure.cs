/*
 * Implements four argument-matching closures chosen by closureid. Each one binds the call's
 * arguments into a fresh frame, then evaluates a body that looks up and applies functions bound in
 * the adjoined environment. apply picks a frame builder by closureid. A builder returns
 * theEmptyStream when the arguments do not fit; otherwise its frame is adjoined to the closure's
 * environment before the matching body method runs. When exp is the symbol m160996, the body runs
 * lazily: flatmap hands each frame to a GenericInternalFunction, which re-enters call with a label
 * naming the same body method.
 */
namespace Zenletia.VBUpgrade.Closures4
{
	using System;

	/// <summary>
	/// A ClosureAtom whose behaviour is fixed by closureid. It is entered both as a function
	/// through apply and as a flatmap continuation through call.
	/// </summary>
	[Serializable]
	public class EvalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Used by closureid 3, it accepts exactly two arguments. For (a b) the frame binds
		/// m161044=a and z1160967=b. For (a) or (a b c) it returns theEmptyStream, which apply
		/// treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			// Bindings are added to an empty PairFrame, so the frame holds only this call's
			// arguments.
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m161044, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.z1160967, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies m160984 to the value of m161044 and passes each result through ReduceCondition
		/// (label 4). It then checks whether the first reduced value is Globals.FALSE. If so, it
		/// applies m160964 to two arguments: the_sexecuting of m160980 with m161044's value, and
		/// z1160967's value. Otherwise it returns m161044's value itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.m161044).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// The cast to object makes this a reference comparison, so only the Globals.FALSE
			// object itself counts as false. Any other head takes the else branch.
			if ((System.Object)test.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {env, globals}))).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(ScopeSymbols.m160964).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.m160980, env.lookupVariable(ScopeSymbols.m161044)).crossCons(env.lookupVariable(ScopeSymbols.z1160967).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				return env.lookupVariable(ScopeSymbols.m161044);
			}
		}
		/// <summary>
		/// Reached through call label 4. A symbolic value cannot be judged true or false, so it
		/// raises UnknownErrorException. A FALSE value is not final: z1161047 is applied to
		/// the_sexecuting of z1160967 with m161044's value, plus z1160967's value, and each result
		/// is checked again by ReduceConstantCondition (label 3). Any other value is returned
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable reduced = env.lookupVariable(ScopeSymbols.z1161047).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.z1160967, env.lookupVariable(ScopeSymbols.m161044)).crossCons(env.lookupVariable(ScopeSymbols.z1160967).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				// The state array {env, globals} must line up with what call's label 3 reads as
				// state[0] and state[1].
				return reduced.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {env, globals})));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Reached through call label 3 for the second round of a condition, and reduces no
		/// further. A symbolic value still throws UnknownErrorException, and every other value,
		/// FALSE included, is returned as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Used by closureid 2, it needs at least one argument. The first is bound to z1161009, and
		/// AddSegmentBinding puts the rest into m160990. For (x y z) the frame holds z1161009=x and
		/// a segment over (y z); for (x) the segment is over nil. With no arguments it returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.z1161009, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp has already been advanced past the first argument, so the segment starts at the
			// second.
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining argument list in a SegmentAtom bound to m160990. Body methods later
		/// pass its contents on with crossAppend.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m160990, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Body for closureid 2, run in an environment holding BuildFirstFrame's bindings. If
		/// m160984 applied to z1161009's value gives a head other than Globals.FALSE, it reports
		/// through z1160981 with the AddInfoScope message. Otherwise it calls the_sexecuting of
		/// z1161015 with z1161009's value, on the arguments in the m160990 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.z1161009).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// Unlike EvaluateCondition, the head of the test is compared directly, with no pass
			// through ReduceCondition.
			if ((System.Object)test.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound message = ScopeMessages.AddInfoScope;
				// The one-element message list is built on first use and cached in the static
				// ScopeMessages.AddInfoScope, so later calls reuse that same Compound.
				if ((System.Object)message == null)
				{
					message = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ScopeMessages.AddInfoNilScopeErrorAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					ScopeMessages.AddInfoScope = message;
				}
				return env.lookupVariable(ScopeSymbols.z1160981).apply(message, null, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.z1161015, env.lookupVariable(ScopeSymbols.z1161009)).apply(env.lookupVariable(ScopeSymbols.m160990).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
		}
		/// <summary>
		/// Used by closureid 1, it has no arity check. The whole argument list, even an empty one,
		/// is kept as the m160990 segment, and no single argument is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return AddEmptySegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same binding step as AddSegmentBinding, but here it receives the whole argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddEmptySegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m160990, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Body for closureid 1. z1160963 is not bound by BuildEmptyFrame, so its value comes from
		/// the closure's enclosing environment. A non-FALSE head from m160984 on that value reports
		/// through z1160981 with the RemoveInfoScope message. Otherwise the_sexecuting of m161028
		/// with that value is called on the m160990 segment's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltSegmentTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.z1160963).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			if ((System.Object)test.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound message = ScopeMessages.RemoveInfoScope;
				// Cached lazily like AddInfoScope, but the single element is
				// RemoveInfoTopScopeErrorAtom.
				if ((System.Object)message == null)
				{
					message = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ScopeMessages.RemoveInfoTopScopeErrorAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					ScopeMessages.RemoveInfoScope = message;
				}
				return env.lookupVariable(ScopeSymbols.z1160981).apply(message, null, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.m161028, env.lookupVariable(ScopeSymbols.z1160963)).apply(env.lookupVariable(ScopeSymbols.m160990).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
		}
		/// <summary>
		/// Used by closureid 0, it binds the first argument to z1160967 and the rest as the m160990
		/// segment. An empty argument list yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.z1160967, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return AddSingleSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The first argument's binding is already in cframe, so the returned frame carries both
		/// z1160967 and the segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m160990, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Body for closureid 0. It applies m160964 to z1160967's value and conses that result in
		/// front of the m160990 segment's arguments. It then applies z1161019 to the combined list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ScopeSymbols.z1161019).apply(env.lookupVariable(ScopeSymbols.m160964).apply(env.lookupVariable(ScopeSymbols.z1160967).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ScopeSymbols.m160990).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation entry point for GenericInternalFunction. label picks the method, state
		/// carries what the creator captured, and arg is one element of the stream being
		/// flatmapped. Labels 4 and 3 expect state {env, globals}. Labels 2, 1 and 0 expect state
		/// {globals} and take arg's head as the frame to adjoin to this closure's own env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch (label)
			{
				
				case 4:  result = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); 
					break;
				
				case 3:  result = ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); 
					break;
				
				// The adjoined environment is written to the static InternalFunction.addjoinresult
				// before use. That field is shared across all closures and holds whichever
				// environment was adjoined last.
				case 2:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (arg).getHead()); result = EvaluateSegmentTail(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); 
					break;
				
				case 1:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (arg).getHead()); result = EvaluateAltSegmentTail(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); 
					break;
				
				case 0:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (arg).getHead()); result = ApplyWithSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); 
					break;
				
			}
			
			return result;
		}
		
		/// <summary>
		/// Selects which of apply's four cases runs (0 to 3), and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base ClosureAtom.
		/// </summary>
		public EvalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Builds the frame for this closureid and, if the arguments fit, runs the matching body.
		/// exp decides the mode. When exp is the symbol m160996, the body runs once per element of
		/// the frame stream via flatmap and call. Otherwise the frame's head is adjoined and the
		/// body runs at once.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaledargs = null;
			switch (closureid)
			{
				
				case 3: 
					
					// Case 3 has no m160996 branch and always runs EvaluateCondition directly.
					evaledargs = BindArguments(args, env, globals);
					if (!((System.Object) evaledargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (evaledargs).getHead()), globals);
					}
					break;
				
				case 2: 
					
					evaledargs = BuildFirstFrame(args, env, globals);
					if (!((System.Object) evaledargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!((System.Object) exp == ScopeSymbols.m160996))
						{
							result = EvaluateSegmentTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (evaledargs).getHead()), globals);
						}
						else
						{
							// The label passed here (2, and likewise 1 and 0 below) must match the
							// call case that runs the same body.
							result = evaledargs.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals})));
						}
					}
					break;
				
				case 1: 
					
					evaledargs = BuildEmptyFrame(args, env, globals);
					if (!((System.Object) evaledargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!((System.Object) exp == ScopeSymbols.m160996))
						{
							result = EvaluateAltSegmentTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (evaledargs).getHead()), globals);
						}
						else
						{
							result = evaledargs.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {globals})));
						}
					}
					break;
				
				case 0: 
					
					evaledargs = BuildSingleFrame(args, env, globals);
					if (!((System.Object) evaledargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!((System.Object) exp == ScopeSymbols.m160996))
						{
							result = ApplyWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (evaledargs).getHead()), globals);
						}
						else
						{
							result = evaledargs.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {globals})));
						}
					}
					break;
				
			}
			// A failed match is settled after the switch. Under m160996 it becomes theEmptyStream,
			// a SymbolAtom exp is returned unchanged, and anything else raises
			// OutOfTheLanguageException carrying exp. For example, closureid 0 with no arguments
			// and exp a symbol s returns s.
			if ((System.Object) evaledargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((System.Object) exp == ScopeSymbols.m160996)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a closure with the same closureid over a different environment. globals is passed
		/// as null because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EvalClosure(closureid, env, null);
		}
		
	}
	
}
