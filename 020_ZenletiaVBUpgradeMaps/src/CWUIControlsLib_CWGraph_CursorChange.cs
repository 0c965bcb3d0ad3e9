/*
 * Rewrites a matched graph cursor event form into a call on the environment's list function. apply
 * binds Kind, and RegisterCursorChange tests that value first for a bare ApplyEventDecl form
 * through ParseCursorArgs, then for a bare ApplyEventCall form through ParseCursorHead. The first
 * match yields a six-element migration request and the second a three-element call request. Any
 * other shape gives Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using System.Runtime.Serialization.Formatters.Binary;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class CWUIControlsLib_CWGraph_CursorChange : ClosureAtom 
	{
		public CWUIControlsLib_CWGraph_CursorChange(Environment env) : base(env) {}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment patEnv = null;
			// The environment returned here is the one RegisterCursorChange reads Kind from.
			patEnv = MUtils.mmpat(GraphControlMappings2.Symbols2.Kind, args, env);
			return RegisterCursorChange(patEnv, globals);
		}

		/// <summary>
		/// The two checks run in a fixed order, and only the first non-empty result is used.
		/// </summary>
		public Flowable RegisterCursorChange (Environment env, Globals globals)
		{Sexp cl = ((Sexp)(env.lookupVariable(GraphControlMappings2.Symbols2.Kind).getHead()));
			// PairFrame.nil is the only frame the checks can return, since they pass frm through
			// untouched.
			Flowable cf = null;PairFrame frm = PairFrame.nil;
// ParseCursorArgs tests for ApplyEventDecl, so the declaration shape is tried before the call
// shape.
if(((cf = ParseCursorArgs(cl, frm, env, globals)) != KStream.theEmptyStream))
{env = env.adjoin(((Frame)(cf.getHead())));
// Six quoted elements go to the ListSymbol binding: DefaultEventMigrationFunNew, "CursorChange",
// "object", the event args and handler type names, and EventCwGraphCursorChangedCorrection.
return env.lookupVariable(GraphControlMappings2.Symbols2.ListSymbol).apply(((Sexp)(new QuotedAtom(((Sexp)(GraphControlMappings2.Symbols2.DefaultEventMigrationFunNew)))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("CursorChange"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("object"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("UpgradeHelpers.CWUIControls.CWGraph.CursorChangeEventArgs"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("UpgradeHelpers.CWUIControls.CWGraph.CursorChangeEventHandler"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(GraphControlMappings2.Symbols2.EventCwGraphCursorChangedCorrection)))))
	.crossCons(((Flowable)(Compound.nil)))))))), null, globals);}else{if(((cf = ParseCursorHead(cl, frm, env, globals)) != KStream.theEmptyStream))
{env = env.adjoin(((Frame)(cf.getHead())));
// The call shape sends three quoted elements: DefaultCallEventFun, the event name and
// CallCwGraphCursorChangeCorrection.
return env.lookupVariable(GraphControlMappings2.Symbols2.ListSymbol).apply(((Sexp)(new QuotedAtom(((Sexp)(GraphControlMappings2.Symbols2.DefaultCallEventFun)))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("CursorChange"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(GraphControlMappings2.Symbols2.CallCwGraphCursorChangeCorrection)))))
	.crossCons(((Flowable)(Compound.nil))))), null, globals);}else{
// Compound.nil signals that Kind matched neither shape.
return (Compound.nil);}}
		}
		/// <summary>
		/// Tests for ApplyEventCall, not ApplyEventDecl, and passes the cdr of WfeHelper's result
		/// on when it is not null.
		/// </summary>
		public Flowable ParseCursorHead (Sexp cl, Frame frm, Environment env, Globals globals)
		{if(((cl = WfeHelper.wfeFunctorCheckExpression(cl, ((Sexp)(GraphControlMappings2.Symbols2.ApplyEventCall)))) != null))
{return (CheckCursorHeadEnd((((Compound)(cl)).cdr), frm, env, globals));}else{return KStream.theEmptyStream;}
		}
		/// <summary>
		/// (ApplyEventCall) passes with frm returned, while (ApplyEventCall x) leaves a non-empty
		/// remainder and fails with KStream.theEmptyStream.
		/// </summary>
		public Flowable CheckCursorHeadEnd (Compound cl, Frame frm, Environment env, Globals globals)
		{if((cl == Compound.nil))
{return frm;}else{return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Tests for ApplyEventDecl; this is the check RegisterCursorChange runs first.
		/// </summary>
		public Flowable ParseCursorArgs (Sexp cl, Frame frm, Environment env, Globals globals)
		{if(((cl = WfeHelper.wfeFunctorCheckExpression(cl, ((Sexp)(GraphControlMappings2.Symbols2.ApplyEventDecl)))) != null))
{return (CheckCursorArgsEnd((((Compound)(cl)).cdr), frm, env, globals));}else{return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Succeeds only on an empty remainder, returning frm with no new bindings.
		/// </summary>
		public Flowable CheckCursorArgsEnd (Compound cl, Frame frm, Environment env, Globals globals)
		{if((cl == Compound.nil))
{return frm;}else{return KStream.theEmptyStream;}
		}
	}
}
