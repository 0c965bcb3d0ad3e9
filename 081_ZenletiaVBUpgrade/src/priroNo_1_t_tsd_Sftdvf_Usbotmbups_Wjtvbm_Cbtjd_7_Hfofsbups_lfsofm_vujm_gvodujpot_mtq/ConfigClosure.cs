/*
 * Exposes configuration lookups and a cross-product helper to the Kablok evaluator as one closure
 * atom whose closureid picks the operation. Each call runs in two steps. First, a Bind method
 * checks the shape of the argument list and returns a frame of named bindings, or
 * KStream.theEmptyStream on a mismatch. Then apply adjoins that frame to the captured environment
 * and runs the matching worker, which reads its inputs back by symbol.
 */
using System;
using System.IO;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq {
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
	[Serializable]
	public class ConfigClosure : ClosureAtom
	{
		/// <summary>
		/// Picks the operation in apply: 3 is the cross product, 2 a single config value, 1 a
		/// config value collection and 0 config initialisation.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the environment goes to the base closure.
		/// </summary>
		public ConfigClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) { closureid=cid; }




		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCrossArgs(Compound exp, Environment env, Globals globals)
		{
			Frame fentry = PairFrame.nil;
			int argcount = exp.Length();

			// Exactly two arguments are required. (a b) binds Mod to a and Modifiers to b, while
			// (a) or (a b c) yield the empty stream, which apply treats as a failed match.
			if(argcount == 2)
			{
				fentry = fentry.addBinding(new Binding(WellKnownSymbols.Mod, (Flowable) exp.car));
				exp=exp.cdr;
				fentry = fentry.addBinding(new Binding(WellKnownSymbols.Modifiers, (Flowable) exp.car));
				exp=exp.cdr;
				return fentry;
			}

			return KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossProduct(Environment env, Globals globals)
		{

			// Applies the function bound to Segment, with a null expression, to Mod cross-consed
			// onto Modifiers cross-appended to nil; Segment must already be bound in the captured
			// environment.
			return env.lookupVariable(WellKnownSymbols.Segment).apply(

				env.lookupVariable(WellKnownSymbols.Mod).crossCons(env.lookupVariable(WellKnownSymbols.Modifiers).crossAppend(Compound.nil))

			,null,globals);
		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeyAndDefault(Compound exp, Environment env, Globals globals)
		{
			Frame fentry = PairFrame.nil;
			int argcount = exp.Length();

			// Same two-argument shape as BindCrossArgs, but the values are bound to Path and
			// AttributeSymbol.
			if(argcount == 2)
			{
				fentry = fentry.addBinding(new Binding(WellKnownSymbols.Path, (Flowable) exp.car));
				exp=exp.cdr;
				fentry = fentry.addBinding(new Binding(WellKnownSymbols.AttributeSymbol, (Flowable) exp.car));
				exp=exp.cdr;
				return fentry;
			}

			return KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConfigValue(Environment env, Globals globals)
		{

			// Both bound values are unwrapped as strings and passed to the standard module lookup,
			// and its string result is wrapped back into a runtime value.
			return ImportUtils.wrapString(Utils.GetSpecificConfigValue(

				ImportUtils.unWrapAsString(env.lookupVariable(WellKnownSymbols.Path)),
				ImportUtils.unWrapAsString(env.lookupVariable(WellKnownSymbols.AttributeSymbol))
			));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCollectionKeyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame fentry = PairFrame.nil;
			int argcount = exp.Length();

			if(argcount == 2)
			{
				fentry = fentry.addBinding(new Binding(WellKnownSymbols.Path, (Flowable) exp.car));
				exp=exp.cdr;
				fentry = fentry.addBinding(new Binding(WellKnownSymbols.AttributeSymbol, (Flowable) exp.car));
				exp=exp.cdr;
				return fentry;
			}

			return KStream.theEmptyStream;
		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConfigValueCollection(Environment env, Globals globals)
		{

			return ImportUtils.wrapString(Utils.GetSpecificConfigValueCollection(

				ImportUtils.unWrapAsString(env.lookupVariable(WellKnownSymbols.Path)),
				ImportUtils.unWrapAsString(env.lookupVariable(WellKnownSymbols.AttributeSymbol))
			));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame fentry = PairFrame.nil;

			// True only for a list of exactly one element; an empty list, or one whose cdr is not
			// nil, falls through to the empty stream.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				fentry = fentry.addBinding(new Binding(WellKnownSymbols.SpecificExtDir, (Flowable) exp.car));
				return fentry;
			}
			return KStream.theEmptyStream;
		}



		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitConfig(Environment env, Globals globals)
		{
			return InitSpecificConfig(env, globals);

		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitSpecificConfig(Environment env, Globals globals)
		{


			// Hands the bound SpecificExtDir string to the standard module; the result is always
			// nil.
			Utils.InitSpecificConfig(ImportUtils.unWrapAsString(env.lookupVariable(WellKnownSymbols.SpecificExtDir)));
			return Compound.nil;
		}

		/// <summary>
		/// Keeps the same closureid so the copy runs the same operation against the new
		/// environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){return new ConfigClosure(this.closureid, env, null);}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) { 

							Flowable result = default(Flowable);
							Flowable exceptionValue = null;
		
			switch (closureid) {
		

			case 3:
				
			exceptionValue = BindCrossArgs(args, env, globals);
			if(exceptionValue != KStream.theEmptyStream)
			{
				// The head of the Bind result is adjoined to the captured environment so the
				// worker can look its parameters up by symbol.
				result = ApplyCrossProduct(env.adjoin((Frame)exceptionValue.getHead()), globals);				
			}
			
			break;

			case 2:
				
			exceptionValue = BindKeyAndDefault(args, env, globals);
			if(exceptionValue != KStream.theEmptyStream)
			{
				result = GetConfigValue(env.adjoin((Frame)exceptionValue.getHead()), globals);				
			}
			
			break;
				
			case 1:
				
			exceptionValue = BindCollectionKeyArgs(args, env, globals);
			if(exceptionValue != KStream.theEmptyStream)
			{
				result = GetConfigValueCollection(env.adjoin((Frame)exceptionValue.getHead()), globals);				
			}
			
			break;

			case 0:
				
			exceptionValue = BindSingleArg(args, env, globals);
			if(exceptionValue != KStream.theEmptyStream)
			{
				result = InitConfig(env.adjoin((Frame)exceptionValue.getHead()), globals);				
			}
			
			break;
			
}	
	
// Reached when binding failed. Under CallXOperator the result is the empty stream, a symbol
// expression is returned unchanged, and any other expression raises OutOfTheLanguageException.
if (exceptionValue == KStream.theEmptyStream)
{
if (exp == WellKnownSymbols.CallXOperator)
{
result = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{
result = exp;
}
else
{
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}

return result;
}
	}	
}
