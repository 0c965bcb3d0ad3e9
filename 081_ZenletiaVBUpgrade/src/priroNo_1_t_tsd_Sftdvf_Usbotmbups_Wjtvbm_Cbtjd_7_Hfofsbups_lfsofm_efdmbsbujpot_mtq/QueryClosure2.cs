/*
 * Implements four callable rule bodies of a pattern-matching evaluator, chosen by closureid in
 * apply: an interface form (3), two module forms (2 and 1) and an enum-like form (0). Each body
 * first destructures its argument list into a Frame of bindings and returns KStream.theEmptyStream
 * when the shape does not fit. The nested module matchers cannot finish in one pass, so they hand
 * the rest of the list to call through GenericInternalFunction labels, which flatmap over every
 * partial frame. The bound frame is then adjoined to the closure's environment and the named
 * generator functions looked up there build the output.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
	/// <summary>
	/// Closure whose behaviour is fixed by closureid at construction; apply matches arguments and
	/// builds output, while call resumes the staged matches that flatmap schedules by label.
	/// </summary>
	[Serializable()]
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Matches a four-element argument list positionally: Mods, Impls, InterfaceName, Decls.
		/// For example, (a b c d) binds Mods=a, Impls=b, InterfaceName=c and Decls=d, and the
		/// result is the Frame itself, used as a one-solution Flowable.
		/// </summary>
		public Flowable BuildFourBindingFrame(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// Any other length, including the empty list, leaves no binding and yields the empty
			// stream, which apply reads as "no match".
			if (exp.Length() == 4)
			{
				result = result.addBinding(new Binding(KeywordSymbols.Mods, (Flowable) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(KeywordSymbols.Impls, (Flowable) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(KeywordSymbols.InterfaceName, (Flowable) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(KeywordSymbols.Decls, (Flowable) exp.car));
				exp = exp.cdr;
				return result;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Calls the InterfaceType function on one list: the ResResult of Mods joined with
		/// crossAppend, then InterfaceName added with crossCons, then the ResResults of Impls and
		/// Decls joined with crossAppend. It needs a frame from BuildFourBindingFrame already
		/// adjoined to env.
		/// </summary>
		public Flowable ComposeJoinResult(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.InterfaceType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Mods).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(KeywordSymbols.InterfaceName).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Impls).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Decls).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Entry matcher for closureid 2. The first argument is matched by EvaluateSegmentItem;
		/// each frame it yields is passed to label 6 together with the remaining arguments, so the
		/// declarations part is matched once per partial frame.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return EvaluateSegmentItem(exp.car, result, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The test passes only for a list of exactly one element (non-nil with a nil cdr). For
		/// example, (x) binds ModuleDeclarations=x into the incoming frame, while () or (x y) give
		/// the empty stream.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil ? true : exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.ModuleDeclarations, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only a SegmentAtom is accepted as the module header; its wrapped list is matched by
		/// EvaluateSingleSegment.
		/// </summary>
		public Flowable EvaluateSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSingleSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The segment must hold exactly one item, which must be the header functor.
		/// </summary>
		public Flowable EvaluateSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil ? true : exp.cdr != Compound.nil)))
			{
				return EvaluateFunctorArgs(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not a ModuleHeaderKey form; otherwise
		/// c.cdr holds the header's arguments.
		/// </summary>
		public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ModuleHeaderKey)) != null)
			{
				Compound c = (Compound) exp;
				return EvaluateRestSegments(c.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the header's first argument as the name form, then resumes with label 5 on the
		/// remaining header arguments for every frame produced. An empty header gives no match.
		/// </summary>
		public Flowable EvaluateRestSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable pairs = EvaluateFirstFunctor(exp.car, cframe, env, globals);
				return pairs.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// After the name, exactly one further header element must remain, and it must be the
		/// include form.
		/// </summary>
		public Flowable EvaluateHeadElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil ? true : exp.cdr != Compound.nil)))
			{
				return EvaluateHeadFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a ModuleIncludeKey form and passes along its arguments.
		/// </summary>
		public Flowable EvaluateHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ModuleIncludeKey)) != null)
			{
				Compound c = (Compound) exp;
				return EvaluateTailElements(c.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateTailElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Includes to a new SegmentAtom over the whole include argument list, so any number
		/// of includes, including none, matches. The iseg argument is not read.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Includes, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Accepts only a ModuleNameKey form; its arguments must be a single name.
		/// </summary>
		public Flowable EvaluateFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ModuleNameKey)) != null)
			{
				Compound c = (Compound) exp;
				return BindFirstOperand(c.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-element rule as BindSingleElement: (n) binds Name=n; anything else gives the
		/// empty stream.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil ? true : exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Name, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Defines Options as the Segment function applied to no arguments and Decs as the
		/// ResResult of ModuleDeclarations, forcing all solutions of each, and only then solves.
		/// The order matters: SolveAndDispatch reads Decs.
		/// </summary>
		public Flowable DefineAndSolveQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(KeywordSymbols.Options, env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(KeywordSymbols.Decs, env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.ModuleDeclarations).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return SolveAndDispatch(env, globals);
		}

		/// <summary>
		/// Runs ExtractOptions on Decs and wraps the result with crossCons as a one-element list.
		/// That list must split into ClassOptions and ClassDecs, like a let destructuring; a failed
		/// split raises OutOfTheLanguageException with the let keyword.
		/// </summary>
		public Flowable SolveAndDispatch(Environment env, Globals globals)
		{
			Flowable pairs = (env.lookupVariable(KeywordSymbols.ExtractOptions).apply(env.lookupVariable(KeywordSymbols.Decs).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil);
			Flowable value = MatchFrameSegment(((Compound) pairs.getHead()), env, globals);
			if ((KStream.theEmptyStream == value))
			{
				throw new OutOfTheLanguageException(SexpressionConstants.LetKeyword);
			}
			// With one solution the frame is adjoined directly. Otherwise label 4 re-matches and
			// projects each element of pairs.
			if (pairs.isSingletonStream())
			{
				return ProjectSolutions(env.adjoin((Frame) value.getHead()), globals);
			}
			return pairs.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, new Object[]{env, globals}));
		}

		/// <summary>
		/// Calls UnitType on ClassOptions joined with ClassDecs, using the frame bound by
		/// MatchFrameSegment.
		/// </summary>
		public Flowable ProjectSolutions(Environment env, Globals globals)
		{
			Flowable result = null;
			result = env.lookupVariable(KeywordSymbols.UnitType).apply(env.lookupVariable(KeywordSymbols.ClassOptions).crossAppend(env.lookupVariable(KeywordSymbols.ClassDecs).crossAppend(Compound.nil)), null, globals);
			return result;
		}

		/// <summary>
		/// Expects a list of exactly one item, and that item must be a SegmentAtom holding a
		/// two-element list. For example, ((segment a b)) binds ClassOptions=a and ClassDecs=b in a
		/// fresh frame.
		/// </summary>
		public Flowable MatchFrameSegment(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			Flowable value;
			if ((((exp == Compound.nil || exp.cdr != Compound.nil)))){
				return KStream.theEmptyStream;
			}
			else if ((exp.car is SegmentAtom))
			{
				value = BindPairFrame(((SegmentAtom) exp.car).segmentValue(), result, env, globals);
				if ((value == KStream.theEmptyStream))
				{
					return KStream.theEmptyStream;
				}
				result = (Frame) value;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return result;
		}

		/// <summary>
		/// Positional two-way split; a length other than two yields the empty stream, which
		/// MatchFrameSegment passes through.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.ClassOptions, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.ClassDecs, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry matcher for closureid 1. It has the same shape as EvaluateSequence, but stages
		/// through labels 2 and 1, and its successful match leads to DefineAndSolveRule.
		/// </summary>
		public Flowable EvaluateAllItems(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return EvaluateSegmentHead(exp.car, result, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// One-element list only: (x) binds ModuleDeclarations=x.
		/// </summary>
		public Flowable BindFirstItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil ? true : exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.ModuleDeclarations, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentChain(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil ? true : exp.cdr != Compound.nil)))
			{
				return EvaluateChainFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateChainFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ModuleHeaderKey)) != null)
			{
				Compound c = (Compound) exp;
				return EvaluateChainTail(c.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first header argument must be the name form; the rest go to label 1 for each
		/// resulting frame.
		/// </summary>
		public Flowable EvaluateChainTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable pairs = EvaluateTrailingFunctor(exp.car, cframe, env, globals);
				return pairs.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one remaining header element, which must be the include form.
		/// </summary>
		public Flowable EvaluateLeadingItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil ? true : exp.cdr != Compound.nil)))
			{
				return EvaluateLeadingFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ModuleIncludeKey)) != null)
			{
				Compound c = (Compound) exp;
				return EvaluateLeadingTail(c.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateLeadingTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLeadingSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps all include arguments in a SegmentAtom bound to Includes; iseg is not read.
		/// </summary>
		public Flowable BindLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Includes, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvaluateTrailingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ModuleNameKey)) != null)
			{
				Compound c = (Compound) exp;
				return BindTrailingOperand(c.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindTrailingOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil ? true : exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Name, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Defines Options and Decs in the same way and order as DefineAndSolveQuery before
		/// solving, because SolveWithFilter reads Decs.
		/// </summary>
		public Flowable DefineAndSolveRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(KeywordSymbols.Options, env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(KeywordSymbols.Decs, env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.ModuleDeclarations).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return SolveWithFilter(env, globals);
		}

		/// <summary>
		/// Like SolveAndDispatch, but the two parts of the ExtractOptions result are bound to
		/// Options and Decs, and BuildResultRule produces the output. Several solutions are handled
		/// by label 0.
		/// </summary>
		public Flowable SolveWithFilter(Environment env, Globals globals)
		{
			Flowable pairs = (env.lookupVariable(KeywordSymbols.ExtractOptions).apply(env.lookupVariable(KeywordSymbols.Decs).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil);
			Flowable value = MatchSegmentFrame(((Compound) pairs.getHead()), env, globals);
			if ((KStream.theEmptyStream == value))
			{
				throw new OutOfTheLanguageException(SexpressionConstants.LetKeyword);
			}
			if (pairs.isSingletonStream())
			{
				return BuildResultRule(env.adjoin((Frame) value.getHead()), globals);
			}
			return pairs.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new Object[]{env, globals}));
		}

		public Flowable BuildResultRule(Environment env, Globals globals)
		{
			// VarsDe is built from a modifier segment: FriendType alone when the head of
			// GenerateCsharp is Globals.FALSE, otherwise SharedType then FriendType. After it
			// comes one VariableType entry whose type name is DataEnvironmentPrefix joined to Name
			// by StringAppend, with a NewType initial value.
			Flowable result = null;
			((Sexp) env.defineVariable(KeywordSymbols.VarsDe, env.lookupVariable(KeywordSymbols.VariableListType).apply(
			   (env.lookupVariable(KeywordSymbols.GenerateCsharp).getHead() == Globals.FALSE
			   	? env.lookupVariable(KeywordSymbols.Segment).apply(
			      env.lookupVariable(KeywordSymbols.FriendType).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)
			   	: env.lookupVariable(KeywordSymbols.Segment).apply(
			      env.lookupVariable(KeywordSymbols.SharedType).apply(Compound.nil, null, globals).crossCons(
			      env.lookupVariable(KeywordSymbols.FriendType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
			   ).crossAppend(
			   env.lookupVariable(KeywordSymbols.VariableType).apply(
			      env.lookupVariable(KeywordSymbols.VarType).apply(
			         env.lookupVariable(KeywordSymbols.Name).crossCons(
			         env.lookupVariable(KeywordSymbols.InitValueType).apply(
			         env.lookupVariable(KeywordSymbols.NewType).apply(
			            env.lookupVariable(KeywordSymbols.UserTypeType).apply(
			               env.lookupVariable(KeywordSymbols.StringAppend).apply(SexpressionConstants.DataEnvironmentPrefix.crossCons(env.lookupVariable(KeywordSymbols.Name).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(
			            env.lookupVariable(KeywordSymbols.ParamType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(
			      env.lookupVariable(KeywordSymbols.UserTypeType).apply(
			         env.lookupVariable(KeywordSymbols.StringAppend).apply(SexpressionConstants.DataEnvironmentPrefix.crossCons(env.lookupVariable(KeywordSymbols.Name).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)),
			   null, globals))).forceAllSolutions();
			// Calls UnitType on Options followed by a BlankLineType, then either a ModuleType (if
			// GenerateCsharp is FALSE) or a ClassType with FriendType, each named
			// prefix+Name+ModuleName and holding VarsDe, then another BlankLineType, then Decs.
			// The one-element argument of BlankLineType is created on first use and cached in
			// SexpressionConstants.CachedCompound31.
			result = env.lookupVariable(KeywordSymbols.UnitType).apply(
			   env.lookupVariable(KeywordSymbols.Options).crossAppend(
			   env.lookupVariable(KeywordSymbols.BlankLineType).apply(SexpressionConstants.CachedCompound31 ?? (SexpressionConstants.CachedCompound31 = new Compound(SexpressionConstants.OneAtom, Compound.nil)), null, globals).crossCons(
			   (env.lookupVariable(KeywordSymbols.GenerateCsharp).getHead() == Globals.FALSE
			   	? env.lookupVariable(KeywordSymbols.ModuleType).apply(
			      env.lookupVariable(KeywordSymbols.StringAppend).apply(SexpressionConstants.DataEnvironmentPrefix.crossCons(env.lookupVariable(KeywordSymbols.Name).crossCons(SexpressionConstants.ModuleName.crossCons(Compound.nil))), null, globals).crossCons(
			      env.lookupVariable(KeywordSymbols.VarsDe).crossCons(Compound.nil)), null, globals)
			   	: env.lookupVariable(KeywordSymbols.ClassType).apply(
			      env.lookupVariable(KeywordSymbols.StringAppend).apply(SexpressionConstants.DataEnvironmentPrefix.crossCons(env.lookupVariable(KeywordSymbols.Name).crossCons(SexpressionConstants.ModuleName.crossCons(Compound.nil))), null, globals).crossCons(
			      env.lookupVariable(KeywordSymbols.FriendType).apply(Compound.nil, null, globals).crossCons(
			      env.lookupVariable(KeywordSymbols.VarsDe).crossCons(Compound.nil))), null, globals)
			   ).crossCons(
			   env.lookupVariable(KeywordSymbols.BlankLineType).apply(SexpressionConstants.CachedCompound31 ?? (SexpressionConstants.CachedCompound31 = new Compound(SexpressionConstants.OneAtom, Compound.nil)), null, globals).crossCons(
			   env.lookupVariable(KeywordSymbols.Decs).crossAppend(Compound.nil))))),
			null, globals);
			return result;
		}

		/// <summary>
		/// Same one-item SegmentAtom check as MatchFrameSegment, but the two parts are bound as
		/// Options and Decs.
		/// </summary>
		public Flowable MatchSegmentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			Flowable value;
			if ((((exp == Compound.nil || exp.cdr != Compound.nil)))){
				return KStream.theEmptyStream;
			}
			else if ((exp.car is SegmentAtom))
			{
				value = BindTwoVariables(((SegmentAtom) exp.car).segmentValue(), result, env, globals);
				if ((value == KStream.theEmptyStream))
				{
					return KStream.theEmptyStream;
				}
				result = (Frame) value;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return result;
		}

		public Flowable BindTwoVariables(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Options, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Decs, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Three-element positional match: (q n s) binds AccessQuery=q, Name=n and Assigns=s; any
		/// other length is no match.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp.Length() == 3)
			{
				result = result.addBinding(new Binding(KeywordSymbols.AccessQuery, (Flowable) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(KeywordSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(KeywordSymbols.Assigns, (Flowable) exp.car));
				exp = exp.cdr;
				return result;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Calls EnumType with the ResResult of Name as the first element, followed by the
		/// ResResults of AccessQuery and Assigns joined with crossAppend.
		/// </summary>
		public Flowable BuildTripleQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.EnumType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Name).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.AccessQuery).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Assigns).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Resumes a staged match for flatmap. Labels 6, 5, 2 and 1 receive a partial Frame as arg
		/// and {remaining list, env, globals} as state. Labels 4 and 0 receive a pairs element as
		/// arg and {env, globals}. Labels 7 and 3 receive a frame stream and {globals}.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable v = null;
			switch (label)
			{
				// Adjoins the first frame of arg to the closure's own env field, not one from
				// state, and keeps that environment in the static InternalFunction.addjoinresult
				// before solving.
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					v = DefineAndSolveQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6:
					v = BindSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					v = EvaluateHeadElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Re-runs MatchFrameSegment on this element of pairs and projects the solution in
				// an environment extended by that frame.
				case 4:
					v = ProjectSolutions(((Environment) state[0]).adjoin((Frame) MatchFrameSegment((Compound) arg, (Environment) state[0], (Globals) state[1]).getHead()), (Globals) state[1]);
					break;
				case 3:
					// Same as label 7, but for the closureid 1 path.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					v = DefineAndSolveRule(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					v = BindFirstItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					v = EvaluateLeadingItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Re-matches this pairs element as Options and Decs and builds the output through
				// BuildResultRule.
				case 0:
					v = BuildResultRule(((Environment) state[0]).adjoin((Frame) MatchSegmentFrame((Compound) arg, (Environment) state[0], (Globals) state[1]).getHead()), (Globals) state[1]);
					break;
			}
			return v;
		}
		/// <summary>
		/// Chooses which of the four bodies apply runs; copied unchanged by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only env goes to the base closure.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args for the selected body; exp names the caller's form. An unrecognised
		/// closureid leaves value and result null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable value = null;
			switch (closureid)
			{
				case 3:
					value = (BuildFourBindingFrame(args, env, globals));
					if (value != KStream.theEmptyStream)
					{
						result = ComposeJoinResult(env.adjoin((Frame) value.getHead()), (Globals) globals);
					}
					break;
				case 2:
					value = (EvaluateSequence(args, env, globals));
					if (value != KStream.theEmptyStream)
					{
						// Without CallXOperator only the first matching frame is solved; with it,
						// label 7 solves every frame the match produced.
						if (exp != KeywordSymbols.CallXOperator)
						{
							result = DefineAndSolveQuery(env.adjoin((Frame) value.getHead()), (Globals) globals);
						}
						else
						{
							result = value.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 7, new Object[]{globals}));
						}
					}
					break;
				case 1:
					value = (EvaluateAllItems(args, env, globals));
					if (value != KStream.theEmptyStream)
					{
						if (exp != KeywordSymbols.CallXOperator)
						{
							result = DefineAndSolveRule(env.adjoin((Frame) value.getHead()), (Globals) globals);
						}
						else
						{
							// Every frame from EvaluateAllItems is solved through label 3.
							result = value.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 3, new Object[]{globals}));
						}
					}
					break;
				case 0:
					value = (BindThreeArguments(args, env, globals));
					if (value != KStream.theEmptyStream)
					{
						result = BuildTripleQuery(env.adjoin((Frame) value.getHead()), (Globals) globals);
					}
					break;
			}
			// On a failed match, a CallXOperator call gets the empty stream (no solutions), a
			// symbol is returned unchanged, and any other form raises OutOfTheLanguageException.
			if (value == KStream.theEmptyStream)
			{
				if (exp == KeywordSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException((Flowable) exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Clones the closure over a new environment with the same closureid; the null globals is
		/// never read by the constructor.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}

	}


}
