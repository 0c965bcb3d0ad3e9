/*
 * Defines two S-expression pattern types for the Kablok runtime, one with functor BitXor and one
 * with functor BitOr, each paired with a closure class that supplies its methods. A match walks a
 * compound list and requires the head and every later element to pass AMHelper.isType against
 * RExpression. A successful match yields a frame that binds Parametros to a SegmentAtom spanning
 * the whole list. execbody registers three closures per type under ExpressionType, SqlPrintl and
 * ResTo, and each closure's closureid picks which builder runs when it is applied with no
 * arguments. Results and failures travel as Flowable streams, with KStream.theEmptyStream meaning
 * no match.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq {
	/// <summary>
	/// A closure atom whose behaviour is picked by closureid: id 0 builds with Integer, id 1 with
	/// Concat and UseSeparator, and id 2 with BitXorArrow. Instances are created by
	/// ListPatternConstructor.execbody and bound as methods of the type's environment.
	/// </summary>
	[System.SerializableAttribute()]
	public class ListBuilderClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Looks up the function bound to BitXorArrow and applies it to the value of Parametros,
		/// turned into a list by crossAppend onto Compound.nil, with a null expression argument.
		/// Runs for closure id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendedTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env).lookupVariable(ParserSymbols.BitXorArrow))
				.apply(((env).lookupVariable(ParserSymbols.Parametros))
						.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Builds a three-element argument list for the Concat function: OpenParen, then the result
		/// of UseSeparator, then CloseParen. UseSeparator receives BitXorOperator consed onto the
		/// Parametros list, so for Parametros elements x and y it gets (BitXorOperator x y). Runs
		/// for closure id 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env).lookupVariable(ParserSymbols.Concat))
				.apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorTokens.OpenParen))
							.crossCons(((env).lookupVariable(ParserSymbols.UseSeparator))
								.apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorTokens.BitXorOperator))
											.crossCons(((env).lookupVariable(ParserSymbols.Parametros))
														.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
										, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)
									.crossCons((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorTokens.CloseParen))
													.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
					, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Applies the function bound to Integer to an empty argument list; Parametros is not read
		/// here. Runs for closure id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env).lookupVariable(ParserSymbols.Integer))
				.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Chooses the branch that apply takes; it is set by the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The env goes to the ClosureAtom base and is the env that apply later extends; the
		/// globals argument is not stored.
		/// </summary>
		public ListBuilderClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		: base(env) {
			closureid = cid;
		}

		/// <summary>
		/// A builder runs only when the argument list is empty. In that case the closure env is
		/// extended by adjoin with the head of PairFrame.nil, and the builder for closureid runs on
		/// that env. Any other args count as a failed match, which is handled after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_f_1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_f_2 = null;
			// res_f_1 carries the result, and res_f_2 records whether the args matched;
			// theEmptyStream in res_f_2 means they did not.
			switch (closureid) {
			  case 2:  
				if ((args) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					// res_f_2 is set to PairFrame.nil so that the empty frame can be taken from it
					// with getHead, and so that the failure check below is skipped.
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res_f_1 = BuildAppendedTail(((env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_f_2.getHead())), globals);
				}
				else
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			 case 1:  
				if ((args) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res_f_1 = BuildConsPair(((env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_f_2.getHead())), globals);
				}
				else
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			 case 0:  
				if ((args) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res_f_1 = BuildEmptyList(((env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_f_2.getHead())), globals);
				}
				else
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			}
			bool __vbup_checkTempValue;
			// Failure path: the call returns the empty stream when exp is CallXOperator and hands
			// exp back when it is any other symbol. In every other case it throws
			// OutOfTheLanguageException.
			__vbup_checkTempValue = !((res_f_2) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if (!__vbup_checkTempValue) {
				// ReferenceEquals compares identity, so only that exact CallXOperator instance
				// takes this branch; an equal but distinct object falls through to the symbol
				// test.
				if (System.Object.ReferenceEquals(exp, ParserSymbols.CallXOperator))
					res_f_1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					res_f_1 = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return res_f_1;
		}

		/// <summary>
		/// Copies the closure onto another environment with the same closureid, so the copy runs
		/// the same builder. Globals is passed as null, and the constructor does not keep it
		/// anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.ListBuilderClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// The pattern type whose functor is BitXor. Its match accepts a non-empty compound whose
	/// elements all satisfy the RExpression type check, and it binds Parametros to the matched
	/// segment.
	/// </summary>
	[System.SerializableAttribute()]
	public class ListPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {


		/// <summary>
		/// Binds functor in env to a fresh ListPatternConstructor and returns what defineVariable
		/// returns. Constructing the instance also binds RLogicExpression in the same env, so one
		/// call makes two bindings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineListPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env)
				.defineVariable(functor
				, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.ListPatternConstructor(env, globals)));
		}

		/// <summary>
		/// Registers the three builder closures only while env reports that it is not initialized,
		/// so a call on an initialized env adds nothing. The ids 0, 1 and 2 must stay in step with
		/// the cases of ListBuilderClosure.apply: ExpressionType maps to BuildEmptyList, SqlPrintl
		/// to BuildConsPair, and ResTo to BuildAppendedTail.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((env).IsInitialized());
			if (__vbup_checkTempValue) {
				(env)
					.defineMethod(ParserSymbols.ExpressionType, 
				new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.ListBuilderClosure(0, env, globals));
				(env)
					.defineMethod(ParserSymbols.SqlPrintl, 
				new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.ListBuilderClosure(1, env, globals));
				(env)
					.defineMethod(ParserSymbols.ResTo, 
				new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.ListBuilderClosure(2, env, globals));
			}
		}

		/// <summary>
		/// Entry point for matching, and an empty compound never matches. Otherwise the head is
		/// checked first against a fresh empty frame. Each frame that survives is passed through
		/// flatmap to call with label 1, which runs MatchSegment on the rest. The state array order
		/// (rest, whole list, env, globals) is the order in which call reads it back by index.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (__vbup_checkTempValue) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = CheckPatternElement(((exp).car), cframe, env, globals);
				return ((res)
					.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { ((exp).cdr), exp, env, globals })));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Walks the remaining elements, accepting each one that passes CheckPatternHead and
		/// widening the segment as it goes; exp is the unconsumed rest, and iseg is the start of
		/// the whole list. Example with (a b c), all accepted: match checks a, then this method
		/// runs on (b c). b and c pass, the end moves to (c) and then to nil, and the result is
		/// cframe with Parametros bound to a segment from (a b c) to nil. If b failed,
		/// ResolveEmptyTail would see (b c) and return the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
			// The segment starts at the whole list and first ends at exp, so it already covers the
			// head that match checked.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg
			, exp);
			// The binding is added to cframe, which is the frame returned on success. cf keeps the
			// frame without the binding, and that frame is the one passed to the element checks.
			cframe = ((cframe)
					.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Parametros
					, seg)));
			while (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				res = CheckPatternHead(((exp).car), cf, env, globals);
				// A rejected element ends the walk. Because exp is not nil at this point,
				// ResolveEmptyTail turns this into the empty stream, so a single bad element fails
				// the whole match.
				if ((res) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					return ResolveEmptyTail(exp, cframe, env, globals);
				exp = ((exp).cdr);
				// When the check yields more than one frame, the walk resumes once per frame
				// through flatmap and call label 0. Each resumed walk builds a new segment that
				// starts at iseg and ends at the advanced exp. exp has already moved past the
				// checked element, so that element is not checked again.
				if (!(res.isSingletonStream())) {
					return ((res)
						.flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals })));
				}
				// With a single frame the walk continues in place, and the segment end moves past
				// the element just accepted. setEnd acts on the same SegmentAtom instance that was
				// passed into the binding above.
				cf = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
				(seg).setEnd(exp);
			}
			// Reached only once exp is nil, so this returns cframe carrying its Parametros
			// binding.
			return ResolveEmptyTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns the given frame when exp passes AMHelper.isType for RExpression, and the empty
		/// stream otherwise. The frame acts as the one-result stream that MatchSegment tests with
		/// isSingletonStream and getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression
						, exp, env, globals)));
			if (!__vbup_checkTempValue) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The check that match applies to the first element; it accepts or rejects exactly as
		/// CheckPatternHead does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression
						, exp, env, globals)));
			if (!__vbup_checkTempValue) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Final step of a segment walk: it succeeds with cframe only when no elements are left,
		/// and any leftover list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (!__vbup_checkTempValue) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation target for the GenericInternalFunction objects built in match (label 1) and
		/// in MatchSegment (label 0). Both labels rebuild the MatchSegment call from state[0] as
		/// the rest, state[1] as the whole list, state[2] as env and state[3] as globals. arg is
		/// the frame taken from the stream being flatmapped. Any other label leaves the result
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_f_1 = null;
			switch (label) {
			  case 1:  
#region Branch code
				res_f_1 = MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])
							, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1])
							, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				break;
#endregion
			 case 0:  
#region Branch code
				res_f_1 = MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])
							, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1])
							, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				break;
#endregion
			}
			return res_f_1;
		}

		/// <summary>
		/// Passes BitXor to the TypeConstructor base, stores env and globals, and sets type to
		/// RLogicExpression. It then binds RLogicExpression in e to this instance;
		/// PairPatternConstructor's constructor binds the same name in its own env.
		/// </summary>
		public ListPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.BitXor) {
			env = e;
			globals = g;
			type = ParserSymbols.RLogicExpression;
			(e)
				.defineVariable(ParserSymbols.RLogicExpression, this);
		}

	}

	/// <summary>
	/// Uses the same dispatch as ListBuilderClosure, with BitOrArrow and BitOrOperator in place of
	/// BitXorArrow and BitXorOperator. Instances are registered by PairPatternConstructor.execbody.
	/// </summary>
	[System.SerializableAttribute()]
	public class PairBuilderClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Closure id 2 applies the function bound to BitOrArrow to the Parametros list, with a
		/// null expression argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendedSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env).lookupVariable(ParserSymbols.BitOrArrow))
				.apply(((env).lookupVariable(ParserSymbols.Parametros))
						.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Closure id 1 applies Concat to (OpenParen, UseSeparator result, CloseParen).
		/// UseSeparator receives BitOrOperator followed by the Parametros elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsPairAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env).lookupVariable(ParserSymbols.Concat))
				.apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorTokens.OpenParen))
							.crossCons(((env).lookupVariable(ParserSymbols.UseSeparator))
								.apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorTokens.BitOrOperator))
											.crossCons(((env).lookupVariable(ParserSymbols.Parametros))
														.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
										, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)
									.crossCons((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(OperatorTokens.CloseParen))
													.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
					, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Closure id 0 does the same as BuildEmptyList: it applies Integer to an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyListAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env).lookupVariable(ParserSymbols.Integer))
				.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Selects the builder in apply and is kept by getcopy.
		/// </summary>
		public int closureid = 0;
		public PairBuilderClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		: base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Follows the same rule as ListBuilderClosure.apply: only empty args run a builder. Other
		/// args go to the failure path, which returns the empty stream for CallXOperator, returns
		/// exp itself for other symbols and throws for anything else.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_f_1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_f_2 = null;
			switch (closureid) {
			  case 2:  
				if ((args) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res_f_1 = BuildAppendedSegment(((env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_f_2.getHead())), globals);
				}
				else
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			 case 1:  
				if ((args) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res_f_1 = BuildConsPairAlt(((env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_f_2.getHead())), globals);
				}
				else
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			 case 0:  
				if ((args) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res_f_1 = BuildEmptyListAlt(((env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res_f_2.getHead())), globals);
				}
				else
					res_f_2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			}
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((res_f_2) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if (!__vbup_checkTempValue) {
				if (System.Object.ReferenceEquals(exp, ParserSymbols.CallXOperator))
					res_f_1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					res_f_1 = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return res_f_1;
		}

		/// <summary>
		/// Keeps closureid and binds the copy to the given env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.PairBuilderClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Pattern type with functor BitOr; its matching rules are the same as those of
	/// ListPatternConstructor.
	/// </summary>
	[System.SerializableAttribute()]
	public class PairPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {


		/// <summary>
		/// Binds functor to a new PairPatternConstructor, whose constructor also binds
		/// RLogicExpression in env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env)
				.defineVariable(functor
				, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.PairPatternConstructor(env, globals)));
		}

		/// <summary>
		/// Registers ids 0, 1 and 2 of PairBuilderClosure under the same three method names, and
		/// only on an env that is not yet initialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((env).IsInitialized());
			if (__vbup_checkTempValue) {
				(env)
					.defineMethod(ParserSymbols.ExpressionType, 
				new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.PairBuilderClosure(0, env, globals));
				(env)
					.defineMethod(ParserSymbols.SqlPrintl, 
				new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.PairBuilderClosure(1, env, globals));
				(env)
					.defineMethod(ParserSymbols.ResTo, 
				new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq.PairBuilderClosure(2, env, globals));
			}
		}

		/// <summary>
		/// Rejects an empty compound. Otherwise it checks the head with CheckPairHead and continues
		/// in MatchPairSegment through call label 1, with state laid out as (rest, whole list, env,
		/// globals).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (__vbup_checkTempValue) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = CheckPairHead(((exp).car), cframe, env, globals);
				return ((res)
					.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { ((exp).cdr), exp, env, globals })));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Performs the same walk as MatchSegment: accepted elements widen the segment bound under
		/// Parametros, a rejected element fails the match, and a result with several frames resumes
		/// through call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg
			, exp);
			cframe = ((cframe)
					.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Parametros
					, seg)));
			while (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// Later elements go through CheckPairElement while the head goes through
				// CheckPairHead; both apply the same RExpression test.
				res = CheckPairElement(((exp).car), cf, env, globals);
				if ((res) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					return ResolvePairEmptyTail(exp, cframe, env, globals);
				exp = ((exp).cdr);
				if (!(res.isSingletonStream())) {
					return ((res)
						.flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals })));
				}
				cf = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
				(seg).setEnd(exp);
			}
			return ResolvePairEmptyTail(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression
						, exp, env, globals)));
			if (!__vbup_checkTempValue) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression
						, exp, env, globals)));
			if (!__vbup_checkTempValue) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds with cframe only when nothing is left to match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolvePairEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __vbup_checkTempValue;
			__vbup_checkTempValue = !((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (!__vbup_checkTempValue) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Labels 1 and 0 both rebuild a MatchPairSegment call from the state array, with arg as
		/// the frame; any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_f_1 = null;
			switch (label) {
			  case 1:  
#region Branch code
				res_f_1 = MatchPairSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])
							, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1])
							, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				break;
#endregion
			 case 0:  
#region Branch code
				res_f_1 = MatchPairSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])
							, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1])
							, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				break;
#endregion
			}
			return res_f_1;
		}

		/// <summary>
		/// Uses BitOr as the functor but binds RLogicExpression just as ListPatternConstructor
		/// does, so in a shared env both constructors bind that name.
		/// </summary>
		public PairPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.BitOr) {
			env = e;
			globals = g;
			type = ParserSymbols.RLogicExpression;
			(e)
				.defineVariable(ParserSymbols.RLogicExpression, this);
		}

	}
}
