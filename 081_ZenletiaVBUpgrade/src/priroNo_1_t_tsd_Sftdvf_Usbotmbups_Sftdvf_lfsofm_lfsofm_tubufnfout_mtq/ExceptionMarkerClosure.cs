/*
 * Defines an exception-marker form, typed RRescueException, whose ResTo method rebuilds a call
 * from the matched parts. match needs at least one element: the first is bound to ExceptionKeyword
 * and every remaining element goes into a segment bound to Name. Calling ResTo with no arguments
 * passes the ExceptionKeyword value, followed by the Name elements, to the function bound to
 * ExceptionMarkerTarget.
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
	public class ExceptionMarkerClosure : ClosureAtom
	{
		public int closureid = 0;
		public ExceptionMarkerClosure(int cid, Environment env,Globals globals): base(env) {	closureid = cid;		}
		/// <summary>
		/// Only id 0 (ResTo) has a body, and it runs when args is empty. A non-empty argument list
		/// falls to the rule that returns the empty stream for the call operator, echoes other
		/// symbols and throws for anything else.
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
		public override ClosureAtom getcopy(Environment env) { return new ExceptionMarkerClosure(closureid,env,null); }
		public Flowable ResToBody(Environment env, Globals globals) {
			// Name's segment is spliced in after the keyword rather than nested, so a match of (k
			// a b) yields a call with k, a and b as separate arguments.
			return env.lookupVariable(ParserSymbols.ExceptionMarkerTarget).apply(env.lookupVariable(ParserSymbols.ExceptionKeyword).crossCons(env.lookupVariable(ParserSymbols.Name).crossAppend(Compound.nil)), null, globals);
		}
	} // ClosureAtom
	[Serializable()]
	public class ExceptionMarkerConstructor : TypeConstructor
	{
		// Execute the constructor body: method definitions
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ResTo, new ExceptionMarkerClosure(0, env,globals));
			} // if... not initialized
		} // execbody
		public static Flowable Define(SymbolAtom functor, Environment env,Globals globals) { return env.defineVariable(functor, new ExceptionMarkerConstructor(env,globals)); }
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				cframe = cframe.addBinding(new Binding(ParserSymbols.ExceptionKeyword, exp.car));
				else return KStream.theEmptyStream;
			exp = exp.cdr;
			return MatchName(exp, exp, cframe, env,globals);
		}
		/// <summary>
		/// The segment takes all of exp, so this step always succeeds, even on an empty rest: (k)
		/// binds Name to an empty segment.
		/// </summary>
		public Flowable MatchName(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals) {
			
			cframe = cframe.addBinding(new Binding(ParserSymbols.Name, new SegmentAtom(exp, Compound.nil)));

			return cframe;
		}
		public ExceptionMarkerConstructor(Environment e,Globals g): base(ParserSymbols.ExceptionMarker) {
			env = e; globals = g;
			type = ParserSymbols.RRescueException;
			e.defineVariable(ParserSymbols.RRescueException, this);
		} // TypeConstructor constructor
	}
}
