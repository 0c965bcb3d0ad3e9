/*
 * Rewrites a matched graph annotation event form into a call on the environment's list function.
 * apply binds the Kind pattern from its arguments, then RegisterAnnotationsChange reads that
 * binding and tries two shape checks in turn. A bare ApplyEventDecl form yields a six-element
 * migration request, and a bare ApplyEventCall form yields a three-element call request. Any other
 * shape returns Compound.nil.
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
	public class CWUIControlsLib_CWGraph_AnnotationChange : ClosureAtom 
	{
		public CWUIControlsLib_CWGraph_AnnotationChange(Environment env) : base(env) {}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment patEnv = null;
			// RegisterAnnotationsChange reads Kind from the environment built here, so this match
			// must bind it.
			patEnv = MUtils.mmpat(GraphControlMappings2.Symbols2.Kind, args, env);
			return RegisterAnnotationsChange(patEnv, globals);
		}

		/// <summary>
		/// The declaration check runs before the call check, and the first one whose result is not
		/// KStream.theEmptyStream decides the output.
		/// </summary>
		public Flowable RegisterAnnotationsChange (Environment env, Globals globals)
		{Sexp cl = ((Sexp)(env.lookupVariable(GraphControlMappings2.Symbols2.Kind).getHead()));
			// frm starts as PairFrame.nil, and the checks hand back that same frame on success, so
			// nothing but it is adjoined to env.
			Flowable cf = null;PairFrame frm = PairFrame.nil;
// Failure is detected by reference comparison with KStream.theEmptyStream, not by null.
if(((cf = ParseAnnotationsHead(cl, frm, env, globals)) != KStream.theEmptyStream))
{env = env.adjoin(((Frame)(cf.getHead())));
// Passes six quoted elements, chained with crossCons onto Compound.nil, to whatever ListSymbol is
// bound to: DefaultEventMigrationFunNew, "AnnotationsChange", "object", the event args type name,
// the handler type name and EventCwGraphAnnotationChangeCorrection.
return env.lookupVariable(GraphControlMappings2.Symbols2.ListSymbol).apply(((Sexp)(new QuotedAtom(((Sexp)(GraphControlMappings2.Symbols2.DefaultEventMigrationFunNew)))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("AnnotationsChange"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("object"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("UpgradeHelpers.CWUIControls.CWGraph.AnnotationsChangeEventArgs"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("UpgradeHelpers.CWUIControls.CWGraph.AnnotationsChangeEventHandler"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(GraphControlMappings2.Symbols2.EventCwGraphAnnotationChangeCorrection)))))
	.crossCons(((Flowable)(Compound.nil)))))))), null, globals);}else{if(((cf = ParseAnnotationArgs(cl, frm, env, globals)) != KStream.theEmptyStream))
{env = env.adjoin(((Frame)(cf.getHead())));
// The call shape sends only three quoted elements: DefaultCallEventFun, the event name and
// CallCwGraphAnnotationChangeCorrection.
return env.lookupVariable(GraphControlMappings2.Symbols2.ListSymbol).apply(((Sexp)(new QuotedAtom(((Sexp)(GraphControlMappings2.Symbols2.DefaultCallEventFun)))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(new StringAtom("AnnotationsChange"))))))
	.crossCons(((Sexp)(new QuotedAtom(((Sexp)(GraphControlMappings2.Symbols2.CallCwGraphAnnotationChangeCorrection)))))
	.crossCons(((Flowable)(Compound.nil))))), null, globals);}else{
// Callers of apply get Compound.nil, not the empty stream, when Kind has neither shape.
return (Compound.nil);}}
		}
		/// <summary>
		/// WfeHelper returns null unless the functor is ApplyEventCall, and the cdr of what it
		/// returns goes on to the trailing-argument test.
		/// </summary>
		public Flowable ParseAnnotationArgs (Sexp cl, Frame frm, Environment env, Globals globals)
		{if(((cl = WfeHelper.wfeFunctorCheckExpression(cl, ((Sexp)(GraphControlMappings2.Symbols2.ApplyEventCall)))) != null))
{return (CheckAnnotationArgsEnd((((Compound)(cl)).cdr), frm, env, globals));}else{return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Accepts only an empty remainder: (ApplyEventCall) leaves Compound.nil and returns frm,
		/// while (ApplyEventCall x) yields KStream.theEmptyStream.
		/// </summary>
		public Flowable CheckAnnotationArgsEnd (Compound cl, Frame frm, Environment env, Globals globals)
		{if((cl == Compound.nil))
{return frm;}else{return KStream.theEmptyStream;}
		}
		/// <summary>
		/// The same test against ApplyEventDecl; RegisterAnnotationsChange tries this one first.
		/// </summary>
		public Flowable ParseAnnotationsHead (Sexp cl, Frame frm, Environment env, Globals globals)
		{if(((cl = WfeHelper.wfeFunctorCheckExpression(cl, ((Sexp)(GraphControlMappings2.Symbols2.ApplyEventDecl)))) != null))
{return (CheckAnnotationsHeadEnd((((Compound)(cl)).cdr), frm, env, globals));}else{return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Returns the given frame unchanged, so a match adds no bindings of its own.
		/// </summary>
		public Flowable CheckAnnotationsHeadEnd (Compound cl, Frame frm, Environment env, Globals globals)
		{if((cl == Compound.nil))
{return frm;}else{return KStream.theEmptyStream;}
		}
	}
}
