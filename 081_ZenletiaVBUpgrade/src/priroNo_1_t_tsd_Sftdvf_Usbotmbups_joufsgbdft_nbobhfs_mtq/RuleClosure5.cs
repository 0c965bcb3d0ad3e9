using Zenletia.Kablok.Runtime;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	/// <summary>
	/// Closure of the migration rules for members that implement an interface.
	/// </summary>
	[Serializable]
	public class RuleClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds the single argument of the call to the value variable.
		/// </summary>
		/// <param name="exp">SExpression representing the arguments of the function</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame localframe = Kablok.Runtime.evaluator.environments.PairFrame.nil; // Local visible frame of the current function.
			// Exactly one argument is required. Zero or more than one gives the empty stream.
			if ((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
			{
				localframe = localframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.Val, ((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return localframe;
			} // End if ((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
			else 
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // End else from if ((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
		}

		/// <summary>
		/// Stores the bound value in the class exposed variable.
		/// </summary>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable BindResultVariable(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The value set by setVariable becomes the result of the closure.
			return (((Kablok.Runtime.evaluator.streams.Flowable)env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.IsClassExposed, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.Val))));
		}

		/// <summary>
		/// Binds the three arguments of the call to the member name, the current invoke and the current parameters.
		/// </summary>
		/// <param name="exp">SExpression representing the arguments of the function</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame localframe = Kablok.Runtime.evaluator.environments.PairFrame.nil; // Local visible frame of the current function.
			// Binding order follows argument order: member name, current invoke, then current
			// parameters.
			if ((exp.Length() == 3)) 
			{
				localframe = localframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.MemberName, ((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				localframe = localframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.CurrentInvoke, ((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				localframe = localframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.CurrentParams, ((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return localframe;
			} // End if ((exp.Length() == 3)) 
			else 
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // End else from if ((exp.Length() == 3)) 
		}

		/// <summary>
		/// Returns the current invoke unchanged when the member name does not match, otherwise builds the new expression.
		/// </summary>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The returned value is the TRUE or FALSE atom, so its head is compared directly
			// against FALSE.
			return ((HasMatchingElement(env, globals).getHead() == Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.CurrentInvoke) : (((Kablok.Runtime.evaluator.streams.Flowable)ApplyAppendQuery(env, globals))));
		}

		/// <summary>
		/// Tells whether the member name matches the pattern.
		/// </summary>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>TRUE when the pattern matched, FALSE otherwise.</returns>
		public Kablok.Runtime.evaluator.streams.Flowable HasMatchingElement(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.parser.sexpressions.Sexp memberName = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.MemberName).getHead();
			Kablok.Runtime.evaluator.streams.Flowable stream = null;  // Resolution stream variable.
			Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only emptiness is tested. Which start position matched, and how many times, does not
			// change the result, and the frames are discarded.
			if ((stream = MatchStringAtom(memberName,
				frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				return Kablok.Runtime.evaluator.Globals.TRUE;
			} // End if ((stream = MatchStringAtom(
			else 
			{
				stream = Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Kablok.Runtime.evaluator.Globals.FALSE;
			} // End else from if ((stream = MatchStringAtom(
		}

		/// <summary>
		/// Matches a string atom as a list of characters.
		/// </summary>
		/// <param name="exp">SExpression to be matched.</param>
		/// <param name="cframe">Current created frame for all the solution undertook.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom) 
			{
				return MatchCharList(((Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			} // End if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom) 
			else 
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // End else from if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom) 
		}

		/// <summary>
		/// Matches a character list, starting with the whole list as segment.
		/// </summary>
		/// <param name="exp">Current pattern to be matched as a sexpression compound.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentsRecursive(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries every position of the list as start of the match and interleaves the solutions.
		/// </summary>
		/// <param name="cpattern">Current pattern to be matched as a sexpression compound.</param>
		/// <param name="iseg">SExpression representing the original pattern as Segment.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsRecursive(Kablok.Runtime.parser.sexpressions.compounds.Compound cpattern, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// K loop code.
			Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe; // Current frame saved
			Kablok.Runtime.evaluator.streams.Flowable stream = null;  // Resolution stream variable.
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ts_saved_cpattern = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, cpattern); 
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.S1Marker, ts_saved_cpattern));
			// K loop code.
			while (cpattern != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each start position is tried in turn. The first one that succeeds is returned at
				// once. The remaining positions are deferred in a promise, and interleave lets the
				// two streams share out their solutions fairly instead of exhausting one stream
				// first.
				if ((stream = SkipMarkerPrefix(cpattern, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					// The promise stores savedFrame, not cframe, so the resumed scan binds
					// S1Marker afresh for its own prefix.
					return stream.interleave((Kablok.Runtime.evaluator.streams.Forzable)new Kablok.Runtime.utils.GenericPromise(this,4,cpattern, iseg, savedFrame, env, globals));
				} // End if ((stream = SkipMarkerPrefix(

				cpattern = cpattern.cdr;
				// S1Marker is a segment from iseg up to the current position, so it grows one
				// character per skipped position. Example: for "ab.c", when the marker at index 2
				// is reached, S1Marker covers "ab".
				ts_saved_cpattern.setEnd(cpattern);
			} // End while (cpattern != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			// Once the list is exhausted, one last attempt is made on nil. SkipMarkerPrefix
			// returns empty for nil, so a name with no marker atom yields no solution.
			return SkipMarkerPrefix(cpattern, cframe, env, globals);
		}

		/// <summary>
		/// Skips the marker atom at the start of the pattern and binds the rest.
		/// </summary>
		/// <param name="cpattern">Current pattern to be matched as a sexpression compound.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable SkipMarkerPrefix(Kablok.Runtime.parser.sexpressions.compounds.Compound cpattern, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The position counts only when the element there equals m249266. The element itself
			// belongs to neither S1Marker nor S2Marker.
			if ((cpattern != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (cpattern.car.equalp(ClassSymbols.m249266))))	
			{
				cpattern = cpattern.cdr;
			} // Remove begin atoms on segments
			else 
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // Else from remove begin atoms on segments.
			// Passing the remainder as both seg and iseg is harmless, because iseg is not used by
			// BindRemainderSegment.
			return BindRemainderSegment(cpattern, cpattern, cframe, env, globals);	
		}

		/// <summary>
		/// Binds the remaining part of the list as segment.
		/// </summary>
		/// <param name="seg">SExpression representing the remaining segment.</param>
		/// <param name="iseg">SExpression representing the original pattern as Segment.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound seg, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// S2Marker takes everything after the marker up to the end of the list,
			// nil-terminated. Example: for "ab.c" it covers "c".
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.S2Marker, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(seg, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Builds the new call expression, stores it as current invoke and returns the cast expression.
		/// </summary>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable ApplyAppendQuery(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// This is evaluated before the cast is built, because line 215 reads CurrentInvoke
			// again and must see the rewritten call. The new call is CallExpression applied to the
			// identifier from GetRightSide of MemberName, followed by the CurrentParams list.
			env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.CurrentInvoke, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.CallExpression).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.IdExpression).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.GetRightSide).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.MemberName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.CurrentParams).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// The cast is built from GetLeftSide of MemberName together with the updated
			// CurrentInvoke.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.CastExpressionForStandardXOptionsForInterface).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.GetLeftSide).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.MemberName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.CurrentInvoke).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	
		/// <summary>
		/// Binds the two arguments of the call to the name keyword and the sub name.
		/// </summary>
		/// <param name="exp">SExpression representing the arguments of the function</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame localframe = Kablok.Runtime.evaluator.environments.PairFrame.nil; // Local visible frame of the current function.
			// Exactly two arguments, bound in order.
			if ((exp.Length() == 2)) 
			{
				localframe = localframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.NameKeyword, ((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				localframe = localframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.SubName, ((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return localframe;
			} // End if ((exp.Length() == 2)) 
			else 
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // End else from if ((exp.Length() == 2)) 
		}

		/// <summary>
		/// Generates the explicit interface name from the name keyword or, when it is a segment, from the sub name.
		/// </summary>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable SelectBranchByTest(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// A segment NameKeyword cannot name the interface by itself, so SubName is used in its
			// place.
			return ((env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.IsSegment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.NameKeyword).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.GenerateExplicitInterfaceName).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.NameKeyword).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals) : (((Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.GenerateExplicitInterfaceName).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.SubName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals))));
		}

		/// <summary>
		/// Matches the single argument of the call against the implements pattern.
		/// </summary>
		/// <param name="exp">SExpression representing the arguments of the function</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame localframe = Kablok.Runtime.evaluator.environments.PairFrame.nil; // Local visible frame of the current function.
			// Exactly one argument is required. Zero or more than one gives the empty stream, and
			// apply then falls back.
			if ((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
			{
				return FlatMapMatches(exp.car, localframe, env, globals);
			} // End if ((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
			else 
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // End else from if ((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) 
		}

		/// <summary>
		/// Matches the expression and adds it to every resulting frame.
		/// </summary>
		/// <param name="exp">SExpression to be matched.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable FlatMapMatches(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable stream = null;  // Resolution stream variable.
			// Each frame from the match gets Implements bound through label 2, so every frame
			// produced also carries the raw string.
			return ((Kablok.Runtime.evaluator.streams.Flowable)(stream = MatchStringAtomEntry(exp, cframe, env, globals)).flatmap((Kablok.Runtime.evaluator.streams.InternalFunction)new Kablok.Runtime.utils.GenericInternalFunction(this,2,exp, env, globals)));
		}

		/// <summary>
		/// Binds the matched expression to the implements variable.
		/// </summary>
		/// <param name="exp">SExpression that was matched.</param>
		/// <param name="cframe">Incoming frame created in the matching for the given pattern.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable BindFrameValue(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.Implements, exp));
			return cframe;
		}

		/// <summary>
		/// Matches a string atom as a list of characters.
		/// </summary>
		/// <param name="exp">SExpression to be matched.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable MatchStringAtomEntry(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom) 
			{
				return MatchCharListEntry(((Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			} // End if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom) 
			else 
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // End else from if (exp is Kablok.Runtime.parser.sexpressions.atoms.StringAtom) 
		}

		/// <summary>
		/// Matches a character list, starting with the whole list as segment.
		/// </summary>
		/// <param name="exp">Current pattern to be matched as a sexpression compound.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable MatchCharListEntry(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentsEntry(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries every position of the list as start of the match and interleaves the solutions.
		/// </summary>
		/// <param name="cpattern">Current pattern to be matched as a sexpression compound.</param>
		/// <param name="iseg">SExpression representing the original pattern as Segment.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsEntry(Kablok.Runtime.parser.sexpressions.compounds.Compound cpattern, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// K loop code.
			Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe; // Current frame saved
			Kablok.Runtime.evaluator.streams.Flowable stream = null;  // Resolution stream variable.
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ts_saved_cpattern = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, cpattern); 
			// ImplementsAbstractClass plays the role S1Marker plays in the other scan: the
			// characters before the chosen marker.
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.ImplementsAbstractClass, ts_saved_cpattern));
			// K loop code.
			while (cpattern != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Same interleaving scheme as MatchSegmentsRecursive, resumed through label 1.
				if ((stream = SkipMarkerAndMatch(cpattern, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					return stream.interleave((Kablok.Runtime.evaluator.streams.Forzable)new Kablok.Runtime.utils.GenericPromise(this,1,cpattern, iseg, savedFrame, env, globals));
				} // End if ((stream = SkipMarkerAndMatch(

				cpattern = cpattern.cdr;
				ts_saved_cpattern.setEnd(cpattern);
			} // End while (cpattern != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			// A string without any marker atom produces no match, so RunAppendRule never runs for
			// it.
			return SkipMarkerAndMatch(cpattern, cframe, env, globals);
		}

		/// <summary>
		/// Skips the marker atom at the start of the pattern and matches the rest item by item.
		/// </summary>
		/// <param name="cpattern">Current pattern to be matched as a sexpression compound.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable SkipMarkerAndMatch(Kablok.Runtime.parser.sexpressions.compounds.Compound cpattern, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((cpattern != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (cpattern.car.equalp(ClassSymbols.m249266))))	
			{
				cpattern = cpattern.cdr;
			} // Remove begin atoms on segments
			else 
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // Else from remove begin atoms on segments.
			// The method name part starts right after the chosen marker.
			return MatchSequenceItems(cpattern, cpattern, cframe, env, globals);	
		}

		/// <summary>
		/// Matches every item of the sequence and binds the sequence as implemented method name.
		/// </summary>
		/// <param name="cpattern">Current pattern to be matched as a sexpression compound.</param>
		/// <param name="iseg">SExpression representing the original pattern as Segment.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Kablok.Runtime.parser.sexpressions.compounds.Compound cpattern, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable matchStream = null;  // Resolution stream variable.
			// K loop code.
			Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe; // Current frame saved
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom bo_saved_cpattern = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, cpattern); 
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.ImplementsMethodName, bo_saved_cpattern));
			// K loop code.
			while (cpattern != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Consumes characters until the next marker atom. Success therefore requires that
				// no marker follows, so ImplementsAbstractClass ends at the last marker and
				// ImplementsMethodName holds the text after it. Example: "a.b.c" gives "a.b" and
				// "c".
				if ((matchStream = MatchItemOrEmpty(cpattern.car, itemFrame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					cpattern = cpattern.cdr;
					// A single frame is threaded on in place. Several frames are handed to label
					// 0, one resumed scan per frame.
					if (matchStream.isSingletonStream()) {
						itemFrame = (Kablok.Runtime.evaluator.environments.Frame)matchStream.getHead();
					}
					else 
					{
						return ((Kablok.Runtime.evaluator.streams.Flowable)matchStream.flatmap((Kablok.Runtime.evaluator.streams.InternalFunction)new Kablok.Runtime.utils.GenericInternalFunction(this,0,cpattern, iseg, env, globals)));
					}
				}
				else 
				{
					// Stopping at a marker fails here, because the pattern is not nil at that
					// point.
					return CheckSequenceEnd(cpattern, cframe, env, globals);
				} // End else from if ((matchStream = MatchItemOrEmpty(cpattern.car, itemFrame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					
				// Extends ImplementsMethodName over the character just consumed.
				bo_saved_cpattern.setEnd(cpattern);
			}
			return CheckSequenceEnd(cpattern, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with the current frame when the item is not the marker atom.
		/// </summary>
		/// <param name="exp">Current item to be matched.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable MatchItemOrEmpty(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Inverts MatchMarkerAtom: any character other than the marker passes with the frame
			// unchanged.
			if (MatchMarkerAtom(exp, cframe, env, globals) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}; return cframe;
		}

		/// <summary>
		/// Succeeds with the current frame only when the whole pattern was consumed.
		/// </summary>
		/// <param name="cpattern">Current pattern to be matched as a sexpression compound.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable CheckSequenceEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound cpattern, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only when the entire remainder was consumed, which forces the method name
			// to reach the end of the string.
			if (cpattern == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}; 
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds with the current frame when the expression is the marker atom.
		/// </summary>
		/// <param name="exp">SExpression to be compared with the marker atom.</param>
		/// <param name="cframe">Current frame created for the solution of the pattern-matching.</param>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable MatchMarkerAtom(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!exp.equalp(ClassSymbols.m249266)))
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}; return cframe;
		}

		/// <summary>
		/// Defines the interface name, interface type and method name and builds the resulting expression.
		/// </summary>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable RunAppendRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.InterfaceName, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.StringKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.ImplementsAbstractClass).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.InterfaceType, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.CompleteNameToType).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.InterfaceName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.MethodName, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.StringKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.ImplementsMethodName).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// InterfaceName, InterfaceType and MethodName must be defined first, because the
			// ActiveX test and both result forms read them. When the interface type is not
			// ActiveX, the result joins the formatted type expression, the m249260 separator and
			// the method name.
			return ((env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.IsToActivex).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.InterfaceType).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.StringAppend).apply(Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.GetExprRes, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.FormatExpressionGlobal)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.InterfaceType).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.m249260).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.MethodName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals) : (((Kablok.Runtime.evaluator.streams.Flowable)RunFallbackRule(env, globals))));
		}

		/// <summary>
		/// Builds the resulting expression through the ActiveX interface name, falling back to the right side of the interface name.
		/// </summary>
		/// <param name="env">Environment of the call.</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public Kablok.Runtime.evaluator.streams.Flowable RunFallbackRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.ActivexInterfaceName, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.GetActivexInterfaceName).apply(Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.GetCompleteName, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.InterfaceType).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.IsNull).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.ActivexInterfaceName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Kablok.Runtime.evaluator.Globals.FALSE) ? (Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.ActivexInterfaceName, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.GetRightSide).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.InterfaceName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// The result is the left side of InterfaceName, the ActiveX interface name and the
			// method name, joined with m249260 between each part. When GetActivexInterfaceName
			// gave null, the step above has replaced it with the right side of InterfaceName, so
			// the middle part is never null here.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.StringAppend).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.GetLeftSide).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.InterfaceName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.m249260).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.ActivexInterfaceName).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.m249260).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols.MethodName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// call is the dispatch function that resumes a delayed step of the matching.
		/// </summary>
		/// <param name="label">label of the point where the execution must jump</param>
		/// <param name="state">Array containing the context of the original call</param>
		/// <param name="arg">Argument to be used. Normally is the result of the last step.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public override Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			switch (label)
			{
				// Resumes the scan one element past the start position that already produced a
				// solution, using the frame saved before S1Marker was bound. Later starts are
				// therefore computed lazily and do not see the earlier binding.
				case 4 :retValue = MatchSegmentsRecursive((Kablok.Runtime.parser.sexpressions.compounds.Compound)((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)state[2], (Kablok.Runtime.evaluator.environments.Environment)state[3], (Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// The environment is adjoined with the frame produced by the match stream, so the
				// implements bindings are visible to RunAppendRule.
				case 3 :Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					retValue = RunAppendRule(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Adds Implements to each frame produced by the string match.
				case 2 :retValue = BindFrameValue((Kablok.Runtime.parser.sexpressions.Sexp)state[0], ((Kablok.Runtime.evaluator.environments.Frame)arg), (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Same as label 4, but for the implements scan in MatchSegmentsEntry.
				case 1 :retValue = MatchSegmentsEntry((Kablok.Runtime.parser.sexpressions.compounds.Compound)((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)state[2], (Kablok.Runtime.evaluator.environments.Environment)state[3], (Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Resumes item matching with one frame of a multi-solution stream. state[0] is the
				// pattern after the matched item, so no item is matched twice.
				case 0 :retValue = MatchSequenceItems((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[2], (Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return retValue;
		}

		/// <summary>
		/// Selects which rule body apply runs: 0 implements matching, 1 explicit interface name, 2
		/// call and cast rewrite, 3 class exposed store. Any other value leaves every case
		/// unmatched, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Main constructor.
		/// </summary>
		/// <param name="cid">Closure id used for distribute the execution to a call and redirects it the right function.</param>
		/// <param name="env">Current visible environment.</param>
		/// <param name="globals">Container of  globals.</param>
		public RuleClosure5(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Reentrant apply function to group all call in a single place
		/// </summary>
		/// <param name="args">SExpression representing the arguments of the function</param>
		/// <param name="exp">Current actual subexpression name as SymbolAtom</param>
		/// <param name="globals">Container of globals.</param>
		/// <returns>Flowable object representing all the flows of the function</returns>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args , Kablok.Runtime.evaluator.streams.Flowable exp , Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable RetVal = null;  // Result flowable    
			Kablok.Runtime.evaluator.streams.Flowable stream = null;  // Resolution stream variable.
			// Each case first binds the arguments. An arity mismatch returns the empty stream, and
			// the code after the switch then handles it.
			switch (closureid) {
				case 3 :if ((stream = BindSingleArgument(args, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						RetVal = BindResultVariable(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)stream.getHead())), globals);
					} // End if ((stream = BindSingleArgument(
					break;
				case 2 :if ((stream = BindThreeArguments(args, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						RetVal = EvaluateBranch(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)stream.getHead())), globals);
					} // End if ((stream = BindThreeArguments(
					break;
				case 1 :if ((stream = BindTwoArguments(args, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						RetVal = SelectBranchByTest(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)stream.getHead())), globals);
					} // End if ((stream = BindTwoArguments(
					break;
				case 0 :if ((stream = BindSingleElement(args, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside the CallXOperator only the first match frame is used. Under it,
						// every frame is run through label 3, so all matches yield results.
						if (exp != MigrationSymbols.CallXOperator)
						{
							RetVal = RunAppendRule(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)stream.getHead())), globals);
						}
						else
						{
							// Label 3 in call adjoins each frame and runs RunAppendRule, with
							// globals carried as state[0].
							RetVal = ((Kablok.Runtime.evaluator.streams.Flowable)stream.flatmap((Kablok.Runtime.evaluator.streams.InternalFunction)new Kablok.Runtime.utils.GenericInternalFunction(this,3,globals)));
						}
					} // End if ((stream = BindSingleElement(
					break;
			} // End switch (closureid) 
			// This test also covers the case where binding succeeded but the rule body itself
			// produced the empty stream.
			if (stream == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Under the CallXOperator the failure stays the empty stream, so the caller can
				// try other alternatives. In any other context a symbol is returned as itself. Any
				// other expression has no rule and is rejected with OutOfTheLanguageException.
				if (exp == MigrationSymbols.CallXOperator)
				{
					RetVal = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						RetVal = exp;
					}
					else
					{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			} //if ((stream==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			return RetVal;
		}

		/// <summary>
		/// getcopy is a factory method that sends back a copy of the current closure bound to a new environment.
		/// </summary>
		/// <param name="env">Closure environment to be injected in the copy.</param>
		/// <returns>A copy of the current closure with the new environment injected.</returns>
		public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid, so it dispatches to the same rule body. It is built with
			// null globals, which the constructor ignores.
			return (new RuleClosure5(closureid,env,null));
		} // End getcopy()		
	}
}
