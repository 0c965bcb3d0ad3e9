/*
 * Defines a two-operand VB operation and its method closures. The result is built as (not A) or B
 * for ConditionalClosure and not (A xor B) for ChoiceClosure. RelationConstructor2 matches a
 * two-element expression, binding its elements to A and B. Its execbody registers RuleClosure5
 * under SetType, GetType, GetStr and ConstExpression, and ConditionalClosure under ToRes, then
 * resets the shared Type variable to NoType. Each closure's apply picks a body by closureid, binds
 * its arguments into a new frame and evaluates the body there. All of them read and write Type,
 * NewA and NewB through the shared environment, so ToRes sees whatever type SetType stored.
 * ChoiceClosure and ElementRuleClosure use the same closure pattern.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Rules {
	/// <summary>
	/// Closure for ToRes; closureid 0 is the only id with a body, and it takes no arguments.
	/// </summary>
	[Serializable()]
	public class ConditionalClosure : ClosureAtom
	{
		public Flowable ToResBody( Environment env,  Globals globals )
		{
			// The logging call and the GetType call run first, each forced to all solutions, so
			// Type is settled before it is used. The two ForceType calls that follow then coerce A
			// and B to that type and store the results as NewA and NewB.
			env.lookupVariable(CommonSymbols.LogAspStringLogicEwiIfNeeded).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();

			env.lookupVariable(CommonSymbols.GetType).apply((Compound)Compound.nil, null, globals).forceAllSolutions();

			((Sexp)env.defineVariable(CommonSymbols.NewA, env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.A).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

			((Sexp)env.defineVariable(CommonSymbols.NewB, env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

			// If Type is not equal to the boolean type, bitwise operators are used; otherwise
			// logical ones. In both cases the result is (not NewA) or NewB, so with booleans A =
			// true and B = false the result is false.
			return (object)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.AmpBoolean).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(CommonSymbols.BitOr).apply(env.lookupVariable(CommonSymbols.BitNot).apply(env.lookupVariable(CommonSymbols.NewA).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.NewB).crossCons((Flowable)Compound.nil)), null, globals) : env.lookupVariable(CommonSymbols.Or).apply(env.lookupVariable(CommonSymbols.Not).apply(env.lookupVariable(CommonSymbols.NewA).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.NewB).crossCons((Flowable)Compound.nil)), null, globals);

		}

		public int closureid = 0;
		public ConditionalClosure(int cid, Environment env,  Globals globals ) : base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Non-empty args fail the match, and so does a closureid other than 0. On a failed match,
		/// Callxoperator yields the empty stream, any other symbol is returned unchanged, and any
		/// other expression throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp,  Globals globals)
		{
Flowable retVal = null,env1=null;int tmpy=closureid;if(tmpy==0){if(args==Compound.nil){;env1=PairFrame.nil;retVal=ToResBody(env.adjoin((Frame)env1.getHead()),globals);}else env1=KStream.theEmptyStream;};if(env1==KStream.theEmptyStream){if(exp==CommonSymbols.Callxoperator)retVal=KStream.theEmptyStream;else if(exp is SymbolAtom)retVal=exp;else throw new OutOfTheLanguageException(exp);}return retVal;		}

		 /// <summary>
		 /// The copy keeps closureid but binds to the given environment; globals are not stored, so
		 /// null is passed.
		 /// </summary>
		 public override ClosureAtom getcopy(Environment env) {
			return new ConditionalClosure(this.closureid, env, null);
		}
	}

	/// <summary>
	/// Closure set shared by the four type methods; closureid selects the body in apply: 0 SetType,
	/// 1 GetType, 2 GetStr, 3 ConstExpression.
	/// </summary>
	[Serializable()]
	public class RuleClosure5 : ClosureAtom
	{
		public Flowable ConstExpressionBody( Environment env,  Globals globals )
		{
			// Passes A and B to whatever ConstExpression resolves to in the current environment
			// and returns its result unchanged.
			return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), null, globals);

		}

		public Flowable GetStrBody( Environment env,  Globals globals )
		{
			return AtomConstants.StrValue;

		}

		public Flowable GetTypeBody( Environment env,  Globals globals )
		{
			// The result of IsEqual is tested through its head against Globals.FALSE, so a Type
			// other than NoType is returned as is. While Type is still NoType, as execbody leaves
			// it, the type is computed by GetBooleanBitwiseOpType from FALSE, A and B.
			return (object)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(((Sexp)AtomConstants.NoType).crossCons((Flowable)Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(CommonSymbols.Type) : env.lookupVariable(CommonSymbols.GetBooleanBitwiseOpType).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil))), null, globals);

		}

		/// <summary>
		/// Accepts exactly one argument and binds it to NewType. An empty list or two or more
		/// arguments give the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable MatchSetType( Compound exp,  Environment env,  Globals globals )
		{
			Frame env2=PairFrame.nil;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				env2 = env2.addBinding(new Binding(CommonSymbols.NewType,exp.car));
				return env2;
			}
			else return KStream.theEmptyStream;

		}

		public Flowable SetTypeBody( Environment env,  Globals globals )
		{
			// Writes into the existing Type binding rather than defining a new one, so later
			// GetType and ToRes calls see the stored type.
			return env.setVariable(CommonSymbols.Type,env.lookupVariable(CommonSymbols.NewType));

		}

		public int closureid = 0;
		public RuleClosure5(int cid, Environment env,  Globals globals ) : base (env)
		{
			closureid = cid;
		}

		public override Flowable apply( Compound args, Flowable exp,  Globals globals)
		{
// Ids 1 to 3 accept only an empty argument list; id 0 takes its one argument through MatchSetType.
// Any other id leaves env1 null and returns null. Failures are handled as in
// ConditionalClosure.apply.
Flowable retVal = null,env1=null;switch(closureid){case 3:if(args==Compound.nil){env1=PairFrame.nil;retVal=ConstExpressionBody(env.adjoin((Frame)env1.getHead()),globals);}else env1=KStream.theEmptyStream;break;case 2:if(args==Compound.nil){env1=PairFrame.nil;retVal=GetStrBody(env.adjoin((Frame)env1.getHead()),globals);}else env1=KStream.theEmptyStream;break;case 1:if(args==Compound.nil){env1=PairFrame.nil;retVal=GetTypeBody(env.adjoin((Frame)env1.getHead()),globals);}else env1=KStream.theEmptyStream;break;case 0: env1=MatchSetType(args,env,globals);if(!(env1==KStream.theEmptyStream)){retVal=SetTypeBody(env.adjoin((Frame)env1.getHead()),globals);};break; default:break;}if(env1==KStream.theEmptyStream){if(exp==CommonSymbols.Callxoperator)retVal=KStream.theEmptyStream;else if(exp is SymbolAtom)retVal=exp;else throw new OutOfTheLanguageException(exp);}return retVal;		}

		 public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure5(this.closureid, env, null);
		}
	}

	/// <summary>
	/// Type constructor for the operation, keyed on AmpImp; instances match two-operand
	/// expressions.
	/// </summary>
	[Serializable()]
	public class RelationConstructor2 : TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor instance in env; the constructor itself also binds
		/// VbOperation there.
		/// </summary>
		public static Flowable Define( SymbolAtom functor,  Environment env,  Globals globals )
		{
			return env.defineVariable(functor,  new RelationConstructor2(env,globals));

		}

		public override void execbody( Environment env,  Globals globals )
		{
			// Method closures are registered only on the first run for an environment. The reset
			// of Type below runs on every call, so any type set earlier through SetType is
			// discarded.
			if(!env.IsInitialized())
			{
				env.defineMethod(CommonSymbols.SetType, new RuleClosure5(0, env, globals));

				env.defineMethod(CommonSymbols.GetType, new RuleClosure5(1, env, globals));

				env.defineMethod(CommonSymbols.GetStr, new RuleClosure5(2, env, globals));

				env.defineMethod(CommonSymbols.ConstExpression, new RuleClosure5(3, env, globals));

				// ToRes relies on GetType, registered above, being resolvable in the same
				// environment.
				env.defineMethod(CommonSymbols.ToRes, new ConditionalClosure(0, env, globals));

			}
			env.defineVariable(CommonSymbols.Type, AtomConstants.NoType);
		}

		public override Flowable match( Compound exp,  Environment env,  Globals globals )
		{
			Frame env2=PairFrame.nil;

			// Exactly two elements are required; for (x y), A is bound to x and B to y, and any
			// other length gives the empty stream.
			if(exp.Length() == 2)
			{
				env2 = env2.addBinding(new Binding(CommonSymbols.A,exp.car));
				exp = exp.cdr;

				env2 = env2.addBinding(new Binding(CommonSymbols.B,exp.car));
				exp = exp.cdr;

				return env2;
			}
			else return KStream.theEmptyStream;

		}

		public RelationConstructor2( Environment e,  Globals g) : base(CommonSymbols.AmpImp)
		{
			this.env = e;
			this.globals = g;
			this.type = CommonSymbols.VbOperation;
			// Registers this instance under VbOperation in the supplied environment as a side
			// effect of construction.
			e.defineVariable(CommonSymbols.VbOperation,this);
		}
	}

	/// <summary>
	/// Closure for a no-argument body that computes the negated exclusive-or of the two operands.
	/// </summary>
	[Serializable()]
	public class ChoiceClosure : ClosureAtom
	{
		public Flowable Body( Environment env,  Globals globals )
		{
			env.lookupVariable(CommonSymbols.LogAspStringLogicEwiIfNeeded).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();

			env.lookupVariable(CommonSymbols.GetType).apply((Compound)Compound.nil, null, globals).forceAllSolutions();

			((Sexp)env.defineVariable(CommonSymbols.NewA, env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.A).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

			((Sexp)env.defineVariable(CommonSymbols.NewB, env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

			// Same type test as in ConditionalClosure: non-boolean types use BitNot of BitXor,
			// booleans use Not of Xor. For A = true and B = true, the xor is false and the result
			// is true.
			return (object)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.AmpBoolean).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(CommonSymbols.BitNot).apply(env.lookupVariable(CommonSymbols.BitXor).apply(env.lookupVariable(CommonSymbols.NewA).crossCons(env.lookupVariable(CommonSymbols.NewB).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals) : env.lookupVariable(CommonSymbols.Not).apply(env.lookupVariable(CommonSymbols.Xor).apply(env.lookupVariable(CommonSymbols.NewA).crossCons(env.lookupVariable(CommonSymbols.NewB).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);

		}

		public int closureid = 0;
		public ChoiceClosure(int cid, Environment env,  Globals globals ) : base (env)
		{
			closureid = cid;
		}

		public override Flowable apply( Compound args, Flowable exp,  Globals globals)
		{
// Only closureid 0 with an empty argument list runs Body; failures follow the same Callxoperator,
// symbol or exception rules.
Flowable retVal = null,env1=null;int tmpy=closureid;if(tmpy==0){if(args==Compound.nil){;env1=PairFrame.nil;retVal=Body(env.adjoin((Frame)env1.getHead()),globals);}else env1=KStream.theEmptyStream;};if(env1==KStream.theEmptyStream){if(exp==CommonSymbols.Callxoperator)retVal=KStream.theEmptyStream;else if(exp is SymbolAtom)retVal=exp;else throw new OutOfTheLanguageException(exp);}return retVal;		}

		 public override ClosureAtom getcopy(Environment env) {
			return new ChoiceClosure(this.closureid, env, null);
		}
	}

	/// <summary>
	/// Same four id-dispatched bodies and matching rules as RuleClosure5.
	/// </summary>
	[Serializable()]
	public class ElementRuleClosure : ClosureAtom
	{
		public Flowable ConstExpressionBody( Environment env,  Globals globals )
		{
			return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil)), null, globals);

		}

		public Flowable GetStrBody( Environment env,  Globals globals )
		{
			return AtomConstants.StrValue;

		}

		public Flowable GetTypeBody( Environment env,  Globals globals )
		{
			// Returns the stored Type once it differs from NoType; otherwise it asks
			// GetBooleanBitwiseOpType with FALSE, A and B.
			return (object)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(((Sexp)AtomConstants.NoType).crossCons((Flowable)Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(CommonSymbols.Type) : env.lookupVariable(CommonSymbols.GetBooleanBitwiseOpType).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Flowable)Compound.nil))), null, globals);

		}

		public Flowable MatchSetType( Compound exp,  Environment env,  Globals globals )
		{
			Frame env2=PairFrame.nil;

			// Only a single-element list binds NewType; any other length fails the match.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				env2 = env2.addBinding(new Binding(CommonSymbols.NewType,exp.car));
				return env2;
			}
			else return KStream.theEmptyStream;

		}

		public Flowable SetTypeBody( Environment env,  Globals globals )
		{
			return env.setVariable(CommonSymbols.Type,env.lookupVariable(CommonSymbols.NewType));

		}

		public int closureid = 0;
		public ElementRuleClosure(int cid, Environment env,  Globals globals ) : base (env)
		{
			closureid = cid;
		}

		public override Flowable apply( Compound args, Flowable exp,  Globals globals)
		{
// Dispatch by closureid matches RuleClosure5: 3, 2 and 1 need empty args, 0 needs exactly one, and
// unknown ids return null.
Flowable retVal = null,env1=null;switch(closureid){case 3:if(args==Compound.nil){env1=PairFrame.nil;retVal=ConstExpressionBody(env.adjoin((Frame)env1.getHead()),globals);}else env1=KStream.theEmptyStream;break;case 2:if(args==Compound.nil){env1=PairFrame.nil;retVal=GetStrBody(env.adjoin((Frame)env1.getHead()),globals);}else env1=KStream.theEmptyStream;break;case 1:if(args==Compound.nil){env1=PairFrame.nil;retVal=GetTypeBody(env.adjoin((Frame)env1.getHead()),globals);}else env1=KStream.theEmptyStream;break;case 0: env1=MatchSetType(args,env,globals);if(!(env1==KStream.theEmptyStream)){retVal=SetTypeBody(env.adjoin((Frame)env1.getHead()),globals);};break; default:break;}if(env1==KStream.theEmptyStream){if(exp==CommonSymbols.Callxoperator)retVal=KStream.theEmptyStream;else if(exp is SymbolAtom)retVal=exp;else throw new OutOfTheLanguageException(exp);}return retVal;		}

		 public override ClosureAtom getcopy(Environment env) {
			// Keeps closureid and rebinds the copy to the given environment; globals are not
			// stored, so null is passed.
			return new ElementRuleClosure(this.closureid, env, null);
		}
	}
}
