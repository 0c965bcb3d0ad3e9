/*
 * Implements four argument-matching rules in one closure, and closureid picks which rule apply
 * tests and which body runs on a match. Rule 3 yields TRUE, rules 2 and 1 call the
 * IsTypeUsedInDecl function found in the environment, and rule 0 binds everything and yields
 * FALSE. Each matcher extends a frame of bindings (TypeKey, Decl, S1, S2, Anything), starting from
 * PairFrame.nil, and returns a frame, a stream of frames or KStream.theEmptyStream on failure.
 * Steps that must run per frame or be resumed later are packed into a GenericInternalFunction or
 * GenericPromise holding a numeric label and state values, and they re-enter through call, so each
 * label's casts in call must match the order of values packed where it was created. A rule body
 * runs in this.env adjoined with the matched frame.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	/// <summary>
	/// Closure atom whose instances differ only in closureid and in the environment given at
	/// construction or by getcopy.
	/// </summary>
	[Serializable()]
	 public class MatchClosure6 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs (3, 2, 1 or 0); getcopy carries it over to copies.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env is passed to the base constructor; globals is not kept by this constructor.
		/// </summary>
		public MatchClosure6(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Re-entry point for the deferred steps created in this class: label picks the step, state
		/// holds the values packed when the step was created (in that order), and arg is the stream
		/// element being processed, usually a frame. Labels 11, 7, 3 and 0 run the bodies of rules
		/// 3, 2, 1 and 0, and the other labels continue a match in progress.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 11:
					// The body labels share this shape: the head frame of arg is adjoined to this
					// closure's env, parked in the static InternalFunction.addjoinresult and
					// handed straight to the body, so the body can look up TypeKey and Decl; rule
					// 3's body ignores it and yields TRUE.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 10:
					// Label 10 resumes MatchSegmentLoop one cell past the position that produced
					// earlier answers, from the saved frame without that attempt's S1; state is
					// (position, segment start, saved frame, env, globals).
					result = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 9:
					// Label 9 runs for each frame that passed the guard in ResolveMatchResult and
					// binds S2 to the elements after the matched one, which were packed as
					// state[0].
					result = BindCompoundSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 8:
					// Label 8 filters one value of a multi-valued guard: any value other than
					// Globals.FALSE yields the candidate frame stored in state[0], and FALSE
					// yields the empty stream.
					if(!((System.Object)(arg) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 7:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// Rule 2 body per frame: IsTypeUsedInDecl evaluated in env adjoined with the
					// frame.
					result = BuildSubstitutionTail(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 6:
					// Label 6 adds Decl, bound to the whole second argument in state[0], to each
					// frame that MatchExpression produced for it.
					result = BindAtomToFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 5:
					// Label 5 does for MatchSegmentSequence what label 10 does for
					// MatchSegmentLoop, restarting the scan at the next cell.
					result = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 4:
					// Label 4 binds S2 to the elements after the (PublicMarker) element that just
					// matched.
					result = MatchSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// Rule 1 body per frame: IsTypeUsedInDecl in env adjoined with the frame.
					result = BuildAlternativeSubstitution(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 2:
					// Label 2 binds Decl to the MethodMarker form that rule 1 matched.
					result = BindSecondAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1:
					// Label 1 resumes MatchSequenceAlternatives with the remaining arguments,
					// using one of the frames from a step that returned several.
					result = MatchSequenceAlternatives((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// Rule 0 body per frame; it yields FALSE regardless of the frame.
					result = ReturnFalse(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid against args. On a match, unless exp is CallXOperator,
		/// only the first frame (rexp.getHead()) is used and the body's value is returned; with
		/// CallXOperator every frame is flat-mapped through the body via call. When the pattern
		/// fails, the block after the switch decides the result from exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexp = null;
			switch(closureid)
			{
				
				// Rule 3 matches args shaped (type segment) where the segment contains a class
				// member declaration accepted by IsTypeUsedInPublicDecl.
				case 3:
					rexp = MatchSingleElement(args, env, globals);
					if(!((System.Object)(rexp) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if(!((System.Object)(exp) == (System.Object)(SymbolRegistry.CallXOperator)))
						{
							// Any frames after the first in rexp are not consulted in this mode.
							result = ReturnTrue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rexp.getHead()), globals);
						}
						else
						{
							// With CallXOperator, each matching frame reaches call with label 11
							// and globals as state[0].
							result = rexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, globals));
						}
					}
					break;
				
				// Rule 2 matches (type form) where the form's elements after its head include one
				// of shape (PublicMarker) with nothing after the marker; the body is
				// IsTypeUsedInDecl(type, form).
				case 2:
					rexp = MatchFirstPair(args, env, globals);
					if(!((System.Object)(rexp) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if(!((System.Object)(exp) == (System.Object)(SymbolRegistry.CallXOperator)))
						{
							result = BuildSubstitutionTail(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rexp.getHead()), globals);
						}
						else
						{
							result = rexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, globals));
						}
					}
					break;
				
				// Rule 1 matches (type form) where form passes the MethodMarker check and none of
				// its arguments is exactly (PrivateMarker); the body is IsTypeUsedInDecl(type,
				// form).
				case 1:
					rexp = MatchSecondPair(args, env, globals);
					if(!((System.Object)(rexp) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if(!((System.Object)(exp) == (System.Object)(SymbolRegistry.CallXOperator)))
						{
							result = BuildAlternativeSubstitution(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rexp.getHead()), globals);
						}
						else
						{
							result = rexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, globals));
						}
					}
					break;
				
				// Rule 0 binds the whole argument list to Anything without testing any element,
				// and its body yields FALSE.
				case 0:
					rexp = MatchWholeSequence(args, env, globals);
					if(!((System.Object)(rexp) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if(!((System.Object)(exp) == (System.Object)(SymbolRegistry.CallXOperator)))
						{
							result = ReturnFalse(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rexp.getHead()), globals);
						}
						else
						{
							result = rexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, globals));
						}
					}
					break;
				
			}
			
			// On failure with CallXOperator the caller gets the empty stream (no solutions);
			// otherwise a SymbolAtom passed as exp is returned as the value, and any other exp
			// raises OutOfTheLanguageException.
			if((System.Object)(rexp) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if((System.Object)(exp) == (System.Object)(SymbolRegistry.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Builds the same rule over another environment; globals is passed as null, which the
		/// constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure6(closureid, env, null);
		}
		
		/// <summary>
		/// Matches rule 3's arguments: the first element is bound to TypeKey, and exactly one more
		/// element must follow, which goes on to MatchSegmentOrEmpty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeKey, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				// Passes only when one element is left. For (T s), exp is (s) with a nil cdr, so s
				// is tested; (T) fails because exp is nil; (T s x) fails because exp.cdr is not
				// nil.
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((System.Object)(exp.cdr) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return MatchSegmentOrEmpty(exp.car, frame, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		/// <summary>
		/// Only a SegmentAtom argument is searched, as the list that segmentValue returns; any
		/// other value fails the rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				{
					return this.MatchSegmentCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		/// <summary>
		/// Starts the scan with both the position and the segment start at the head of the list, so
		/// S1 begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchSegmentLoop(exp, exp, cframe, env, globals);
			}
		
		/// <summary>
		/// Scans the list for an element that MatchRemainingElements accepts, with S1 bound to the
		/// elements before it and S2 later bound to those after it. E.g. for (a b c) where only b
		/// passes: at (a b c) S1 is empty and a fails; the end moves to (b c), S1 becomes (a), b
		/// passes with S2 = (c), and those answers are interleaved with a promise to continue from
		/// (c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// save_frame lacks S1, so a resumed scan builds its own SegmentAtom and does not
				// share the one mutated below.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame save_frame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				// iseg_binding is placed in cframe once and then moved through setEnd, so every
				// attempt in this call sees S1 extended to the current position without rebuilding
				// the frame.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, iseg_binding));
				
				while(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					
					if(!((System.Object)(res = MatchRemainingElements(exp, cframe, env, globals)) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// The first position with answers ends the loop; later positions are
						// searched lazily through the label 10 promise.
						return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, iseg, save_frame, env, globals));
					}
					else
					{
						// No answer at this position: advance one cell and move the end of S1
						// along with it.
						exp = exp.cdr;
						iseg_binding.setEnd(exp);
					}
					
				}
				
				// Reached only with exp at nil, where MatchRemainingElements yields the empty
				// stream, so a scan that finds no accepted element fails.
				return MatchRemainingElements(exp, cframe, env, globals);
			}
		
		/// <summary>
		/// Tests the element at the current position. BindIfAtomType binds it to Decl if it is a
		/// DotnetClassMemberDeclaration, ResolveMatchResult keeps the frame only where
		/// IsTypeUsedInPublicDecl does not give FALSE, and label 9 then binds S2 to the rest. A nil
		/// list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return this.ResolveMatchResult(this.BindIfAtomType(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		/// <summary>
		/// Binds S2 to all of exp through BindWholeSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindWholeSegment(exp, exp, cframe, env, globals);
			}
		
		/// <summary>
		/// The SegmentAtom runs from exp to Compound.nil, covering the entire remaining list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
		
		/// <summary>
		/// Applies the rule's guard to a candidate frame. An empty candidate stays empty; otherwise
		/// BuildSubstitution runs in env adjoined with the frame. An empty guard result fails, a
		/// single value keeps the frame unless it is Globals.FALSE, and several values are
		/// flat-mapped with label 8, which yields the frame once for each non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				if((System.Object)(matchresult) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					
					// The cast needs matchresult to be a single frame, which is what
					// BindIfAtomType returns when it does not fail.
					result = BuildSubstitution(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
					
					if((System.Object)(result) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if(result.isSingletonStream())
						{
							if(!((System.Object)(result) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
							{
								result = matchresult;
							}
							else
							{
								result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, matchresult));
						}
					}
					
					return result;
				}
				
				
			}
		
		/// <summary>
		/// Guard for rule 3: looks up IsTypeUsedInPublicDecl in env and applies it to the TypeKey
		/// and Decl values, consed in that order onto nil, with a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSubstitution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(SymbolRegistry.IsTypeUsedInPublicDecl).apply(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(env.lookupVariable(SymbolRegistry.Decl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		
		/// <summary>
		/// Succeeds only when AMHelper.isType accepts exp as a DotnetClassMemberDeclaration,
		/// returning cframe extended with Decl bound to exp; otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfAtomType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.DotnetClassMemberDeclaration, exp, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Decl, exp));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				return cframe;
			}
		
		/// <summary>
		/// Body of rule 3; env and globals are ignored.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		
		/// <summary>
		/// Matches rule 2's arguments with the same two-element check as MatchSingleElement:
		/// TypeKey gets the first element, and the second goes to MatchTailElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeKey, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((System.Object)(exp.cdr) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return MatchTailElement(exp.car, frame, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		/// <summary>
		/// MatchExpression produces the frames for the form's contents; label 6 then adds Decl,
		/// bound to the original form exp, to each of them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
				
				temp = MatchExpression(exp, cframe, env, globals);
				
				return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp, env, globals));
			}
		
		/// <summary>
		/// Binds Decl to the whole form after its inner pattern has already matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAtomToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Decl, exp));
				return cframe;
			}
		
		/// <summary>
		/// The result of wfeCheckExpression replaces exp; null fails the match, and any other
		/// result is cast to Compound and handed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))) == (System.Object)(null)))
				{
					return MatchCdrExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		/// <summary>
		/// Drops the head of the form and scans its remaining elements with MatchSegmentSequence,
		/// S1 starting empty; an empty form fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				return MatchSegmentSequence(exp, exp, cframe, env, globals);
			}
		
		/// <summary>
		/// Uses the same scan as MatchSegmentLoop, but each position is tested with
		/// MatchSequenceRest and resumed through label 5. S1 covers the elements skipped before the
		/// matching one and is one mutated SegmentAtom per call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame save_frame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, iseg_binding));
				
				while(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					
					if(!((System.Object)(res = MatchSequenceRest(exp, cframe, env, globals)) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, iseg, save_frame, env, globals));
					}
					else
					{
						exp = exp.cdr;
						iseg_binding.setEnd(exp);
					}
					
				}
				
				// Reached with exp at nil, where MatchSequenceRest yields the empty stream, so a
				// form without a (PublicMarker) element fails.
				return MatchSequenceRest(exp, cframe, env, globals);
			}
		
		/// <summary>
		/// Tests one element with MatchFunctorExpression and, for each frame it returns, binds S2
		/// to the elements after it via label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return MatchFunctorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindSequenceSegment(exp, exp, cframe, env, globals);
			}
		
		/// <summary>
		/// Binds S2 to a segment from exp to Compound.nil, the rest of the list after the matched
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
		
		/// <summary>
		/// Accepts an element only if wfeFunctorCheckExpression recognizes it as a PublicMarker
		/// form and RequireEmptyTail finds nothing after the marker; a null check result fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker))) == (System.Object)(null)))
				{
					return RequireEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		/// <summary>
		/// Passes cframe through unchanged when exp is nil and fails otherwise; it adds no
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
					return cframe;
				
			}
		
		/// <summary>
		/// Body of rule 2: IsTypeUsedInDecl applied to the TypeKey and Decl values, and its return
		/// value becomes the rule's result as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSubstitutionTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(SymbolRegistry.IsTypeUsedInDecl).apply(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(env.lookupVariable(SymbolRegistry.Decl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		
		/// <summary>
		/// Matches rule 1's arguments: exactly two elements, the first bound to TypeKey and the
		/// second handed to MatchSecondElement, with the same length check as MatchSingleElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeKey, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((System.Object)(exp.cdr) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return MatchSecondElement(exp.car, frame, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		/// <summary>
		/// MatchSecondFunctor checks the form and its arguments; label 2 then binds Decl to the
		/// original second argument in each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
				
				temp = MatchSecondFunctor(exp, cframe, env, globals);
				
				return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, env, globals));
			}
		
		/// <summary>
		/// Same binding as BindAtomToFrame, here for rule 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Decl, exp));
				return cframe;
			}
		
		/// <summary>
		/// The second argument must pass wfeFunctorCheckExpression with MethodMarker, and its
		/// arguments (the cdr) then go to MatchPairTail; a null check result fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarker))) == (System.Object)(null)))
				{
					return MatchPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				return MatchSequenceAlternatives(exp, exp, cframe, env, globals);
			}
		
		/// <summary>
		/// Walks the arguments and fails as soon as one is exactly a (PrivateMarker) form;
		/// otherwise the frame comes back unchanged. E.g. for (x (PrivateMarker) y), x passes, then
		/// the step on (PrivateMarker) is empty and RequireEmptyAlternative sees a non-nil exp, so
		/// the match fails. An empty argument list succeeds at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
				
				while(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					
					// A passing step moves exp first, so a label 1 continuation resumes at the
					// next argument.
					if(!((System.Object)(temp = MatchAlternativeStep(exp.car, tframe, env, globals)) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						exp = exp.cdr;
						// A single-frame step result becomes the frame for the next argument;
						// MatchAlternativeStep only returns tframe itself, so no bindings are
						// added.
						if(temp.isSingletonStream())
						{
							tframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead();
						}
						else
						{
							// A step with several results is continued per frame through label 1,
							// carrying the advanced position and iseg.
							return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, iseg, env, globals));
						}
					}
					else
					{
						// Inside the loop exp is never nil here, so this returns the empty stream
						// for the failing argument.
						return RequireEmptyAlternative(exp, cframe, env, globals);
					}
					
				}
				
				// After the loop exp is nil, so cframe is returned; because the steps never extend
				// the frame, it equals the frame the walk ended with.
				return RequireEmptyAlternative(exp, cframe, env, globals);
			}
		
		/// <summary>
		/// Negates MatchAlternativeFunctor: an element of the (PrivateMarker) shape fails the step,
		/// and any other element passes with cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)(this.MatchAlternativeFunctor(exp, cframe, env, globals)) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
					return cframe;
				
			}
		
		/// <summary>
		/// Succeeds with cframe only when no arguments remain; a remaining argument means the walk
		/// stopped at a failing one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
					return cframe;
				
			}
		
		/// <summary>
		/// An element matches only if wfeFunctorCheckExpression recognizes it as a PrivateMarker
		/// form and RequireEmptyPair finds nothing after the marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PrivateMarker))) == (System.Object)(null)))
				{
					return RequireEmptyPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
		
		/// <summary>
		/// Passes cframe through when exp is nil; anything after the marker makes the
		/// (PrivateMarker) test fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
					return cframe;
				
			}
		
		/// <summary>
		/// Body of rule 1: the same IsTypeUsedInDecl call on the TypeKey and Decl values as
		/// BuildSubstitutionTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAlternativeSubstitution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(SymbolRegistry.IsTypeUsedInDecl).apply(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(env.lookupVariable(SymbolRegistry.Decl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		
		/// <summary>
		/// Rule 0's pattern starts from an empty frame and binds the entire argument list,
		/// including an empty one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return BindAlternativeSegment(exp, exp, frame, env, globals);
			}
		
		/// <summary>
		/// Binds Anything to a segment from exp to Compound.nil, covering all of args; no element
		/// is checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Anything, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
		
		/// <summary>
		/// Body of rule 0; it yields FALSE and ignores env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
	}
}
