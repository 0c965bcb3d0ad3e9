/*
 * Matches a dot expression whose first argument is a value-in-array form or a call form and whose
 * one remaining argument is an id-amp form, producing a stream of binding frames. smatch starts
 * from the empty frame, and each Match method returns the empty stream, a single frame with added
 * bindings, or a stream chained with flatmap or interleave. Each chained step is a numbered label
 * run by call(), with its saved arguments packed into an object array. Frames gain ArrayRef,
 * Indexes, StructExpr and FieldName bindings, and two checks apply predicates looked up in the
 * environment (IsStruct, IsArrayTypeId) to values already bound.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	/// <summary>
	/// Each label passed to GenericInternalFunction or GenericPromise in this class must have a
	/// case in call() that reads the state array in the same order the array was built, otherwise
	/// the casts there fail or pick the wrong value.
	/// </summary>
	[Serializable()]
	public class CutPredicates : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result is the expression itself, headed by DotMarker, so the cast to
			// Compound holds and its cdr is the argument list; null means another functor and
			// gives no matches.
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker))!=null)
			{
				return MatchDotArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Example: for Dot(ValInArray(a, i), IdAmp(f)), the first argument yields a frame
				// with ArrayRef=a, Indexes=(i) and StructExpr=ValInArray(a, i); label 5 keeps it
				// only if IsStruct accepts that StructExpr; label 6 then matches (IdAmp(f))
				// against that frame, adding FieldName=f. An empty argument list yields no
				// matches.
				return MatchStructExpr(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// True only for a list of exactly one element: (x) passes, while nil and (x y) both
			// give the empty stream, so Dot with a third argument never matches.
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchIdAmp(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdAmp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker))!=null)
			{
				return MatchIdAmpArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdAmpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same exactly-one-element rule: IdAmp(f) binds FieldName to f, while IdAmp() and
			// IdAmp(f, g) fail.
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FieldName, exp.car));
	// The extended frame is itself the single result, so callers can flatmap over it like any
	// other stream.
	return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestIsStruct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reads StructExpr through env, so env must already have the frame from BindStructExpr
			// adjoined, as label 5 does; the value is passed as the only argument, consed onto
			// nil.
			return env.lookupVariable(SymbolCatalog.IsStruct).apply(env.lookupVariable(SymbolCatalog.StructExpr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAndBindStructExpr(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndBindStructExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_0001 = null;
			temp_0001=MatchArrayAccess(exp, cframe, env, globals);
			// Label 3 runs BindStructExpr for each frame the inner match yields, so StructExpr
			// holds the whole first argument (for example the complete ValInArray(a, i) form), not
			// just the array reference.
			return temp_0001.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp, env, globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructExpr, exp));
	return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the incoming frame for the call alternative, so that branch starts without the
			// ArrayRef and Indexes bindings the value-in-array branch may add.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_0001 = cframe;
	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_0002 = null;
			temp_0002=MatchValInArray(exp, cframe, env, globals);
			// Both alternatives are tried: value-in-array results come from the first stream, and
			// the call alternative is wrapped in a promise with label 2, whose results interleave
			// merges with the first.
			return temp_0002.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, temp_0001, env, globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCall(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker))!=null)
			{
				return MatchCallArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// MatchArrayRef yields one frame or the empty stream; FilterArrayTypeId keeps it
				// only if IsArrayTypeId accepts the bound ArrayRef, and label 1 then requires the
				// remaining arguments to be exactly one ParamList form.
				return FilterArrayTypeId(MatchArrayRef(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchParamList(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker))!=null)
			{
				return MatchParamListArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The whole parameter list becomes the Indexes binding, so Call(a, ParamList(i, j))
			// binds Indexes over (i j) and an empty ParamList() still matches.
			return BindParamListIndexes(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamListIndexes(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Indexes, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterArrayTypeId(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compared by reference with the shared empty stream instance; an empty input stays
			// empty.
			if (matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_0001 = null;
	
				// The cast requires matchresult to be a single frame, which holds for the output
				// of MatchArrayRef; the predicate is evaluated with that frame's bindings visible.
				if ((temp_0001=TestIsArrayTypeId(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (!temp_0001.isSingletonStream())
					{
						// A predicate result with several values is expanded by label 0, which
						// re-emits matchresult once for each value that is not FALSE.
						return temp_0001.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
					}
					// A single result is compared directly with FALSE, so any other value counts
					// as accepting and the original frame passes through unchanged.
					if (temp_0001!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return matchresult;
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestIsArrayTypeId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Uses the ArrayRef value bound by MatchArrayRef, so it must run with that frame
			// adjoined to env.
			return env.lookupVariable(SymbolCatalog.IsArrayTypeId).apply(env.lookupVariable(SymbolCatalog.ArrayRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only an expression of the InconsistentIdFromSharedFileUpgrade type is accepted and
			// bound as ArrayRef; anything else ends this branch.
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp, env, globals))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef, exp));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ValInArrayMarker))!=null)
			{
				return MatchValInArrayArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArrayArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ValInArray() has no arguments and gives no matches.
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument must be of the same type MatchArrayRef checks, and it is
				// bound under the same ArrayRef name, so later steps read it the same way in
				// either branch.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp.car, env, globals))
				{
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Whatever follows the first argument, possibly nothing, becomes Indexes:
			// ValInArray(a) binds an empty segment, ValInArray(a, i, j) binds (i j).
			return BindValInArrayIndexes(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValInArrayIndexes(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same binding shape as BindParamListIndexes, so both branches give Indexes as a
			// segment over a list.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Indexes, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	return cframe;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_0001 = null;
			// Labels 6, 5, 3 and 1 receive a frame as arg; labels 4 and 0 receive a predicate
			// result value; label 2 ignores arg and uses its saved frame.
			switch(label)
			{
			case 6:
				// state holds the remaining Dot arguments, env and globals; arg is a frame that
				// already passed the IsStruct check.
				temp_0001 = MatchFieldArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;

			case 5:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_0002 = null;
				// Same filtering as FilterArrayTypeId, with IsStruct: the incoming frame is
				// adjoined to the saved env before the predicate reads StructExpr.
				if ((temp_0002=TestIsStruct(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1])))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (!temp_0002.isSingletonStream())
					{
						// Several predicate results are expanded through label 4, which re-emits
						// the frame for each value that is not FALSE.
						return temp_0002.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{arg}));
					}
					if (temp_0002!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return arg;
					}
				}
				temp_0001 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;

			case 4:
				// state[0] is the frame saved by label 5; a FALSE value drops it.
				if (arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					temp_0001 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;

			case 3:
				temp_0001 = BindStructExpr(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;

			case 2:
				// Runs the call alternative against the frame captured in MatchArrayAccess rather
				// than arg.
				temp_0001 = MatchCallAccess(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				break;

			case 1:
				temp_0001 = MatchParamListArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;

			case 0:
				// state[0] is the frame saved by FilterArrayTypeId; FALSE drops it, any other
				// value keeps it.
				if (arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					temp_0001 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			return temp_0001;
		}

		public CutPredicates(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(e, g, -1)
		{
			// Registers the instance under its type symbol so the rule engine can look it up by
			// name. It uses the same symbol as FindAllPredicates; both are kept, and whichever is
			// constructed later is tried first.
			type = SymbolCatalog.InconsistentExpressionFromSharedFile;
			// env here is the inherited member, not the parameter e.
			env.defineVariable(SymbolCatalog.InconsistentExpressionFromSharedFile, this);
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_0001 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_0002 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching begins from the empty frame, so every binding in a result comes from this
			// match alone.
			temp_0001 = MatchDot(exp, temp_0002, env, globals);
			return temp_0001;
		}
	}
}
