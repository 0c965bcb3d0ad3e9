/*
 * Defines a throw statement type, registered under RStatement, that matches an optional leading
 * exception followed by parameters. Matching runs as a chain. MatchOptionalException decides
 * whether the first element can serve as the exception, MatchHasException records that choice as a
 * TRUE or FALSE flag, and MatchParams binds whatever remains as the Params segment. ResTo later
 * reads HasException, Exc and Params to build the argument list it passes to the function bound to
 * ThrowTarget.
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
	public class ThrowClosure : ClosureAtom
	{
		public int closureid = 0;
		public ThrowClosure(int cid, Environment env,Globals globals): base(env) {	closureid = cid;		}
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
		public override ClosureAtom getcopy(Environment env) { return new ThrowClosure(closureid,env,null); }
		/// <summary>
		/// HasException is the flag stored by MatchHasException, so the branch below follows
		/// whichever match alternative produced the bindings.
		/// </summary>
		public Flowable ResToBody(Environment env, Globals globals) {
			// With no exception, the argument list begins with the result of calling Segment with
			// no arguments; otherwise it begins with the result of calling Segment with Exc.
			// Params is then spliced in after it.
			return env.lookupVariable(ParserSymbols.ThrowTarget).apply((env.lookupVariable(ParserSymbols.HasException).getHead() == Globals.FALSE? env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals): env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Exc).crossCons(Compound.nil), null, globals)).crossAppend(env.lookupVariable(ParserSymbols.Params).crossAppend(Compound.nil)), null, globals);
		}
	} // ClosureAtom
	[Serializable()]
	public class ThrowConstructor : TypeConstructor
	{
		// Execute the constructor body: method definitions
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ResTo, new ThrowClosure(0, env,globals));
			} // if... not initialized
		} // execbody
		public static Flowable Define(SymbolAtom functor, Environment env,Globals globals) { return env.defineVariable(functor, new ThrowConstructor(env,globals)); }
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchOptionalException(exp, cframe, env,globals);
		}
		public Flowable MatchOptionalException(Compound exp, Frame cframe, Environment env,Globals globals) {
			Flowable r;

			// An empty form still matches, with HasException FALSE and an empty Params segment.
			if (Compound.nil == exp) {
				// The flag is prepended with new Compound so that MatchHasException can read it as
				// the head and pass the untouched rest on to MatchParams.
				return MatchHasException(new Compound(Globals.FALSE, exp), cframe, env,globals);
			} else {
				r = MatchException(exp.car, cframe, env,globals);
				if (r != KStream.theEmptyStream) {
					// When the first element is an exception, both readings are kept. Example: (E
					// p q) gives Exc = E, HasException = TRUE, Params = (p q), interleaved with
					// HasException = FALSE, Params = (E p q), which starts from the frame without
					// Exc.
					return MatchHasException(new Compound(Globals.TRUE, exp.cdr), (Frame)r, env,globals).interleave((Forzable) MatchHasException(new Compound(Globals.FALSE, exp), cframe, env,globals));
				} else {
					// A first element that is not an RRescueException is treated as an ordinary
					// parameter.
					return MatchHasException(new Compound(Globals.FALSE, exp), cframe, env,globals);
				}
			}
		}
		public Flowable MatchException(Sexp exp, Frame cframe, Environment env,Globals globals) {
			// The exception-instance and exception-marker constructors register under
			// RRescueException, the type tested here.
			if (AMHelper.isType(ParserSymbols.RRescueException,exp, env, globals)) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Exc, exp));
			} else {
				return KStream.theEmptyStream;
			}

			return cframe;
		}
		public Flowable MatchHasException(Compound exp, Frame cframe, Environment env,Globals globals) {
			if (exp != Compound.nil)
				cframe = cframe.addBinding(new Binding(ParserSymbols.HasException, exp.car));
				else return KStream.theEmptyStream;
			exp = exp.cdr;
			return MatchParams(exp, exp, cframe, env,globals);
		}
		public Flowable MatchParams(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals) {
			
			cframe = cframe.addBinding(new Binding(ParserSymbols.Params, new SegmentAtom(exp, Compound.nil)));

			return cframe;
		}
		public ThrowConstructor(Environment e,Globals g): base(ParserSymbols.Throw) {
			env = e; globals = g;
			type = ParserSymbols.RStatement;
			e.defineVariable(ParserSymbols.RStatement, this);
		} // TypeConstructor constructor
	}
}
