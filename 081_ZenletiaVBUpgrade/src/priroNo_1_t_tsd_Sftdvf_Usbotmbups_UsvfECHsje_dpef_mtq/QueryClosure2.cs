/*
 * Builds, for a call given as the only argument, a Seq that logs and keeps, through Rem, the
 * operands it drops, and ends with a ChangeCallEventParams application whose new parameters are
 * built here. closureid picks one of four variants, and each one accepts a different operand shape
 * and builds a different constructor. apply binds the argument to Exp and hands the extended
 * environment to a Run*Query method. That method defines its holder variables, and then a
 * ProcessHead* method matches the call and binds its operands. A ProcessRest* method then fills
 * the holders and builds the new parameter expression. The matching steps are chained with
 * interleave and flatmap and re-entered through call by numeric label, and any argument that does
 * not fit sends apply to its fallback on exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Each instance keeps only closureid and the environment passed to the base constructor. The
	/// four variants and their continuation labels are fixed in code, so getcopy rebuilds an
	/// equivalent closure from those two values alone.
	/// </summary>
	[Serializable()]
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument and binds it to Exp in a fresh frame. For args (x) it
		/// yields the frame {Exp = x}. For () or (x y) it yields KStream.theEmptyStream, which
		/// makes apply skip the query and fall back on exp. The frame itself is the result, and
		/// apply reads it back with getHead and a cast to Frame.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, exp.car));
				
				return cframe;
				
			}
            else
                return KStream.theEmptyStream;
		}
		/// <summary>
		/// Variant for closureid 3. BookmarkExp and BufferExp are defined first, holding the result
		/// of Nop, because ProcessRest assigns them with setVariable rather than defining them. If
		/// the match in ProcessHead fails, they keep that Nop result and NewParams is Compound.nil.
		/// </summary>
		public Flowable RunThirdQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.BookmarkExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.BufferExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.NewParams, ProcessHead(env, globals))).forceAllSolutions();
			// The Seq operands are built only after NewParams is defined, so these lookups read
			// the holders as they stand after ProcessHead. The order is: log the bookmark
			// parameter, Rem the bookmark value, log the row buffer parameter, Rem the buffer
			// value, then apply ChangeCallEventParams to Exp and NewParams.
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(CachedCompounds.EventName.crossCons(CachedCompounds.BookmarkName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.BookmarkExp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(CachedCompounds.EventName.crossCons(CachedCompounds.RowBufferName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.BufferExp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Matches the head of Exp against a call or funcall with three operands. Only the first
		/// solution is used. On success it returns the expression built by ProcessRest, and
		/// otherwise Compound.nil.
		/// </summary>
		public Flowable ProcessHead(Environment env, Globals globals)
		{
			Sexp STRargs = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable solStream = null;
			Frame cframe = PairFrame.nil;
			
			
			if((solStream = MatchExpression(STRargs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// If the solution stream holds more than one frame, only the first is taken and
				// the rest are dropped.
				cframe = (Frame)solStream.getHead();
				// ProcessRest receives the environment extended with the FunctionRef, Buffer and
				// Bookmark bindings from the matched frame.
				env = env.adjoin(cframe);
				solStream = null;
				
				return ProcessRest(env, globals);
			}
			else
			{
				solStream = null;
				// Compound.nil signals no match; RunThirdQuery stores it in NewParams.
				return Compound.nil;
			}
		}
		public Flowable ProcessRest(Environment env, Globals globals)
		{
			// Copies the matched bookmark operand into the holder defined in RunThirdQuery, so the
			// Seq's Rem entry shows the value being dropped.
			env.setVariable(SymbolTable2.BookmarkExp, env.lookupVariable(SymbolTable2.Bookmark)).forceAllSolutions();
			env.setVariable(SymbolTable2.BufferExp, env.lookupVariable(SymbolTable2.Buffer)).forceAllSolutions();
			// Builds New applied to Constructor of the cell-event-args type name and to Param(0,
			// 0). The ?? assignment creates the type-name compound in slot 38 on first use, and
			// later calls reuse it.
			return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot38 ?? (CachedCompounds.EventCompoundSlot38 = new Compound(CachedCompounds.CellEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(CachedCompounds.EventCompoundSlot27 ?? (CachedCompounds.EventCompoundSlot27 = new Compound(CachedCompounds.ZeroValue, new Compound(CachedCompounds.ZeroValue, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// A null from wfeCheckExpression ends the match with no solution. Any other result is
		/// treated as a Compound whose car is the operator and whose cdr holds the operands.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				
				return MatchArguments((Compound) exp, cframe, env, globals);
				
			}
            else
                return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if (exp != Compound.nil)
			{
				// The operator is checked first, and label 7 (BindThreeArguments) is then applied
				// to every frame that check yields, with the operand list, env and globals carried
				// as state.
				return InterleaveMatches(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly three operands. For (call f buf bm) it adds FunctionRef = f, Buffer = buf
		/// and Bookmark = bm. For two or four operands it yields no solution.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp.Length() == 3)
			{
				// Each addBinding result is reassigned to cframe, so the returned frame carries
				// every operand binding on top of the frame from the operator check.
				cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Buffer, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Bookmark, exp.car));
				
				exp = exp.cdr;
				return cframe;
			}
            else
                return KStream.theEmptyStream;
		}
		public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			
			Flowable part_flowable = null;
			
			part_flowable = MatchSecondKeyword(exp, cframe, env, globals);
			// The Call check runs now. The Funcall check is deferred in a promise that call runs
			// as label 6 with the same frame. interleave merges the solutions of both checks.
			return (part_flowable.interleave(new GenericPromise(this, 6, new object[] { exp, cframe2, env, globals })));
		}
		/// <summary>
		/// Succeeds for the bare Funcall symbol or a typed expression wrapping it, and passes the
		/// frame through unchanged.
		/// </summary>
		public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if(!(exp.equalp(SymbolTable2.FuncallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))
				return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Same test as MatchFirstKeyword, but against CallKeyword.
		/// </summary>
		public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if(!(exp.equalp(SymbolTable2.CallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword)))
				return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Same one-argument binding as BindFirstArgument, used for closureid 2.
		/// </summary>
		public Flowable BindFirstArgumentTwo(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, exp.car));
				
				return cframe;
				
			}
            else
                return KStream.theEmptyStream;
		}
		/// <summary>
		/// Variant for closureid 2. It has a single holder, BookmarkExp, so the Seq has three
		/// entries: log the bookmark parameter, Rem its value, then apply ChangeCallEventParams.
		/// </summary>
		public Flowable RunSecondQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.BookmarkExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.NewParams, ProcessHeadTwo(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(CachedCompounds.EventName.crossCons(CachedCompounds.BookmarkName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.BookmarkExp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same flow as ProcessHead, but the match needs four operands and the result comes from
		/// ProcessRestTwo.
		/// </summary>
		public Flowable ProcessHeadTwo(Environment env, Globals globals)
		{
			Sexp STRargs = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable solStream = null;
			Frame cframe = PairFrame.nil;
			
			
			if((solStream = MatchExpressionTwo(STRargs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				cframe = (Frame)solStream.getHead();
				env = env.adjoin(cframe);
				solStream = null;
				
				return ProcessRestTwo(env, globals);
			}
			else
			{
				solStream = null;
				return Compound.nil;
			}
		}
		public Flowable ProcessRestTwo(Environment env, Globals globals)
		{
			// BookmarkExp receives the fourth operand bound by BindFourArguments.
			env.setVariable(SymbolTable2.BookmarkExp, env.lookupVariable(SymbolTable2.Bookmark)).forceAllSolutions();
			// Builds New of the cell-formatting-event-args type name with Param(ColIndex, 0,
			// Value, Nothing, a new cell-style object). Slots 19 and 18 cache the two type-name
			// compounds after first use.
			return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot19 ?? (CachedCompounds.EventCompoundSlot19 = new Compound(CachedCompounds.CellFormattingEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.ColIndex).crossCons(CachedCompounds.ZeroValue.crossCons(env.lookupVariable(SymbolTable2.Value).crossCons(env.lookupVariable(SymbolTable2.NothingKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot18 ?? (CachedCompounds.EventCompoundSlot18 = new Compound(CachedCompounds.CellStyleTypeName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable MatchExpressionTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A null from wfeCheckExpression means no solution, as in MatchExpression.
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				
				return MatchArgumentsTwo((Compound) exp, cframe, env, globals);
				
			}
            else
                return KStream.theEmptyStream;
		}
		public Flowable MatchArgumentsTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if (exp != Compound.nil)
			{
				// Label 5 (BindFourArguments) receives each frame from the operator check.
				return InterleaveMatchesTwo(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly four operands. For (call f 2 v bm) it adds FunctionRef = f, ColIndex = 2,
		/// Value = v and Bookmark = bm.
		/// </summary>
		public Flowable BindFourArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.ColIndex, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Value, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Bookmark, exp.car));
				
				exp = exp.cdr;
				return cframe;
			}
            else
                return KStream.theEmptyStream;
		}
		public Flowable InterleaveMatchesTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			
			Flowable part_flowable = null;
			
			part_flowable = MatchFourthKeyword(exp, cframe, env, globals);
			// The Call check runs now, and label 4 defers the Funcall check.
			return (part_flowable.interleave(new GenericPromise(this, 4, new object[] { exp, cframe2, env, globals })));
		}
		/// <summary>
		/// Funcall check for the closureid 2 chain, the same test as MatchFirstKeyword.
		/// </summary>
		public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if(!(exp.equalp(SymbolTable2.FuncallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))
				return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Call check for the closureid 2 chain.
		/// </summary>
		public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if(!(exp.equalp(SymbolTable2.CallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword)))
				return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Same one-argument binding as BindFirstArgument, used for closureid 1.
		/// </summary>
		public Flowable BindFirstArgumentThree(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, exp.car));
				
				return cframe;
				
			}
            else
                return KStream.theEmptyStream;
		}
		/// <summary>
		/// Variant for closureid 1. Its Seq has the same three entries as RunSecondQuery, but
		/// NewParams comes from the six-operand match.
		/// </summary>
		public Flowable RunFirstQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.BookmarkExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.NewParams, ProcessHeadThree(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(CachedCompounds.EventName.crossCons(CachedCompounds.BookmarkName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.BookmarkExp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same flow as ProcessHead, with the six-operand match and ProcessRestThree.
		/// </summary>
		public Flowable ProcessHeadThree(Environment env, Globals globals)
		{
			Sexp STRargs = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable solStream = null;
			Frame cframe = PairFrame.nil;
			
			
			if((solStream = MatchExpressionThree(STRargs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				cframe = (Frame)solStream.getHead();
				env = env.adjoin(cframe);
				solStream = null;
				
				return ProcessRestThree(env, globals);
			}
			else
			{
				solStream = null;
				return Compound.nil;
			}
		}
		public Flowable ProcessRestThree(Environment env, Globals globals)
		{
			// BookmarkExp receives the fourth of the six operands.
			env.setVariable(SymbolTable2.BookmarkExp, env.lookupVariable(SymbolTable2.Bookmark)).forceAllSolutions();
			// The cached slots 19 and 18 are the same ones ProcessRestTwo uses, so both rules
			// share the type-name compounds. The column index is the call's Col operand; the call
			// has no value operand, so the value is Nothing.
			return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot19 ?? (CachedCompounds.EventCompoundSlot19 = new Compound(CachedCompounds.CellFormattingEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Col).crossCons(CachedCompounds.ZeroValue.crossCons(env.lookupVariable(SymbolTable2.NothingKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolTable2.NothingKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot18 ?? (CachedCompounds.EventCompoundSlot18 = new Compound(CachedCompounds.CellStyleTypeName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable MatchExpressionThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A null from wfeCheckExpression means no solution.
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				
				return MatchArgumentsThree((Compound) exp, cframe, env, globals);
				
			}
            else
                return KStream.theEmptyStream;
		}
		public Flowable MatchArgumentsThree(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if (exp != Compound.nil)
			{
				// Label 3 (BindSixArguments) receives each frame from the operator check.
				return InterleaveMatchesThree(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSixArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Matches exactly six operands, in this order: function, condition, split, bookmark,
			// column and cell style. Of these, only the bookmark and the column are read later, by
			// ProcessRestThree.
			if(exp.Length() == 6)
			{
				// For (call f c s bm col st), the bindings become FunctionRef = f, Condition = c,
				// Split = s, Bookmark = bm, Col = col and CellStyle = st.
				cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Condition, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Split, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Bookmark, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Col, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.CellStyle, exp.car));
				
				exp = exp.cdr;
				return cframe;
			}
            else
                return KStream.theEmptyStream;
		}
		public Flowable InterleaveMatchesThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			
			Flowable part_flowable = null;
			
			part_flowable = MatchSixthKeyword(exp, cframe, env, globals);
			// The Call check runs now, and label 2 defers the Funcall check.
			return (part_flowable.interleave(new GenericPromise(this, 2, new object[] { exp, cframe2, env, globals })));
		}
		/// <summary>
		/// Funcall check for the closureid 1 chain.
		/// </summary>
		public Flowable MatchFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if(!(exp.equalp(SymbolTable2.FuncallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))
				return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Call check for the closureid 1 chain.
		/// </summary>
		public Flowable MatchSixthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if(!(exp.equalp(SymbolTable2.CallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword)))
				return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Same one-argument binding as BindFirstArgument, used for closureid 0.
		/// </summary>
		public Flowable BindFirstArgumentFour(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, exp.car));
				
				return cframe;
				
			}
            else
                return KStream.theEmptyStream;
		}
		/// <summary>
		/// Variant for closureid 0. It defines two holders, ErrorExp and ResponseExp, before the
		/// match runs. Its Seq logs and Rems the error-number value and then the response value,
		/// and ends with ChangeCallEventParams.
		/// </summary>
		public Flowable RunFourthQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.ErrorExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.ResponseExp, env.lookupVariable(SymbolTable2.NopKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.NewParams, ProcessHeadFour(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(CachedCompounds.EventName.crossCons(CachedCompounds.ErrorNumberName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.ErrorExp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.LogAmpersandGetEwi).apply(env.lookupVariable(SymbolTable2.LogmFunctionParameterRemoved).crossCons(CachedCompounds.EventName.crossCons(CachedCompounds.ResponseName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.RemKeyword).apply(env.lookupVariable(SymbolTable2.ResponseExp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Same flow as ProcessHead, with the three-operand error/response match and
		/// ProcessRestFour.
		/// </summary>
		public Flowable ProcessHeadFour(Environment env, Globals globals)
		{
			Sexp STRargs = env.lookupVariable(SymbolTable2.Exp).getHead();
			Flowable solStream = null;
			Frame cframe = PairFrame.nil;
			
			
			if((solStream = MatchExpressionFour(STRargs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				cframe = (Frame)solStream.getHead();
				env = env.adjoin(cframe);
				solStream = null;
				
				return ProcessRestFour(env, globals);
			}
			else
			{
				solStream = null;
				return Compound.nil;
			}
		}
		public Flowable ProcessRestFour(Environment env, Globals globals)
		{
			// ErrorExp and ResponseExp receive the second and third operands.
			env.setVariable(SymbolTable2.ErrorExp, env.lookupVariable(SymbolTable2.ErrorCode)).forceAllSolutions();
			env.setVariable(SymbolTable2.ResponseExp, env.lookupVariable(SymbolTable2.Response)).forceAllSolutions();
			// Builds New of the data-error-event-args type name with Param(a new exception-type
			// object, 0, 0, Id of the display-context name). Slots 22, 21 and 20 cache the three
			// type-name compounds.
			return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot22 ?? (CachedCompounds.EventCompoundSlot22 = new Compound(CachedCompounds.DataErrorEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot21 ?? (CachedCompounds.EventCompoundSlot21 = new Compound(CachedCompounds.ExceptionTypeName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(CachedCompounds.ZeroValue.crossCons(CachedCompounds.ZeroValue.crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot20 ?? (CachedCompounds.EventCompoundSlot20 = new Compound(CachedCompounds.DataErrorDisplayContextName, Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable MatchExpressionFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A null from wfeCheckExpression means no solution.
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				
				return MatchArgumentsFour((Compound) exp, cframe, env, globals);
				
			}
            else
                return KStream.theEmptyStream;
		}
		public Flowable MatchArgumentsFour(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if (exp != Compound.nil)
			{
				// Label 1 (BindThreeArgumentsFour) receives each frame from the operator check.
				return InterleaveMatchesFour(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly three operands. For (funcall f e r) it adds FunctionRef = f, ErrorCode = e
		/// and Response = r.
		/// </summary>
		public Flowable BindThreeArgumentsFour(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.FunctionRef, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.ErrorCode, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Response, exp.car));
				
				exp = exp.cdr;
				return cframe;
			}
            else
                return KStream.theEmptyStream;
		}
		public Flowable InterleaveMatchesFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			
			Flowable part_flowable = null;
			
			part_flowable = MatchEighthKeyword(exp, cframe, env, globals);
			// The Call check runs now, and label 0 defers the Funcall check.
			return (part_flowable.interleave(new GenericPromise(this, 0, new object[] { exp, cframe2, env, globals })));
		}
		/// <summary>
		/// Funcall check for the closureid 0 chain.
		/// </summary>
		public Flowable MatchSeventhKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if(!(exp.equalp(SymbolTable2.FuncallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))
				return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Call check for the closureid 0 chain.
		/// </summary>
		public Flowable MatchEighthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if(!(exp.equalp(SymbolTable2.CallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolTable2.CallKeyword)))
				return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Re-entry point for the continuations made above. Odd labels are flatmap steps: they take
		/// the frame as arg and state [operands, env, globals]. Even labels are deferred Funcall
		/// checks: they take state [exp, frame, env, globals] and ignore arg. The casts rely on
		/// those exact layouts.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			
			switch (label)
			{
						// Labels 7 and 6 serve closureid 3, labels 5 and 4 serve closureid 2,
						// labels 3 and 2 serve closureid 1, and labels 1 and 0 serve closureid 0.
						case 7:
								return BindThreeArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
						case 6:
								return MatchFirstKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
						case 5:
								return BindFourArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
						case 4:
								return MatchThirdKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
						case 3:
								return BindSixArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
						case 2:
								return MatchFifthKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
						case 1:
								return BindThreeArgumentsFour((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
						case 0:
								return MatchSeventhKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
			}
			// A label outside 0 to 7 yields null.
			return null;
		}
		/// <summary>
		/// Selects the variant in apply: 3 runs RunThirdQuery, 2 runs RunSecondQuery, 1 runs
		/// RunFirstQuery and 0 runs RunFourthQuery.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, so the null that getcopy passes for it changes nothing.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals) : base( env)
		{
			closureid = cid;
			
			
		}
		/// <summary>
		/// Returns the query result when args holds exactly one element. Any closureid other than 0
		/// to 3 leaves both locals null, so apply returns null without reaching the fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable strsol = null;
			
			Flowable part_flowable = null;
			switch (closureid)
			{
				
				case 3: 
							part_flowable = BindFirstArgument(args, env, globals); 
							if (part_flowable != KStream.theEmptyStream)
								strsol = RunThirdQuery(env.adjoin((Frame)part_flowable.getHead()), globals); 
							break;
				
				case 2: 
							part_flowable = BindFirstArgumentTwo(args, env, globals); 
							if (part_flowable != KStream.theEmptyStream)
								strsol = RunSecondQuery(env.adjoin((Frame)part_flowable.getHead()), globals); 
							break;
				
				case 1: 
							part_flowable = BindFirstArgumentThree(args, env, globals); 
							if (part_flowable != KStream.theEmptyStream)
								strsol = RunFirstQuery(env.adjoin((Frame)part_flowable.getHead()), globals); 
							break;
				
				case 0: 
							part_flowable = BindFirstArgumentFour(args, env, globals); 
							if (part_flowable != KStream.theEmptyStream)
								strsol = RunFourthQuery(env.adjoin((Frame)part_flowable.getHead()), globals); 
							break;
			}
			// The fallback runs only when the argument binding failed. If exp is CallXOperator,
			// the result is the empty stream. Any other SymbolAtom is returned as is. Anything
			// else raises OutOfTheLanguageException carrying exp.
			if (part_flowable == KStream.theEmptyStream)
			{
				
				if (exp == SymbolTable2.CallXOperator)
				{
					
					strsol = KStream.theEmptyStream;
					
				}
				else if (exp is SymbolAtom)
				{
					
					strsol = exp;
					
				}
				else
				{
					
					throw new OutOfTheLanguageException(exp);
					
				}
				
			}
			return strsol;
			
		}
		/// <summary>
		/// Rebinds the same variant to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			
			return new QueryClosure2(closureid, env, null);
			
		}
	}
}
