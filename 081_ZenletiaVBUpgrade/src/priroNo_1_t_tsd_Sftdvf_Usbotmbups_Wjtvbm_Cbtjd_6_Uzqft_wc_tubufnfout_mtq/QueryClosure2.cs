/*
 * Defines pattern-matched closures and a type constructor for the Kablok evaluator. Each closure
 * picks its behavior from an integer id, matches its argument list into a binding frame, and runs
 * its body in the closure environment adjoined with that frame. QueryClosure2 evaluates one
 * expression in one of three ways: directly, depth first, or by splitting a compound into functor
 * and arguments, passing a fresh id-2 QueryClosure2 with the arguments to MapSegment and applying
 * the evaluated functor to the outcome. RelationTypeConstructor installs three CollectionClosure
 * methods on an uninitialized environment, and its match binds the argument that one of them later
 * invokes. When no frame matches, a CallXOperator call yields the empty stream, a symbol is
 * returned unchanged, and anything else raises OutOfTheLanguageException.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	[System.Serializable()]
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the behavior in apply: 0 evaluates via EvalSymbol, 1 splits functor from
		/// arguments, 2 evaluates depth first, 3 returns the argument unevaluated. Any other value
		/// leaves both locals null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only the environment goes to the base and the id is
		/// kept.
		/// </summary>
		public QueryClosure2(int cid,Environment env,Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Flowable result = null;
			Flowable matchresult = null;
			switch(closureid)
			{
				case 0:
					matchresult = this.MatchSingle(args,env,globals);
					if(matchresult != KStream.theEmptyStream)
					{
						result = this.ApplySingle(env.adjoin(matchresult.getHead()),globals);
					}
					break;
				case 2:
					matchresult = this.MatchTail(args,env,globals);
					if(matchresult != KStream.theEmptyStream)
					{
						result = this.ApplyTail(env.adjoin(matchresult.getHead()),globals);
					}
					break;
				case 1:
					matchresult = this.MatchHead(args,env,globals);
					if(matchresult != KStream.theEmptyStream)
					{
						// A plain call evaluates only the head frame, while a CallXOperator call
						// runs EvaluateJoin on every frame of the match through call label 1.
						if(exp != MigrationSymbols.CallXOperator){
							result = this.EvaluateJoin(env.adjoin(matchresult.getHead()),globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this,1,globals));
						}
					}
					break;
				case 3:
					matchresult = this.BindHead(args,env,globals);
					if(matchresult != KStream.theEmptyStream)
					{
						result = this.LookupResult(env.adjoin(matchresult.getHead()),globals);
					}
					break;
			}
			// The fallback runs only when a match method returned the empty stream, which for id 1
			// includes a failed wfeCheckExpression.
			if(matchresult == KStream.theEmptyStream)
			{
				if(exp == MigrationSymbols.CallXOperator){
					result = KStream.theEmptyStream;
				}
				else
					if(exp is SymbolAtom)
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


		public Flowable BindHead(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Exactly one argument matches: for (a), Expr is bound to a, while () and (a b) give
			// the empty stream.
			if(true && exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(MigrationSymbols.Expr,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable LookupResult(Environment env,Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.Expr);
		}

		public Flowable MatchHead(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(true && exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The single argument is checked and destructured, and each frame produced is then
				// extended with OriginalStructure through call label 0.
				return this.FlatMapMatches(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable FlatMapMatches(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable matchresult = null;
			matchresult = this.CheckExpression(exp,cframe,env,globals);
			// The function state holds exp as passed in, not the value CheckExpression replaced
			// locally, so OriginalStructure is bound to the unchecked argument.
			return matchresult.flatmap(new GenericInternalFunction(this,0,exp,env,globals));
		}

		public Flowable BindFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(MigrationSymbols.OriginalStructure,(Flowable)exp));
			return cframe;
		}

		public Flowable CheckExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result means the expression was rejected; a non-null one is cast to Compound,
			// so it must be a list.
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.BindRest((Compound)exp,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// An empty list has no functor and does not match.
			if(exp != Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(MigrationSymbols.Functor,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindSegment(exp,exp,cframe,env,globals);
		}

		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{

			// For (f a b), Functor is f and Rest is a segment over (a b); for (f), Rest is a
			// segment over nil.
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Rest,(Flowable)new SegmentAtom( exp,Compound.nil)));
		}

		public Flowable MatchTail(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(true && exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(MigrationSymbols.XSymbol,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ApplyTail(Environment env,Globals globals)
		{
			// Wraps the bound expression in a one-element list and calls EvalDepthFirst on it with
			// a null operator expression.
			return env.lookupVariable(MigrationSymbols.EvalDepthFirst).apply(env.lookupVariable(MigrationSymbols.XSymbol).crossCons((Flowable)Compound.nil),null,globals);
		}

		/// <summary>
		/// Stores in NewRest what MapSegment returns for a fresh id-2 closure and Rest, then
		/// evaluates Functor through EvalSymbol in the optimized environment and applies that value
		/// to NewRest, storing Result. Each value is forced with forceAllSolutions before the next
		/// step reads it.
		/// </summary>
		public Flowable EvaluateJoin(Environment env,Globals globals)
		{

			((Sexp)env.defineVariable(MigrationSymbols.NewRest,env.lookupVariable(MigrationSymbols.MapSegment).apply(new QueryClosure2(2,env,globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossCons((Flowable)Compound.nil)),null,globals))).forceAllSolutions();;
			((Sexp)env.defineVariable(MigrationSymbols.Result,env.lookupVariable(MigrationSymbols.EvalSymbol).apply(env.lookupVariable(MigrationSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),null,globals).apply(env.lookupVariable(MigrationSymbols.NewRest).crossAppend((Flowable)Compound.nil),null,globals))).forceAllSolutions();;
			// Result was defined in the adjoined environment passed in, so this lookup reads the
			// value stored above.
			return env.lookupVariable(MigrationSymbols.Result);
		}


		public Flowable MatchSingle(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(true && exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(MigrationSymbols.XSymbol,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Calls EvalSymbol with the bound expression and the optimized environment, forces the
		/// outcome, stores it as Result and reads it back.
		/// </summary>
		public Flowable ApplySingle(Environment env,Globals globals)
		{

			((Sexp)env.defineVariable(MigrationSymbols.Result,env.lookupVariable(MigrationSymbols.EvalSymbol).apply(env.lookupVariable(MigrationSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),null,globals))).forceAllSolutions();;
			return env.lookupVariable(MigrationSymbols.Result);
		}


		/// <summary>
		/// Label 0 gets a frame with state (exp, env, globals) from FlatMapMatches; label 1 gets a
		/// frame stream with state (globals) from apply. Other labels return null.
		/// </summary>
		override public Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 0:
					result = this.BindFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 1:
					// The adjoined environment is also written to the static
					// InternalFunction.addjoinresult, which every call overwrites.
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					result = this.EvaluateJoin(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
			}
			return result;

		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the id but is bound to the given environment; null globals does not
			// matter because the constructor ignores it.
			return new QueryClosure2(closureid,env,null);
		}
	}


	[System.Serializable()]
	public class CollectionClosure : ClosureAtom
	{
		/// <summary>
		/// Id 0 returns SelfSymbol for any argument list; ids 1 and 2 accept only an empty argument
		/// list.
		/// </summary>
		public int closureid = 0;

		public CollectionClosure(int cid,Environment env,Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Flowable result = null;
			Flowable matchresult = null;
			switch(closureid)
			{
				case 0:
					matchresult = this.MatchArgs(args,env,globals);
					if(matchresult != KStream.theEmptyStream)
					{
						if(exp != MigrationSymbols.CallXOperator){
							result = this.LookupOutput(env.adjoin(matchresult.getHead()),globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this,0,globals));
						}
					}
					break;
				case 1:
					// With no arguments, PairFrame.nil serves as the match, so the fallback below
					// is skipped.
					if(args == Compound.nil)
					{
						matchresult = PairFrame.nil;
						result = this.GetEmptyFlow(env.adjoin(matchresult.getHead()),globals);
					}
					else
					{
						// Any argument sends the call to the shared fallback below.
						matchresult = KStream.theEmptyStream;
					}
					break;
				case 2:
					if(args == Compound.nil)
					{
						matchresult = PairFrame.nil;
						result = this.ApplyEmptyInput(env.adjoin(matchresult.getHead()),globals);
					}
					else
					{
						matchresult = KStream.theEmptyStream;
					}
					break;
			}
			if(matchresult == KStream.theEmptyStream)
			{
				if(exp == MigrationSymbols.CallXOperator){
					result = KStream.theEmptyStream;
				}
				else
					if(exp is SymbolAtom)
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




		public Flowable ApplyEmptyInput(Environment env, Globals globals)
		{
			// MigrationLambda is the name RelationTypeConstructor.match binds its argument to;
			// here it is invoked with no arguments.
			return env.lookupVariable(MigrationSymbols.MigrationLambda).apply(Compound.nil,null,globals);
		}

		public Flowable BindArgSegment(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
		{

			// For (a b c), ResSymbol is bound to a segment over (a b c); an empty list gives a
			// segment over nil.
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.ResSymbol,(Flowable)new SegmentAtom( exp,Compound.nil)));
		}

		public Flowable LookupOutput(Environment env, Globals globals)
		{
			// Returns SelfSymbol's value; the ResSymbol binding made by MatchArgs is not read.
			return env.lookupVariable(MigrationSymbols.SelfSymbol);
		}

		public Flowable GetEmptyFlow(Environment env, Globals globals)
		{
			// Returns the same shared atom for every call, whatever the environment.
			return SexpressionAtoms.PretranslatedLambdaStatement;
		}

		public Flowable MatchArgs(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindArgSegment(exp,exp,cframe,env,globals);
		}


		override public Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 0:
					// Adjoins each frame of the CallXOperator stream and looks up SelfSymbol in
					// it, leaving the environment in the shared static field.
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					result = this.LookupOutput(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
			}
			return result;

		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new CollectionClosure(closureid,env,null);
		}
	}


	[System.Serializable()]
	public class RelationTypeConstructor : TypeConstructor
	{


		public static Flowable DefineConstructor(SymbolAtom functor,Environment env,Globals globals)
		{
			// The new constructor also defines VbStatement in env as itself, so the same instance
			// ends up under both names.
			return env.defineVariable(functor,(Flowable)new RelationTypeConstructor(env,globals));
		}

		public RelationTypeConstructor(Environment e,Globals g)
			: base(MigrationSymbols.PretranslatedWithLambda)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbStatement;
			// Constructing one is therefore also a definition in the environment it is given.
			e.defineVariable(MigrationSymbols.VbStatement,(Flowable)this);
		} 

		public override void execbody(Environment env, Globals globals)
		{
			// The guard keeps methods from being redefined on an already initialized environment;
			// each closure captures this env.
			if(!env.IsInitialized())
			{
				env.defineMethod(MigrationSymbols.Change, (Flowable)new CollectionClosure(0,env,globals));
				env.defineMethod(MigrationSymbols.GetStr, (Flowable)new CollectionClosure(1,env,globals));
				env.defineMethod(MigrationSymbols.ToRes, (Flowable)new CollectionClosure(2,env,globals));
			}
		}

		public override Flowable match(Compound exp, Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Exactly one argument matches, bound to MigrationLambda for ToRes to call later; ()
			// or (a b) gives the empty stream.
			if(true && exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(MigrationSymbols.MigrationLambda,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

	}
}
