/*
 * Implements four pattern-matched closures of an interpreted runtime in one class, with closureid
 * choosing which body apply runs. Each case matches the call's argument list into a binding frame,
 * adjoins that frame to the captured environment and evaluates a body. When matching fails, apply
 * falls back on the called expression instead. Closure 0 reads a list of structure declarations
 * from a file into CurStructuresPv when that variable is reported empty. Closure 1 maps closure 2
 * over a list and flattens the result, and closure 3 returns FALSE for any two arguments. The
 * matcher for the file data builds lazy result streams whose continuations re-enter this object
 * through call, keyed by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	[System.Serializable]
	public class LetFlowable : ClosureAtom
	{
		/// <summary>
		/// Selects the closure body in apply (cases 0 to 3) and is carried unchanged by getcopy.
		/// </summary>
		public int closureid;
		
	/// <summary>
	/// globals is not stored, which is why getcopy can pass null for it.
	/// </summary>
	public LetFlowable(int cid, Environment env, Globals globals)
		: base(env)
		{
			this.closureid = cid;
		}
		
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable frame = null;
			Flowable result = null;
			// Each case gives theEmptyStream when the arguments do not match; otherwise it gives a
			// frame, and that frame's head is the frame adjoined for the body.
			switch (closureid)
			{
				case 2 :
					result = MatchStructDefArgument(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						frame = EvaluateStructDef(env.adjoin(((Frame) (result.getHead()))), globals);
					}
					break;
				
				case 3 :
					result = MatchTwoArguments(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						frame = EvaluateFalse(env.adjoin(((Frame) (result.getHead()))), globals);
					}
					break;
				
				case 1 :
					result = MatchStructDefsArgument(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						frame = FlattenStructDefs(env.adjoin(((Frame) (result.getHead()))), globals);
					}
					break;
				
				case 0 :
					// Closure 0 accepts only an empty argument list, and the empty frame then
					// serves as its match with no bindings.
					if (args == Compound.nil)
					{
						result = PairFrame.nil;
						frame = EvaluateCurrentStructures(env.adjoin(((Frame) (result.getHead()))), globals);
					}
					else
					{
						result = KStream.theEmptyStream;
					}
					break;
				
			}
			// On a failed match the call expression decides the outcome: the CallX operator symbol
			// yields no solutions, any other symbol is returned as the value, and anything else
			// raises OutOfTheLanguageException.
			if (result == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperatorAtom)
				{
					frame = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					frame = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return frame;
		}
		
	/// <summary>
	/// Rebinds the same closure body to another environment; globals is not kept by the
	/// constructor, so passing null loses nothing.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
		{
			return (new LetFlowable(this.closureid, env, null));
		}
		
	/// <summary>
	/// Resumes deferred matcher work: label 2 comes from the promise in MatchClassSegment, label 1
	/// from MatchStringDecls and label 0 from FilterStringName, and state holds the arguments in
	/// the order they were packed there.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Retries the class-argument split one element later, starting from the frame as
				// it was before C1 was bound, so the next solution gets fresh bindings.
				case 2 :
					result = MatchClassSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 1 :
					// arg is a frame that passed the string test; the rest of the list is bound to
					// Decls on top of it.
					result = MatchDeclsRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0 :
					// arg is one answer of the IsString call, and any answer other than FALSE
					// keeps the saved frame.
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
			}
			return result;
		}
		
//Matching code
public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
		{
			// Closure 3 matches only when exactly two arguments are given and binds nothing, so
			// EvaluateFalse never looks at them.
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

public Flowable EvaluateFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

/// <summary>
/// Accepts exactly one argument and binds it to StructDefs; zero or several arguments give the
/// empty stream.
/// </summary>
public Flowable MatchStructDefsArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.StructDefsAtom, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

public Flowable FlattenStructDefs(Environment env, Globals globals)
		{
			// Builds a fresh closure 2 over this environment and applies MapSegment to it and
			// StructDefs, then applies SegmentFlatten to the mapped list, so each element's result
			// is spliced into one list.
			return env.lookupVariable(Symbols.SegmentFlattenAtom).apply(env.lookupVariable(Symbols.MapSegmentAtom).apply(new LetFlowable(2, env, globals).crossCons(env.lookupVariable(Symbols.StructDefsAtom).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

/// <summary>
/// Same one-argument rule as MatchStructDefsArgument, binding StructDef.
/// </summary>
public Flowable MatchStructDefArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.StructDefAtom, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

public Flowable EvaluateStructDef(Environment env, Globals globals)
		{
			return ResolveStructDef(env, globals);
		}

/// <summary>
/// Closure 2 body: when the first solution of StructDef is a %variable-list form, its arguments are
/// bound to V and the StructDef value is returned. Otherwise Segment is applied with no arguments
/// and its result is returned.
/// </summary>
public Flowable ResolveStructDef(Environment env, Globals globals)
		{
			Sexp matchresult = env.lookupVariable(Symbols.StructDefAtom).getHead();
			Flowable ret = null;
			Frame cframe = PairFrame.nil;
			if ((ret = MatchVariableList(matchresult, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) (ret.getHead())));
				return env.lookupVariable(Symbols.StructDefAtom);
			}
			ret = PairFrame.nil;
			env = env.adjoin(((Frame) (ret.getHead())));
			return env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil, null, globals);
		}

/// <summary>
/// Succeeds only when the functor check reports exp as a compound headed by %variable-list, then
/// matches that compound's arguments.
/// </summary>
public Flowable MatchVariableList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentVariableListAtom)) != null)
			{
				return MatchVariableListArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

public Flowable MatchVariableListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindVariableSegment(exp, exp, cframe, env, globals);
		}

public Flowable BindVariableSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// V spans the whole of iseg up to nil; exp itself is not read.
			cframe = cframe.addBinding(new Binding(Symbols.VAtom, new SegmentAtom(iseg, Compound.nil)));
			return cframe;
		}

/// <summary>
/// Closure 0 body: a FALSE answer from EmptySegment on CurStructuresPv skips loading, and any other
/// answer runs LoadStructures. forceAllSolutions drives that lazy result, so its definitions and
/// assignments are done before CurStructuresPv is read and returned.
/// </summary>
public Flowable EvaluateCurrentStructures(Environment env, Globals globals)
		{
			(env.lookupVariable(Symbols.EmptySegmentAtom).apply(env.lookupVariable(Symbols.CurStructuresPvAtom).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : LoadStructures(env, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.CurStructuresPvAtom);
		}

public Flowable LoadStructures(Environment env, Globals globals)
		{
			// StructuresFile is SolTargetPath joined with StructuresPathAtom by StringAppend, and
			// it is forced so the definition exists before the lines below look it up.
			env.defineVariable(Symbols.StructuresFileAtom, env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.SolTargetPathAtom).crossCons(((Sexp) NativeDeclarationAtoms.StructuresPathAtom).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ResultDeclsAtom, env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil, null, globals)).forceAllSolutions();
			// When ProbeFile answers FALSE for that path, TRUE is returned and CurStructuresPv
			// keeps its value; otherwise the declarations are read.
			return (env.lookupVariable(Symbols.ProbeFileAtom).apply(env.lookupVariable(Symbols.StructuresFileAtom).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : StoreStructureDecls(env, globals));
		}

public Flowable StoreStructureDecls(Environment env, Globals globals)
		{
			// The first solution of GetCurrentNativeDecls on the file must have the shape
			// epair(imports, segment of one %class form holding a string followed by the
			// declarations).
			Sexp matchresult = env.lookupVariable(Symbols.GetCurrentNativeDeclsAtom).apply(env.lookupVariable(Symbols.StructuresFileAtom).crossCons(Compound.nil), null, globals).getHead();
			Flowable ret = null;
			Frame cframe = PairFrame.nil;
			if ((ret = MatchEpair(matchresult, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) (ret.getHead())));
				return env.setVariable(Symbols.CurStructuresPvAtom, env.lookupVariable(Symbols.DeclsAtom));
			}
			// Only a match sets CurStructuresPv to Decls; any other shape returns nil and leaves
			// the variable unchanged.
			return Compound.nil;
		}

public Flowable MatchEpair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.EpairAtom)) != null)
			{
				return MatchEpairArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

/// <summary>
/// Requires exactly two arguments: the first is bound to CurImports and the second goes on to
/// MatchSegment. One argument, or three or more, fail.
/// </summary>
public Flowable MatchEpairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(Symbols.CurImportsAtom, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp.car, cframe, env, globals);
		}

public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchSingleElement((((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment must hold exactly one element, and that element must be a %class form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchClass(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

public Flowable MatchClass(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PercentClassAtom)) != null)
			{
				return MatchClassArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

public Flowable MatchClassArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchClassSegment(exp, exp, cframe, env, globals);
		}

/// <summary>
/// Segment pattern for C1 over the %class arguments: tries each split point from the left, with C1
/// covering iseg up to exp and a string followed by Decls required at exp. Example: for args (a "s"
/// b c), a fails the string test, so C1 grows to (a); "s" then passes, giving C1=(a), StrName="s"
/// and Decls=(b c).
/// </summary>
public Flowable MatchClassSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origcframe = cframe;
			Flowable cfenv = null;
			SegmentAtom iseqable = new SegmentAtom(iseg, exp);
			// iseqable is already bound in cframe, so setEnd below widens the bound C1 in place as
			// exp advances; no new frame is made per step.
			cframe = cframe.addBinding(new Binding(Symbols.C1Atom, iseqable));
			for (; exp != Compound.nil; )
			{
				if ((cfenv = MatchStringDecls(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns the first solution at once and defers the search from later split
					// points to a promise, with interleave merging both streams.
					return cfenv.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, origcframe, env, globals}));
				}
				exp = exp.cdr;
				iseqable.setEnd(exp);
			}
			// exp is nil here, so this gives the empty stream: the final empty position has no
			// head to serve as the string.
			return MatchStringDecls(exp, cframe, env, globals);
		}

public Flowable MatchStringDecls(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// Binds the head to StrName and keeps the frame only if it passes the string test.
				// Each surviving frame then gets the tail bound to Decls through call label 1.
				return FilterStringName(BindStringName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

public Flowable MatchDeclsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDeclsSegment(exp, exp, cframe, env, globals);
		}

public Flowable BindDeclsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.DeclsAtom, new SegmentAtom(iseg, Compound.nil)));
			return cframe;
		}

/// <summary>
/// Applies IsString to StrName in the environment extended by the candidate frame. A single answer
/// is checked directly, while a longer stream is flatmapped through call label 0, so each answer
/// other than FALSE yields the frame once.
/// </summary>
public Flowable FilterStringName(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult != KStream.theEmptyStream))
			{
				Flowable resultf = null;
				resultf = IsStringName(env.adjoin(((Frame) (matchresult))), globals);
				if ((resultf != KStream.theEmptyStream))
				{
					if ((resultf.isSingletonStream()))
					{
						if ((resultf != Globals.FALSE))
						{
							return matchresult;
						}
						return KStream.theEmptyStream;
					}
					return resultf.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
				}
				return KStream.theEmptyStream;
			}
			return KStream.theEmptyStream;
		}

public Flowable IsStringName(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.StrNameAtom).crossCons(Compound.nil), null, globals);
		}

public Flowable BindStringName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.StrNameAtom, exp));
			return cframe;
		}
		
	}
	
}
