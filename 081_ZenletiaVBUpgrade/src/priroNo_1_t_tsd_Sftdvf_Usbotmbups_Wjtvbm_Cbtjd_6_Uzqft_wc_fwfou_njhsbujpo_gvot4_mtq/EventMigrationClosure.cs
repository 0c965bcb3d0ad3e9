/*
 * Runs one of four pattern-driven rewrite rules over an argument list, chosen by closureid. Each
 * rule first matches the arguments against a fixed shape and produces a stream of binding frames;
 * it then runs a body in the closure environment extended with a matched frame. Matching is split
 * into small methods. Each one checks one piece, adds bindings, and returns either the frame or
 * KStream.theEmptyStream. Where a step may yield several frames, the work continues through
 * flatmap or interleave with GenericInternalFunction or GenericPromise objects, which call back
 * into call with a numeric label and a captured state array.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
/// <summary>
/// Closure atom whose behaviour is fixed by closureid. The environment captured by the base
/// constructor is the one that matched frames are adjoined to and that every rule body reads its
/// bindings from.
/// </summary>
[System.Serializable]
public class EventMigrationClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

	/// <summary>
	/// Values 0 to 3 each select a rule in apply. getcopy carries this value over to the copy it
	/// makes.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// Only cid and env are kept; env is stored through the base constructor. The globals argument
	/// is not stored, so callers may pass null, as getcopy does.
	/// </summary>
	public EventMigrationClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base (env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Runs the rule chosen by closureid against args, the actual argument list. Each case builds a
	/// stream of frames from args. If that stream has frames and exp is not Callxoperator, only the
	/// first frame is adjoined to env and the rule body runs once. If exp is Callxoperator, every
	/// frame is used through flatmap with a call label that repeats the adjoin-and-run step for
	/// each one.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ncenv = null;
		bool kl_tempBool;
		// Case to matcher, body and all-solutions label: 3 uses EvaluateQuery, BranchOnSuccess and
		// 16. 2 uses EvaluateFirstArgument, RunSolverBody and 10. 1 uses EvaluateExpressionList,
		// RunSetterChain and 5. 0 uses EvaluateCallArguments, ApplyChainedLookup and 1.
		switch (closureid)
		{
			case (3):
				ncenv = EvaluateQuery (args, env, globals);
				// A failure anywhere in the matcher chain is reported by returning
				// KStream.theEmptyStream, which is what this comparison tests for.
				kl_tempBool = ncenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (kl_tempBool)
				{
					// Only the Callxoperator marker asks for every match. For any other exp, the
					// first frame alone drives the body.
					kl_tempBool = exp != MigrationSymbols.Callxoperator;
					if (kl_tempBool)
					{
						// getHead takes the first frame. env.adjoin layers its bindings over the
						// closure environment, so BranchOnSuccess can read Exp and the other bound
						// names through lookupVariable.
						result = BranchOnSuccess (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ncenv.getHead ()), globals);
					}
					else
					{
						// The state array carries only globals. Call label 16 adjoins each frame
						// to env and runs BranchOnSuccess, and flatmap merges the answers from all
						// frames.
						result = ncenv.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 16, new object[]{globals}));
					}
				}
				break;
			case (2):
				ncenv = EvaluateFirstArgument (args, env, globals);
				kl_tempBool = ncenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (kl_tempBool)
				{
					kl_tempBool = exp != MigrationSymbols.Callxoperator;
					if (kl_tempBool)
					{
						// Besides the declaration fields, the frame holds CompName and EventName
						// from splitting the method name; RunSolverBody reads both.
						result = RunSolverBody (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ncenv.getHead ()), globals);
					}
					else
					{
						// Label 10 is the per-frame version of the line above. It is used when
						// every solution is wanted.
						result = ncenv.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 10, new object[]{globals}));
					}
				}
				break;
			case (1):
				ncenv = EvaluateExpressionList (args, env, globals);
				kl_tempBool = ncenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (kl_tempBool)
				{
					kl_tempBool = exp != MigrationSymbols.Callxoperator;
					if (kl_tempBool)
					{
						// The frame holds Flag, Type, Argname, RestArgs, ArgParam and Body, and
						// RunSetterChain uses ArgParam and Body from it.
						result = RunSetterChain (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ncenv.getHead ()), globals);
					}
					else
					{
						// Label 5 adjoins each frame and runs RunSetterChain once per frame.
						result = ncenv.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 5, new object[]{globals}));
					}
				}
				break;
			case (0):
				ncenv = EvaluateCallArguments (args, env, globals);
				kl_tempBool = ncenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (kl_tempBool)
				{
					kl_tempBool = exp != MigrationSymbols.Callxoperator;
					if (kl_tempBool)
					{
						// The frame holds Flag, Type and Argname from the KwVbArg match, plus
						// whatever the scheme matcher in MatchSchemeArguments contributed.
						result = ApplyChainedLookup (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ncenv.getHead ()), globals);
					}
					else
					{
						// Label 1 adjoins each frame and runs ApplyChainedLookup once per frame.
						result = ncenv.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 1, new object[]{globals}));
					}
				}
				break;
		}

		// This runs after every case. When ncenv is not empty, result was already set inside the
		// switch and is returned unchanged.
		kl_tempBool = ncenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (!kl_tempBool)
		{
			// When nothing matched and the caller asked for all solutions, the answer is simply no
			// solutions.
			kl_tempBool = exp == MigrationSymbols.Callxoperator;
			if (kl_tempBool)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// When nothing matched, a symbol passed as exp is returned as is. Any other exp
				// raises OutOfTheLanguageException.
				kl_tempBool = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
				if (kl_tempBool)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);
				}
			}
		}

		return result;
	}

	/// <summary>
	/// Makes a closure running the same rule over a different captured environment. The null
	/// globals argument does no harm because the constructor ignores it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new EventMigrationClosure (closureid, env, null);
	}

	/// <summary>
	/// Continuation dispatcher for every GenericInternalFunction and GenericPromise created in this
	/// class. label picks the step, state holds the values captured when the continuation was
	/// built, and arg is the stream element being processed, usually the frame built so far. The
	/// casts in each case must follow the order of the object array at its creation site; for
	/// example, label 14 expects the remaining field list, env and globals.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch (label)
		{
			case (16):
				// Labels 16, 10, 5 and 1 are the all-solutions paths of apply. The head of arg is
				// cast to Frame and adjoined to env. The result is written to the static
				// InternalFunction.addjoinresult and then passed to the rule body.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead ());
				result = BranchOnSuccess (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
				break;
			case (15):
				// Label 15 continues rule 3 after BindExpressionFrame has bound Exp. The frame
				// built so far arrives as arg.
				result = ExecuteExpression (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
			case (14):
				// Label 14 matches the four trailing declaration fields after MethodName and its
				// name split are bound.
				result = BindFourFieldFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
			case (13):
				// Label 13 continues from BindSingleFrame and splits the method name string into
				// CompName and EventName.
				result = EvaluateSegment (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
			case (12):
				// Labels 12 and 7 are promises that resume a name-split search. state[0] is the
				// position where the previous split was found, so its cdr restarts just past it.
				// state[2] is the frame from before CompName was bound.
				result = EvaluateSegmentList (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
				break;
			case (11):
				// Label 11 continues the EventName scan once per frame when an element test gave
				// more than one frame. state[0] is the list already advanced past that element.
				result = EvaluateSegmentSequence (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
				break;
			case (10):
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead ());
				result = RunSolverBody (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
				break;
			case (9):
				// Label 9 is rule 2's counterpart of label 14 and needs the same four trailing
				// fields.
				result = BindFourFieldFrameChecked (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
			case (8):
				// Label 8 is rule 2's counterpart of label 13. It starts the method name split.
				result = EvaluateSexpSegment (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
			case (7):
				result = EvaluateInterleavedSegments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
				break;
			case (6):
				// Label 6 is rule 2's counterpart of label 11. It resumes the EventName scan for
				// each frame.
				result = EvaluateSegmentSequenceTail (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
				break;
			case (5):
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead ());
				result = RunSetterChain (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
				break;
			case (4):
				// Label 4 runs after rule 1's first argument has matched. It requires exactly one
				// more argument, which becomes Body.
				result = BindSingleArgumentFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
			case (3):
				// Label 3 binds ArgParam to the whole first argument of rule 1, after its contents
				// have matched.
				result = BindAttributeFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
			case (2):
				// Label 2 binds RestArgs to everything that followed the KwVbArg inside rule 1's
				// first argument.
				result = BuildSegmentFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
			case (1):
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead ());
				result = ApplyChainedLookup (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
				break;
			case (0):
				// Label 0 matches rule 0's remaining argument with the scheme matcher.
				result = MatchSchemeArguments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
		}

		return result;
	}

	/// <summary>
	/// Rule 3 matcher. args must hold exactly one element: (d) proceeds, while () and (d e) give
	/// the empty stream. Matching starts from the empty PairFrame.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return BindExpressionFrame (exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Exp is bound to the whole argument before its structure is checked, so BranchOnSuccess can
	/// pass the original expression on. The frame is itself a Flowable and is flatmapped into label
	/// 15.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable vruncompound = null;
		cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Exp, exp));
		vruncompound = cframe;
		return vruncompound.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 15, new object[]{exp, env, globals}));
	}

	/// <summary>
	/// Only forwards to ExecuteSchemeExpression so that label 15 has a single target.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return ExecuteSchemeExpression (exp, cframe, env, globals);
	}

	/// <summary>
	/// wfeFunctorCheckExpression returns null unless exp passes the functor check for KwVbSubDecl.
	/// On success its result is treated as a compound whose cdr holds the declaration fields.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSchemeExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.KwVbSubDecl)) != null)
		{
			return BindPairFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Takes fields by position: the first goes to Modifiers, the second to Type, and the third to
	/// MethodName through BindSingleFrame, while the rest goes to label 14. Running out of elements
	/// at any step gives the empty stream. For example, (m t "a_b" p i b h) binds m, t and "a_b"
	/// and leaves (p i b h) for label 14.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		bool kl_tempBool = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if (!kl_tempBool)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Modifiers, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		kl_tempBool = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if (!kl_tempBool)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Type, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		kl_tempBool = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if (!kl_tempBool)
		{
			// The tail after the method name is captured now as exp.cdr, because BindSingleFrame
			// may return several frames and each one needs the same remainder.
			return BindSingleFrame (exp.car, cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 14, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Exactly four fields must remain; they are bound in order to Args, Imps, Body and
	/// HandlesName. A longer or shorter tail fails, so a matching declaration has exactly seven
	/// fields.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourFieldFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length () == 4)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Args, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Imps, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Body, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.HandlesName, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Rule 0 first argument. It must be a SegmentAtom, and the list of its elements goes on to
	/// EvaluateArgumentFirst; any other atom or compound fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		{
			return EvaluateArgumentFirst (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue (), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The segment must hold exactly one element. For example, a segment with one KwVbArg passes,
	/// while an empty segment or one with two items fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentFirst (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return EvaluateFunctorCall (exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Same functor test as ExecuteSchemeExpression, here for KwVbArg. The cdr drops the functor
	/// and leaves its operands.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorCall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.KwVbArg)) != null)
		{
			return BindThreeFieldFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Exactly three operands are required, bound in order to Flag, Type and Argname. Two or four
	/// operands give the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeFieldFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length () == 3)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Flag, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Type, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Argname, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Binds MethodName to the raw atom, then continues through label 13 to split its text.
	/// Capturing exp in the state array lets the split work on the same atom.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable vruncompound = null;
		cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.MethodName, exp));
		vruncompound = cframe;
		return vruncompound.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 13, new object[]{exp, env, globals}));
	}

	/// <summary>
	/// Only forwards to EvaluateSegmentAtom so that label 13 has a single target.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateSegmentAtom (exp, cframe, env, globals);
	}

	/// <summary>
	/// Only a StringAtom can be split. toCharList turns it into a list of character atoms, and any
	/// other value fails the match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return EvaluateCharSegment (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList (), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Starts the split with the cursor and the segment start both at the first character, so
	/// CompName begins as an empty span.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateSegmentList (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
	}

	/// <summary>
	/// Finds each split of the character list into CompName, one underscore and EventName. nsegment
	/// runs from iseg to exp and is already bound as CompName, so each setEnd grows the bound value
	/// in place as exp advances. Tracing "a_b_c": at the first underscore CompName is "a", but the
	/// tail "b_c" fails. At the second underscore CompName is "a_b" and EventName is "c". A string
	/// starting with an underscore gives an empty CompName.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// nonmatchcframe keeps the frame without CompName. The resumed search can then bind a
		// fresh segment instead of stacking a second CompName binding.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame nonmatchcframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
		cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.CompName, nsegment));
		for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; )
		{
			// EvaluateSegmentRest fails unless the character at exp is an underscore.
			// Non-underscore positions just move the cursor forward.
			if ((result = EvaluateSegmentRest (exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The first split found is returned at once. The promise with label 12 searches
				// the later positions lazily, and interleave merges both streams.
				return result.interleave (new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 12, new object[]{exp, iseg, nonmatchcframe, env, globals}));
			}

			exp = exp.cdr;
			// Moves the end of the bound CompName segment forward by one character to match the
			// new cursor.
			nsegment.setEnd (exp);
		}

		// After the loop exp is nil, and EvaluateSegmentRest fails on nil. A string with no
		// underscore therefore yields the empty stream.
		return EvaluateSegmentRest (exp, cframe, env, globals);
	}

	/// <summary>
	/// Succeeds only when the current character is equal to ControlEventAtoms.UnderscoreChar. That
	/// character belongs to neither name. EventName is scanned from the next character, starting as
	/// an empty span.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp (ControlEventAtoms.UnderscoreChar))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return EvaluateSegmentSequence (exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Binds EventName to the span from iseg to exp and extends it over each remaining character
	/// that EvaluateSegmentElement accepts, that is, every character other than an underscore. A
	/// rejected character stops the scan through ReturnFrameAtEnd, which fails because exp is not
	/// yet nil. EventName must therefore run to the end of the string and may be empty: "a_" gives
	/// CompName "a" and an empty EventName.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame nonmatchcframe = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
		cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.EventName, nsegment));
		for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; )
		{
			// The element test runs against nonmatchcframe, the frame without EventName. The
			// answer returned at the end is cframe, which carries the binding.
			if ((result = EvaluateSegmentElement (exp.car, nonmatchcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				exp = exp.cdr;
				// A single answer frame is carried forward within the loop. Several answers leave
				// the loop, and each one continues the scan through label 11 from the next
				// character.
				if (result.isSingletonStream ())
				{
					nonmatchcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead ();
				}
				else
				{
					return result.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 11, new object[]{exp, iseg, env, globals}));
				}
			}
			else
			{
				// A rejected character means exp is still not nil here, so this returns the empty
				// stream.
				return ReturnFrameAtEnd (exp, cframe, env, globals);
			}

			// Extends the bound EventName span to cover the character just accepted.
			nsegment.setEnd (exp);
		}

		return ReturnFrameAtEnd (exp, cframe, env, globals);
	}

	/// <summary>
	/// Inverse of CheckEqualityMarker: an underscore makes the element test fail, and any other
	/// character returns cframe unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (CheckEqualityMarker (exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return cframe;
	}

	/// <summary>
	/// Accepts only when the whole character list has been used up.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameAtEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Compares with equalp, not by reference, so any atom equal to
	/// ControlEventAtoms.UnderscoreChar counts as the separator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEqualityMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp (ControlEventAtoms.UnderscoreChar))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return cframe;
	}

	/// <summary>
	/// Reads the head of the GenerateCsharp value and compares it with Globals.FALSE. When it is
	/// FALSE, RubyeventcorrectionWithisinitializingvar is applied; otherwise
	/// RubyeventcorrectionJustchangetodefaultwfcarguments is applied. Either function gets a
	/// one-element argument list holding Exp, the whole matched declaration.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BranchOnSuccess (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable (MigrationSymbols.GenerateCsharp).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable (MigrationSymbols.RubyeventcorrectionWithisinitializingvar).apply (env.lookupVariable (MigrationSymbols.Exp).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable (MigrationSymbols.RubyeventcorrectionJustchangetodefaultwfcarguments).apply (env.lookupVariable (MigrationSymbols.Exp).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}

	/// <summary>
	/// Rule 2 matcher with the same single-argument check as EvaluateQuery. Exp is not bound here.
	/// The rest of its chain, through labels 9, 8, 7 and 6, has the same steps as rule 3's chain.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return EvaluateFirstSexp (exp.car, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstSexp (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Same KwVbSubDecl functor test as ExecuteSchemeExpression. A non-matching argument ends
		// rule 2 with the empty stream.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.KwVbSubDecl)) != null)
		{
			return BindSecondArguments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Positional binding identical to BindPairFrame. The tail after MethodName goes to label 9
	/// instead of 14.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		bool kl_tempBool = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if (!kl_tempBool)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Modifiers, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		kl_tempBool = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if (!kl_tempBool)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Type, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		kl_tempBool = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if (!kl_tempBool)
		{
			return BindSingleFrameRecord (exp.car, cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 9, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Requires exactly four remaining fields, like BindFourFieldFrame, and binds them to Args,
	/// Imps, Body and HandlesName.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourFieldFrameChecked (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length () == 4)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Args, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Imps, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Body, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.HandlesName, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Binds MethodName, then label 8 splits the same atom's text.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrameRecord (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable vruncompound = null;
		cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.MethodName, exp));
		vruncompound = cframe;
		return vruncompound.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 8, new object[]{exp, env, globals}));
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateStringSegment (exp, cframe, env, globals);
	}

	/// <summary>
	/// Non-string method names fail here. Strings become character lists for the underscore search.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return EvaluateCharSegmentRest (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList (), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharSegmentRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateInterleavedSegments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
	}

	/// <summary>
	/// Same split search as EvaluateSegmentList. It binds CompName, tries each position, and
	/// resumes through the promise with label 7 after the first split found.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedSegments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame nonmatchcframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
		cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.CompName, nsegment));
		for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; )
		{
			if ((result = EvaluateSegmentRestAlt (exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Returns the first split found, interleaved with a lazy search for further splits
				// that starts just past this position.
				return result.interleave (new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 7, new object[]{exp, iseg, nonmatchcframe, env, globals}));
			}

			exp = exp.cdr;
			nsegment.setEnd (exp);
		}

		return EvaluateSegmentRestAlt (exp, cframe, env, globals);
	}

	/// <summary>
	/// Same underscore test as EvaluateSegmentRest. It hands the text after the underscore to
	/// EvaluateSegmentSequenceTail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRestAlt (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp (ControlEventAtoms.UnderscoreChar))
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return EvaluateSegmentSequenceTail (exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Same EventName scan as EvaluateSegmentSequence. Every remaining character must be something
	/// other than an underscore, and multi-frame element results continue through label 6.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequenceTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame nonmatchcframe = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
		cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.EventName, nsegment));
		for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; )
		{
			if ((result = CheckFrameElement (exp.car, nonmatchcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (result.isSingletonStream ())
				{
					nonmatchcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead ();
				}
				else
				{
					return result.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 6, new object[]{exp, iseg, env, globals}));
				}
			}
			else
			{
				return ReturnFrameWhenDone (exp, cframe, env, globals);
			}

			nsegment.setEnd (exp);
		}

		return ReturnFrameWhenDone (exp, cframe, env, globals);
	}

	/// <summary>
	/// Fails on an underscore and otherwise passes cframe through unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFrameElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (CheckEqualityMarkerAlt (exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return cframe;
	}

	/// <summary>
	/// Accepts only when the character list is exhausted. A stop before the end therefore fails the
	/// split.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameWhenDone (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// equalp test against ControlEventAtoms.UnderscoreChar. It returns cframe on a match and the
	/// empty stream otherwise.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEqualityMarkerAlt (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp (ControlEventAtoms.UnderscoreChar))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return cframe;
	}

	/// <summary>
	/// Rule 2 body. It rewrites Body, then builds the result by applying KwSeq to two items: a
	/// logging call built from the split name, and a call to ChangerubyeventparamstowfcEvents. That
	/// call gets a segment of two new KwVbArg values and a rebuilt KwVbSubDecl.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolverBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Body is replaced first so that the rebuilt declaration further down uses the new value.
		// ModifyItemcheckbody gets Args consed onto Body.crossAppend(nil), and forceAllSolutions
		// is called on what setVariable returns.
		env.setVariable (MigrationSymbols.Body, env.lookupVariable (MigrationSymbols.ModifyItemcheckbody).apply (env.lookupVariable (MigrationSymbols.Args).crossCons (env.lookupVariable (MigrationSymbols.Body).crossAppend (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions ();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyenv_95s_lmap_preproc0res0 = env.lookupVariable (MigrationSymbols.KwSeq);
		// SpecialLogEwiEvents gets five arguments. The first is LogmErrorBehaviorDifferent. The
		// second is a value derived from CompName's text by applying AmpId, GetOnlyType, the
		// callable that MUtils.the_sexecuting makes from GetCompleteName and SymbolTable,
		// ExtractVbType, and finally GetRightSide. The last three are CompName's text, EventName's
		// text and ControlEventAtoms.TwoValue.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyenv_95s_lmap_preproc1res4 = env.lookupVariable (MigrationSymbols.SpecialLogEwiEvents).apply (env.lookupVariable (MigrationSymbols.LogmErrorBehaviorDifferent).crossCons (env.lookupVariable (MigrationSymbols.GetRightSide).apply (env.lookupVariable (MigrationSymbols.ExtractVbType).apply (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (MigrationSymbols.GetCompleteName, env.lookupVariable (MigrationSymbols.SymbolTable)).apply (env.lookupVariable (MigrationSymbols.GetOnlyType).apply (env.lookupVariable (MigrationSymbols.AmpId).apply (env.lookupVariable (MigrationSymbols.StringText).apply (env.lookupVariable (MigrationSymbols.CompName).crossAppend (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (env.lookupVariable (MigrationSymbols.StringText).apply (env.lookupVariable (MigrationSymbols.CompName).crossAppend (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (env.lookupVariable (MigrationSymbols.StringText).apply (env.lookupVariable (MigrationSymbols.EventName).crossAppend (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (ControlEventAtoms.TwoValue.crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyoper_95s_l0res2 = env.lookupVariable (MigrationSymbols.ChangerubyeventparamstowfcEvents);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyoper_95s_l1res1 = env.lookupVariable (MigrationSymbols.Segment);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyenv_95s_lmap_preproc2res3 = env.lookupVariable (MigrationSymbols.KwVbArg);
		// FALSE becomes the first operand of each KwVbArg built below. That is the position
		// BindThreeFieldFrame reads as Flag.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom applyenv_95s_lmap_postproc0atcch = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyenv_95s_lmap_postprocreslst = env.lookupVariable (MigrationSymbols.KwConstructor);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound applyenv_95s_lmap_postproc0atarglst;
		// The one-element list holding ObjectTypeName is built on first use and kept in the static
		// ControlEventAtoms.ItemCheckCompound. Later calls reuse that compound instead of
		// allocating a new one.
		if (ControlEventAtoms.ItemCheckCompound != null)
		{
			applyenv_95s_lmap_postproc0atarglst = ControlEventAtoms.ItemCheckCompound;
		}
		else
		{
			applyenv_95s_lmap_postproc0atarglst = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (ControlEventAtoms.ObjectTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ControlEventAtoms.ItemCheckCompound = applyenv_95s_lmap_postproc0atarglst;
		}

		// KwConstructor applied to that list gives the middle operand of the first new argument.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyenv_95s_lmap_postproc1ntharg1 = applyenv_95s_lmap_postprocreslst.apply (applyenv_95s_lmap_postproc0atarglst, null, globals);
		// First argument's operand list: FALSE, the constructor result and EventSenderName.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyenv_95s_lmap_postproc2arglst = applyenv_95s_lmap_postproc0atcch.crossCons (applyenv_95s_lmap_postproc1ntharg1.crossCons (ControlEventAtoms.EventSenderName.crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		// KwVbArg builds the first new argument from the list above.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyoper_95s_l2res0 = applyenv_95s_lmap_preproc2res3.apply (applyenv_95s_lmap_postproc2arglst, null, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyoper_95s_l3res2 = env.lookupVariable (MigrationSymbols.KwVbArg);
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom applyenv_95s_lmap_postproc0atcch0 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyenv_95s_lmap_postprocreslst0 = env.lookupVariable (MigrationSymbols.KwConstructor);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound applyenv_95s_lmap_postproc0atarglst0;
		// Same lazy caching, with ControlEventAtoms.EventSenderCompound holding the one-element
		// list of ItemCheckArgsTypeName.
		if (ControlEventAtoms.EventSenderCompound != null)
		{
			applyenv_95s_lmap_postproc0atarglst0 = ControlEventAtoms.EventSenderCompound;
		}
		else
		{
			applyenv_95s_lmap_postproc0atarglst0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (ControlEventAtoms.ItemCheckArgsTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ControlEventAtoms.EventSenderCompound = applyenv_95s_lmap_postproc0atarglst0;
		}

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyenv_95s_lmap_postproc1ntharg0 = applyenv_95s_lmap_postprocreslst0.apply (applyenv_95s_lmap_postproc0atarglst0, null, globals);
		// Second argument's operand list: FALSE, the constructor result for ItemCheckArgsTypeName,
		// and EventArgsName.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyenv_95s_lmap_postproc2arglst0 = applyenv_95s_lmap_postproc0atcch0.crossCons (applyenv_95s_lmap_postproc1ntharg0.crossCons (ControlEventAtoms.EventArgsName.crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyoper_95s_l3res3 = applyoper_95s_l3res2.apply (applyenv_95s_lmap_postproc2arglst0, null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		// Segment wraps the two new KwVbArg values. It is followed by a KwVbSubDecl rebuilt from
		// the seven bound fields in the order BindSecondArguments and BindFourFieldFrameChecked
		// read them, with Body rewritten and Args unchanged.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyoper_95s_l2res1 = applyoper_95s_l1res1.apply (applyoper_95s_l2res0.crossCons (applyoper_95s_l3res3), null, globals).crossCons (env.lookupVariable (MigrationSymbols.KwVbSubDecl).apply (env.lookupVariable (MigrationSymbols.Modifiers).crossCons (env.lookupVariable (MigrationSymbols.Type).crossCons (env.lookupVariable (MigrationSymbols.MethodName).crossCons (env.lookupVariable (MigrationSymbols.Args).crossCons (env.lookupVariable (MigrationSymbols.Imps).crossCons (env.lookupVariable (MigrationSymbols.Body).crossCons (env.lookupVariable (MigrationSymbols.HandlesName).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		// ChangerubyeventparamstowfcEvents gets the new argument segment and the rebuilt
		// declaration as its two arguments.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyoper_95s_l1res0 = applyoper_95s_l0res2.apply (applyoper_95s_l2res1, null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		return applyenv_95s_lmap_preproc0res0.apply (applyenv_95s_lmap_preproc1res4.crossCons (applyoper_95s_l1res0), null, globals);
	}

	/// <summary>
	/// Rule 1 matcher. The first argument must be a segment whose first element is a KwVbArg with
	/// three operands. The rest of that segment becomes RestArgs, the segment itself becomes
	/// ArgParam, and exactly one further argument becomes Body. For example, a segment holding
	/// (KwVbArg f t n) and x, followed by b, binds Flag f, Type t, Argname n, RestArgs a segment of
	/// x, and Body b.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return EvaluateSegmentFrame (exp.car, cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 4, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Exactly one argument must remain after the first. Zero or two remaining arguments make rule
	/// 1 fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgumentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Body, exp.car));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The segment's contents are matched first. Label 3 then binds ArgParam to the segment atom
	/// itself, so RunSetterChain sees the whole parameter and not just its parts.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable vruncompound = null;
		vruncompound = EvaluateSegmentAtomFrame (exp, cframe, env, globals);
		return vruncompound.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 3, new object[]{exp, env, globals}));
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAttributeFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.ArgParam, exp));
		return cframe;
	}

	/// <summary>
	/// Same segment test as EvaluateSegmentValue. Here the segment may be longer than one element,
	/// since EvaluateArgumentList only requires it to be non-empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtomFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		{
			return EvaluateArgumentList (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue (), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Only the first segment element is checked as a KwVbArg. Its tail, possibly nil, is captured
	/// for label 2, while an empty segment fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return EvaluateWithFunctorCheck (exp.car, cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 2, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return AppendSegmentFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
	}

	/// <summary>
	/// RestArgs becomes a SegmentAtom running from exp to nil, covering every element after the
	/// KwVbArg. If exp is nil, the segment is empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegmentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.RestArgs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFunctorCheck (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Same KwVbArg functor test as EvaluateFunctorCall, followed by a check for exactly three
		// operands.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.KwVbArg)) != null)
		{
			return BindThreeArgumentFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Binds Flag, Type and Argname in that order, and only when there are exactly three operands.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgumentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length () == 3)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Flag, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Type, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Argname, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Threads Body through Rename, Replace and Undorename in that order. Each is applied to
	/// ArgParam and the Body left by the previous step, and the final Body is returned. Because
	/// each step reads what the step before wrote, swapping them changes the result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSetterChain (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// forceAllSolutions is called on the value setVariable returns, before the next step looks
		// Body up again.
		env.setVariable (MigrationSymbols.Body, env.lookupVariable (MigrationSymbols.Rename).apply (env.lookupVariable (MigrationSymbols.ArgParam).crossCons (env.lookupVariable (MigrationSymbols.Body).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions ();
		env.setVariable (MigrationSymbols.Body, env.lookupVariable (MigrationSymbols.Replace).apply (env.lookupVariable (MigrationSymbols.ArgParam).crossCons (env.lookupVariable (MigrationSymbols.Body).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions ();
		env.setVariable (MigrationSymbols.Body, env.lookupVariable (MigrationSymbols.Undorename).apply (env.lookupVariable (MigrationSymbols.ArgParam).crossCons (env.lookupVariable (MigrationSymbols.Body).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions ();
		return env.lookupVariable (MigrationSymbols.Body);
	}

	/// <summary>
	/// Rule 0 matcher. The first argument must be a segment holding exactly one KwVbArg with three
	/// operands. Label 0 then requires exactly one more argument, which MatchSchemeArguments
	/// matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return EvaluateSegmentValue (exp.car, cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 0, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Runs MatchSchArgs against the single remaining argument with a matcher list holding a
	/// DotItemMatcher over this closure's env. Its frames are flatmapped through a
	/// SchMatcherInternalFunction keyed by Sch, which gets a second matcher list built the same
	/// way. ApplyChainedLookup later reads Sch from the environment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchemeArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs ().apply (new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList (new DotItemMatcher (env), null), exp.car, cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction (MigrationSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList (new DotItemMatcher (env), null), exp.car, env));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Builds an expression by applying KwId to Argname and then KwDot to Item and that result.
	/// SymbolCaret is then applied to Sch and the built expression.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyChainedLookup (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable (MigrationSymbols.SymbolCaret).apply (env.lookupVariable (MigrationSymbols.Sch).crossCons (env.lookupVariable (MigrationSymbols.KwDot).apply (env.lookupVariable (MigrationSymbols.Item).crossCons (env.lookupVariable (MigrationSymbols.KwId).apply (env.lookupVariable (MigrationSymbols.Argname).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}

	/// <summary>
	/// Matcher for a KwDot compound with two operands whose second operand is a KwId compound with
	/// one operand. It binds Item to the first operand and SymbolX to the id operand. It keeps only
	/// frames where EqualQuery finds X equal to StringAppend of Argname and RenamedKey, then binds
	/// TheId to the same id operand.
	/// </summary>
	[System.Serializable]
	public class DotItemMatcher: Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
	{

		/// <summary>
		/// Stored by the constructor. Inside the matching methods, their env parameter of the same
		/// name is the one used.
		/// </summary>
		private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

		public DotItemMatcher (Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
		{
			env = e;
		}

		/// <summary>
		/// The KwDot functor test. On success the operand list goes to MatchArgumentPair; otherwise
		/// there is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.KwDot)) != null)
			{
				return MatchArgumentPair (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two operands. The first is bound to Item, and the second must be the
		/// only one left. For example, (KwDot a b) proceeds, while (KwDot a) and (KwDot a b c) give
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool kl_tempBool = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!kl_tempBool)
			{
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Item, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// Fails when nothing follows Item or when more than one element does.
			kl_tempBool = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!kl_tempBool)
			{
				return MatchSecondArgument (exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The second operand must pass the functor test for KwId.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.KwId)) != null)
			{
				return MatchTail (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The KwId compound must have exactly one operand.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchExpressionResult (exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds SymbolX to the id operand and filters the frame through ApplyMatchResult. Label 1
		/// then binds TheId to the same operand on each surviving frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionResult (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable vruncompound = null;
			vruncompound = ApplyMatchResult (BindMatchExpression (exp, cframe, env, globals), env, globals);
			return vruncompound.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 1, new object[]{exp, env, globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchResult (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.TheId, exp));
			return cframe;
		}

		/// <summary>
		/// Evaluates the equality test in env extended with the match frame. An empty answer or a
		/// singleton FALSE drops the frame, and any other singleton keeps it. A multi-valued answer
		/// is flatmapped through label 0, which returns the frame once for each value that is not
		/// FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty matchresult stops here, before it would be cast to Frame for adjoin.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			answer = ApplyMatcherSubstitution (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (answer == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (answer.isSingletonStream ())
				{
					if (answer != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = matchresult;
					}
					else
					{
						answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					answer = answer.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 0, new object[]{matchresult}));
				}
			}

			return answer;
		}

		/// <summary>
		/// EqualQuery gets X and the result of applying StringAppend to Argname and
		/// ControlEventAtoms.RenamedKey. Its answer is what ApplyMatchResult treats as the
		/// keep-or-drop test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatcherSubstitution (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable (MigrationSymbols.EqualQuery).apply (env.lookupVariable (MigrationSymbols.SymbolX).crossCons (env.lookupVariable (MigrationSymbols.StringAppend).apply (env.lookupVariable (MigrationSymbols.Argname).crossCons (ControlEventAtoms.RenamedKey.crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.SymbolX, exp));
			return cframe;
		}

		/// <summary>
		/// Continuations for this matcher. Label 1, from MatchExpressionResult, gets state holding
		/// exp, env and globals and binds TheId on the frame in arg. Label 0, from
		/// ApplyMatchResult, returns the saved frame for each value that is not FALSE and the empty
		/// stream for FALSE.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case (1):
					result = BindMatchResult (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case (0):
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					break;
			}

			return result;
		}

		/// <summary>
		/// Entry point that the scheme matcher machinery calls for each candidate expression. It
		/// starts the checks with the KwDot functor test.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorExpression (exp, cframe, env, globals);
		}

	}

}

}
