/*
 * Implements four parallel rewrite rules in one closure type, and the closureid given at
 * construction picks which one apply runs. Each rule accepts a call with exactly one argument and
 * binds it to Expression. It then matches that argument against a two-operand DotRef form, and
 * failing that against an AssignRef form whose first argument is such a DotRef form and whose
 * remaining argument is one value, binding X, Y and Z. A match produces a new expression by
 * applying functions looked up in the environment to a lazily cached one-key list from
 * DataEnvironmentAtoms. The AssignRef path goes through flatmap into call, whose label equals the
 * rule's closureid. Calls with the wrong arity either return the exp symbol unchanged or throw.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid. The values 3, 2, 1 and 0 each select one
	/// rewrite rule in apply, and the same numbers are reused as flatmap labels that call
	/// dispatches on.
	/// </summary>
	[System.Serializable]
	public class WeightTerm : ClosureAtom
	{
		/// <summary>
		/// Argument check for rule 3. On success it returns a fresh frame built from PairFrame.nil
		/// with Expression bound to the single argument; on failure it returns the empty stream,
		/// which apply treats as an arity failure.
		/// </summary>
		public Flowable ExtractSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe9 = PairFrame.nil;
			// True only for a one-element list: (e) binds Expression to e, while () or (a b)
			// return the empty stream.
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				cframe9 = cframe9.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return cframe9;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Entry point used by apply for rule 3 once Expression is bound; it only forwards, so the
		/// environment passed in must already hold that binding.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			return EvaluateConditionalBranches(env, globals);
		}
		
		
		
		/// <summary>
		/// Rewrites the bound expression for rule 3 using ConnectionStringKey. A two-operand DotRef
		/// form becomes a dot form whose second part is the key id. An AssignRef form wrapping such
		/// a dot becomes an assignment of ArrowRes (Z) into that dot. Any other shape yields
		/// Compound.nil.
		/// </summary>
		public Flowable EvaluateConditionalBranches(Environment env, Globals globals)
		{
			Sexp str = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable fl = null;
			Frame f = PairFrame.nil;
			// The plain DotRef pattern is tried first; failure is signalled by returning
			// KStream.theEmptyStream.
			bool tmp3 = (fl = MatchFirstClause(str, f, env, globals)) == (Flowable) KStream.theEmptyStream;
			if (!tmp3)
			{
				// The matched frame is adjoined so that the lookups of X below read the matched
				// operand rather than an outer binding.
				env = env.adjoin((Frame) fl.getHead());
				Flowable tmp4 = null;
				// Any value other than Globals.FALSE counts as design mode. In design mode the
				// first part of the dot is an id form of DeCurrentConnectionName; otherwise it is
				// ArrowRes applied to the matched X.
				if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
					
				{
					// The one-element key list is built on first use and stored in
					// DataEnvironmentAtoms.ReservedCompound22, so later rewrites reuse the same
					// list object. The matched Y is not used here; the key id always takes its
					// place.
					tmp4 = env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound22 != null ? DataEnvironmentAtoms.ReservedCompound22 : (DataEnvironmentAtoms.ReservedCompound22 = new Compound((Sexp) DataEnvironmentAtoms.ConnectionStringKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					// Outside design mode the first part of the dot is ArrowRes applied to the
					// list (X), so the matched first operand is kept.
					tmp4 = env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound22 != null ? DataEnvironmentAtoms.ReservedCompound22 : (DataEnvironmentAtoms.ReservedCompound22 = new Compound((Sexp) DataEnvironmentAtoms.ConnectionStringKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
				}
				return tmp4;
			}
			else
			{
				// Reached only when the DotRef pattern fails; the AssignRef pattern yields frames
				// holding X, Y and Z through ApplyClauseSequence and label 3.
				tmp3 = (fl = ExpandAlternativeClause(str, f, env, globals)) == (Flowable) KStream.theEmptyStream;
				if (!tmp3)
				{
					env = env.adjoin((Frame) fl.getHead());
					Flowable tmp5 = null;
					if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
						
					{
						// Wraps the same dot form as the first clause in AssignMarker, with
						// ArrowRes applied to (Z) as the second element, so the assigned value
						// from the match is carried over.
						tmp5 = env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound22 != null ? DataEnvironmentAtoms.ReservedCompound22 : (DataEnvironmentAtoms.ReservedCompound22 = new Compound((Sexp) DataEnvironmentAtoms.ConnectionStringKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
					}
					else
					{
						tmp5 = env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound22 != null ? DataEnvironmentAtoms.ReservedCompound22 : (DataEnvironmentAtoms.ReservedCompound22 = new Compound((Sexp) DataEnvironmentAtoms.ConnectionStringKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
					}
					return tmp5;
				}
				else
				{
					fl = PairFrame.nil;
					// With no pattern matched the result is the empty list, not the empty stream,
					// so apply still treats the call as handled and does not reach its symbol
					// fallback.
					return Compound.nil;
				}
			}
		}
		
		
		
		
		/// <summary>
		/// Checks for the AssignRef functor; a null result from wfeFunctorCheckExpression means no
		/// match. On success the cdr of the checked form holds its arguments.
		/// </summary>
		public Flowable ExpandAlternativeClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.AssignRef)) != null)
			{
				return ApplyClauseSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Matches the first argument of the AssignRef form as a DotRef pair, then hands each
		/// resulting frame to call with label 3, together with the remaining arguments, environment
		/// and globals. For (AssignRef (DotRef a b) c) the result binds X=a, Y=b and then Z=c.
		/// </summary>
		public Flowable ApplyClauseSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tmp6 = ResolveOperandClause(exp.car, cframe, env, globals);
				WeightTerm tmp7 = this;
				// Label 3 and the state order (rest, env, globals) must agree with case 3 of call,
				// which casts state[0], state[1] and state[2] in that order; changing one side
				// alone breaks the dispatch.
				int tmp8 = 3;
				object[] tmp9 = new object[3];
				tmp9[0] = exp.cdr;
				tmp9[1] = env;
				tmp9[2] = globals;
				return tmp6.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp7, tmp8, tmp9));
			}
			else
			{
				// An AssignRef form with no arguments cannot match.
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Completes a rule 3 AssignRef match by adding Z to the frame from the DotRef operands. It
		/// succeeds only when exactly one element remains: (c) binds Z=c, while () or (c d) give
		/// the empty stream.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// Same DotRef check as MatchFirstClause, applied to the first argument of an AssignRef
		/// form.
		/// </summary>
		public Flowable ResolveOperandClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotRef)) != null)
			{
				return BindTwoOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Binds X and Y from a list of exactly two elements, in that order. (a b) gives X=a and
		/// Y=b, while lists of one or three elements give the empty stream. Each addBinding result
		/// is assigned back, and the final frame is returned as the match.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// Recognises the plain DotRef form for rule 3 and passes the operand list after the
		/// functor to BindOperandPair.
		/// </summary>
		public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotRef)) != null)
			{
				return BindOperandPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Same two-operand binding as BindTwoOperands, used for the plain DotRef form.
		/// </summary>
		public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// Argument check for rule 2, identical to ExtractSingleBinding: only a one-element
		/// argument list succeeds.
		/// </summary>
		public Flowable ExtractHeadBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe15 = PairFrame.nil;
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				cframe15 = cframe15.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return cframe15;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Entry point for rule 2; forwards to EvaluateSequence with Expression already bound.
		/// </summary>
		public Flowable EvaluateSequenceEntry(Environment env, Globals globals)
		{
			return EvaluateSequence(env, globals);
		}
		
		
		
		/// <summary>
		/// Rewrites for rule 2 using DesignUserNameKey. A plain DotRef form becomes a dot of the
		/// DeCurrentConnectionName id and the key id with no design-mode check, while the result
		/// for an AssignRef form depends on design mode.
		/// </summary>
		public Flowable EvaluateSequence(Environment env, Globals globals)
		{
			Sexp str = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable fl = null;
			Frame f = PairFrame.nil;
			bool tmp10 = (fl = MatchFourthClause(str, f, env, globals)) == (Flowable) KStream.theEmptyStream;
			if (!tmp10)
			{
				env = env.adjoin((Frame) fl.getHead());
				// The key list is cached in ReservedCompound23 on first use and shared with the
				// AssignRef branch below.
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound23 != null ? DataEnvironmentAtoms.ReservedCompound23 : (DataEnvironmentAtoms.ReservedCompound23 = new Compound((Sexp) DataEnvironmentAtoms.DesignUserNameKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				tmp10 = (fl = MatchSecondClause(str, f, env, globals)) == (Flowable) KStream.theEmptyStream;
				if (!tmp10)
				{
					env = env.adjoin((Frame) fl.getHead());
					Flowable tmp11 = null;
					// In design mode the assignment is replaced by NopMarker applied to the empty
					// list, so the matched Z is dropped. Otherwise the result is an assignment of
					// ArrowRes (Z) into the dot form.
					if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
						
					{
						tmp11 = env.lookupVariable(LispSymbols.NopMarker).apply(Compound.nil, null, globals);
					}
					else
					{
						tmp11 = env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound23 != null ? DataEnvironmentAtoms.ReservedCompound23 : (DataEnvironmentAtoms.ReservedCompound23 = new Compound((Sexp) DataEnvironmentAtoms.DesignUserNameKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
					}
					return tmp11;
				}
				else
				{
					fl = PairFrame.nil;
					// No pattern matched, so the empty list is returned and apply does not fall
					// back.
					return Compound.nil;
				}
			}
		}
		
		
		
		
		/// <summary>
		/// AssignRef check for rule 2; its arguments go to ApplyPairClauses.
		/// </summary>
		public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.AssignRef)) != null)
			{
				return ApplyPairClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Works like ApplyClauseSequence but with label 2, so each frame from the DotRef match
		/// reaches BindSingleOperand through call.
		/// </summary>
		public Flowable ApplyPairClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tmp12 = MatchThirdClause(exp.car, cframe, env, globals);
				WeightTerm tmp13 = this;
				// Label 2 must agree with case 2 of call.
				int tmp14 = 2;
				object[] tmp15 = new object[3];
				tmp15[0] = exp.cdr;
				tmp15[1] = env;
				tmp15[2] = globals;
				return tmp12.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp13, tmp14, tmp15));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Adds Z for rule 2 only when exactly one argument follows the dot form.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// DotRef check for the first argument of a rule 2 AssignRef form.
		/// </summary>
		public Flowable MatchThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotRef)) != null)
			{
				return BindThirdOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Binds X and Y from exactly two operands, as in BindTwoOperands.
		/// </summary>
		public Flowable BindThirdOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// Plain DotRef check for rule 2, tried before the AssignRef form.
		/// </summary>
		public Flowable MatchFourthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotRef)) != null)
			{
				return BindFourthOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Two-operand binding for the plain DotRef form of rule 2.
		/// </summary>
		public Flowable BindFourthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// Arity check for rule 1: binds Expression only for a one-element argument list.
		/// </summary>
		public Flowable ExtractFirstBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe16 = PairFrame.nil;
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				cframe16 = cframe16.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return cframe16;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Entry point for rule 1; forwards to EvaluateHeadConditional.
		/// </summary>
		public Flowable EvaluateHeadSequence(Environment env, Globals globals)
		{
			return EvaluateHeadConditional(env, globals);
		}
		
		
		
		/// <summary>
		/// Rewrites for rule 1 using CursorLocationKey, with no design-mode check. The DotRef form
		/// becomes a dot of the DeCurrentConnectionName id and the key id. The AssignRef form
		/// becomes an assignment of ArrowRes (Z) into that dot.
		/// </summary>
		public Flowable EvaluateHeadConditional(Environment env, Globals globals)
		{
			Sexp str = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable fl = null;
			Frame f = PairFrame.nil;
			bool tmp16 = (fl = MatchSixthClause(str, f, env, globals)) == (Flowable) KStream.theEmptyStream;
			if (!tmp16)
			{
				env = env.adjoin((Frame) fl.getHead());
				// The key list is cached in ReservedCompound40 on first use.
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound40 != null ? DataEnvironmentAtoms.ReservedCompound40 : (DataEnvironmentAtoms.ReservedCompound40 = new Compound((Sexp) DataEnvironmentAtoms.CursorLocationKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				tmp16 = (fl = MatchFifthClause(str, f, env, globals)) == (Flowable) KStream.theEmptyStream;
				if (!tmp16)
				{
					env = env.adjoin((Frame) fl.getHead());
					return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound40 != null ? DataEnvironmentAtoms.ReservedCompound40 : (DataEnvironmentAtoms.ReservedCompound40 = new Compound((Sexp) DataEnvironmentAtoms.CursorLocationKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					fl = PairFrame.nil;
					// Unmatched expressions give the empty list.
					return Compound.nil;
				}
			}
		}
		
		
		
		
		/// <summary>
		/// AssignRef check for rule 1; its arguments go to ApplyFifthClauses.
		/// </summary>
		public Flowable MatchFifthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.AssignRef)) != null)
			{
				return ApplyFifthClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Matches the first argument as a DotRef pair and flatmaps with label 1, so
		/// BindSingleSixth adds Z when exactly one argument remains.
		/// </summary>
		public Flowable ApplyFifthClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tmp17 = MatchSeventhClause(exp.car, cframe, env, globals);
				WeightTerm tmp18 = this;
				int tmp19 = 1;
				object[] tmp20 = new object[3];
				tmp20[0] = exp.cdr;
				tmp20[1] = env;
				tmp20[2] = globals;
				return tmp17.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp18, tmp19, tmp20));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Adds Z for rule 1 when exactly one element remains; otherwise returns the empty stream.
		/// </summary>
		public Flowable BindSingleSixth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// DotRef check for the first argument of a rule 1 AssignRef form.
		/// </summary>
		public Flowable MatchSeventhClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotRef)) != null)
			{
				return BindSeventhOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Binds X and Y from exactly two operands.
		/// </summary>
		public Flowable BindSeventhOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// Plain DotRef check for rule 1, tried first.
		/// </summary>
		public Flowable MatchSixthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotRef)) != null)
			{
				return BindSixthOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Two-operand binding for the plain DotRef form of rule 1.
		/// </summary>
		public Flowable BindSixthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// Arity check for rule 0: binds Expression only for a one-element argument list.
		/// </summary>
		public Flowable ExtractLeadBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe17 = PairFrame.nil;
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				cframe17 = cframe17.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return cframe17;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Entry point for rule 0; forwards to EvaluateLeadConditional.
		/// </summary>
		public Flowable EvaluateLeadSequence(Environment env, Globals globals)
		{
			return EvaluateLeadConditional(env, globals);
		}
		
		
		
		/// <summary>
		/// Rewrites for rule 0 using ConnectionTimeoutKey. The shapes are the same as in rule 1 and
		/// there is no design-mode check.
		/// </summary>
		public Flowable EvaluateLeadConditional(Environment env, Globals globals)
		{
			Sexp str = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable fl = null;
			Frame f = PairFrame.nil;
			bool tmp21 = (fl = MatchEighthClause(str, f, env, globals)) == (Flowable) KStream.theEmptyStream;
			if (!tmp21)
			{
				env = env.adjoin((Frame) fl.getHead());
				// The key list is cached in ReservedCompound24 on first use.
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound24 != null ? DataEnvironmentAtoms.ReservedCompound24 : (DataEnvironmentAtoms.ReservedCompound24 = new Compound((Sexp) DataEnvironmentAtoms.ConnectionTimeoutKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				tmp21 = (fl = MatchNinthClause(str, f, env, globals)) == (Flowable) KStream.theEmptyStream;
				if (!tmp21)
				{
					env = env.adjoin((Frame) fl.getHead());
					return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound24 != null ? DataEnvironmentAtoms.ReservedCompound24 : (DataEnvironmentAtoms.ReservedCompound24 = new Compound((Sexp) DataEnvironmentAtoms.ConnectionTimeoutKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					fl = PairFrame.nil;
					// Unmatched expressions give the empty list.
					return Compound.nil;
				}
			}
		}
		
		
		
		
		/// <summary>
		/// AssignRef check for rule 0; its arguments go to ApplyNinthClauses.
		/// </summary>
		public Flowable MatchNinthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.AssignRef)) != null)
			{
				return ApplyNinthClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Matches the first argument as a DotRef pair and flatmaps with label 0, so
		/// BindTailBinding adds Z.
		/// </summary>
		public Flowable ApplyNinthClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tmp22 = MatchTenthClause(exp.car, cframe, env, globals);
				WeightTerm tmp23 = this;
				// Label 0 must agree with case 0 of call.
				int tmp24 = 0;
				object[] tmp25 = new object[3];
				tmp25[0] = exp.cdr;
				tmp25[1] = env;
				tmp25[2] = globals;
				return tmp22.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp23, tmp24, tmp25));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Adds Z for rule 0 when exactly one element remains.
		/// </summary>
		public Flowable BindTailBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// DotRef check for the first argument of a rule 0 AssignRef form.
		/// </summary>
		public Flowable MatchTenthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotRef)) != null)
			{
				return BindTenthOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Binds X and Y from exactly two operands.
		/// </summary>
		public Flowable BindTenthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// Plain DotRef check for rule 0, tried first.
		/// </summary>
		public Flowable MatchEighthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) LispSymbols.DotRef)) != null)
			{
				return BindEighthOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Two-operand binding for the plain DotRef form of rule 0.
		/// </summary>
		public Flowable BindEighthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		
		/// <summary>
		/// Continuation target for the flatmaps above. The label picks which Z binder runs, state
		/// carries the remaining AssignRef arguments, environment and globals, and arg is the frame
		/// from the DotRef match. A label outside 0 to 3 returns null.
		/// </summary>
		public
		override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 3: 
					ret = BindSingleValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					ret = BindSingleOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					ret = BindSingleSixth((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					ret = BindTailBinding((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			
			return ret;
		}
		
		
		
		/// <summary>
		/// Selects the rule that apply runs, and getcopy carries it over so a rebound closure keeps
		/// its rule. Values outside 0 to 3 make apply return null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The environment goes to the base class and is the env that apply later extends; the
		/// globals argument is not stored.
		/// </summary>
		public WeightTerm(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid. The argument list must hold exactly one element,
		/// which is bound to Expression in a frame adjoined to the closure's environment before
		/// rewriting. When the arity check fails, the exp argument decides the result instead.
		/// </summary>
		public
		override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable tmp27 = null;
			bool tmp28 = true;
			switch (closureid)
			{
				case 3: 
					tmp27 = ExtractSingleBinding(args, env, globals);
					tmp28 = tmp27 == (Flowable) KStream.theEmptyStream;
					if (!tmp28)
					{
						ret = EvaluateBody(env.adjoin((Frame) tmp27.getHead()), globals);
					}
					
					break;
				
				case 2: 
					tmp27 = ExtractHeadBinding(args, env, globals);
					tmp28 = tmp27 == (Flowable) KStream.theEmptyStream;
					if (!tmp28)
					{
						ret = EvaluateSequenceEntry(env.adjoin((Frame) tmp27.getHead()), globals);
					}
					
					break;
				
				case 1: 
					tmp27 = ExtractFirstBinding(args, env, globals);
					tmp28 = tmp27 == (Flowable) KStream.theEmptyStream;
					if (!tmp28)
					{
						ret = EvaluateHeadSequence(env.adjoin((Frame) tmp27.getHead()), globals);
					}
					
					break;
				
				case 0: 
					tmp27 = ExtractLeadBinding(args, env, globals);
					tmp28 = tmp27 == (Flowable) KStream.theEmptyStream;
					if (!tmp28)
					{
						ret = EvaluateLeadSequence(env.adjoin((Frame) tmp27.getHead()), globals);
					}
					
					break;
				
			}
			
			// The fallback depends only on the arity check, not on the rewrite result, so a
			// one-element call that matches no pattern still returns Compound.nil. For an unknown
			// closureid tmp27 stays null, which is not the empty stream, so the fallback is
			// skipped and null is returned.
			tmp28 = !(tmp27 == (Flowable) KStream.theEmptyStream);
			if (!tmp28)
			{
				// When exp is the CallXOperator symbol, the result is the empty stream.
				tmp28 = !(exp == LispSymbols.CallXOperator);
				if (!tmp28)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is returned as is; a non-symbol exp raises
					// OutOfTheLanguageException.
					tmp28 = !(exp is SymbolAtom);
					if (!tmp28)
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
					
				}
				
			}
			
			return ret;
		}
		
		/// <summary>
		/// Makes a closure with the same rule bound to another environment; globals is passed as
		/// null because the constructor does not use it.
		/// </summary>
		public
		override ClosureAtom getcopy(Environment env)
		{
			return new WeightTerm(closureid, env, null);
		}
	}
}
