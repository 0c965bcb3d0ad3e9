/*
 * Implements four closures, chosen by closureid. Each checks its argument list against a fixed
 * shape, binds the matched parts in a Frame, and runs a body in the closure environment adjoined
 * with that frame. Closure 3 matches a dot access on an indexed call and rebuilds it around a new
 * index. Closure 2 reports an unexpected index reference. Closure 1 tests whether a name has more
 * than one bridge segment for the original file. Closure 0 builds a reference keyword. Every
 * matcher returns either a Frame or the empty stream, and the call match fans out through flatmap
 * into the labels handled by call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
[Serializable()]
public class StringPredicates : ClosureAtom
{
	/// <summary>
	/// Accepts only a one-element argument list and matches that element as a whole dot expression,
	/// starting from an empty frame. For example, ((Dot (Call s (ParamList i)) f)) yields a frame
	/// binding StructRef to s, IndexRef to i and FieldRef to f.
	/// </summary>
	public Flowable MatchIndexedFieldAccess(Compound exp, Environment env, Globals globals)
	{
		return (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)) ? KStream.theEmptyStream : MatchDotExpression(exp.car, PairFrame.nil, env, globals);
	}

	public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression returns null when the functor is not DotMarker, so a null here
		// means no match.
		if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker)) != null)
			return MatchDotArguments(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

	public Flowable MatchDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The first dot argument must be a call expression. An empty argument list fails at once.
		if (!object.ReferenceEquals(exp, Compound.nil)) {
			// The call match may yield several frames, so each is passed to BindFieldRef via call
			// label 0, with the remaining dot arguments carried in the state array.
			Flowable calls = MatchCallExpression(exp.car, cframe, env, globals);
			return calls.flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
		}
		else
			return KStream.theEmptyStream;
	}

	/// <summary>
	/// Succeeds only when exactly one argument remains. It binds that argument to FieldRef and
	/// returns the extended frame, which is itself a Flowable.
	/// </summary>
	public Flowable BindFieldRef(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FieldRef, exp.car));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}

	public Flowable MatchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Same null-means-no-match check as the dot matcher, here for CallMarker.
		if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker)) != null)
			return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

	public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!object.ReferenceEquals(exp, Compound.nil))
		{
			// The first call argument is bound to StructRef before the rest is checked, so the
			// frame already holds it when the parameter list is matched.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.StructRef, exp.car));
			exp = exp.cdr;
		}
		else
			return KStream.theEmptyStream;
		// Exactly one more argument, the parameter list, must follow.
		if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			return MatchParamList(exp.car, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

	public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker)) != null)
			return BindIndexRef(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}

	/// <summary>
	/// The parameter list must hold exactly one element, which becomes IndexRef.
	/// </summary>
	public Flowable BindIndexRef(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexRef, exp.car));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}

	public Flowable RewriteIndexedFieldAccess(Environment env, Globals globals)
	{
		// The one-element list holding IndexKey is built once and cached in a shared static slot,
		// so later rewrites reuse the same Compound.
		Compound indexKey = SharedFilesBridgeStrings.CachedCompoundE;
		if ((object)indexKey == null)
		{
			indexKey = new Compound((Sexp)SharedFilesBridgeStrings.IndexKey, Compound.nil);
			SharedFilesBridgeStrings.CachedCompoundE = indexKey;
		}
		((Sexp)env.defineVariable(SymbolCatalog.NewIndex, env.lookupVariable(SymbolCatalog.PretranslatedExpMarker).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(indexKey, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
		// NewIndex has just been defined as PretranslatedExpMarker applied to the IdKeyword form
		// of IndexKey and an IntegerMarker result. This returns (Dot (Call StructRef (ParamList
		// NewIndex)) FieldRef), so NewIndex takes the place of the matched index.
		return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.StructRef).crossCons(env.lookupVariable(SymbolCatalog.ParamListMarker).apply(env.lookupVariable(SymbolCatalog.NewIndex).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.FieldRef).crossCons(Compound.nil)), null, globals);
	}

	/// <summary>
	/// Binds the single argument to Ref. Any other argument count gives the empty stream.
	/// </summary>
	public Flowable MatchRef(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Ref, exp.car));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}

	public Flowable ReportUnexpectedIndexReference(Environment env, Globals globals)
	{
		// Prints the error text followed by the offending reference, then returns the reference
		// unchanged.
		env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((Sexp)SharedFilesBridgeStrings.ErrorUnexpectedIndexReference).crossCons(env.lookupVariable(SymbolCatalog.Ref).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.Ref);
	}

	/// <summary>
	/// Binds the single argument to IdName for the segment check below.
	/// </summary>
	public Flowable MatchIdName(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, exp.car));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}

	public Flowable HasSharedFilesBridgeSegments(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.HashData, env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.OriginalFileName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SharedFilesBridgeData).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
		// HashData is looked up under the pair of IdName and OriginalFileName. If IsEqual reports
		// it differs from nil, the result is whether its SegmentLength is greater than OneInteger.
		// Otherwise the result is FALSE.
		return object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.HashData).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Greater).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.HashData).crossCons(Compound.nil), null, globals).crossCons(((Sexp)SharedFilesBridgeStrings.OneInteger).crossCons(Compound.nil)), null, globals) : Globals.FALSE;
	}

	public Flowable BuildSharedFilesBridgeRef(Environment env, Globals globals)
	{
		// Takes no bindings and returns IdKeyword applied to SharedFilesBridgeRefName.
		return env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.SharedFilesBridgeRefName).crossCons(Compound.nil), null, globals);
	}

	/// <summary>
	/// Continuation entry point for GenericInternalFunction. The label says which step to resume,
	/// and state holds the values captured when the continuation was made.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
		case 1:
		{
			// Used by closure 3 when it fans out over every call-match frame. The adjoined
			// environment is kept in a shared static field before the rewrite runs in it.
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = RewriteIndexedFieldAccess(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		}
		
		case 0:
		{
			// Resumes the dot match for one frame produced by the call match.
			result = BindFieldRef((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		}
		
		}
		return result;
	}

	/// <summary>
	/// Selects which of the four closure bodies apply runs.
	/// </summary>
	public int closureid;

	public StringPredicates(int cid, Environment env, Globals globals)
		: base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Runs the body selected by closureid. If the arguments do not match, the fallback at the end
	/// decides the result.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable match = null;
		bool check;
		switch (closureid)
		{
		case 3:
		{
			match = MatchIndexedFieldAccess(args, env, globals);
			check = object.ReferenceEquals(match, KStream.theEmptyStream);
			if (!check)
			{
				// When exp is CallXOperator, every matching frame is rewritten. Otherwise only the
				// head frame is used.
				check = object.ReferenceEquals(exp, SymbolCatalog.CallXOperator);
				if (!check)
				{
					result = RewriteIndexedFieldAccess(env.adjoin((Frame)match.getHead()), globals);
				}
				else
				{
					result = match.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
				}
			}
			break;
		}
		
		case 2:
		{
			match = MatchRef(args, env, globals);
			check = object.ReferenceEquals(match, KStream.theEmptyStream);
			if (!check)
			{
				result = ReportUnexpectedIndexReference(env.adjoin((Frame)match.getHead()), globals);
			}
			break;
		}
		
		case 1:
		{
			match = MatchIdName(args, env, globals);
			check = object.ReferenceEquals(match, KStream.theEmptyStream);
			if (!check)
			{
				result = HasSharedFilesBridgeSegments(env.adjoin((Frame)match.getHead()), globals);
			}
			break;
		}
		
		case 0:
		{
			// Closure 0 matches only an empty argument list. Any argument makes it fail.
			check = !object.ReferenceEquals(args, Compound.nil);
			if (!check)
			{
				match = PairFrame.nil;
				result = BuildSharedFilesBridgeRef(env.adjoin((Frame)match.getHead()), globals);
			}
			else
			{
				match = KStream.theEmptyStream;
			}
			break;
		}
		
		}
		// Fallback for a failed match. With CallXOperator the result is the empty stream. A
		// SymbolAtom exp is returned as it is. Any other exp throws OutOfTheLanguageException.
		check = !object.ReferenceEquals(match, KStream.theEmptyStream);
		if (!check)
		{
			check = !object.ReferenceEquals(exp, SymbolCatalog.CallXOperator);
			if (!check)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				check = !(exp is SymbolAtom);
				if (!check)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Copies keep the same closureid but close over the given environment. The globals argument is
	/// not stored by the constructor.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new StringPredicates(closureid, env, null);
	}
}
}
