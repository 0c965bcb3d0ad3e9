/*
 * Runs one type-library pass of a skeleton-driven translation and holds the small pattern matchers
 * that this pass and its delayed calls use. Evaluate chooses the skeleton set by comparing
 * FileName with VbLanguageKey and sets the library and module names. When ProcessingActiveX is
 * set, it registers the library, then walks the skeletons with a new SegmentMatchClosure, records
 * any alias and conses the library's local type list onto GlobalTypesToBeProcessed. The matchers
 * take an expression and a frame and return either that frame with a binding added or
 * KStream.theEmptyStream, which callers test by reference before adjoining the head of the result
 * to env. State passes between steps through environment variables such as TmpSkeletons,
 * CurrentLibraryName and LocalTypesToBeProcessed, so the order of Evaluate's statements matters.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
	public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Each statement changes the environment and is forced with forceAllSolutions before the
		/// next one reads the variables it set. The value returned is that of the last setVariable,
		/// which leaves CurrentLibraryName at ActiveXTypeAtoms.EmptyString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// a holds the inverted result of the file-name test below. TmpSkeletons is first
			// defined as Segment applied to no arguments; the branch that follows either runs
			// ExecuteSteps or sets TmpSkeletons to the value of Skeletons.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )env.defineVariable(SymbolNames.TmpSkeletons, env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			
			// If IsEqual(FileName, VbLanguageKey) gives anything but FALSE, a becomes FALSE, so a
			// is TRUE only when the two differ. The ternary after this runs ExecuteSteps on a
			// match and otherwise sets TmpSkeletons to Skeletons. Next, if BasicSkeletonsLoaded is
			// not FALSE, the procedure looked up as InitFile in AdvanceControl is called with
			// SegmentLength of TmpSkeletons; otherwise that step yields nil.
			if((!(env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.FileName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )ActiveXTypeAtoms.VbLanguageKey).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))){
				
				// FALSE here selects the ExecuteSteps branch.
				a = (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
				
			}
			else a = (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			((a.getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? this.ExecuteSteps(env, globals) : env.setVariable(SymbolNames.TmpSkeletons, env.lookupVariable(SymbolNames.Skeletons))).forceAllSolutions();
			((env.lookupVariable(SymbolNames.BasicSkeletonsLoaded).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.InitFile, env.lookupVariable(SymbolNames.AdvanceControl)).apply(env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.TmpSkeletons).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Both this name and CurrentModuleName end up equal to ActiveXName, because the next
			// statement reads CurrentLibraryName after it is set here.
			env.setVariable(SymbolNames.CurrentLibraryName, env.lookupVariable(SymbolNames.ActiveXName)).forceAllSolutions();
			env.setVariable(SymbolNames.CurrentModuleName, env.lookupVariable(SymbolNames.CurrentLibraryName)).forceAllSolutions();
			// ReservedCompound9 is built once, on first use, as the one-item list (FALSE) and is
			// stored statically, so every later call passes that same list object to
			// MultipleHashtable.
			env.setVariable(SymbolNames.ModuleTmpTable, env.lookupVariable(SymbolNames.MultipleHashtable).apply((ActiveXTypeAtoms.ReservedCompound9 != null) ? ActiveXTypeAtoms.ReservedCompound9 :((ActiveXTypeAtoms.ReservedCompound9) = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Reports IdsLoadingTypeLibMsg with the library name through RsUpdateStatus. The next
			// statement calls Puthash with ActiveXName, ActiveXModulesTable and TRUE only when
			// ProcessingActiveX is not FALSE, and otherwise yields nil.
			env.lookupVariable(SymbolNames.RsUpdateStatus).apply(env.lookupVariable(SymbolNames.IdsLoadingTypeLibMsg).crossCons(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			((env.lookupVariable(SymbolNames.ProcessingActiveX).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(SymbolNames.Puthash).apply(env.lookupVariable(SymbolNames.ActiveXName).crossCons(env.lookupVariable(SymbolNames.ActiveXModulesTable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// j is FALSE when IsRenames is an empty segment and TRUE otherwise, so
			// ApplyPatternRule2 runs only when there are renames.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable j;
			// IsEmptySegment giving anything but FALSE means IsRenames is empty, which leads to
			// the nil branch.
			if((!(env.lookupVariable(SymbolNames.IsEmptySegment).apply(env.lookupVariable(SymbolNames.IsRenames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))){
				
				// a is overwritten here, but only j is read afterwards.
				a = (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
				
				j=(a);
				
			}
			else j = (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			((j.getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : this.ApplyPatternRule2(env, globals)).forceAllSolutions();
			// Passes a new SegmentMatchClosure, built with the argument 1 on the current env and
			// globals, to IterSegment together with TmpSkeletons. TmpSkeletons must already have
			// been settled by the file-name branch above.
			env.lookupVariable(SymbolNames.IterSegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )new  SegmentMatchClosure ( 1,  env,  globals)).crossCons(env.lookupVariable(SymbolNames.TmpSkeletons).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// RenamedActiveXName is reset before the alias step so that it holds no value left
			// from an earlier pass.
			env.setVariable(SymbolNames.RenamedActiveXName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable )ActiveXTypeAtoms.EmptyString).forceAllSolutions();
			// l works like j: FALSE when IsAlias is an empty segment, which skips BindRemainder.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable l;
			// A non-empty IsAlias yields FALSE here and so TRUE in l, which runs BindRemainder.
			if((!(env.lookupVariable(SymbolNames.IsEmptySegment).apply(env.lookupVariable(SymbolNames.IsAlias).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))){
				
				a = (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
				
				l=(a);
			}
			else l = (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			((l.getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : BindRemainder(env, globals)).forceAllSolutions();
			// ConsSegment receives Epair(CurrentLibraryName, LibraryKeyword,
			// LocalTypesToBeProcessed) first and the old GlobalTypesToBeProcessed second. For
			// example, library L with local types T and an earlier list (P) give (Epair(L,
			// LibraryKeyword, T) P). This must come before the next two statements reset the local
			// list and clear the library name.
			env.setVariable(SymbolNames.GlobalTypesToBeProcessed, env.lookupVariable(SymbolNames.ConsSegment).apply(env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )ActiveXTypeAtoms.LibraryKeyword).crossCons(env.lookupVariable(SymbolNames.LocalTypesToBeProcessed).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolNames.GlobalTypesToBeProcessed).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The pair built above already holds the old local list, so resetting it here starts
			// the next library with Segment applied to no arguments.
			env.setVariable(SymbolNames.LocalTypesToBeProcessed, env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// Clearing the library name ends the pass.
			return env.setVariable(SymbolNames.CurrentLibraryName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable )ActiveXTypeAtoms.EmptyString);
		}

		/// <summary>
		/// Defines AliasName as the alias that ExtendEnvironment finds, or as ActiveXName when
		/// IsAlias has the wrong shape, and puts it in front of AliasesActiveXTable through
		/// ConsSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )env.defineVariable(SymbolNames.AliasName, this.ExtendEnvironment(env, globals))).forceAllSolutions();
			// For example, if the head of IsAlias is a segment holding ((AliasType Foo)), then Foo
			// is consed onto the existing table entries.
			return env.setVariable(SymbolNames.AliasesActiveXTable, env.lookupVariable(SymbolNames.ConsSegment).apply(env.lookupVariable(SymbolNames.AliasName).crossCons(env.lookupVariable(SymbolNames.AliasesActiveXTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Tries the one-item alias pattern on the head of IsAlias, starting from an empty frame.
		/// On a match it reads AlName from the adjoined frame; otherwise it returns ActiveXName.
		/// The adjoined environment is kept only in the local parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// stream receives the matcher's result, which is either a frame or
			// KStream.theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// Starting from PairFrame.nil means AlName can only come from the match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The comparison is by reference against the shared empty stream that the matchers
			// return on failure.
			if((!((stream = this.MatchSegment(env.lookupVariable(SymbolNames.IsAlias).getHead(), frame, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
			{
				// The head of the returned stream is used as the frame that holds AlName.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )stream.getHead()));
				return env.lookupVariable(SymbolNames.AlName);
			}
			// Fallback: PairFrame.nil adds no bindings, so ActiveXName is looked up in the
			// enclosing environment.
			stream = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )stream.getHead()));
			return env.lookupVariable(SymbolNames.ActiveXName);
		}

		/// <summary>
		/// This is the first link of the chain MatchSegment, MatchItem, MatchList, BindSingle. Each
		/// link checks one layer of the shape SegmentAtom with value ((AliasType x)) and the last
		/// binds AlName to x. Anything that is not a SegmentAtom fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				return this.MatchItem((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )exp).segmentValue()), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The list must have exactly one element. For example, (a) passes a on, while () and (a b)
		/// both give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This condition rejects both nil and any list whose cdr is not nil.
			if(((exp ==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.MatchList(exp.car, cframe, env, globals);
		}

		/// <summary>
		/// wfeFunctorCheckExpression with AliasType gives null when the check fails. Otherwise exp
		/// is set to the checked value, which is cast to Compound so that its cdr, the argument
		/// list, can be taken.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AliasType))) != null)
			{
				return this.BindSingle((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp)).cdr), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The argument list must hold exactly one item, which is bound to AlName in cframe. For
		/// example, (AliasType Foo) gives the arguments (Foo) and AlName=Foo, while (AliasType) and
		/// (AliasType Foo Bar) both fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((exp ==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The extended frame is returned directly as the success result.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.AlName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
			return cframe;
		}

		/// <summary>
		/// Uses the same exactly-one-item check as BindSingle, but binds Member in a new empty
		/// frame and never reads env. Member is the variable that ResolveClauses dispatches on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((exp ==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Member, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
			return frame;
		}

		/// <summary>
		/// ResolveClauses is forced first. Then, if BasicSkeletonsLoaded is not FALSE, the
		/// procedure looked up as AdvanceFile in AdvanceControl is applied with no arguments;
		/// otherwise the result is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			this.ResolveClauses(env, globals).forceAllSolutions();
			return (env.lookupVariable(SymbolNames.BasicSkeletonsLoaded).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.AdvanceFile, env.lookupVariable(SymbolNames.AdvanceControl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		/// <summary>
		/// Dispatches on the head of Member, and the first case that matches wins. MatchBodyFunctor
		/// leads to EvaluateGuarded, FlatMapMatches leads to the SkeletonEval procedure of
		/// Declaration, and BindExpression leads to nil. If none match, an
		/// OutOfTheLanguageException carrying MatchCaseFlag is thrown. BindExpression has no test,
		/// so it must stay last or it would hide the first two cases.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// Both guarded tries start from the same empty frame, so bindings from the first try
			// do not reach the second.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((!((stream = MatchBodyFunctor(env.lookupVariable(SymbolNames.Member).getHead(), frame, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
			{
				// The first frame from the match is adjoined so that EvaluateGuarded can see its
				// bindings.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )stream.getHead()));
				return EvaluateGuarded(env, globals);
			}
			if((!((stream = this.FlatMapMatches(env.lookupVariable(SymbolNames.Member).getHead(), frame, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
			{
				// The first frame from the flatmapped stream supplies the Declaration binding that
				// the next line reads.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )stream.getHead()));
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.SkeletonEval, env.lookupVariable(SymbolNames.Declaration)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			if((!((stream = BindExpression(env.lookupVariable(SymbolNames.Member).getHead(), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
			{
				// The X binding is discarded; this case only stops the exception.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// This is reached only when BindExpression returns the empty stream.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(ActiveXTypeAtoms.MatchCaseFlag);
		}

		/// <summary>
		/// Binds X to expr with no shape check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, expr));
			return cframe;
		}

		/// <summary>
		/// Gathers candidate frames from InterleaveMatches and then flatmaps them through a delayed
		/// internal call on this. That call is built with the code 33 and captures exp, env and
		/// globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable es = null;
			// es is never null here, because InterleaveMatches always returns the interleave
			// result.
			es = this.InterleaveMatches(exp, cframe, env, globals);
			return es.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this,  33,  new object[] { exp,  env,  globals }));
		}

		/// <summary>
		/// Binds Declaration to exp; ResolveClauses reads Declaration after FlatMapMatches
		/// succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Declaration, exp));
			return cframe;
		}

		/// <summary>
		/// Puts MatchRest's EnumDeclType result first and interleaves it with a GenericPromise
		/// built on this with the code 32. The promise holds exp, the incoming frame, env and
		/// globals, so its alternatives are produced only when interleave asks for them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// localFrame keeps the frame passed in, for the promise to capture.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			stream = this.MatchRest(exp, cframe, env, globals);
			return stream.interleave(new  Zenletia.Kablok.Runtime.utils.GenericPromise(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this,  32,  new object[] { exp,  localFrame,  env,  globals }));
		}

		/// <summary>
		/// Forwards to MatchTail, which tests for the VbAliasType functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Forwards to MatchHead, which tests for the TypeDeclType functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// On a VbAliasType compound, passes its argument list on; any other input gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.VbAliasType))) != null)
			{
				return this.MatchSegmentTail4((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp)).cdr), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The same list is passed as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps the whole argument list in a new SegmentAtom with a nil tail and binds Params to
		/// it, so any number of arguments matches, zero included. For example, (VbAliasType A B)
		/// binds Params to the segment of (A B).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolNames.Params), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// On a TypeDeclType compound, passes its argument list on; otherwise gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.TypeDeclType))) != null)
			{
				return this.MatchHeadSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp)).cdr), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The same list is passed as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindHeadSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Params to the argument list wrapped as a segment, just as BindSegment does, so
		/// every TypeDeclType argument count is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolNames.Params), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// On an EnumDeclType compound, passes its argument list on; otherwise gives the empty
		/// stream, which lets the promise in InterleaveMatches supply the remaining alternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EnumDeclType))) != null)
			{
				return this.MatchRestSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp)).cdr), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The same list is passed as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindRestSegment2(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Params to the argument list as a segment atom with a nil tail, which accepts any
		/// argument count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolNames.Params), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
	}
}
