/*
 * Part of ClosureEvaluator holding pattern-matching rules that rewrite declarations in migrated
 * code. EvaluateNegation resolves a component name through EvaluateAlternatives and, when a
 * ReportManager value is present, records a reference for that component and event. Matching
 * methods take an expression and a frame and return a stream of frames; the empty stream means no
 * match. Alternatives are combined lazily with interleave and continued with flatmap, both of
 * which dispatch by number back into this class. Results travel through env variables such as
 * Name, Modifiers, Ecn, En and CompleteDecl. A matching frame is adjoined to env before any lookup
 * that relies on its bindings.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	using System;
	using PTLPFLClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using PTLPFLEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	public partial class ClosureEvaluator: PTLPFLClosureAtom
	{
		/// <summary>
		/// First binds Ecn to GetDotCompleteName of whatever EvaluateAlternatives gives. It then
		/// binds En to GetEventName of the id of Name, and M to the IsDefinedInMappingEvents check
		/// on Ecn and En. forceAllSolutions forces each define to run before the next line looks up
		/// the variable it sets. The order matters because the last two steps and the return read
		/// Ecn and En.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.Ecn, env.lookupVariable(MigrationSymbols.GetDotCompleteName).apply((EvaluateAlternatives(env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.En, env.lookupVariable(MigrationSymbols.GetEventName).apply((env.lookupVariable(MigrationSymbols.AmpId).apply((env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.M, env.lookupVariable(MigrationSymbols.IsDefinedInMappingEvents).apply((env.lookupVariable(MigrationSymbols.Ecn).crossCons(env.lookupVariable(MigrationSymbols.En).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
				// b records whether a report should be made: FALSE when there is no ReportManager,
				// TRUE otherwise.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable b;
				// IsNull gets a one-element list holding the ReportManager value, and its head is
				// compared with Globals.FALSE. A non-FALSE head therefore means the report manager
				// is null.
				if (((env.lookupVariable(MigrationSymbols.IsNull).apply((env.lookupVariable(MigrationSymbols.ReportManager).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					// With no report manager there is nothing to record, so b becomes FALSE.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					b = a;
				}
				else
				{
					// A report manager exists, so the reference will be recorded.
					b = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				// A FALSE b short-circuits to TRUE, so a missing report manager still counts as
				// success. Otherwise StringAppend joins Ecn, DotSeparator and En in that order.
				// The callable that MUtils.the_sexecuting gives for AddReference on ReportManager
				// is then applied to that string and EventKeyword. Its result becomes the method's
				// result.
				return b.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddReference, env.lookupVariable(MigrationSymbols.ReportManager)).apply((env.lookupVariable(MigrationSymbols.StringAppend).apply((env.lookupVariable(MigrationSymbols.Ecn).crossCons((VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.En).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons((VbUpgradeAtoms.EventKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		
		/// <summary>
		/// Classifies the component id of Name in up to three tries, in priority order. A keyword
		/// match through ContinueWithFrames yields the type of Name. A string atom through
		/// ResolveFrames yields the id of Name. Anything else falls back to AmpId applied to
		/// EmptyString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// x is the head of GetComponentId applied to the id of Name, meaning the first
			// solution only.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp x = env.lookupVariable(MigrationSymbols.GetComponentId).apply((env.lookupVariable(MigrationSymbols.AmpId).apply((env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable y = null;
			// Each try starts from the empty frame, so bindings from a failed try never reach the
			// next one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Assigning inside the condition keeps the stream for the branch body. A comparison by
			// reference against KStream.theEmptyStream is the failure test used throughout this
			// file.
			if ((object) (y = ContinueWithFrames(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first matching frame is used. Adjoining it lets the lookup of Name
				// below see bindings made during the match.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) y.getHead());
				return env.lookupVariable(MigrationSymbols.AmpType).apply((env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else if ((object) (y = ResolveFrames(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Same as the first branch: the first frame from the string-atom match is adjoined
				// before Name is read.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) y.getHead());
				return env.lookupVariable(MigrationSymbols.AmpId).apply((env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// No pattern matched. The head of PairFrame.nil is adjoined so env gets an extra
				// frame just as in the other branches.
				y = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) y.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable item = (env.lookupVariable(MigrationSymbols.AmpId));
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp;
				// The one-element list holding EmptyString is built once and kept in
				// VbUpgradeAtoms.CachedCompound2. Later calls reuse the same Compound instance.
				if (VbUpgradeAtoms.CachedCompound2 != null)
					tmp = VbUpgradeAtoms.CachedCompound2;
				else
				{
					tmp = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbUpgradeAtoms.EmptyString, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbUpgradeAtoms.CachedCompound2 = tmp;
				}
				// AmpId is applied to the cached list, not to Name, so the result does not depend
				// on the component id.
				return item.apply(tmp, null, globals);
			}
		}
		
		/// <summary>
		/// Succeeds only when exp is a string atom, as MatchStringAtom3 decides. Each frame it
		/// yields is then passed to internal function 57, which captures exp, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFrames(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable y = null;
			y = MatchStringAtom3(exp, cframe, env, globals);
			return y.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 57, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Returns cframe extended with Name bound to exp. The frame itself is returned as the
		/// result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSymbolBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name, exp));
			return cframe;
			
		}
		
		/// <summary>
		/// Non-string expressions fail at once with the empty stream. String atoms are matched
		/// through their character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				// toCharList turns the string into a Compound of characters for MatchCharList to
				// walk.
				return MatchCharSequence((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The list is passed as both the position to match and the start of the segment.
			return MatchCharList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the character list one element at a time, testing each with IdentityFrame. While
		/// each test gives a single frame, that frame carries on to the next element without
		/// creating a stream. A test that yields several frames hands the rest of the walk to
		/// internal function 56.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framecont = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// IdentityFrame returns the frame it gets, so any element passes while that frame
				// is not the empty stream.
				if ((object) (x = IdentityFrame(exp.car, framecont, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Advancing before the singleton check lets the flatmap continuation pick up
					// at the element after the one just matched.
					exp = exp.cdr;
					if (x.isSingletonStream())
					{
						framecont = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) x.getHead();
					}
					else
					{
						// The continuation captures the remaining list and iseg, so each
						// alternative frame goes on from the same point.
						return x.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 56, new object[] { exp, iseg, env, globals }));
					}
					
				}
				else
				{
					// A failed element gives MatchEndOfList2 a non-nil list, which returns the
					// empty stream.
					return MatchEndOfList2(exp, cframe, env, globals);
				}
				
			}
			// Reached only after every element is consumed, so exp is nil here and MatchEndOfList2
			// returns cframe.
			return MatchEndOfList2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any element without checking it or adding bindings, and hands back the frame as
		/// a one-frame stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentityFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the whole list has been consumed. For a list (a b) this needs two cdr
		/// steps to reach nil; any leftover element means failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Collects frames from the keyword alternatives in InterleaveAlternatives. Each frame is
		/// then passed on to internal function 55, which captures exp, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFrames(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable y = null;
			y = InterleaveAlternatives(exp, cframe, env, globals);
			return y.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 55, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Same binding as AddSymbolBinding: Name bound to exp in cframe, with the frame returned
		/// as the stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name, exp));
			return cframe;
			
		}
		
		/// <summary>
		/// Tries the Form keyword match first. The remaining alternatives are deferred in promise
		/// 54.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// framecopy keeps the frame as passed in, so the deferred alternatives begin from the
			// same bindings as the first one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framecopy = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
			x = MatchLiteralThree(exp, cframe, env, globals);
			// interleave merges the first result with the lazily evaluated promise, so the second
			// source runs only when its results are needed.
			return x.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 54, new object[] { exp, framecopy, env, globals }));
		}
		
		/// <summary>
		/// A literal test against UserControlKeyword using equalp. It adds no bindings and returns
		/// the frame unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		if (! exp.equalp(VbUpgradeAtoms.UserControlKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// A literal test against MdiFormKeyword, with the same contract as MatchLiteralOne.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		if (! exp.equalp(VbUpgradeAtoms.MdiFormKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// A literal test against FormKeyword. InterleaveAlternatives tries this one first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		if (! exp.equalp(VbUpgradeAtoms.FormKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Binds CompleteDecl to a VbSubDeclKey declaration built from six parts in order. These
		/// are ArrowRes of Modifiers, ConstructorKey of IUnknownName, NewEnumName, two Segment
		/// calls with no arguments, and ResultantBody. The argument list for IUnknownName is cached
		/// in VbUpgradeAtoms.CachedCompound3 on first use. forceAllSolutions ensures CompleteDecl
		/// is defined before the return line reads it. The result is ChangeNewenumToGetenumerator
		/// applied to ResultantBody and the new declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNamedRule(PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.CompleteDecl, env.lookupVariable(MigrationSymbols.VbSubDeclKey).apply((env.lookupVariable(MigrationSymbols.ArrowRes).apply((env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons((env.lookupVariable(MigrationSymbols.ConstructorKey).apply((VbUpgradeAtoms.CachedCompound3 != null?VbUpgradeAtoms.CachedCompound3:VbUpgradeAtoms.CachedCompound3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbUpgradeAtoms.IUnknownName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons((VbUpgradeAtoms.NewEnumName).crossCons((env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons((env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(env.lookupVariable(MigrationSymbols.ResultantBody).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.ChangeNewenumToGetenumerator).apply((env.lookupVariable(MigrationSymbols.ResultantBody).crossCons(env.lookupVariable(MigrationSymbols.CompleteDecl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Rewrites Modifiers so that a Segment of AmpPublic is appended to it. A value that is a
		/// segment atom is first split into S1 and S2. Any other value is kept whole under CaretT.
		/// If neither branch yields a frame, an OutOfTheLanguageException is thrown.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentVariable(PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of Modifiers is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (env.lookupVariable(MigrationSymbols.Modifiers)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The segment form is tried before the general fallback so that a segment value gets
			// split rather than wrapped whole.
			if ((object) (x = MatchSegmentAtom3(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the match frame makes S1, and any S2 the continuation binds, visible
				// to the lookups below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) x.getHead());
				// Builds Segment of (Segment of S1 followed by S2) followed by (Segment of
				// AmpPublic()). The result is stored back into Modifiers with setVariable, and
				// that call's return value is the method's result.
				return env.setVariable(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.Segment).apply((env.lookupVariable(MigrationSymbols.Segment).apply((env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossAppend((env.lookupVariable(MigrationSymbols.Segment).apply((env.lookupVariable(MigrationSymbols.AmpPublic).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
			}
			else if ((object) (x = AddSegmentBinding(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame from AddSegmentBinding has CaretT bound to the original Modifiers
				// head.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) x.getHead());
				// Here the current Modifiers value is used whole, with the Segment of AmpPublic()
				// appended after it.
				return env.setVariable(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.Segment).apply((env.lookupVariable(MigrationSymbols.Modifiers).crossAppend((env.lookupVariable(MigrationSymbols.Segment).apply((env.lookupVariable(MigrationSymbols.AmpPublic).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
			}
			else
			{
				// MatchCaseKeyword is passed to the exception to mark which construct failed to
				// match.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbUpgradeAtoms.MatchCaseKeyword);
			}
			
		}
		
		/// <summary>
		/// Returns cframe extended with CaretT bound to expr. It tests nothing itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CaretT, expr));
			return cframe;
			
		}
		
		/// <summary>
		/// Only SegmentAtom values can match. Anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				// segmentValue gives the list the segment covers, and that list is matched from
				// its start.
				return MatchSegmentValue((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The list is passed as both the current position and the start of the segment bound
			// to S1.
			return MatchSegmentList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries every split of the list. S1 takes a growing prefix and the rest must match
		/// MatchRemainingTerms. For (a b c), S1 takes (), then (a), then (a b), and each time the
		/// remainder is tried. The first split that succeeds returns its frames, and later splits
		/// are deferred in promise 52.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// framecopy is the frame without S1, so deferred splits can add their own S1 binding
			// from scratch.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framecopy = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
			// The segment runs from iseg up to exp. It begins empty because both point to the same
			// cell.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The SegmentAtom object goes into the frame by reference, so setEnd further down
			// changes what S1 holds in cframe.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, binding));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object) (x = MatchRemainingTerms(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise captures the current exp and iseg so the deferred work can go on
					// with longer prefixes after this split.
					return x.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 52, new object[] { exp, iseg, framecopy, env, globals }));
				}
				// Moving exp and the segment end together makes S1 one element longer for the next
				// try.
				exp = exp.cdr;
				// This mutation is what makes S1 longer without building a new frame.
				binding.setEnd(exp);
			}
			// Here exp is nil, so MatchRemainingTerms returns the empty stream. A prefix that
			// takes the whole list therefore yields no match.
			return MatchRemainingTerms(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least one element left. The first element goes to MatchTerm, and internal
		/// function 51 receives the tail to match against each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 51, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				// An empty remainder fails, so at least one term must follow S1.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Passes the list as both the position and the segment start, in the same way as
		/// MatchSegmentValue and MatchCharSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, PTLPFLEnvironment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTermSegmentList(exp, exp, cframe, env, globals);
		}
	}
}
