using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures23
{
	/// <summary>
	/// Closure id 0 runs the body that records the module's default-type letters; id 1 is the
	/// per-letter function that puts one letter into DeftypesTable.
	/// </summary>
	[Serializable]
	public class TextScanClosure : ClosureAtom
	{

		public Flowable ExecuteBody(Environment env, Globals globals)
		{
			// The flag is set before the letters are iterated and the removal note is logged.
			env.setVariable(KeywordSymbols.HasCurrentModuleDeftypes, Globals.TRUE).forceAllSolutions();
			// IterSegment calls a fresh id 1 closure on each entry of Letters.
			env.lookupVariable(KeywordSymbols.IterSegment).apply(new TextScanClosure(1, env, globals).crossCons(env.lookupVariable(KeywordSymbols.Letters).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(KeywordSymbols.SeqKeyword).apply(env.lookupVariable(KeywordSymbols.LogAndGetEwi).apply(env.lookupVariable(KeywordSymbols.LogmDeftypeRemoved).crossCons(env.lookupVariable(KeywordSymbols.GetOriginalDecl).crossCons(env.lookupVariable(KeywordSymbols.GetOriginalDeclRange).crossCons(env.lookupVariable(KeywordSymbols.GetTargetType).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);
		}


		/// <summary>
		/// Accepts exactly one argument; zero or two or more give the empty stream.
		/// </summary>
		public Flowable ProcessArgs(Compound exp, Environment env, Globals globals)
		{
			PairFrame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ProcessStringArg(exp.car, cframe, env, globals);
			} 
			return KStream.theEmptyStream;
		}


		public Flowable ProcessStringArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return BindCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			} 
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// The string must hold exactly one character, so "" or "AB" fail to bind Letter.
		/// </summary>
		public Flowable BindCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Letter, exp.car));
				return cframe;
			} 
			return KStream.theEmptyStream;
		}


		public Flowable BuildResult(Environment env, Globals globals)
		{
			// The key is upcased, so "a" and "A" land in the same table entry with TypeAtom as the
			// value.
			return env.lookupVariable(KeywordSymbols.Puthash).apply(env.lookupVariable(KeywordSymbols.CharUpcase).apply(env.lookupVariable(KeywordSymbols.Letter).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.DeftypesTable).crossCons(env.lookupVariable(KeywordSymbols.TypeAtom).crossCons(Compound.nil))), null, globals);
		}


		override public Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			
					switch ((int) label)
					{
						
						case 0:
							InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead() ); // Include the local asslist in the environment for scoping
							result = BuildResult(InternalFunction.addjoinresult, (Globals) state[0]);
							break;
						
						default: 
							break;
						 
					}
			return result;
		}


		public int closureid = 0;

		public TextScanClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
			return;
		}

		
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable flowable = null;

			switch ((int) this.closureid)
			{
				
				case 1: 
					flowable = ProcessArgs(args, env, globals);
					if (flowable != KStream.theEmptyStream)
					{
						// A direct call builds the result from the first frame only; under
						// CallXOperator every frame is flatmapped through label 0.
						if (exp != KeywordSymbols.CallXOperator)
						{
							result = BuildResult(env.adjoin((Frame) flowable.getHead() ), globals);
							break;
						} 
						result = flowable.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					} 
					break;
				
				case 0: 
					
					if (args == Compound.nil)
					{
						flowable = PairFrame.nil;
						result = ExecuteBody(env.adjoin((Frame) flowable.getHead() ), globals);
					} 
					else
					{
						flowable = KStream.theEmptyStream;
					} 
					break;
				
				default: 
					break;
				 
			}
			// When arguments fail to match, a symbol caller gets itself back, CallXOperator gets
			// the empty stream, and anything else throws.
			if (flowable == KStream.theEmptyStream)
			{
				if (exp == KeywordSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				} 
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					} 
					else
					{
						throw new OutOfTheLanguageException(exp);
					} 
				} 
			} 
			return result;
		}


		override public ClosureAtom getcopy(Environment env)
		{
			return new TextScanClosure(this.closureid, env, null);
		}
	}
}
