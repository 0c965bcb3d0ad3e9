using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures23
{
	/// <summary>
	/// Pattern macro that matches a compound whose every element is a VB module element, binding
	/// the whole matched segment under Elements.
	/// </summary>
	[Serializable]
	public class SegmentPatternMacro : TypeConstructor
	{

		public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternMacro(env, globals));
		}


		public override void execbody(Environment env, Globals globals)
		{
			if (! env.IsInitialized())
			{
				env.defineMethod(KeywordSymbols.GetStr, new PatternClosure2(0, env, globals));
				env.defineMethod(KeywordSymbols.GetName, new PatternClosure2(1, env, globals));
				// Defining GetName twice means the closure with id 2 is registered after id 1 for
				// the same key.
				env.defineMethod(KeywordSymbols.GetName, new PatternClosure2(2, env, globals));
				env.defineMethod(KeywordSymbols.ToResSymbol, new PatternClosure2(3, env, globals));
			} 
			// Runs on every execbody call, unlike the method definitions above, which happen only
			// once per environment.
			env.defineVariable(KeywordSymbols.Extention, VbTokens.BasExtension);
			env.defineVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.NopKeyword).apply(Compound.nil, null, globals));
		}


		override public Flowable match(Compound exp, Environment env, Globals globals)
		{
			PairFrame cframe = PairFrame.nil;
			return MatchSegments(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Bindings threads the frame returned by each element match, while cframe carries only the
		/// Elements binding that MatchEnd returns.
		/// </summary>
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame bindings = cframe;
			// The segment starts at iseg and its end is moved forward after each matched element,
			// so it always spans the elements consumed so far.
			SegmentAtom symbolBinding = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Elements, symbolBinding));

			while (exp != Compound.nil)
			{
				result = MatchType(exp.car, bindings, env, globals);
				if (result == KStream.theEmptyStream)
				{
					// A single non-module element ends matching; MatchEnd then fails unless the
					// list is already empty.
					return MatchEnd(exp, cframe, env, globals);
				} 
				else
				{
					exp = exp.cdr;

					if (result.isSingletonStream())
					{
						bindings = (Frame) result.getHead();
					} 
					else
					{
						// A match with several solutions hands the rest of the list to call label
						// 0, which resumes MatchSegments on each resulting frame.
						return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
				} 
				symbolBinding.setEnd(exp);
			}

			return MatchEnd(exp, cframe, env, globals);
		}


		public Flowable MatchType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Adds no bindings; a successful match returns the incoming frame unchanged as a
			// one-frame stream.
			if (! AMHelper.isType(KeywordSymbols.VbModuleElement, exp, env, globals))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}


		/// <summary>
		/// Succeeds only when the whole list was consumed, so an empty input matches with just the
		/// Elements binding.
		/// </summary>
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			return KStream.theEmptyStream;
		}


		override public Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			
					switch ((int) label)
					{
						
						case 0: 
							result = MatchSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
							break;
						
						default: 
							break;
						 
					}
			return result;
		}

		public SegmentPatternMacro(Environment e, Globals g) : base(KeywordSymbols.VbModuleMarker)
		{
			env = e;
			globals = g;
			this.type = KeywordSymbols.VbModule;
			e.defineVariable(KeywordSymbols.VbModule, this);
			return;
		}
	}
}
