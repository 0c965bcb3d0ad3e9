/*
 * Translates one pattern argument into Visual Basic or C# output text, using one of four rules
 * picked by closureid: a boolean marker, a number, a string or a this marker. Each rule runs in
 * two steps. A Match step turns the argument list into a stream of binding frames, which is empty
 * when nothing matches. An Evaluate step then runs in the closure's env extended by one of those
 * frames. apply chooses the rule, and for CallXOperator it flat-maps every frame through
 * GenericInternalFunction, which calls back into call with a label that selects the evaluate or
 * guard step.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	[System.Serializable]
	public class JoinClosure:ClosureAtom
	{
		/// <summary>
		/// Succeeds only on a one-element argument list whose element is a compound headed by
		/// BooleanMarker with nothing after it. Success returns the empty frame PairFrame.nil
		/// itself as the one-frame stream, since no variables are bound.
		/// </summary>
		public Flowable MatchBooleanArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((!(exp == Compound.nil)) && (exp.cdr == Compound.nil)))
			{
				return MatchBooleanFunctor(((Sexp)(exp.car)), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchBooleanFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The assignment replaces exp with the result of wfeFunctorCheckExpression. Null means
			// the head is not BooleanMarker; a non-null result is then treated as a Compound.
			if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BooleanMarker))==null)))
			{
				return MatchBooleanRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchBooleanRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any element after the marker makes the match fail.
			if ((exp==Compound.nil))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBoolean(Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			// Reads the head of the GenerateCSharp variable. Any value other than Globals.FALSE
			// selects the C# keyword, and FALSE selects the Visual Basic one.
			if ((!(env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead()==Globals.FALSE)))
			{
				result = VisualBasicNameTable.CSharpBooleanKeyword;
			}
			else
			{
				result = VisualBasicNameTable.VisualBasicBooleanKeyword;
			}

			return result;
		}
		/// <summary>
		/// Binds the single argument to NSymbol without inspecting it, then CheckNumberGuard
		/// accepts or rejects that binding by calling IsNumber.
		/// </summary>
		public Flowable MatchNumberArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((!(exp == Compound.nil)) && (exp.cdr == Compound.nil)))
			{
				return CheckNumberGuard(BindNumber(((Sexp)(exp.car)), cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The guard runs in env extended by the candidate frame, so that NSymbol resolves to the
		/// argument. An empty guard stream rejects the frame, and a singleton keeps it unless the
		/// singleton is FALSE. A longer stream is flat-mapped through label 3, which yields the
		/// frame once for each non-FALSE element.
		/// </summary>
		public Flowable CheckNumberGuard(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result = null;
			if ((matchresult==KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			result = null;
			result = EvaluateNumberGuard(env.adjoin(((Frame)(matchresult))), globals);
			if ((result==KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if ((!result.isSingletonStream()))
				{
					result = result.flatmap(new GenericInternalFunction(this, 3, new object[]{matchresult}));
				}
				else
				{
					if ((!(result == Globals.FALSE)))
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}

				}

			}

			return result;
		}
		public Flowable EvaluateNumberGuard(Environment env, Globals globals)
		{
			// Builds the one-element argument list (N) by crossCons onto Compound.nil and applies
			// the IsNumber procedure found in env.
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.NSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindNumber(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Starts from the frame passed in, which MatchNumberArguments gives as the empty
			// PairFrame.nil, so the result holds only this binding.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NSymbol, exp));
			return cframe;
		}
		public Flowable EvaluateNumber(Environment env, Globals globals)
		{
			// Converts the bound value with the NumberToString procedure from env, using the same
			// (N) argument list as the guard.
			return env.lookupVariable(SymbolCatalog.NumberToString).apply(env.lookupVariable(SymbolCatalog.NSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Same shape as the number rule, but binds SSymbol and uses IsString as the guard;
		/// CheckStringGuard flat-maps through label 1 instead of 3.
		/// </summary>
		public Flowable MatchStringArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((!(exp == Compound.nil)) && (exp.cdr == Compound.nil)))
			{
				return CheckStringGuard(BindString(((Sexp)(exp.car)), cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckStringGuard(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result = null;
			if ((matchresult==KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			result = null;
			result = EvaluateStringGuard(env.adjoin(((Frame)(matchresult))), globals);
			if ((result==KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if ((!result.isSingletonStream()))
				{
					result = result.flatmap(new GenericInternalFunction(this, 1, new object[]{matchresult}));
				}
				else
				{
					if ((!(result == Globals.FALSE)))
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}

				}

			}

			return result;
		}
		public Flowable EvaluateStringGuard(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.SSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SSymbol, exp));
			return cframe;
		}
		public Flowable EvaluateString(Environment env, Globals globals)
		{
			// Calls StringAppend on (QuoteText S QuoteText), so the bound string comes back with
			// the quote text on both sides.
			return env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)(VisualBasicNameTable.QuoteText)).crossCons(env.lookupVariable(SymbolCatalog.SSymbol).crossCons(((Sexp)(VisualBasicNameTable.QuoteText)).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same match shape as the boolean rule, with ThisMarker as the required head.
		/// </summary>
		public Flowable MatchThisArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((!(exp == Compound.nil)) && (exp.cdr == Compound.nil)))
			{
				return MatchThisFunctor(((Sexp)(exp.car)), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchThisFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ThisMarker))==null)))
			{
				return MatchThisRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchThisRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp==Compound.nil))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Does not consult the frame or GenerateCSharp and always yields MeKeyword.
		/// </summary>
		public Flowable EvaluateThis(Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			result = VisualBasicNameTable.MeKeyword;
			return result;
		}
		/// <summary>
		/// Called back by GenericInternalFunction during flatmap, where arg is one stream element
		/// and state is the array given when the function was built. Evaluate labels 5, 4, 2 and 0
		/// read the frame from arg.getHead() and Globals from state[0]. Guard labels 3 and 1 take
		/// the candidate frame from state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnvalue = null;
			switch (label)
			{
				case 5:
				{
					// addjoinresult holds the closure's env extended by this frame and is read on
					// the next line.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					returnvalue = EvaluateBoolean(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				}
				case 4:
				{
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					returnvalue = EvaluateNumber(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				}
				case 3:
				{
					// A FALSE guard element returns the empty stream at once instead of breaking.
					if ((!(arg == Globals.FALSE)))
					{
						returnvalue = ((Flowable)(state[0]));
					}
					else
					{
						return KStream.theEmptyStream;
					}

					break;
				}
				case 2:
				{
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					returnvalue = EvaluateString(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				}
				case 1:
				{
					if ((!(arg == Globals.FALSE)))
					{
						returnvalue = ((Flowable)(state[0]));
					}
					else
					{
						return KStream.theEmptyStream;
					}

					break;
				}
				case 0:
				{
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					returnvalue = EvaluateThis(InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				}
			}

			return returnvalue;
		}
		/// <summary>
		/// Selects the rule in apply: 3 for boolean, 2 for number, 1 for string and 0 for this.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, so getcopy can pass null without losing state.
		/// </summary>
		public JoinClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// args is the argument list to match, and exp is either CallXOperator or the expression
		/// being rewritten. After a match, an ordinary call evaluates only the first frame, while
		/// CallXOperator produces results for all frames through flatmap.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnvalue = null;
			Flowable strm = null;
			switch (closureid)
			{
				case 3:
				{
					strm = MatchBooleanArguments(args, env, globals);
					if ((!(strm == KStream.theEmptyStream)))
					{
						if ((!(exp == SymbolCatalog.CallXOperator)))
						{
							returnvalue = EvaluateBoolean(env.adjoin(((Frame)(strm.getHead()))), globals);
						}
						else
						{
							// Label 5 pairs with EvaluateBoolean in call; labels 4, 2 and 0 below
							// pair the same way with the other rules.
							returnvalue = strm.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
						}

					}

					break;
				}
				case 2:
				{
					strm = MatchNumberArguments(args, env, globals);
					if ((!(strm == KStream.theEmptyStream)))
					{
						if ((!(exp == SymbolCatalog.CallXOperator)))
						{
							returnvalue = EvaluateNumber(env.adjoin(((Frame)(strm.getHead()))), globals);
						}
						else
						{
							returnvalue = strm.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
						}

					}

					break;
				}
				case 1:
				{
					strm = MatchStringArguments(args, env, globals);
					if ((!(strm == KStream.theEmptyStream)))
					{
						if ((!(exp == SymbolCatalog.CallXOperator)))
						{
							returnvalue = EvaluateString(env.adjoin(((Frame)(strm.getHead()))), globals);
						}
						else
						{
							returnvalue = strm.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}

					}

					break;
				}
				case 0:
				{
					strm = MatchThisArguments(args, env, globals);
					if ((!(strm == KStream.theEmptyStream)))
					{
						if ((!(exp == SymbolCatalog.CallXOperator)))
						{
							returnvalue = EvaluateThis(env.adjoin(((Frame)(strm.getHead()))), globals);
						}
						else
						{
							returnvalue = strm.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}

					}

					break;
				}
			}

			// When matching fails, CallXOperator gets the empty stream and a symbol exp is
			// returned unchanged. Any other expression raises OutOfTheLanguageException.
			if ((strm == KStream.theEmptyStream))
			{
				if ((exp == SymbolCatalog.CallXOperator))
				{
					returnvalue = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						returnvalue = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}

				}

			}

			return returnvalue;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid, so it runs the same rule against the new environment.
			return new JoinClosure(closureid, env, null);
		}


	}
}
