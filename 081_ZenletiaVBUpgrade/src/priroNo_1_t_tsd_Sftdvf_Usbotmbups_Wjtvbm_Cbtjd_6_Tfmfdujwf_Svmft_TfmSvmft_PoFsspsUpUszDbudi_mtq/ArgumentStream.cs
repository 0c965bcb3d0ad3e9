/*
 * A closure atom that holds four argument matchers with their bodies, chosen by closureid. Id 0
 * evaluates one expression against the optimized environment. Id 1 splits one well-formed compound
 * into a functor and a rest, passes the rest through MapSegment, and applies the evaluated functor
 * to the result. Id 2 runs EvalDepthFirst on one value, and id 3 accepts two values and yields
 * false. In apply, a matcher returns either a frame or the empty stream; the frame is adjoined
 * onto the closure's env before the body runs. Callbacks from flatmap come back through call with
 * a label and a captured state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{	
	[Serializable()]
	public class ArgumentStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the matcher and body pair that apply runs: 0 eval, 1 structure, 2 map, 3
		/// label-code. getcopy carries the id over to copies.
		/// </summary>
		public int closureid = 0;
		public ArgumentStream (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. A failed match is signalled by reference equality with
		/// KStream.theEmptyStream, not by null. An id outside 0 to 3 leaves both locals null, so
		/// null is returned and the failure branch below is skipped.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable args_package = null;
			
			switch (closureid)
			{
				case 2: 
					args_package = this.MatchMapArgs (args, env, globals);
					if (args_package != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// getHead on the returned frame gives the Frame to adjoin, and the body
						// reads its bindings only through the environment that adjoin returns.
						result = this.MapBody (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_package.getHead ()), globals);
					}
					break;
				
				case 3: 
					args_package = this.MatchLabelCodeArgs (args, env, globals);
					if (args_package != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.LabelCodeBody (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_package.getHead ()), globals);
					}
					break;
				
				case 1: 
					args_package = this.MatchStructureArgs (args, env, globals);
					if (args_package != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// With the CallXOperator expression, every element of the match stream
						// goes through call label 1, and each gets its own adjoined environment.
						// Otherwise only the head frame is used.
						if (exp != RuleSymbols.CallXOperator)
						{
							result = this.StructureBody (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_package.getHead ()), globals);
						}
						else
						{
							result = args_package.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{globals}));
						}
					}
					break;
				
				case 0: 
					args_package = this.MatchEvalArgs (args, env, globals);
					if (args_package != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.EvalBody (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args_package.getHead ()), globals);
					}
					break;
				
			}
			// A failed match is handled here after the switch. A CallXOperator expression yields
			// the empty stream, a symbol expression is returned unchanged, and anything else
			// raises OutOfTheLanguageException.
			if (args_package == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// For example, id 0 applied to (a b) has two arguments, so MatchEvalArgs
					// returns the empty stream and a symbol exp is handed back as the result.
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Accepts exactly two arguments, binding LabelName to the first and Code to the second.
		/// Any other length gives the empty stream. On success the frame itself is the return
		/// value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelCodeArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length () == 2)
			{
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (RuleSymbols.LabelName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (RuleSymbols.Code, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Ignores its environment and always yields Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LabelCodeBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructureArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is non-nil and its cdr is nil, which means exactly one argument.
			// (x) matches, while () and (x y) return the empty stream. MatchMapArgs and
			// MatchEvalArgs use the same test.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				return this.MatchStructure (exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Chains the well-formedness match with a flatmap through call label 0. Each frame
		/// produced is extended with OriginalStructure, bound to exp as passed in here, not to the
		/// value that wfeCheckExpression returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructure (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			matched = this.MatchWellFormed (exp, cframe, env, globals);
			return matched.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (RuleSymbols.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWellFormed (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from wfeCheckExpression rejects the expression. A non-null result replaces
			// exp locally and is cast to Compound, and that cast throws InvalidCastException if
			// the result is not a Compound.
			if ((exp = WfeHelper.wfeCheckExpression (exp)) != null)
			{
				return this.MatchFunctorCompound ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty compound has no functor and fails with the empty stream. Otherwise Functor is
		/// bound to the head and the tail goes on to BindRestSegment. For (f a b) that gives
		/// Functor = f and a tail of (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (RuleSymbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindRestSegment (exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rest holds a SegmentAtom over the given tail, closed with Compound.nil. The grown
			// frame is both assigned and returned.
			return cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (RuleSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Needs Functor and Rest already bound, which the structure match supplies. First, NewRest
		/// becomes MapSegment applied to the list made of a new id-2 closure and Rest. Then Eval on
		/// (Functor, optimized env) produces a value, which is applied to NewRest appended to nil,
		/// and that outcome is stored as Result. The order matters because the second step reads
		/// NewRest. Each defineVariable call is followed by forceAllSolutions on what it returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StructureBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable (RuleSymbols.NewRest, env.lookupVariable (RuleSymbols.MapSegment).apply (new ArgumentStream (2, env, globals).crossCons (env.lookupVariable (RuleSymbols.Rest).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions ();
			env.defineVariable (RuleSymbols.Result, env.lookupVariable (RuleSymbols.Eval).apply (env.lookupVariable (RuleSymbols.Functor).crossCons (env.optimize ().crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply (env.lookupVariable (RuleSymbols.NewRest).crossAppend (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions ();
			return env.lookupVariable (RuleSymbols.Result);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMapArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (RuleSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds nothing itself. It runs EvalDepthFirst on the one-element list holding X, and
		/// MapSegment receives this body through the id-2 closure built in StructureBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable (RuleSymbols.EvalDepthFirst).apply (env.lookupVariable (RuleSymbols.X).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Same one-argument test as MatchMapArgs, binding X to that argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEvalArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (RuleSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Evaluates X against the optimized environment through the Eval closure, stores the
			// outcome as Result in the adjoined environment, and then reads it back.
			env.defineVariable (RuleSymbols.Result, env.lookupVariable (RuleSymbols.Eval).apply (env.lookupVariable (RuleSymbols.X).crossCons (env.optimize ().crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions ();
			return env.lookupVariable (RuleSymbols.Result);
		}
		/// <summary>
		/// Receives flatmap callbacks. Label 1 comes from apply's CallXOperator path with state
		/// {globals}. Label 0 comes from MatchStructure with state {exp, env, globals}, and arg is
		/// the frame. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 1: 
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult before use, so that slot is shared by every
					// caller and holds the last value written.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead ());
					result = this.StructureBody (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 0: 
					result = this.BindOriginalStructure ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
			}
			return result;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid but takes the new environment. Globals is passed as null,
			// and the constructor does not store it.
			return new ArgumentStream (this.closureid, env, null);
		}
	}
}
