/*
 * Rewrites the head of its argument list: it binds that expression, records a file note, runs an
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
	public class ASPTypeLibrary_ASPError_File : ClosureAtom
	{
		public ASPTypeLibrary_ASPError_File(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			// Binds the whole argument list under Key.Args in a new environment built from the
			// closure's own one.
			newenv = MUtils.mmpat(Key.Args, args, env);
			return matchRule(newenv, globals);
		}
		public Flowable matchRule(Environment env, Globals globals)
		{
		Sexp exp = env.lookupVariable(Key.Args).getHead();
		Flowable mmbody = null;
	Frame mmframe = PairFrame.nil;
// An empty stream means no match and the rule returns Compound.nil; otherwise the frame is
// adjoined so rewrite can read Key.Expr.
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
		// forceAllSolutions runs the note and the action now, before translating; their results
		// are discarded.
		env.lookupVariable(Key.AddNote).apply((env.lookupVariable(Key.NoteKind).crossCons(((Sexp)Literals.FileNote).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		MUtils.the_sexecuting(Key.ActionName, env.lookupVariable(Key.Action)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
		// Replacement is called with no arguments; its result follows the original expression in
		// the Translate call.
		return env.lookupVariable(Key.Translate).apply(env.lookupVariable(Key.Expr).crossCons(env.lookupVariable(Key.Replacement).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}
		public Flowable bindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
					{
					// No shape check is made here, so any expression is bound.
					cframe = cframe.addBinding(new Binding(Key.Expr, expr));
					return cframe;
					}
	}
}
