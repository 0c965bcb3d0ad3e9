/*
 * Builds a matchable constant-expression type and its two methods.
 * ConstantExpressionConstructor.match splits a form into its first element, bound to BareX, and a
 * segment of the rest, bound to IsType. execbody installs closure 0 as ExpressionType and closure
 * 1 as ResTo. When either method is called with no arguments, its body runs by looking up those
 * names and other functions in the closure's environment.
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
	public class ConstantExpressionClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the body that apply runs: 0 for ExpressionType and 1 for ResTo, as assigned in
		/// execbody.
		/// </summary>
		public int closureid = 0;
		public ConstantExpressionClosure(int cid, Environment env,Globals globals): base(env) {	closureid = cid;		}
		/// <summary>
		/// With an empty argument list, the chosen body runs in env adjoined with the frame from
		/// PairFrame.nil. A non-empty list instead sets rargs to the empty stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable rargs = null;
			switch (closureid) {
				case 1:
					if (args == Compound.nil) {
						rargs = PairFrame.nil;
						result = ResToBody((env.adjoin(rargs.getHead() as Frame)), globals);
					} else {
						rargs = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil) {
						rargs = PairFrame.nil;
						result = ExpressionTypeBody((env.adjoin(rargs.getHead() as Frame)), globals);
					} else {
						rargs = KStream.theEmptyStream;
					}
					break;
			}
			// For a non-empty argument list, the call operator yields the empty stream, other
			// symbols are returned unchanged and anything else throws. An id other than 0 or 1
			// leaves rargs null, so null is returned.
			if (rargs == KStream.theEmptyStream)
				if (exp == ParserSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			return result;
		} // apply()
		public override ClosureAtom getcopy(Environment env) { return new ConstantExpressionClosure(closureid,env,null); }
		public Flowable ResToBody(Environment env, Globals globals) {
			return env.lookupVariable(ParserSymbols.ConstantExpressionTarget).apply(env.lookupVariable(ParserSymbols.BareX).crossCons(Compound.nil), null, globals);
		}
		public Flowable ExpressionTypeBody(Environment env, Globals globals) {
			// A FALSE head from applying IsEmptySegment to IsType selects SegmentFirst applied to
			// IsType. Any other head selects BooleanLiteral called with no arguments.
			return (env.lookupVariable(ParserSymbols.IsEmptySegment).apply(env.lookupVariable(ParserSymbols.IsType).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE? env.lookupVariable(ParserSymbols.SegmentFirst).apply(env.lookupVariable(ParserSymbols.IsType).crossCons(Compound.nil), null, globals): env.lookupVariable(ParserSymbols.BooleanLiteral).apply(Compound.nil, null, globals));
		}
	} // ClosureAtom
	[Serializable()]
	public class ConstantExpressionConstructor : TypeConstructor
	{
		// Execute the constructor body: method definitions
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ParserSymbols.ExpressionType, new ConstantExpressionClosure(0, env,globals));
				env.defineMethod(ParserSymbols.ResTo, new ConstantExpressionClosure(1, env,globals));
			} // if... not initialized
		} // execbody
		public static Flowable Define(SymbolAtom functor, Environment env,Globals globals) { return env.defineVariable(functor, new ConstantExpressionConstructor(env,globals)); }
		/// <summary>
		/// Example: (a b c) binds BareX = a and IsType = segment (b c). (a) gives an empty IsType
		/// segment. An empty form yields the empty stream, meaning no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				cframe = cframe.addBinding(new Binding(ParserSymbols.BareX, exp.car));
				else return KStream.theEmptyStream;
			exp = exp.cdr;
			return MatchIsType(exp, exp, cframe, env,globals);
		}
		public Flowable MatchIsType(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals) {
			
			cframe = cframe.addBinding(new Binding(ParserSymbols.IsType, new SegmentAtom(exp, Compound.nil)));

			return cframe;
		}
		public ConstantExpressionConstructor(Environment e,Globals g): base(ParserSymbols.ConstantExpression) {
			env = e; globals = g;
			type = ParserSymbols.RSpecialStructure;
			e.defineVariable(ParserSymbols.RSpecialStructure, this);
		} // TypeConstructor constructor
	}
}
