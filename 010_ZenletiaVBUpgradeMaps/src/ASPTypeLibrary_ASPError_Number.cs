/*
 * Rewrites a two-part member access into a member call. matchPattern checks the functor,
 * bindArguments binds target and member, and matchRule then builds the call from the translated
 * target and a fixed name. A non-matching expression gives Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;			

using Key = Zenletia.VBUpgrade.Maps.xxxx;
using Literals = Zenletia.VBUpgrade.Maps.xxxxx;
namespace Zenletia.VBUpgrade.Maps
{	
	[Serializable()]
	public class ASPTypeLibrary_ASPError_Number : ClosureAtom
	{
		public ASPTypeLibrary_ASPError_Number(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			newenv = MUtils.mmpat(Key.Args, args, env);
			return matchRule(newenv, globals);
		}
		public Flowable matchRule(Environment env, Globals globals)
		{
		Sexp exp = env.lookupVariable(Key.Args).getHead();
		Flowable mmbody = null;
	Frame mmframe = PairFrame.nil;
// A match returns a frame; no match returns the empty stream.
if (!(((mmbody = matchPattern(exp, mmframe, env, globals))) == (KStream.theEmptyStream)))
									{
									env = env.adjoin((Frame)mmbody.getHead());
					Flowable mmresult = null;
					Flowable s1248 = env.lookupVariable(Key.MemberCall);
					Flowable s1249 = env.lookupVariable(Key.Translate).apply(env.lookupVariable(Key.Target).crossCons((Flowable)(Compound.nil)), null, globals);
					Flowable s1250 = env.lookupVariable(Key.MakeName);
					// The argument list for MakeName is built on first use and stored in
					// Literals.NumberArgs, so later calls reuse it.
					Compound s1251 = (((object)Literals.NumberArgs) != null ? (Compound)Literals.NumberArgs : Literals.NumberArgs = new Compound((Sexp)Literals.NumberName, Compound.nil));
					// The result is MemberCall(Translate(Target), MakeName(NumberName)); the bound
					// Member is not read here, so the member name always comes from
					// Literals.NumberName.
					mmresult = s1248.apply(s1249.crossCons(s1250.apply(s1251, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
					return mmresult;}else{
									mmbody = PairFrame.nil;
		return Compound.nil;}
		}
		public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
					{
					// The check returns null unless exp is a MemberAccess expression; its cdr
					// holds the operands.
					if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Key.MemberAccess)) != null)
						return bindArguments(((Compound)exp).cdr, cframe, env, globals);
					return KStream.theEmptyStream;
					}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
					{
					// Exactly two operands are required: a list (t m) binds Target=t and Member=m,
					// while (t m x) or (t) returns the empty stream.
					if (exp.Length() == 2){
						cframe = cframe.addBinding(new Binding(Key.Target, exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(Key.Member, exp.car));
						exp = exp.cdr;
						return cframe;}
					return KStream.theEmptyStream;
					}
	}
}
