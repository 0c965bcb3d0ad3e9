/*
 * Matches an expression that is a VbUserType and binds it to TypeKeyword, then keeps that binding
 * only if a follow-up evaluation succeeds. BindExpression produces the candidate frame, and
 * FilterSingleton adjoins it to the environment. ApplyToRest then calls SegmentIncludes on two
 * values: GetCompleteName of the bound type, looked up through SymbolTable, and Segment applied to
 * a list holding M4TabStripComponentName. The match survives only when that check yields something
 * other than FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.Evaluation5
{
	using Env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols;
	[global::System.Serializable]
	public class SingleMatchProperty : Property
	{
		public Flowable FilterSingleton(Flowable matchresult, Env env, Globals globals)
		{
			Flowable result1;
			{
				bool TempBooleanExpressionV1C0;
				bool TempBooleanExpressionV1C1;
				bool TempBooleanExpressionV1C2;
				bool TempBooleanExpressionV1C3;
				// An empty match stream means BindExpression rejected the expression, so no
				// evaluation is attempted.
				TempBooleanExpressionV1C0 = !(matchresult == KStream.theEmptyStream);
				if (!TempBooleanExpressionV1C0)
				{
					return KStream.theEmptyStream;
				}

				result1 = null;
				// The cast requires matchresult to be a Frame, which holds since BindExpression
				// returns either a frame or the empty stream.
				result1 = ApplyToRest(env.adjoin((Frame)matchresult), globals);
				TempBooleanExpressionV1C1 = !(result1 == KStream.theEmptyStream);
				if (!TempBooleanExpressionV1C1)
				{
					result1 = KStream.theEmptyStream;
				}
				else
				{
					// A single value is tested directly. A multi-valued result is filtered element
					// by element through label 0 instead.
					TempBooleanExpressionV1C2 = !result1.isSingletonStream();
					if (!TempBooleanExpressionV1C2)
					{
						// A single FALSE rejects the match. Any other single value returns the
						// original binding frame, not the evaluation result.
						TempBooleanExpressionV1C3 = !(result1 == Globals.FALSE);
						if (!TempBooleanExpressionV1C3)
						{
							result1 = KStream.theEmptyStream;
						}
						else
						{
							result1 = matchresult;
						}
					}
					else
					{
						// The binding frame is yielded once for each element that is not FALSE, so
						// it may appear several times.
						result1 = result1.flatmap(new GenericInternalFunction(this, 0, matchresult));
					}
				}

				return result1;
			}
		}
		public Flowable ApplyToRest(Env env, Globals globals)
		{
			// The one-element argument list is built on first use and then reused from the shared
			// static cache.
			if (SExpressionAtoms.CachedCompound09 == null)
			{
				SExpressionAtoms.CachedCompound09 = new Compound(SExpressionAtoms.M4TabStripComponentName, Compound.nil);
			}
			return env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(SExpressionAtoms.CachedCompound09, null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			if (AMHelper.isType(MigrationSymbols.VbUserType, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result0 = null;
			switch (label)
			{
				// Label 0 maps each evaluation value to the saved match frame, or to the empty
				// stream when that value is FALSE.
				case 0:
					{
						if (arg != Globals.FALSE)
						{
							Flowable matchresult0 = (Flowable) state[0];
							result0 = matchresult0;
						}
						else
						{
							result0 = KStream.theEmptyStream;
						}

						break;
					}
			}

			return result0;
		}
		public SingleMatchProperty(Env e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = MigrationSymbols.PToTabcontrolType;
			// The property registers itself in the environment under PToTabcontrolType, the same
			// symbol stored as its type.
			env.defineVariable(MigrationSymbols.PToTabcontrolType, this);
		}
		public override Flowable smatch(Sexp exp, Env env, Globals globals)
		{
			Flowable result = null;
			// Matching always starts from the empty frame, so TypeKeyword is the only binding a
			// successful match carries.
			Frame cframe = PairFrame.nil;
			result = FilterSingleton(BindExpression(exp, cframe, env, globals), env, globals);
			return result;
		}
	}
}
