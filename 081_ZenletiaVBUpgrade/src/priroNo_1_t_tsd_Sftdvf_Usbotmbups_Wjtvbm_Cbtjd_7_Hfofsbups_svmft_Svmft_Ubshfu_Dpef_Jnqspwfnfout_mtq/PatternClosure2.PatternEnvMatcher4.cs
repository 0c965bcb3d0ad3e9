using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	public partial class PatternClosure2
	{
		public partial class PatternEnvMatcher4
		{
			// %id(Err)
			public Flowable MatchErrId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// The helper's result replaces exp. A non-null result is cast to Compound, and its
				// cdr (the argument list) goes to the Args method. A null result ends in the empty
				// stream.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				{
					return MatchErrIdArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchErrIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Only a one-element argument list whose element equals the Err atom under equalp
				// is accepted. For example, %id() fails on IsSingle and %id(Err, x) fails because
				// its cdr is not nil.
				if (IsSingle(exp) && exp.car.equalp(KeywordAtomTable.ErrExpression))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			// %dot(%call(%id(Err), %param()), %id(Number))
			public Flowable MatchErrNumber(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null)
				{
					return MatchErrNumberArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchErrNumberArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// An empty argument list has no first operand, so it fails here, before exp.car is
				// read.
				if (IsNil(exp))
				{
					return KStream.theEmptyStream;
				}
				Flowable matches = MatchErrCall(exp.car, cframe, env, globals);
				// Each frame from the call match is handed to the internal function built with
				// index 3, together with the captured tail, env and globals. Later arguments are
				// therefore matched only under frames the first argument produced, and a failed
				// call match leaves flatmap nothing to map.
				return matches.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}

			public Flowable MatchNumberIdRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The tail must hold exactly one element. For example, (x) passes to
				// MatchNumberId, while nil or (x y) fails.
				if (IsSingle(exp))
				{
					return MatchNumberId(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchNumberId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				{
					return MatchNumberIdArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchNumberIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Succeeds only for a single argument equal to the Number member atom.
				if (IsSingle(exp) && exp.car.equalp(KeywordAtomTable.NumberMember))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchErrCall(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
				{
					return MatchErrCallArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchErrCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsNil(exp))
				{
					return KStream.theEmptyStream;
				}
				Flowable matches = MatchErrCallId(exp.car, cframe, env, globals);
				// Same pattern as the dot case, but built with index 2. The call's first argument
				// must match MatchErrCallId before the remaining arguments are handed on.
				return matches.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}

			public Flowable MatchEmptyParamRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsSingle(exp))
				{
					return MatchEmptyParam(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchEmptyParam(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
				{
					return MatchEmptyParamArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchEmptyParamArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// A %param with no arguments succeeds. Any argument at all makes it fail, which is
				// the opposite of the dot and call Args methods, where nil fails.
				if (IsNil(exp))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchErrCallId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				{
					return MatchErrCallIdArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchErrCallIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsSingle(exp) && exp.car.equalp(KeywordAtomTable.ErrExpression))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			// %dot(%call(%id(Err), %param()), %id(Raise))
			public Flowable MatchErrRaise(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null)
				{
					return MatchErrRaiseArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchErrRaiseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsNil(exp))
				{
					return KStream.theEmptyStream;
				}
				Flowable matches = MatchRaiseErrCall(exp.car, cframe, env, globals);
				// Built with index 1 over frames from MatchRaiseErrCall. That method checks the
				// same call shape as MatchErrCall, but through its own chain of methods.
				return matches.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}

			public Flowable MatchRaiseIdRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsSingle(exp))
				{
					return MatchRaiseId(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchRaiseId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				{
					return MatchRaiseIdArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchRaiseIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Succeeds only for a single argument equal to the Raise method atom.
				if (IsSingle(exp) && exp.car.equalp(KeywordAtomTable.RaiseMethod))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchRaiseErrCall(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
				{
					return MatchRaiseErrCallArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchRaiseErrCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsNil(exp))
				{
					return KStream.theEmptyStream;
				}
				Flowable matches = MatchRaiseErrId(exp.car, cframe, env, globals);
				// Built with index 0. Frames come from matching the call's first argument as the
				// Err identifier.
				return matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}

			public Flowable MatchRaiseEmptyParamRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsSingle(exp))
				{
					return MatchRaiseEmptyParam(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchRaiseEmptyParam(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
				{
					return MatchRaiseEmptyParamArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchRaiseEmptyParamArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// An empty argument list succeeds, and a non-empty one fails.
				if (IsNil(exp))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchRaiseErrId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				{
					return MatchRaiseErrIdArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchRaiseErrIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Same check as MatchErrIdArgs: one argument, equal under equalp to the Err atom.
				if (IsSingle(exp) && exp.car.equalp(KeywordAtomTable.ErrExpression))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			// %upgradetodo(2065, Err object member, property, Err, Source)
			public Flowable MatchUpgradeTodo(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentUpgradeTodo)) != null)
				{
					return MatchUpgradeTodoArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchUpgradeTodoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The length is checked first, so the loop below never reads car past the end of a
				// short list. It also stops a longer list from matching on a five-element prefix.
				if (exp.Length() != 5)
				{
					return KStream.theEmptyStream;
				}
				Sexp[] expected = new Sexp[]
				{
					KeywordAtomTable.ErrorCode2065,
					KeywordAtomTable.ErrObjectMember,
					KeywordAtomTable.PropertyKeyword,
					KeywordAtomTable.ErrExpression,
					KeywordAtomTable.SourceMember
				};
				// The elements are compared in order and exp advances one cell per element. For
				// example, if the third element differs, two cells are consumed and the empty
				// stream is returned. All five must match to reach the return of cframe.
				foreach (Sexp item in expected)
				{
					if (!exp.car.equalp(item))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				return cframe;
			}

			private static bool IsNil(Compound exp)
			{
				// This is reference identity with the shared nil sentinel, not structural
				// equality. A compound that merely looks empty but is a different object counts as
				// non-nil.
				return ReferenceEquals(exp, Compound.nil);
			}

			private static bool IsSingle(Compound exp)
			{
				// True for a list of exactly one cell. For example, (a) is true, while nil and (a
				// b) are false. The nil check comes first, so cdr is read only on a non-nil cell.
				return !IsNil(exp) && ReferenceEquals(exp.cdr, Compound.nil);
			}
		}
	}
}
