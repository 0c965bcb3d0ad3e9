/*
 * Implements several compiled closure bodies in one atom, with the closureid field choosing which
 * one apply runs. For ids 3, 2 and 1, a bind method checks that the arguments form a one-element
 * list and binds that element to a fixed symbol. A body method then calls another closure looked
 * up in the extended environment. Id 0 takes no arguments and starts a chain of flatmap steps.
 * Each step passes a GenericInternalFunction carrying this atom, a label and an {env, globals}
 * array, and the runtime later calls back into call with that label. The chain behaves like a
 * short-circuit "or": it stops at the first value that is not Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;	  
namespace Zenletia.VBUpgrade.Closures26
{
	[Serializable]
	public class ConditionClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{	public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Continuation dispatcher for GenericInternalFunction callbacks; state must hold the
			// Environment at index 0 and Globals at index 1, and a label other than 0–2 leaves res
			// null.
			Flowable res = null;
			switch ((int) (label))
			{
				case 2: 
					res = this.ReduceWhenTrue(arg, ((Environment) state[0]), ((Globals) state[1]));
					break;
				case 1: 
					res = this.ReduceWhenFalse(arg, ((Environment) state[0]), ((Globals) state[1]));
					break;
				case 0: 
					res = this.ReduceToFalse(arg, ((Environment) state[0]), ((Globals) state[1]));
					break;
			}
			return res;
		}
	/// <summary>
	/// Selects the closure body in apply; it is set only by the constructor, and getcopy carries it
	/// over.
	/// </summary>
	public int closureid = (int) (0);
	public ConditionClosureAtom(int cid, Environment env, Globals globals):base(env)
	{
		closureid = cid;
	}
	
		/// <summary>
		/// Each non-zero id binds its argument first, then runs its body only if the bind did not
		/// return theEmptyStream. If binding failed, the code below decides the result instead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable env_ext = null;
			switch (closureid)
			{
				case 3: 
					env_ext = BindSingleArgument (args,env, globals);
					if (!System.Object.ReferenceEquals(env_ext, KStream.theEmptyStream))
						{
						res = ApplyToEmptyList (env.adjoin(((Frame) env_ext.getHead())), globals);
					}
					break;
				case 2: 
					env_ext = this.BindSecondArgument(args, env, globals);
					if (!System.Object.ReferenceEquals(env_ext, KStream.theEmptyStream))
					{
						res = this.ApplyToPair(env.adjoin(((Frame) env_ext.getHead())), globals);
					}
					break;
				case 1: 
					env_ext = this.BindThirdArgument(args, env, globals);
					if (!System.Object.ReferenceEquals(env_ext, KStream.theEmptyStream))
					{
						res = this.ApplyToTriple(env.adjoin(((Frame) env_ext.getHead())), globals);
					}
					break;
				case 0: 
					// Id 0 accepts only the empty argument list; any argument counts as a failed
					// bind.
					if (System.Object.ReferenceEquals(args, Compound.nil))
					{
						env_ext = PairFrame.nil;
						res = this.FlatMapDelayedCall(env.adjoin(((Frame) env_ext.getHead())), globals);
					}
					else
					{
						env_ext = KStream.theEmptyStream;
					}
					break;
			}
			// On a failed bind, the call operator symbol yields an empty stream, any other symbol
			// is returned unevaluated, and anything else throws.
			if (System.Object.ReferenceEquals(env_ext, KStream.theEmptyStream))
			{
				if (System.Object.ReferenceEquals(exp, WellKnownSymbols.CallXOperatorSymbol))
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// The new atom keeps the same closureid but captures the given environment; globals is
		/// unused by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionClosureAtom(closureid, env, null);
		}
	
		/// <summary>
		/// Succeeds only for exactly one argument: (a) binds X to a, while () or (a b) return
		/// theEmptyStream. The other two bind methods follow the same rule for different symbols.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
			{
				
				Frame fs = PairFrame.nil;
				if (!System.Object.ReferenceEquals(exp, Compound.nil) && System.Object.ReferenceEquals(exp.cdr, Compound.nil))
				{
					fs = fs.addBinding(new Binding(WellKnownSymbols.XSymbol, ((Flowable) exp.car)));
					return fs;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}public Flowable ApplyToEmptyList(Environment env, Globals globals)
			{
				Flowable __e5__;
				// Calls the closure bound to ToResSymbol with the list built from X by crossCons;
				// the null passes no expression for error reporting.
				__e5__ = env.lookupVariable(WellKnownSymbols.ToResSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals);
				return __e5__;
			}public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
			{
			Frame fs = PairFrame.nil;
				if (!System.Object.ReferenceEquals(exp, Compound.nil) && System.Object.ReferenceEquals(exp.cdr, Compound.nil))
				{
					fs = fs.addBinding(new Binding(WellKnownSymbols.DotNetTypeSymbol, ((Flowable) exp.car)));
					return fs;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}public Flowable ApplyToPair(Environment env, Globals globals)
			{
				Flowable __e6__;
				// Calls the SegmentIncludes closure with DotNetType and
				// ContainerWithComponentsNewStatement as its two arguments.
				__e6__ = env.lookupVariable(WellKnownSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(WellKnownSymbols.DotNetTypeSymbol).crossCons(env.lookupVariable(WellKnownSymbols.ContainerWithComponentsNewStatementSymbol).crossCons((Flowable) Compound.nil)), null, globals);
				return __e6__;
			}public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals)
			{
				
				Frame fs = PairFrame.nil;
				if (!System.Object.ReferenceEquals(exp, Compound.nil) && System.Object.ReferenceEquals(exp.cdr, Compound.nil))
				{
					fs = fs.addBinding(new Binding(WellKnownSymbols.DotNetTypeNameSymbol, ((Flowable) exp.car)));
					return fs;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}public Flowable ApplyToTriple(Environment env, Globals globals)
			{
			Flowable __e7__;
				__e7__ = env.lookupVariable(WellKnownSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(WellKnownSymbols.DotNetTypeNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.ContainerWithoutAddSymbol).crossCons((Flowable) Compound.nil)), null, globals);
				return __e7__;
			}public Flowable FlatMapDelayedCall(Environment env, Globals globals)
			{
				Flowable __e8__;
				__e8__ = env.lookupVariable(WellKnownSymbols.TurnOffGeneratingDefInstanceSymbol).apply((Compound) Compound.nil, null, globals);
				// Label 2 sends the result of TurnOffGeneratingDefInstance to ReduceWhenTrue,
				// which continues the chain only if that result is FALSE.
				return __e8__.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
			}
		public Flowable ReduceWhenTrue(Sexp arg, Environment env, Globals globals)
			{
				// Every reduce step requires a concrete value; a symbolic result aborts the chain
				// with an exception.
				if (arg.symbolicP())
					throw new UnknownErrorException("Condition not reducible to constant");
				if (System.Object.ReferenceEquals(arg, Globals.FALSE))
				{
					Flowable __x__ = null;
					Flowable __e12__;
					// Negates UseDefInstance: a non-FALSE head gives FALSE, and a FALSE head gives
					// TRUE.
					if (!System.Object.ReferenceEquals(env.lookupVariable(WellKnownSymbols.UseDefInstanceSymbol).getHead(), Globals.FALSE))
					{
						
					__x__ = Globals.FALSE;
						__e12__ = __x__;
					}
					else
					{
					__e12__ = Globals.TRUE;
					}
					// Label 1 continues with ReduceWhenFalse on the negated value.
					return __e12__.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
				}
				else
				{
					return arg;
				}
			}public Flowable ReduceWhenFalse(Sexp arg, Environment env, Globals globals)
			{
				if (arg.symbolicP())
					throw new UnknownErrorException("Condition not reducible to constant");
				if (System.Object.ReferenceEquals(arg, Globals.FALSE))
				{
					Flowable __e15__;
					__e15__ = env.lookupVariable(WellKnownSymbols.IsMigratingUserControlSymbol);
					// Label 0 reaches the last step, so IsMigratingUserControl decides the result
					// when both earlier values were FALSE.
					return __e15__.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
				}
				else
				{
					return arg;
				}
			}public Flowable ReduceToFalse(Sexp arg, Environment env, Globals globals)
			{
				if (arg.symbolicP())
					throw new UnknownErrorException("Condition not reducible to constant");
				// Both branches return the value unchanged, since FALSE maps to FALSE.
				if (System.Object.ReferenceEquals(arg, Globals.FALSE))
				{
				return Globals.FALSE;
				}
				else
				{
					return arg;
				}
			}}
}
