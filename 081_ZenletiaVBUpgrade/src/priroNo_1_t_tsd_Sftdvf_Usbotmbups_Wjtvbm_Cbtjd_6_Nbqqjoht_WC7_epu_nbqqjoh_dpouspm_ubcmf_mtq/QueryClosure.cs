/*
 * Translates Appearance references on controls for a rule evaluator. A single closure class
 * carries a numeric id, and apply uses that id to choose one of six behaviours. Closure 3 takes
 * one expression and tries two patterns in turn: AmpersandDot(X, Y), and then
 * AmpersandEquals(AmpersandDot(X, Y), Z). Each match builds a frame that is adjoined to the
 * captured environment, so later lookups of X, Y and Z find the matched parts. After the
 * design-mode and type checks, the result is a no-op, a rewritten form, or a call to the
 * not-upgraded logger that also receives a closure 4 or 5 able to rebuild the rewrite later.
 * Closures 0, 1 and 2 evaluate expressions, with 1 splitting a form into functor and arguments.
 * Pattern steps that continue through flatmap come back into call, keyed by a label that is
 * separate from the closure id.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq
{
	/// <summary>
	/// A rule closure for the appearance setting. Member access and assignment on a control's
	/// appearance are matched, left alone in design mode, kept as a member of the control when its
	/// type is not supported (not migrated), and otherwise logged as not upgraded.
	/// </summary>
	[System.Serializable]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Chooses the branch apply runs: 0 evaluates one expression, 1 evaluates a query form, 2
		/// is the depth-first step mapped over arguments, 3 translates Appearance forms, 4 and 5
		/// build the member-access and assignment rewrites. It is set by the constructor and
		/// carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base closure; apply and call later adjoin matched frames
		/// onto that inherited env. The globals argument is accepted but not kept, which is why
		/// getcopy can pass null.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) 
		{
			closureid = cid;
		}
		/// <summary>
		/// Argument matcher of closure 3. It accepts exactly one argument and binds it to
		/// ExpressionSymbol in a fresh frame. For args (e) the frame holds Expression = e. Both ()
		/// and (e f) give the empty stream, which apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.ExpressionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Body of closure 3. When it runs, env already holds the Expression binding made by
		/// MatchExpressionArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpressionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TranslateExpression(env, globals);
		}
		/// <summary>
		/// Tries the member-access pattern first and the assignment pattern only if that fails.
		/// Each successful match adjoins its frame, so X, Y and Z are then read by plain lookups.
		/// When neither pattern fits, an empty compound is returned, not the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// getHead takes the first value of the bound stream, so only that one expression is
			// examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ExpressionSymbol))).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __conditionVal = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matches an AmpersandDot form with exactly two operands. For AmpersandDot(b, m) this
			// binds X = b and Y = m. AmpersandDot(b, m, n) fails here and falls through to the
			// assignment test.
			if ((__conditionVal = (MatchAmpersandDot(val, cframe, env, globals))) != KStream.theEmptyStream)
			{
				{

					// Only the first frame of the match result is adjoined. This step is what
					// makes X and Y visible to the lookups below.
					env = (env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal.getHead()))))));

					// Any design-mode value other than FALSE counts as design mode. The form then
					// becomes the no-op keyword applied to no arguments, and the symbol table is
					// never consulted.
					if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.IsDesignModeSymbol))).getHead())) != Globals.FALSE)
					{
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.NopKeywordSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
					}
					else
					{

						Zenletia.Kablok.Runtime.evaluator.streams.Flowable __conditionVal3;
						// The predicate is given the complete type name of X, or the empty literal
						// when X has no typed entry in the symbol table. A true predicate result
						// means not supported and is turned into the flag that selects the rewriting
						// branch; a supported (migrated) type takes the logging branch.
						if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.IsNotSupportedTypePredicateSymbol))).apply(CompleteTypeNameForMemberAccess(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).getHead() != Globals.FALSE)
						{
							__conditionVal3 = Globals.FALSE;
						}
						else
						{
							__conditionVal3 = Globals.TRUE;
						}

						if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(__conditionVal3)).getHead() != Globals.FALSE)
						{
							// Logging branch, taken when the predicate is false. The logger
							// receives the Appearance name, an AmpersandDot(X, Y) rebuilt from the
							// bindings, and a new closure 4 over the current env. Applied to no
							// arguments, that closure yields the same form the rewrite branch
							// builds.
							return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.LogWasNotUpgradedSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbControlAtoms.AppearanceName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.AmpersandDotSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.YSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(4, env, globals))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)));
						}
						else
						{
							// Rewrite branch: builds DotKeyword(ArrowRes(X),
							// IdKeyword(AppearanceName)). Y is not part of the result, so
							// AmpersandDot(b, m) always becomes the Appearance member of
							// ArrowRes(b), whatever m was. CompoundSlot79 is the one-element
							// argument list holding AppearanceName. It is created on first use and
							// then reused by all four builders in this class.
							return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.DotKeywordSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ArrowResSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.IdKeywordSymbol))).apply(((VbControlAtoms.CompoundSlot79 != null) ? VbControlAtoms.CompoundSlot79 : (VbControlAtoms.CompoundSlot79 = new Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbControlAtoms.AppearanceName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
						}

					}

				}
			}
			else
			{
				{

					Zenletia.Kablok.Runtime.evaluator.streams.Flowable __conditionVal4;
					// Assignment pattern: an AmpersandEquals form whose operands are
					// AmpersandDot(X, Y) followed by exactly one value. For
					// AmpersandEquals(AmpersandDot(b, m), v) this binds X = b, Y = m and Z = v.
					if ((__conditionVal4 = (MatchAmpersandEquals(val, cframe, env, globals))) != KStream.theEmptyStream)
					{
						{

							// As in the member-access case, only the first frame is adjoined,
							// bringing X, Y and Z into scope.
							env = (env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal4.getHead()))))));

							// Design mode is checked before the type lookup here too, so a
							// design-mode assignment never reaches the symbol table.
							if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.IsDesignModeSymbol))).getHead())) != Globals.FALSE)
							{
								return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.NopKeywordSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
							}
							else
							{

								Zenletia.Kablok.Runtime.evaluator.streams.Flowable __conditionVal7;
								// Same inverted test as the member-access case, but the type name
								// comes from CompleteTypeNameForAssignment. Both helpers read only
								// X, so for the same X they ask the table the same question.
								if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.IsNotSupportedTypePredicateSymbol))).apply(CompleteTypeNameForAssignment(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).getHead() != Globals.FALSE)
								{
									__conditionVal7 = Globals.FALSE;
								}
								else
								{
									__conditionVal7 = Globals.TRUE;
								}

								if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(__conditionVal7)).getHead() != Globals.FALSE)
								{
									// Logs the Appearance name, an AmpersandEquals(AmpersandDot(X,
									// Y), Z) rebuilt from the bindings, and a closure 5 over the
									// current env. Applied to no arguments, that closure produces
									// the assignment rewrite built in the other branch.
									return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.LogWasNotUpgradedSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbControlAtoms.AppearanceName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.AmpersandEqualsSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.AmpersandDotSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.YSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ZSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(5, env, globals))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)));
								}
								else
								{
									// Builds AssignKeyword(DotKeyword(ArrowRes(X),
									// IdKeyword(AppearanceName)), ArrowRes(Z)). For
									// AmpersandEquals(AmpersandDot(b, m), v) this gives an
									// assignment of ArrowRes(v) to the Appearance member of
									// ArrowRes(b). Y is dropped, and the value side also passes
									// through ArrowRes.
									return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.AssignKeywordSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.DotKeywordSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ArrowResSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.IdKeywordSymbol))).apply(((VbControlAtoms.CompoundSlot79 != null) ? VbControlAtoms.CompoundSlot79 : (VbControlAtoms.CompoundSlot79 = new Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbControlAtoms.AppearanceName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ArrowResSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ZSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
								}

							}

						}
					}
					else
					{
						{
							// Neither pattern matched, for example a form headed by some other
							// functor. The caller receives an empty compound.
							return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
						}
					}

				}
			}

		}
		/// <summary>
		/// Asks the symbol table for X's type through the GetType operation that
		/// MUtils.the_sexecuting takes from the table. The type must be an AmpersandType form with
		/// one operand, Name. When it is, the table's GetCompleteName is applied to
		/// AmpersandType(Name) rebuilt from that binding. Any other shape yields EmptyLiteral,
		/// which then goes to the not-supported predicate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteTypeNameForAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Only the first result of the type query is inspected; later solutions are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.SymbolTableSymbol)))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __conditionVal = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((__conditionVal = (MatchAmpersandTypeForAssignment(val, cframe, env, globals))) != KStream.theEmptyStream)
			{
				{

					// The Name frame is adjoined to a local copy of env, so the caller's
					// environment does not gain a Name binding.
					env = (env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal.getHead()))))));
					// For a type value AmpersandType(n), this evaluates
					// GetCompleteName(AmpersandType(n)) and returns its result directly.
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.SymbolTableSymbol)))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.AmpersandTypeSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.NameSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)));
				}
			}
			else
			{
				{
					// Covers a missing entry or a type of another form: the predicate is given the
					// empty literal instead of a name.
					return VbControlAtoms.EmptyLiteral;
				}
			}

		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means the value is headed by
		/// AmpersandType. That result is used as the matched compound, and its cdr is the operand
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandTypeForAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp funCheck;
			if ((funCheck = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.AmpersandTypeSymbol)))) != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched = funCheck;
				return BindNameForAssignment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(matched)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Requires exactly one operand and binds it to Name. Both AmpersandType() and
		/// AmpersandType(a, b) give the empty stream, which upstream turns into EmptyLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameForAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Body of closure 5. It builds the same assignment form as the rewrite branch of
		/// TranslateExpression, reading X and Z from the environment captured when the logger's
		/// closure was created.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAssignmentReplacement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.AssignKeywordSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.DotKeywordSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ArrowResSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.IdKeywordSymbol))).apply(((VbControlAtoms.CompoundSlot79 != null) ? VbControlAtoms.CompoundSlot79 : (VbControlAtoms.CompoundSlot79 = new Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbControlAtoms.AppearanceName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ArrowResSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ZSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
		}
		/// <summary>
		/// Entry of the assignment pattern. The form must be headed by AmpersandEquals before its
		/// operand list is examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp funCheck;
			if ((funCheck = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.AmpersandEqualsSymbol)))) != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched = funCheck;
				return MatchAmpersandEqualsOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(matched)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Matches the first operand as an AmpersandDot with two operands. Every frame produced
		/// then goes through flatmap with call label 2, which checks the remaining operands. An
		/// empty operand list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandEqualsOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The state array {rest of operands, env, globals} is captured so that call can
				// hand it to BindAssignedValue.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchAssignedAmpersandDot(exp.car, cframe, env, globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for call label 2. What follows the member access must be exactly one value,
		/// bound to Z in the frame passed in. So AmpersandEquals(AmpersandDot(b, m)) and
		/// AmpersandEquals(AmpersandDot(b, m), v, w) both fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.ZSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Same functor test as MatchAmpersandDot, applied to the assignment target. It leads to
		/// the two-operand binder used by the assignment path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignedAmpersandDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp funCheck;
			if ((funCheck = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.AmpersandDotSymbol)))) != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched = funCheck;
				return BindAssignedMemberAccessOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(matched)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// The length must be exactly 2: the first operand binds X and the second binds Y. For (b
		/// m) this gives X = b and Y = m; one or three operands give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedMemberAccessOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Member-access counterpart of CompleteTypeNameForAssignment, with its own matcher chain.
		/// The same X yields the same complete name or EmptyLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteTypeNameForMemberAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.SymbolTableSymbol)))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __conditionVal = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((__conditionVal = (MatchAmpersandTypeForMemberAccess(val, cframe, env, globals))) != KStream.theEmptyStream)
			{
				{

					env = (env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal.getHead()))))));
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.SymbolTableSymbol)))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.AmpersandTypeSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.NameSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)));
				}
			}
			else
			{
				{
					return VbControlAtoms.EmptyLiteral;
				}
			}

		}
		/// <summary>
		/// Accepts only values headed by AmpersandType and passes their operand list on to
		/// BindNameForMemberAccess.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandTypeForMemberAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp funCheck;
			if ((funCheck = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.AmpersandTypeSymbol)))) != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched = funCheck;
				return BindNameForMemberAccess(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(matched)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Exactly one operand is bound to Name. Any other count makes the type lookup fall back to
		/// EmptyLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameForMemberAccess(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Body of closure 4. It rebuilds DotKeyword(ArrowRes(X), IdKeyword(AppearanceName)) from
		/// the X in the captured environment, the same form as the member-access rewrite branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMemberAccessReplacement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.DotKeywordSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ArrowResSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.IdKeywordSymbol))).apply(((VbControlAtoms.CompoundSlot79 != null) ? VbControlAtoms.CompoundSlot79 : (VbControlAtoms.CompoundSlot79 = new Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbControlAtoms.AppearanceName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
		}
		/// <summary>
		/// Entry of the member-access pattern: the form must be headed by AmpersandDot, and its
		/// operand list must then hold exactly two items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp funCheck;
			if ((funCheck = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.AmpersandDotSymbol)))) != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched = funCheck;
				return BindMemberAccessOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(matched)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Binds the same way as BindAssignedMemberAccessOperands: for (b m), X = b and Y = m.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMemberAccessOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument matcher of closure 1. It takes exactly one form and decomposes it; any other
		/// argument count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchOriginalStructure(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits the form into Functor and Rest. Then, through call label 0, it adds
		/// OriginalStructure bound to the whole form to each resulting frame. For f(a, b) the frame
		/// holds Functor = f, Rest = a segment over (a b), and OriginalStructure = f(a, b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable par = null;
			par = MatchFunctorAndRest(exp, cframe, env, globals);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(par));
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(bindings)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, env, globals}))));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The binding is added to the frame handed in by flatmap, so it sits alongside Functor
			// and Rest.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.OriginalStructureSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		/// <summary>
		/// Any form accepted by wfeCheckExpression matches. Its result is treated as a compound
		/// whose car is the functor and whose cdr is the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp funCheck;
			if ((funCheck = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched = funCheck;
				return BindFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(matched)), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// An empty compound fails. Otherwise the car is bound to Functor, and the remaining list,
		/// possibly empty, is bound as Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.FunctorSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a segment atom built from the remaining arguments with an empty tail. For
		/// f() the segment covers an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
		}
		/// <summary>
		/// Body of closure 1. A closure 2 is mapped over Rest with MapSegment to give NewRest;
		/// Functor is evaluated against the optimized environment, and that result is applied to
		/// NewRest appended into an argument list. Each definition is forced with
		/// forceAllSolutions, so NewRest is computed before Result reads it, and Result is computed
		/// before it is looked up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQueryBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.NewRestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.MapSegmentSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new QueryClosure(2, env, globals))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.RestSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.ResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.EvalSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.FunctorSymbol))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.NewRestSymbol))).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Result is read back from the environment into which the definitions above were
			// written.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ResultSymbol)));
		}
		/// <summary>
		/// Argument matcher of closure 2. It takes exactly one argument, the element passed to it
		/// during the mapping, and binds it to X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMapArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Each element is evaluated with EvalDepthFirst. For Rest (a b), NewRest holds the
		/// depth-first results for a and for b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalMapBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.EvalDepthFirstSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)));
		}
		/// <summary>
		/// Argument matcher of closure 0. It takes exactly one expression and binds it to X; other
		/// counts fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEvalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates X against the optimized environment, forces every solution into Result, and
		/// returns the Result binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.ResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.EvalSymbol))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.XSymbol))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolAtoms.ResultSymbol)));
		}
		/// <summary>
		/// Dispatches on closureid. Each case matches args into a frame, or for 4 and 5 requires no
		/// args at all, then adjoins that frame to the captured env and runs the matching body. exp
		/// is the operator the closure is called under; it matters only in case 1 and when the
		/// match fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __conditionVal = null;
			switch (closureid)
			{
				// Deferred assignment rewrite. It is valid only with an empty argument list; the
				// empty frame adds no bindings, so X and Z come from the captured env.
				case 5:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						__conditionVal = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
						cframe = BuildAssignmentReplacement(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal.getHead()))), globals);
					}
					else
					{
						// Any argument makes this a failed match, which is handled after the
						// switch.
						__conditionVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Deferred member-access rewrite, with the same contract as case 5; only X is
				// read.
				case 4:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						__conditionVal = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
						cframe = BuildMemberAccessReplacement(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal.getHead()))), globals);
					}
					else
					{
						__conditionVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Depth-first step, applied to each element of Rest during EvalQueryBody.
				case 2:
					__conditionVal = MatchMapArgs(args, env, globals);
					if (__conditionVal != KStream.theEmptyStream)
					{
						cframe = EvalMapBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal.getHead()))), globals);
					}
					break;
				// Appearance translation, expecting one expression.
				case 3:
					__conditionVal = MatchExpressionArgs(args, env, globals);
					if (__conditionVal != KStream.theEmptyStream)
					{
						cframe = EvalExpressionBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal.getHead()))), globals);
					}
					break;
				// Query form. Under any operator other than CallXOperatorSymbol, only the first
				// match frame is evaluated. Under CallXOperatorSymbol, every frame goes through
				// call label 1, so the result is a stream with one evaluation per frame.
				case 1:
					__conditionVal = MatchQueryArgs(args, env, globals);
					if (__conditionVal != KStream.theEmptyStream)
					{
						if (!(exp == SymbolAtoms.CallXOperatorSymbol))
						{
							cframe = EvalQueryBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal.getHead()))), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(__conditionVal));
							cframe = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(frames)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {globals}))));
						}
					}
					break;
				case 0:
					__conditionVal = MatchEvalArgs(args, env, globals);
					if (__conditionVal != KStream.theEmptyStream)
					{
						cframe = EvalBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__conditionVal.getHead()))), globals);
					}
					break;
			}

			// Failure handling. Under CallXOperatorSymbol a failed match gives the empty stream;
			// otherwise a symbol operator is returned unchanged, and any other operator raises
			// OutOfTheLanguageException. For example, closure 0 called with two arguments under a
			// plain symbol operator returns that symbol.
			if (__conditionVal == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.CallXOperatorSymbol)
				{
					cframe = KStream.theEmptyStream;
				}
				else
				{
					if ((exp) is SymbolAtom)
					{
						cframe = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp));
					}
					else
					{

						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// On a successful match this is the body's result; on failure it is the value chosen
			// just above.
			return cframe;
		}
		/// <summary>
		/// A copy keeps the id and takes the given environment. Globals is passed as null because
		/// the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq.QueryClosure(closureid, env, null);
		}
		/// <summary>
		/// Continuation entry for the GenericInternalFunction objects built in this class. label
		/// matches the number given when each was created: 0 in MatchOriginalStructure, 1 in case 1
		/// of apply, and 2 in MatchAmpersandEqualsOperands. state is the captured array, and arg is
		/// the item being flat-mapped.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __conditionVal = null;
			switch (label)
			{
				case 2:
					// state is {remaining operands, env, globals}, and arg is the frame from the
					// AmpersandDot match of the assignment target.
					__conditionVal = BindAssignedValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 1:
					// Adjoins the head of the query frame to this closure's own env and stores
					// that environment in the static InternalFunction.addjoinresult. It then
					// evaluates the query body there, with state[0] as globals.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()))));
					__conditionVal = EvalQueryBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				case 0:
					// state is {whole form, env, globals}, and arg is the frame holding Functor
					// and Rest.
					__conditionVal = BindOriginalStructure(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
			}

			return __conditionVal;
		}
	}
}
