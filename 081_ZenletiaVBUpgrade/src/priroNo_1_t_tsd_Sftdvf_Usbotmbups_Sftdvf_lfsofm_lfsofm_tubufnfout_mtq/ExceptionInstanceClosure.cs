/*
 * Defines a one-element exception-instance form as an RRescueException type with a ResTo method.
 * match accepts only a list of exactly one element and binds it to ExceptionKeyword. When ResTo is
 * called with no arguments, it passes that value as a one-element list to the function bound to
 * ExceptionInstanceTarget.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
	[Serializable()]
	public class ExceptionInstanceClosure : ClosureAtom
	{
		public int closureid = 0;
		public ExceptionInstanceClosure(int cid, Environment env,Globals globals): base(env) {	closureid = cid;		}
		/// <summary>
		/// With an empty argument list the ResTo body runs. Otherwise the call operator gives the
		/// empty stream, any other symbol is returned as is, and other expressions raise
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable rargs = null;
			switch (closureid) {
				case 0:
					if (args == Compound.nil) {
						rargs = PairFrame.nil;
						result = ResToBody((env.adjoin(rargs.getHead() as Frame)), globals);
					} else {
						rargs = KStream.theEmptyStream;
					}
					break;
			}
			if (rargs == KStream.theEmptyStream)
				if (exp == ParserSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			return result;
		} // apply()
		/// <summary>
		/// Copies keep the same closure id but are bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { return new ExceptionInstanceClosure(closureid,env,null); }
		public Flowable ResToBody(Environment env, Globals globals) {
			return env.lookupVariable(ParserSymbols.ExceptionInstanceTarget).apply(env.lookupVariable(ParserSymbols.ExceptionKeyword).crossCons(Compound.nil), null, globals);
		}
	} // ClosureAtom
	[Serializable()]
	public class ExceptionInstanceConstructor : TypeConstructor
	{
		// Execute the constructor body: method definitions
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ResTo, new ExceptionInstanceClosure(0, env,globals));
			} // if... not initialized
		} // execbody
		public static Flowable Define(SymbolAtom functor, Environment env,Globals globals) { return env.defineVariable(functor, new ExceptionInstanceConstructor(env,globals)); }
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Example: (e) matches with ExceptionKeyword = e. Both () and (e f) yield the empty
			// stream, meaning no match.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.ExceptionKeyword, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The constructor also binds this instance under RRescueException, the type that
		/// ThrowConstructor tests exception candidates against.
		/// </summary>
		public ExceptionInstanceConstructor(Environment e,Globals g): base(ParserSymbols.ExceptionInstance) {
			env = e; globals = g;
			type = ParserSymbols.RRescueException;
			e.defineVariable(ParserSymbols.RRescueException, this);
		} // TypeConstructor constructor
	}
}
