/*
 * Defines a rule type for the Kablok evaluator: a type constructor that registers itself and a set
 * of methods in an environment, plus two closure classes whose numeric id selects what each
 * registered method does. RuleConstructor.execbody installs the methods once per environment and
 * resets the shared variables z193827 and z193839, which the closures later read and overwrite.
 * RuleConstructor.match accepts a form whose second element applies z193817 to one operand,
 * binding m93818 and m93814 for the closures to look up by name. Each closure's apply checks the
 * argument count, runs its body in an environment extended with a new frame, and otherwise returns
 * or rejects the passed expression. A frame is returned as a Flowable to signal a match, and
 * KStream.theEmptyStream signals no match.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq
{
		/// <summary>
		/// Type constructor for the rule type; it carries the environment and globals it was built
		/// with, and instances are bound into that environment by name.
		/// </summary>
		[System.Serializable]
		public class RuleConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
		{
			/// <summary>
			/// Binds functor to a new constructor; the constructor also binds m93948 to itself in
			/// the same environment, so one call leaves two bindings.
			/// </summary>
			public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMatchRule(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{				
				return env.defineVariable(functor, new RuleConstructor(env, globals));
			}
			
		/// <summary>
		/// Sets up an environment for this type; the methods are installed only while the
		/// environment is uninitialized, but both variables below are redefined on every call.
		/// </summary>
		override public void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!env.IsInitialized())
				{
					// Closure ids map to bodies in RuleClosure.apply: 0 runs BuildRuleCall, 1
					// RunRuleRelation, 2 SetRuleArgument, 3 RunRuleQuery; the last registration
					// uses RecursiveQueryClosure.Evaluate.
					env.defineMethod(WellKnownSymbols.z193819, new RuleClosure(0, env, globals));
					env.defineMethod(WellKnownSymbols.z193829, new RuleClosure(1, env, globals));
					env.defineMethod(WellKnownSymbols.m93834, new RuleClosure(2, env, globals));
					env.defineMethod(WellKnownSymbols.m93832, new RuleClosure(3, env, globals));
					env.defineMethod(WellKnownSymbols.m93866, new RecursiveQueryClosure(0, env, globals));
				}
				// z193827 starts as Constants.m93828 until closure id 2 overwrites it, and z193839
				// starts as nil and receives each BuildRuleBody result, so a repeat execbody
				// discards earlier results.
				env.defineVariable(WellKnownSymbols.z193827, Constants.m93828);
				env.defineVariable(WellKnownSymbols.z193839, Compound.nil);
			}
			
		/// <summary>
		/// Matches a two-element list and returns a one-frame stream on success. For example (a (F
		/// b)), where F is z193817, yields m93818 = a and m93814 = b; nil, (a) and (a x y) yield
		/// the empty stream.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if ((exp != Compound.nil))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.m93818, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// Exactly one element must remain after the head, and that element is handed to
				// the functor check.
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					return MatchFunctor(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// wfeFunctorCheckExpression returns null when exp is not an application of z193817;
			/// otherwise its result is cast to Compound and its cdr is the operand list.
			/// </summary>
			public Flowable MatchFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.z193817))) != null)
				{
					return MatchOperand(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Accepts exactly one operand; an empty or longer operand list fails the match.
			/// </summary>
			public Flowable MatchOperand(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((exp != Compound.nil && exp.cdr == Compound.nil))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.m93814, exp.car));
					// The extended frame is itself the success result, carrying both m93818 and
					// m93814.
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Passes m93870 to the base, records m93948 as the type, and binds m93948 to this
			/// instance in e, so constructing changes the environment.
			/// </summary>
			public RuleConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(WellKnownSymbols.m93870)
			{
				env = e;
				globals = g;
				type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93948;
				e.defineVariable(WellKnownSymbols.m93948, this);
			}
		}
		/// <summary>
		/// Closure behind the methods installed by execbody; closureid chooses the body in apply,
		/// and call resumes deferred work for GenericPromise.
		/// </summary>
		[System.Serializable]
		public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
			/// <summary>
			/// Resumes the promise built in InterleaveRules; label 0 unpacks state in the order
			/// exp, frame, environment, globals, matching how that method fills the array. Any
			/// other label returns null.
			/// </summary>
			override public Flowable call(int label, object[] state, Sexp arg)
			{
				switch (label)
				{
					
					case 0:

						return BindRuleExpression((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
					default: 
						
						return null;
					
				}
			}
			
			/// <summary>
			/// Selects the body in apply: 0 to 3 as assigned in execbody; getcopy keeps it when the
			/// closure moves to another environment.
			/// </summary>
			public int closureid = 0;
			public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
			{
				closureid = cid;
			}
			
			/// <summary>
			/// Dispatches on closureid. A body runs only when the argument count fits, in env
			/// extended with the frame in checkout, so bindings made during the call stay in that
			/// extension.
			/// </summary>
			override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable result = null;
				Flowable checkout = null;
				switch (closureid)
				{
					
					// Nullary method: any argument leaves checkout empty and sends control to the
					// fallback below.
					case 3: 
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							checkout = PairFrame.nil;
							result = RunRuleQuery(env.adjoin((Frame) checkout.getHead()), globals);
						}
						else
						{
							checkout = KStream.theEmptyStream;
						}
						
						break;
						
					
					// One-argument method: BindSingleArgument binds the argument to m93836, and
					// the extended environment lets SetRuleArgument read it back; a wrong count
					// returns the empty stream and goes to the fallback.
					case 2: 
						checkout = BindSingleArgument(args, env, globals);
						if (checkout != KStream.theEmptyStream)
						{
							result = SetRuleArgument(env.adjoin((Frame) checkout.getHead()), globals);
						}
						break;
						
					
					case 1: 
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							checkout = PairFrame.nil;
							result = RunRuleRelation(env.adjoin((Frame) checkout.getHead()), globals);
						}
						else
						{
							checkout = KStream.theEmptyStream;
						}
						
						break;
						
					
					case 0: 
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							checkout = PairFrame.nil;
							result = BuildRuleCall(env.adjoin((Frame) checkout.getHead()), globals);
						}
						else
						{
							checkout = KStream.theEmptyStream;
						}
						
						break;
						
				}
				// Fallback on an argument-count mismatch: exp equal to z193805 gives the empty
				// stream, any other symbol is returned as the result, and any non-symbol raises
				// OutOfTheLanguageException.
				if (checkout == KStream.theEmptyStream)
				{
					if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.z193805)
					{
						result = KStream.theEmptyStream;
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
			/// Copies the closure for another environment with the same id; globals is passed as
			/// null, which the constructor does not use.
			/// </summary>
			override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new RuleClosure(closureid, env, null);
			}
			
			/// <summary>
			/// Applies m93864 to the current z193839 and tests the first solution: FALSE yields
			/// TRUE and leaves z193839 untouched, anything else runs BuildRuleBody; all solutions
			/// are forced so its assignment happens before the read below.
			/// </summary>
			public Flowable RunRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				((object) env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93864).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193839).crossCons(Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : BuildRuleBody(env, globals)).forceAllSolutions();
				// Returns z193839 as it stands after that step, either the value BuildRuleBody
				// stored or the earlier value.
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193839);
			}
			
			/// <summary>
			/// Defines m93844 from ResolveRuleHead and forces it first, since the next statement
			/// looks m93844 up. It then sets z193839 to m93862 applied to (m93844, z193863 applied
			/// to (m93814)).
			/// </summary>
			public Flowable BuildRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				((Sexp) (env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93844, ResolveRuleHead(env, globals)))).forceAllSolutions();
				return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193839, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93862).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93844).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193863).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93814).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
			}
			
			/// <summary>
			/// Sends z193829 to the object in z193831 with the value of m93818, takes the first
			/// solution, splits it with InterleaveRules and continues in MatchRuleBody with the
			/// resulting bindings.
			/// </summary>
			public Flowable ResolveRuleHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Sexp coder = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193829, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193831)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93818).crossCons(Compound.nil), null, globals).getHead();
				Flowable checkout = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame check = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Only the first frame is used; an empty stream raises OutOfTheLanguageException
				// with Constants.z193861.
				if ((checkout = InterleaveRules(coder, check, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) checkout.getHead());
					return MatchRuleBody(env, globals);
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Constants.z193861);
				}
			}
			
			/// <summary>
			/// Applies z193857 to (z193827, m93818, TRUE), reading z193827 from the frame
			/// InterleaveRules added. A nil result returns the value of m93818 unchanged; any other
			/// result is returned itself through z193859.
			/// </summary>
			public Flowable MatchRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Sexp coder = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193857).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193827).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93818).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Compound.nil))), null, globals).getHead();
				Flowable checkout = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame check = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// CheckEmptyExpression compares against Compound.nil by reference.
				if ((checkout = CheckEmptyExpression(coder, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) checkout.getHead());
					return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93818);
				}
				else
				{
					// BindResultFrame binds coder to z193859 without a test, so the lookup below
					// yields coder.
					if ((checkout = BindResultFrame(coder, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) checkout.getHead());
						return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193859);
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Constants.z193861);
					}
				}
			}
			
			/// <summary>
			/// Wraps expr in a frame as z193859 with no check, for MatchRuleBody's non-nil branch.
			/// </summary>
			public Flowable BindResultFrame(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193859, expr));
				return cframe;
			}
			
			/// <summary>
			/// Succeeds with cframe only when expr is Compound.nil itself, and returns the empty
			/// stream for any other value.
			/// </summary>
			public Flowable CheckEmptyExpression(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (!(expr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// Builds a stream of candidate frames for exp: a structured match on m93850 combined
			/// with a deferred alternative that binds exp whole.
			/// </summary>
			public Flowable InterleaveRules(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Frame original = cframe;
				Flowable checkout = CheckRuleFunctor(exp, cframe, env, globals);
				object[] state = new object[4];
				state[0] = exp;
				state[1] = original;
				state[2] = env;
				state[3] = globals;
				// The promise calls back into call with label 0, so BindRuleExpression runs only
				// when the combined stream reaches it. For exp = (m93850 p q), the eager frame
				// holds z193827 = p and z193847 = q; the deferred one holds z193827 = exp.
				return checkout.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, state));
			}
			
			/// <summary>
			/// Binds the whole expression to z193827 as the fallback solution.
			/// </summary>
			public Flowable BindRuleExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193827, exp));
				return cframe;
			}
			
			/// <summary>
			/// Decomposes exp only when wfeFunctorCheckExpression finds an application of m93850;
			/// otherwise it contributes no solution.
			/// </summary>
			public Flowable CheckRuleFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.m93850))) != null)
				{
					return BindRuleOperands(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Requires exactly two operands: (p q) binds z193827 = p and z193847 = q, while (p) or
			/// (p q r) gives the empty stream.
			/// </summary>
			public Flowable BindRuleOperands(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193827, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193847, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The condition holds only when exp has exactly one element; that element is bound to
			/// m93836.
			/// </summary>
			public Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93836, exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Copies the argument bound under m93836 into z193827, the variable execbody starts as
			/// Constants.m93828, and returns setVariable's result.
			/// </summary>
			public Flowable SetRuleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193827, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93836));
			}
			
			/// <summary>
			/// Calls m93832 with no arguments, the symbol execbody registers for closure id 3, then
			/// sends z193829 to the object in z193831 with that result as the single argument.
			/// </summary>
			public Flowable RunRuleRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193829, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193831)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93832).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
			}
			
			/// <summary>
			/// Applies m93822 to a three-element list: the first solution stream of z193829… of
			/// z193823 sent to m93824 with m93818, then Constants.z193825, then the value of
			/// m93814.
			/// </summary>
			public Flowable BuildRuleCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93822).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.z193823, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93824)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93818).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Constants.z193825).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93814).crossCons(Compound.nil))), null, globals);
			}
		}
		/// <summary>
		/// Closure registered under m93866; it has one body, selected by closureid 0.
		/// </summary>
		[System.Serializable]
		public class RecursiveQueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
			/// <summary>
			/// Calls m93832 with no arguments and passes the result as the single argument to
			/// m93868.
			/// </summary>
			public Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93868).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq.WellKnownSymbols.m93832).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
			}
			
			/// <summary>
			/// Only id 0 selects a body in apply; execbody creates this closure with that id.
			/// </summary>
			public int closureid = 0;
			public RecursiveQueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
			{
				closureid = cid;
			}
			
			/// <summary>
			/// Runs Evaluate for a call with no arguments, in env extended with an empty frame; any
			/// argument leaves checkout empty.
			/// </summary>
			override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable result = null;
				Flowable checkout = null;
				switch (closureid)
				{
					
					case 0: 
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							checkout = PairFrame.nil;
							result = Evaluate(env.adjoin((Frame) checkout.getHead()), globals);
						}
						else
						{
							checkout = KStream.theEmptyStream;
						}
						
						break;
						
				}
				// Same argument-count fallback as RuleClosure.apply: z193805 gives the empty
				// stream, another symbol is returned, and a non-symbol raises
				// OutOfTheLanguageException.
				if (checkout == KStream.theEmptyStream)
				{
					if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) WellKnownSymbols.z193805)
					{
						result = KStream.theEmptyStream;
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
			/// Rebinds the closure to env with the same id; globals is passed as null and is not
			/// used by the constructor.
			/// </summary>
			override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new RecursiveQueryClosure(closureid, env, null);
			}
		}
}
