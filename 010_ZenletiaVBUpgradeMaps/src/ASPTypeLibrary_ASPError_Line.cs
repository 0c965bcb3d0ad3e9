/*
 * Rewrites the head of its argument list: it binds that expression, records a line note, runs an
 * action, then returns the expression translated together with a replacement. apply, matchRule and
 * rewrite run in that order and pass state only through the environment each one extends.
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
	public class ASPTypeLibrary_ASPError_Line : ClosureAtom
	{
		public ASPTypeLibrary_ASPError_Line(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			// Binds the call's argument list under Key.Args in a new environment derived from the
			// closure's environment.
			newenv = MUtils.mmpat(Key.Args, args, env);
			return matchRule(newenv, globals);
		}
		public Flowable matchRule(Environment env, Globals globals)
		{
		Sexp exp = env.lookupVariable(Key.Args).getHead();
		Flowable mmbody = null;
	Frame mmframe = PairFrame.nil;
// A result equal to the empty stream yields Compound.nil; otherwise the bound frame is adjoined
// before rewriting.
if (!(((mmbody = bindExpression(exp, PairFrame.nil, env, globals))) == (KStream.theEmptyStream)))
									{
									env = env.adjoin((Frame)mmbody.getHead());
									return rewrite(env, globals);
									}else{
									mmbody = PairFrame.nil;
		return Compound.nil;}
		}
		public Flowable rewrite(Environment env, Globals globals)
		{
		// The note is added and the action executed, each forced so their effects happen before
		// translation.
		env.lookupVariable(Key.AddNote).apply((env.lookupVariable(Key.NoteKind).crossCons(((Sexp)Literals.LineNote).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		MUtils.the_sexecuting(Key.ActionName, env.lookupVariable(Key.Action)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
		// The result is Translate applied to the bound expression and the zero-argument
		// Replacement result.
		return env.lookupVariable(Key.Translate).apply(env.lookupVariable(Key.Expr).crossCons(env.lookupVariable(Key.Replacement).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}
		public Flowable bindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
					{
					// Any expression is accepted and bound as Key.Expr.
					cframe = cframe.addBinding(new Binding(Key.Expr, expr));
					return cframe;
					}
	}
}
