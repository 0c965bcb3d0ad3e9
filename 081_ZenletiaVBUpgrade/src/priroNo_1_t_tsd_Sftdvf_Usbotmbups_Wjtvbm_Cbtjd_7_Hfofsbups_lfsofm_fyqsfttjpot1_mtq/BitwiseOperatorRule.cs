/*
 * Rewrites bitwise operator forms into calls on operator closures looked up in the environment.
 * One class serves four operators: the number given to the constructor picks which one `apply`
 * handles. `apply` first binds the operand list into a fresh frame with the matching `Match*`
 * method. It then adjoins that frame to the closure's environment and calls the matching `Build*`
 * method, which passes the `ResOp` result to the operator's marker closure. When the expression is
 * `CallXOperatorSym`, every frame of the match stream instead goes through `flatmap`, which calls
 * back into `call`.
 */
using System;

using Kablok = Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
{
	using Kablok = Zenletia.Kablok.Runtime;
	/// <summary>
	/// A closure atom whose behaviour depends only on `closureid` and the environment captured by
	/// the base class; `getcopy` rebinds it to another environment.
	/// </summary>
	[Serializable()]
	public class BitwiseOperatorRule : Kablok.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The values 0 to 3 choose the operator in `apply`. `call` reuses them as labels shifted
		/// by one: label `CID_Or` builds Xor, `CID_And` builds Or and `CID_Not` builds And.
		/// </summary>
		private const int CID_Xor = 3;
		private const int CID_Or = 2;
		private const int CID_And = 1;
		private const int CID_Not = 0;
		/// <summary>
		/// Set by the constructor and carried over by `getcopy`; a value outside 0 to 3 matches no
		/// case in `apply`.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only `cid` is kept here and `env` goes to the base class; `globals` is not stored.
		/// </summary>
		public BitwiseOperatorRule( int cid,  Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Every operator case matches the operands and, on success, builds the call. The shared
		/// tail after the switch handles a failed match.
		/// </summary>
		public override Kablok.evaluator.streams.Flowable apply(Kablok.parser.sexpressions.compounds.Compound args, Kablok.evaluator.streams.Flowable exp, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.streams.Flowable rt = null;
			Kablok.evaluator.streams.Flowable s0 = null;
			bool cond_62;

			switch (closureid)
			{
				
				case BitwiseOperatorRule.CID_Xor:
					s0 = MatchXorOperands(args, env, globals);
					// The match result is compared by reference with the shared empty stream,
					// which is the failure marker.
					cond_62 = !((object)s0 == (object)Kablok.evaluator.streams.KStream.theEmptyStream);
					if (cond_62)
					{
						// For any expression other than `CallXOperatorSym`, only the first frame
						// of the match (`getHead`) is used to build a single call.
						cond_62 = !((object)exp == (object)SymbolCatalog.CallXOperatorSym);
						if (cond_62)
						{
							rt = BuildXorCall(env.adjoin((Kablok.evaluator.environments.Frame) s0.getHead()), globals);
						}
						else
						{
							// The label is `CID_Or`, not `CID_Xor`, because `call` maps this label
							// to `BuildXorCall`; `globals` travels as `state[0]`.
							rt = s0.flatmap(new Kablok.utils.GenericInternalFunction(this, BitwiseOperatorRule.CID_Or, new object[] { globals }));
						}
					}
					
					
					break;
				case BitwiseOperatorRule.CID_Or:
					s0 = MatchOrOperands(args, env, globals);
					cond_62 = !((object)s0 == (object)Kablok.evaluator.streams.KStream.theEmptyStream);
					if (cond_62)
					{
						cond_62 = !((object)exp == (object)SymbolCatalog.CallXOperatorSym);
						if (cond_62)
						{
							rt = BuildOrCall(env.adjoin((Kablok.evaluator.environments.Frame) s0.getHead()), globals);
						}
						else
						{
							// Label `CID_And` makes `call` run `BuildOrCall` for each frame.
							rt = s0.flatmap(new Kablok.utils.GenericInternalFunction(this, BitwiseOperatorRule.CID_And, new object[] { globals }));
						}
					}
					
					
					break;
				case BitwiseOperatorRule.CID_And:
					s0 = MatchAndOperands(args, env, globals);
					cond_62 = !((object)s0 == (object)Kablok.evaluator.streams.KStream.theEmptyStream);
					if (cond_62)
					{
						cond_62 = !((object)exp == (object)SymbolCatalog.CallXOperatorSym);
						if (cond_62)
						{
							rt = BuildAndCall(env.adjoin((Kablok.evaluator.environments.Frame) s0.getHead()), globals);
						}
						else
						{
							// Label `CID_Not` makes `call` run `BuildAndCall` for each frame.
							rt = s0.flatmap(new Kablok.utils.GenericInternalFunction(this, BitwiseOperatorRule.CID_Not, new object[] { globals }));
						}
					}
					
					
					break;
				case BitwiseOperatorRule.CID_Not:
					// Not is the only case with an arity check, and it has no `CallXOperatorSym`
					// branch, so the first frame is always used.
					s0 = MatchNotOperand(args, env, globals);
					cond_62 = !((object)s0 == (object)Kablok.evaluator.streams.KStream.theEmptyStream);
					if (cond_62)
					{
						rt = BuildNotCall(env.adjoin((Kablok.evaluator.environments.Frame) s0.getHead()), globals);
					}
					
					
					break;
			}

			// Reached with an empty match. Under `CallXOperatorSym` the empty stream is returned,
			// a bare symbol is returned as it is, and any other expression throws.
			cond_62 = ((object)s0 == (object)Kablok.evaluator.streams.KStream.theEmptyStream);
			if (cond_62)
			{
				cond_62 = (object)exp == (object)SymbolCatalog.CallXOperatorSym;
				if (cond_62)
				{
					rt = Kablok.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					cond_62 = exp is Kablok.parser.sexpressions.atoms.SymbolAtom;
					if (cond_62)
					{
						rt = exp;
					}
					else
					{
						// An expression that is neither a match nor a symbol cannot be rewritten
						// here, so it is reported as outside the language.
						throw new Kablok.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return rt;
		}
		
		/// <summary>
		/// Each match starts from the empty `PairFrame.nil`, so no bindings from an earlier match
		/// carry over.
		/// </summary>
		public  Kablok.evaluator.streams.Flowable MatchXorOperands( Kablok.parser.sexpressions.compounds.Compound exp,  Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame newframe = Kablok.evaluator.environments.PairFrame.nil;
			return BindXorOperands(exp, exp, newframe, env, globals);
		}

		public  Kablok.evaluator.streams.Flowable BindXorOperands( Kablok.parser.sexpressions.compounds.Compound exp,  Kablok.parser.sexpressions.compounds.Compound iseg,  Kablok.evaluator.environments.Frame cframe,  Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			// `ParamsSym` is bound to a segment of the whole operand list, for example (a b c), so
			// any number of operands, including none, is accepted without a count check.
			return cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ParamsSym, new Kablok.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.parser.sexpressions.compounds.Compound.nil)));
		}

		public  Kablok.evaluator.streams.Flowable BuildXorCall( Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			// `ResOp` is applied to the bound parameters, wrapped by `crossCons` onto nil. Its
			// result is spliced by `crossAppend` into the argument list for the `BitXorMarker`
			// closure, and both calls get a null expression.
			return env.lookupVariable(SymbolCatalog.BitXorMarker).apply(
			env.lookupVariable(SymbolCatalog.ResOp).apply(
			env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Kablok.parser.sexpressions.compounds.Compound.nil),
			null, globals);
		}

		public  Kablok.evaluator.streams.Flowable MatchOrOperands( Kablok.parser.sexpressions.compounds.Compound exp,  Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame newframe = Kablok.evaluator.environments.PairFrame.nil;
			return BindOrOperands(exp, exp, newframe, env, globals);
		}

		public  Kablok.evaluator.streams.Flowable BindOrOperands( Kablok.parser.sexpressions.compounds.Compound exp,  Kablok.parser.sexpressions.compounds.Compound iseg,  Kablok.evaluator.environments.Frame cframe,  Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			// Same single-segment binding as for Xor; the operand count is not checked.
			return cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ParamsSym, new Kablok.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.parser.sexpressions.compounds.Compound.nil)));
		}

		public  Kablok.evaluator.streams.Flowable BuildOrCall( Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			// Same shape as `BuildXorCall`; only the marker closure, `BitOrMarker`, differs.
			return env.lookupVariable(SymbolCatalog.BitOrMarker).apply(
			env.lookupVariable(SymbolCatalog.ResOp).apply(
			env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Kablok.parser.sexpressions.compounds.Compound.nil),
			null, globals);
		}

		public  Kablok.evaluator.streams.Flowable MatchAndOperands( Kablok.parser.sexpressions.compounds.Compound exp,  Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame newframe = Kablok.evaluator.environments.PairFrame.nil;
			return BindAndOperands(exp, exp, newframe, env, globals);
		}

		public  Kablok.evaluator.streams.Flowable BindAndOperands( Kablok.parser.sexpressions.compounds.Compound exp,  Kablok.parser.sexpressions.compounds.Compound iseg,  Kablok.evaluator.environments.Frame cframe,  Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			// Same single-segment binding as for Xor and Or.
			return cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ParamsSym, new Kablok.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.parser.sexpressions.compounds.Compound.nil)));
		}

		public  Kablok.evaluator.streams.Flowable BuildAndCall( Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			// Same shape as `BuildXorCall`, with `BitAndMarker` as the target.
			return env.lookupVariable(SymbolCatalog.BitAndMarker).apply(
			env.lookupVariable(SymbolCatalog.ResOp).apply(
			env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Kablok.parser.sexpressions.compounds.Compound.nil),
			null, globals);
		}

		public  Kablok.evaluator.streams.Flowable MatchNotOperand( Kablok.parser.sexpressions.compounds.Compound exp,  Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame newframe = Kablok.evaluator.environments.PairFrame.nil;
			// Exactly one operand is required. The list (x) binds `ParamSym` to x, while () and (x
			// y) both return the empty stream.
			if ((object)exp != (object)Kablok.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				newframe = newframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ParamSym, exp.car));
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}

			return newframe;
		}

		public  Kablok.evaluator.streams.Flowable BuildNotCall( Kablok.evaluator.environments.Environment env,  Kablok.evaluator.Globals globals)
		{
			// Differs from the binary builders by reading the single `ParamSym`. It also wraps the
			// `ResOp` result with `crossCons` instead of splicing it with `crossAppend`.
			return env.lookupVariable(SymbolCatalog.BitNotMarker).apply(
			env.lookupVariable(SymbolCatalog.ResOp).apply(
			env.lookupVariable(SymbolCatalog.ParamSym).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil),
			null, globals);
		}

		/// <summary>
		/// Callback run by `flatmap` for each frame of the match stream. `arg`'s head is that
		/// frame, and `state[0]` holds the `Globals` passed in `apply`.
		/// </summary>
		public override Kablok.evaluator.streams.Flowable call(int label, object[] state, Kablok.parser.sexpressions.Sexp arg)
		{
			Kablok.evaluator.streams.Flowable rt = null;
			switch (label)
			{
				case (BitwiseOperatorRule.CID_Or):
					// The adjoined environment is stored in the static `addjoinresult` shared by
					// all internal functions and read back straight away, so the write must
					// precede the build call.
					Kablok.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.evaluator.environments.Frame) arg.getHead());
					rt = BuildXorCall(Kablok.evaluator.streams.InternalFunction.addjoinresult, (Kablok.evaluator.Globals) state[0]);
					break;

				case (BitwiseOperatorRule.CID_And):
					Kablok.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.evaluator.environments.Frame) arg.getHead());
					rt = BuildOrCall(Kablok.evaluator.streams.InternalFunction.addjoinresult, (Kablok.evaluator.Globals) state[0]);
					break;

				case (BitwiseOperatorRule.CID_Not):
					Kablok.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.evaluator.environments.Frame) arg.getHead());
					rt = BuildAndCall(Kablok.evaluator.streams.InternalFunction.addjoinresult, (Kablok.evaluator.Globals) state[0]);
					break;
			}
			return rt;
		}

		public override Kablok.parser.sexpressions.atoms.ClosureAtom getcopy( Kablok.evaluator.environments.Environment env)
		{
			// Passing null for `globals` is harmless because the constructor does not store it.
			return new BitwiseOperatorRule(closureid, env, null);
		}

	}


}
