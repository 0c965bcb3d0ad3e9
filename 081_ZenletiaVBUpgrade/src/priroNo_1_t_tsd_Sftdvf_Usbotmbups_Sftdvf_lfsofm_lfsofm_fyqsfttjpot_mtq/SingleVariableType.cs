/*
 * Defines an identifier type that matches exactly one argument passing the RString test and binds
 * it to XSymbol. execbody gives each environment ten methods made from three closure classes. It
 * then rebinds CutNamespace and sets six boolean flags to FALSE.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq {
	
	[Serializable]
	public class SingleVariableType : TypeConstructor {
		
		
		/// <summary>
		/// Binds functor in env to a new instance, which also registers itself under RIdentifier in
		/// env.
		/// </summary>
		public static Flowable DefineInstance (SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor,
				new SingleVariableType(env,
					globals));
		}
		
		public override void execbody(Environment env, Globals globals) {
			// The methods are defined only once per environment. The definitions of CutNamespace
			// and the flags run on every call.
			if ((!env.IsInitialized())) {
				env.defineMethod(ExpressionSymbols.SetAlreadyProcessedOnPropMigration, new VariableBindingClosure(0, env, globals));
				env.defineMethod(ExpressionSymbols.SetInsideCall, new VariableBindingClosure(1, env, globals));
				env.defineMethod(ExpressionSymbols.SetIsInDot, new VariableBindingClosure(2, env, globals));
				env.defineMethod(ExpressionSymbols.SetIsRefParam, new VariableBindingClosure(3, env, globals));
				env.defineMethod(ExpressionSymbols.SetIsOutParam, new SegmentInterleaveClosure(0, env, globals));
				env.defineMethod(ExpressionSymbols.SetIsConstantExpression, new SegmentInterleaveClosure(1, env, globals));
				env.defineMethod(ExpressionSymbols.CloneInfo, new SegmentInterleaveClosure(2, env, globals));
				env.defineMethod(ExpressionSymbols.FindGlobal, new SegmentInterleaveClosure(3, env, globals));
				env.defineMethod(ExpressionSymbols.ExpressionType, new SearchClosure(0, env, globals));
				env.defineMethod(ExpressionSymbols.ResTo, new SearchClosure(1, env, globals));
			}
			// The lookup runs before defineVariable, so the current binding of CutNamespace is
			// applied to the list (FALSE, value of XSymbol). Its result then becomes the new
			// CutNamespace. XSymbol must already be visible in env.
			env.defineVariable(ExpressionSymbols.CutNamespace, env.lookupVariable(ExpressionSymbols.CutNamespace).apply(((Atom)Globals.FALSE).crossCons(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(((Compound)Compound.nil))), null, globals));
			env.defineVariable(ExpressionSymbols.AlreadyProcessedOnPropMigrationP, (Atom)Globals.FALSE);
			env.defineVariable(ExpressionSymbols.InsideCallP, (Atom)Globals.FALSE);
			env.defineVariable(ExpressionSymbols.IsInDotP, (Atom)Globals.FALSE);
			env.defineVariable(ExpressionSymbols.IsRefParamP, (Atom)Globals.FALSE);
			env.defineVariable(ExpressionSymbols.IsOutParamP, (Atom)Globals.FALSE);
			env.defineVariable(ExpressionSymbols.IsConstantExpressionP, (Atom)Globals.FALSE);
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			var frame = PairFrame.nil as Frame;
			// The match fails unless the list has exactly one item. For example, ("x") binds
			// XSymbol to "x", while () or ("x" "y") yields the empty stream.
			var ph = ((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil));
			if (!ph) {
				ph = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ExpressionSymbols.RString, exp.car, env, globals);
				if (!ph) {
					frame = frame.addBinding(new Binding(ExpressionSymbols.XSymbol, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keyed by IdKeyword, with type RIdentifier. Constructing an instance also binds
		/// RIdentifier in e to it.
		/// </summary>
		public SingleVariableType(Environment e, Globals g) : 
				base(ExpressionSymbols.IdKeyword) {
			env = e;
			globals = g;
			type = ExpressionSymbols.RIdentifier;
			e.defineVariable(ExpressionSymbols.RIdentifier, this);
		}
	}
}
