/*
 * Implements a closure whose behaviour is chosen by an integer id, with four ids, each pairing an
 * argument matcher with a body. apply runs the matcher on the argument list. A matcher returns a
 * Frame of bindings, or KStream.theEmptyStream when the arguments do not fit. On a match the body
 * runs in the closure's environment extended by that frame. For ids 3 and 2, when exp is
 * SymbolCatalog.EndMarker, the body runs instead through flatmap, which calls back into call with
 * label 1 or 0. Bodies read the bound symbols back with lookupVariable and apply other looked-up
 * values to lists built with crossCons or crossAppend.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	[Serializable] public class RelationClosure:ClosureAtom
	{
/// <summary>
/// Picks the matcher and body pair in apply; getcopy passes it on, so a copy behaves the same.
/// </summary>
public int closureid = 0;
public RelationClosure (int cid, Environment env, Globals globals): base(env)
{
 closureid = cid;
}
public override Flowable apply (Compound args, Flowable exp, Globals globals)
{
	Flowable result = null;
	Flowable pttrn = null;
	switch (closureid) 
	{	
		case 3:
			pttrn = this.CollectArguments (args, env, globals); 
			if (!(pttrn == KStream.theEmptyStream)) 
			{
				if (!(exp == (Sexp)SymbolCatalog.EndMarker)) 
				{
					result = this.ApplyRestOfArgs (env.adjoin(((Frame)pttrn.getHead())), globals);
				}
				else 
				{
					// Label 1 makes call run ApplyRestOfArgs for each frame flatmap hands over;
					// globals travels in the state array.
					result = pttrn.flatmap(new GenericInternalFunction (this, 1, new object [] {globals}));
				}
			}
			break;
		case 2:
			pttrn = this.BindFirstArgument (args, env, globals); 
			if (!(pttrn == KStream.theEmptyStream)) 
			{
				if (!(exp == (Sexp)SymbolCatalog.EndMarker)) 
				{
					result = this.EvaluateOrCons (env.adjoin(((Frame)pttrn.getHead())), globals);
				}
				else 
				{
					result = pttrn.flatmap(new GenericInternalFunction (this, 0, new object [] {globals}));
				}
			}
			break;
		case 1:
			pttrn = this.MatchTwoArguments (args, env, globals); 
			if (!(pttrn == KStream.theEmptyStream)) 
			{
				result = this.ReturnTrue (env.adjoin(((Frame)pttrn.getHead())), globals);
			}
			break;
		case 0:
			pttrn = this.MatchPairBindings (args, env, globals); 
			if (!(pttrn == KStream.theEmptyStream)) 
			{
				result = this.DefineAndCheckSolutions (env.adjoin(((Frame)pttrn.getHead())), globals);
			}
			break;
		default: break;
	}
	// When matching fails, an EndMarker exp gives an empty stream, a SymbolAtom exp is returned as
	// it is, and any other exp raises OutOfTheLanguageException.
	if (pttrn == KStream.theEmptyStream) 
	{
		if (exp == (Sexp)SymbolCatalog.EndMarker) 
		{
			result = KStream.theEmptyStream;
		}
		else 
		{
			if (exp is SymbolAtom) 
			{
				result = exp;
			}
			else 
			{
				throw new OutOfTheLanguageException (exp);
			}
		}
	}
	return result;
}
public override Flowable call (int label, object[] state, Sexp arg)
{
	Flowable result = null;
	switch (label) 
	{
		case 1:
			// The extended environment is stored in the static InternalFunction.addjoinresult
			// before the body runs in it, so that field holds the latest one.
			InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
			result = this.ApplyRestOfArgs (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 0:
			InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
			result = this.EvaluateOrCons (InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		default: break;
	}
	return result;
}
public override ClosureAtom getcopy (Environment env)
{
	// The copy keeps this closure's id but lives in the given environment.
	return new RelationClosure (this.closureid, env, null);
}
/// <summary>
/// Never fails: the whole argument list is bound to m49754 as a SegmentAtom.
/// </summary>
public Flowable CollectArguments (Compound exp, Environment env, Globals globals)
{
	Frame cframe =PairFrame.nil;
	return (this.BindSegmentArgs (exp, exp, cframe, env, globals));
}
public Flowable BindSegmentArgs (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
	cframe = cframe.addBinding (new Binding (SymbolCatalog.m49754, new SegmentAtom (exp, Compound.nil)));
	return cframe;
}
/// <summary>
/// Applies the value of m54068 to the arguments held in m49754, spliced onto nil by crossAppend.
/// </summary>
public Flowable ApplyRestOfArgs (Environment env, Globals globals)
{
	return env.lookupVariable (SymbolCatalog.m54068).apply(env.lookupVariable (SymbolCatalog.m49754).crossAppend((Compound)Compound.nil), null, globals);
}
/// <summary>
/// Succeeds only for exactly two arguments whose second is a non-empty SegmentAtom. For (f, [a b
/// c]) it binds m50694 to f, m51906 to a, and m49754 to a segment over (b c).
/// </summary>
public Flowable BindFirstArgument (Compound exp, Environment env, Globals globals)
{
	Frame cframe =PairFrame.nil;
	Boolean c1;
	c1 = (object)exp == (object)Compound.nil;
	if (!(c1)) 
	{
		cframe = cframe.addBinding (new Binding (SymbolCatalog.m50694, exp.car));
		exp = exp.cdr;
	}
	else 
	{
		return KStream.theEmptyStream;
	}
	// Fails when nothing follows the first argument or when more than one thing does.
	c1 = (object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil);
	if (!(c1)) 
	{
		return(this.BindSegmentFromSexp (exp.car, cframe, env, globals)
);
	}
	else 
	{
		return KStream.theEmptyStream;
	}
}
public Flowable BindSegmentFromSexp (Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (exp is SegmentAtom) 
	{
		return(this.BindHeadAndRest (((SegmentAtom)exp).segmentValue(), cframe, env, globals)
);
	}
	else 
	{
		return KStream.theEmptyStream;
	}
}
/// <summary>
/// An empty segment fails here, so m51906 is bound only when the segment has a first element.
/// </summary>
public Flowable BindHeadAndRest (Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (!(exp == (Sexp)Compound.nil)) 
	{
		cframe = cframe.addBinding (new Binding (SymbolCatalog.m51906, exp.car));
		exp = exp.cdr;
	}
	else 
	{
		return KStream.theEmptyStream;
	}
	return (this.BindRemainingSegment (exp, exp, cframe, env, globals)
);
}
public Flowable BindRemainingSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
	cframe = cframe.addBinding (new Binding (SymbolCatalog.m49754, new SegmentAtom (exp, Compound.nil)));
	return cframe;
}
/// <summary>
/// Applies m50694 to the one-element list (m51906). A FALSE head gives FALSE; otherwise z154051 is
/// applied to (m50694, m49754), and that call handles the remaining segment.
/// </summary>
public Flowable EvaluateOrCons (Environment env, Globals globals)
{
	return (env.lookupVariable (SymbolCatalog.m50694).apply(env.lookupVariable (SymbolCatalog.m51906).crossCons((Compound)Compound.nil), null, globals).getHead() == (Sexp)Globals.FALSE) ? Globals.FALSE : (env.lookupVariable (SymbolCatalog.z154051).apply(env.lookupVariable (SymbolCatalog.m50694).crossCons(env.lookupVariable (SymbolCatalog.m49754).crossCons((Compound)Compound.nil)), null, globals)
);
}
/// <summary>
/// Matches only (f, []), that is, two arguments with an empty SegmentAtom second. It binds f to
/// m50694, and ReturnTrue then yields TRUE.
/// </summary>
public Flowable MatchTwoArguments (Compound exp, Environment env, Globals globals)
{
	Frame cframe =PairFrame.nil;
	Boolean c1;
	c1 = !(exp.Length () == 2);
	if (!(c1)) 
	{
		cframe = cframe.addBinding (new Binding (SymbolCatalog.m50694, exp.car));
		exp = exp.cdr;
		c1 = exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty();
		if (!(c1)) 
		{
			return KStream.theEmptyStream;
		}
		else 
		{
			exp = exp.cdr;
		}
		return cframe;
	}
	else 
	{
		return KStream.theEmptyStream;
	}
}
public Flowable ReturnTrue (Environment env, Globals globals)
{
	return Globals.TRUE;
}
/// <summary>
/// Binds z149745 and m54052 to the first and second of exactly two arguments; any other count
/// fails.
/// </summary>
public Flowable MatchPairBindings (Compound exp, Environment env, Globals globals)
{
	Frame cframe =PairFrame.nil;
	if (exp.Length () == 2) 
	{
		cframe = cframe.addBinding (new Binding (SymbolCatalog.z149745, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding (new Binding (SymbolCatalog.m54052, exp.car));
		exp = exp.cdr;
		return cframe;
	}
	else 
	{
		return KStream.theEmptyStream;
	}
}
public Flowable DefineAndCheckSolutions (Environment env, Globals globals)
{
	// Defines z154049 in env as z151869 applied to the one-element list (z149745); the next two
	// lines read it back.
	env.defineVariable (SymbolCatalog.z154049, env.lookupVariable (SymbolCatalog.z151869).apply(env.lookupVariable (SymbolCatalog.z149745).crossCons((Compound)Compound.nil), null, globals)).forceAllSolutions();
	// The inner test inverts z150187's answer. A non-FALSE head gives FALSE, so m54050 is FALSE
	// and z154051 is not called; a FALSE head leads to z154051 applied to (m54052, z154049).
	env.defineVariable (SymbolCatalog.m54050, (((env.lookupVariable (SymbolCatalog.z150187).apply(env.lookupVariable (SymbolCatalog.z154049).crossCons((Compound)Compound.nil), null, globals).getHead() != (Sexp)Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead() == (Sexp)Globals.FALSE) ? Globals.FALSE : (env.lookupVariable (SymbolCatalog.z154051).apply(env.lookupVariable (SymbolCatalog.m54052).crossCons(env.lookupVariable (SymbolCatalog.z154049).crossCons((Compound)Compound.nil)), null, globals)
)).forceAllSolutions();
	// A FALSE head in m54050 gives Compound.nil; otherwise the value held in z154049 is returned.
	return (env.lookupVariable (SymbolCatalog.m54050).getHead() == (Sexp)Globals.FALSE) ? Compound.nil : env.lookupVariable (SymbolCatalog.z154049);
}
}
}
