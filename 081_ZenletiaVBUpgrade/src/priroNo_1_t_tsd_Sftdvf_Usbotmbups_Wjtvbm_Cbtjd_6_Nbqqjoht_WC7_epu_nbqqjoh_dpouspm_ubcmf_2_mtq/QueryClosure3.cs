/*
 * Implements four closure bodies, chosen by closureid, and each one accepts exactly one argument.
 * The closure binds that argument in a fresh frame and evaluates the chosen body in the closure's
 * environment extended by that frame. Ids 2 and 1 call MapScale with the argument and a Y or X
 * name. Ids 3 and 0 pattern-match the bound expression through chains of Scan methods, each
 * returning a binding frame or the empty stream. Multi-step matches are chained with flatmap and
 * interleave through GenericInternalFunction and GenericPromise objects that call back into call
 * with a numeric label and saved state, so those labels and call's switch must stay in step.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using dotnetruntime = System.Runtime;
using kablokruntime = Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	[Serializable()]
	public class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument. c is true for an empty list or for one with a second
		/// element, so (a) yields a frame binding Expression to a, while () and (a b) both yield
		/// the empty stream that apply treats as a failed bind.
		/// </summary>
		public Flowable MakeSingleArgFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool c = exp == Compound.nil  ||  exp.cdr != Compound.nil;

			if (c == false)
			{
				mframe = mframe.addBinding(new Binding(ParserSymbols.Expression, exp.car));
				
				return mframe;					
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateBodyCore(env, globals);
		}
		
		/// <summary>
		/// Reads the bound argument back from env and tries both accepted shapes through
		/// InterleaveScan. On a match it builds a CallKeyword application over DotKeyword(ToRes(X),
		/// IdKeyword(FocusName)). A failed match returns Compound.nil rather than the empty stream,
		/// so apply hands nil back as the result.
		/// </summary>
		public Flowable EvaluateBodyCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(ParserSymbols.Expression).getHead();
			Flowable temp;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			bool c = (temp = InterleaveScan(exp, cframe, env, globals)) != KStream.theEmptyStream;
			if(c){
				
				// Only the head frame of the match stream is used; further matches are ignored.
				env = env.adjoin((Frame)temp.getHead());
				// UnsetCompound29 is built on first use and kept in the shared ControlNameTable
				// field, so later calls reuse the same one-element list (FocusName).
				return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound29 ?? (ControlNameTable.UnsetCompound29 = new Compound(ControlNameTable.FocusName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
				return Compound.nil;
		}

		/// <summary>
		/// Combines the plain pair shape from ScanPair with the call shape. The call shape is
		/// deferred inside a GenericPromise that call resolves under label 4 with the saved exp,
		/// starting frame, env and globals, so it is scanned only when the interleaved stream asks
		/// for it.
		/// </summary>
		public Flowable InterleaveScan(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame mframe = cframe;
			Flowable temp = null;

			temp = ScanPair(exp, cframe, env, globals);
  				
			return temp.interleave(new GenericPromise(this, 4, new object[] { exp, mframe, env, globals }));
		}
		
		public Flowable ScanExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanExpressionCore(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression counts as no match; a non-null one is cast
		/// to Compound and its cdr, the arguments after the CallType functor, is scanned.
		/// </summary>
		public Flowable ScanExpressionCore(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType);

			if(exp != null)
			{					
				return ScanArgumentList(((Compound)exp).cdr, cframe, env, globals);
			
			}else
				return KStream.theEmptyStream;
 		}
		
		/// <summary>
		/// The first argument must be a two-part DotType form. Each frame it yields goes to label 3
		/// in call, which scans the remaining arguments from the saved cdr. For (CallType (DotType
		/// a b) (ParamListType) TRUE) this step binds X=a and Y=b.
		/// </summary>
		public Flowable ScanArgumentList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil){
				return ScanFirstOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
								
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second stage of the call shape: the next argument must be a ParamListType form with no
		/// arguments, and label 2 then checks what remains after it. An empty list here fails.
		/// </summary>
		public Flowable ScanOperandList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil){
				return ScanOperator(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
					
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last stage: succeeds only when exactly one element remains and it equalp Globals.TRUE,
		/// returning the frame built so far unchanged. A trailing extra argument or any other final
		/// value fails.
		/// </summary>
		public Flowable ScanTerminal(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
				return cframe;
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable ScanOperator(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType);
			
			if(exp != null)
			{					
				return ScanOperatorTail(((Compound)exp).cdr, cframe, env, globals);
			
			}else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Any argument inside the ParamListType form rejects the match; only an empty parameter
		/// list passes the frame through.
		/// </summary>
		public Flowable ScanOperatorTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
				
			return KStream.theEmptyStream;
		}

		public Flowable ScanFirstOperand(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType);

			if(exp != null)
			{					
				return ScanPairBindings(((Compound)exp).cdr, cframe, env, globals);
			
			}else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments, binding the first to XSymbol and the second to YSymbol
		/// on top of cframe. (DotType a b) gives X=a, Y=b, while (DotType a) or (DotType a b c)
		/// give the empty stream.
		/// </summary>
		public Flowable ScanPairBindings(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First alternative in InterleaveScan: the whole argument must itself be a two-part
		/// DotType form, bound to X and Y by ScanPairBindingsCore, which applies the same rule as
		/// ScanPairBindings.
		/// </summary>
		public Flowable ScanPair(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType);

			if(exp != null)
			{					
				return ScanPairBindingsCore(((Compound)exp).cdr, cframe, env, globals);
			
			}else
				return KStream.theEmptyStream;
  		}
		
		public Flowable ScanPairBindingsCore(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-argument rule as MakeSingleArgFrame, but binds Expr, the name that
		/// ApplyUnaryBinding reads.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool c = exp == Compound.nil  ||  exp.cdr != Compound.nil;

			if (c == false)
			{
				mframe = mframe.addBinding(new Binding(ParserSymbols.Expr, exp.car));
				
				return mframe;					
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls the function bound to MapScale with a two-element list of the bound argument
		/// followed by YName; an argument v gives (v YName).
		/// </summary>
		public Flowable ApplyUnaryBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.MapScale).apply(env.lookupVariable(ParserSymbols.Expr).crossCons(ControlNameTable.YName.crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same effect as BindSingleOperand; it serves closureid 1 and feeds ApplyUnaryRecord.
		/// </summary>
		public Flowable BindSingleSymbol(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool c = exp == Compound.nil  ||  exp.cdr != Compound.nil;

			if (c == false)
			{
				mframe = mframe.addBinding(new Binding(ParserSymbols.Expr, exp.car));
				
				return mframe;					
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Differs from ApplyUnaryBinding only in passing XName as the second element.
		/// </summary>
		public Flowable ApplyUnaryRecord(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.MapScale).apply(env.lookupVariable(ParserSymbols.Expr).crossCons(ControlNameTable.XName.crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds Expression, which EvaluateConditional reads back, for closureid 0.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool c = exp == Compound.nil  ||  exp.cdr != Compound.nil;

			if (c == false)
			{
				mframe = mframe.addBinding(new Binding(ParserSymbols.Expression, exp.car));
				
				return mframe;					
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateConditional(env, globals);
		}
		
		/// <summary>
		/// Tries two shapes in order. First, a plain two-part DotType form yields a CoordConv call.
		/// Failing that, an AndAssignType form whose first argument is a two-part DotType form and
		/// which has exactly one more argument is handled as not upgraded unless design mode is
		/// set. Anything else yields Compound.nil.
		/// </summary>
		public Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(ParserSymbols.Expression).getHead();
			Flowable temp;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			bool c = (temp = ScanTestExpression(exp, cframe, env, globals)) != KStream.theEmptyStream;
			if(c){
				
				env = env.adjoin((Frame)temp.getHead());
				// CoordConv receives a six-element list: DotType(X, Y); a DotKeyword chain of
				// ToRes(X) with the ClientRectangleName and WidthName members; the CoordPixel
				// value; GetScaleMode of DotType(X, Y); an empty list; and the AxisX value.
				// UnsetCompound36 and UnsetCompound33 are cached on first use like
				// UnsetCompound29.
				return env.lookupVariable(ParserSymbols.CoordConv).apply(env.lookupVariable(ParserSymbols.DotType).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(env.lookupVariable(ParserSymbols.YSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound36 ?? (ControlNameTable.UnsetCompound36 = new Compound(ControlNameTable.ClientRectangleName, Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound33 ?? (ControlNameTable.UnsetCompound33 = new Compound(ControlNameTable.WidthName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.CoordPixel).crossCons(env.lookupVariable(ParserSymbols.GetScaleMode).apply(env.lookupVariable(ParserSymbols.DotType).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(env.lookupVariable(ParserSymbols.YSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil.crossCons(env.lookupVariable(ParserSymbols.AxisX).crossCons(Compound.nil)))))), null, globals);
			}
			else
			{
				
				// Reached only when the plain pair shape failed; a frame from this branch binds X,
				// Y, Z and Exp.
				bool e = (temp = ScanLeftOperand(exp, cframe, env, globals)) != KStream.theEmptyStream;
				if(e){
					
					env = env.adjoin((Frame)temp.getHead());
					// IsDesignMode counts as set for any head other than Globals.FALSE, and then
					// NopKeyword is applied to an empty list. Otherwise LogWasNotUpgradedFunc is
					// applied to (ScaleWidthName), and the function it returns is applied to the
					// whole matched expression bound as Exp.
					return (env.lookupVariable(ParserSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(ParserSymbols.NopKeyword).apply(Compound.nil, null, globals) : env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound32 ?? (ControlNameTable.UnsetCompound32 = new Compound(ControlNameTable.ScaleWidthName, Compound.nil)), null, globals).apply(env.lookupVariable(ParserSymbols.Exp).crossCons(Compound.nil), null, globals);
				}
				else
					return Compound.nil;
			}
		}

		/// <summary>
		/// After the AndAssignType shape matches, each resulting frame goes through label 1, which
		/// adds Exp bound to the full original expression rather than to its parts.
		/// </summary>
		public Flowable ScanLeftOperand(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp = null;

			temp = ScanLeftExpression(exp, cframe, env, globals);
			return temp.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Cannot fail: it always returns a frame, so label 1 keeps exactly one result per incoming
		/// frame.
		/// </summary>
		public Flowable AddValueBinding(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Exp, exp));
			
			return cframe;
		}
		
		public Flowable ScanLeftExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AndAssignType);

			if(exp != null)
			{					
				return ScanLeftArguments(((Compound)exp).cdr, cframe, env, globals);
			
			}else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Scans the first argument as a two-part DotType form and hands each frame to label 0
		/// together with the remaining arguments; an empty argument list fails.
		/// </summary>
		public Flowable ScanLeftArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil){
				return ScanHeadExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
								
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument after the dotted form and binds it to ZSymbol.
		/// (AndAssignType (DotType a b) c) gives X=a, Y=b, Z=c, while zero or two trailing
		/// arguments fail.
		/// </summary>
		public Flowable BindHeadExpression(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ZSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ScanHeadExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType);

			if(exp != null)
			{					
				return ScanHeadArguments(((Compound)exp).cdr, cframe, env, globals);
			
			}else
				return KStream.theEmptyStream;
		}
		
		public Flowable ScanHeadArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First test in EvaluateConditional, using the same two-part DotType check as ScanPair.
		/// </summary>
		public Flowable ScanTestExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType);

			if(exp != null)
			{					
				return ScanTestArguments(((Compound)exp).cdr, cframe, env, globals);
			
			}else
				return KStream.theEmptyStream;				
		}
		
		public Flowable ScanTestArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		#region Methods
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
		/// above, so each label must match the index given when its object was created. Labels 0 to
		/// 3 take the upstream frame from arg and their other inputs from state. Label 4 takes its
		/// frame from state, since a promise has no upstream value. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable bin = null;
			
			switch(label)
			{
				case 4: bin = ScanExpression((Sexp)state[0],(Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
				
				case 3: bin = ScanOperandList((Compound)state[0],(Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				
				case 2: bin = ScanTerminal((Compound)state[0],(Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				
				case 1: bin = AddValueBinding((Sexp)state[0],(Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				
				case 0: bin = BindHeadExpression((Compound)state[0],(Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				
			}
			return bin;
		}
		#endregion
		/// <summary>
		/// Selects which of the four bodies apply runs (3, 2, 1 or 0); it is set by the constructor
		/// and carried over by getcopy.
		/// </summary>
		public	int closureid = 0;
		
		
		/// <summary>
		/// globals is accepted but not stored; only env goes to the base class and cid to
		/// closureid.
		/// </summary>
		public  QueryClosure3( int cid
				,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
              	,Zenletia.Kablok.Runtime.evaluator.Globals globals
              	) : base (env) {
	      		closureid = cid;
   			}		
		
		/// <summary>
		/// Runs the bind step for the current closureid on args. If that yields a frame, apply
		/// evaluates the body in env extended by the frame's head. exp is not read by the bodies;
		/// it only picks the fallback result when binding fails.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retExp = null;
			Flowable temp = null;
			
			if( closureid == 3 ){
				temp = MakeSingleArgFrame( args, env, globals);
				
				if ( (temp != KStream.theEmptyStream) ) {
					retExp = EvaluateBody(env.adjoin((Frame)temp.getHead()), globals);
				}}
			
			if( closureid == 2 ){
				temp = BindSingleOperand( args, env, globals);
				
				if ( (temp != KStream.theEmptyStream) ) {
					retExp = ApplyUnaryBinding(env.adjoin((Frame)temp.getHead()), globals);
				}}
			
			if( closureid == 1 ){
				temp = BindSingleSymbol( args, env, globals);
				
				if ( (temp != KStream.theEmptyStream) ) {
					retExp = ApplyUnaryRecord(env.adjoin((Frame)temp.getHead()), globals);
				}}
			
			if( closureid == 0 ){
				temp = BindSingleValue( args, env, globals);
				
				if ( (temp != KStream.theEmptyStream) ) {
					retExp = EvaluateAlternative(env.adjoin((Frame)temp.getHead()), globals);
				}}
			
			
			// Reached when the bind step rejected args. CallXOperator as exp gives the empty
			// stream, any other symbol is returned as is, and any other value raises
			// OutOfTheLanguageException.
			if ( (temp == KStream.theEmptyStream) )
				if( (exp==ParserSymbols.CallXOperator)){
					retExp = KStream.theEmptyStream;
				}else{
					if( (exp is SymbolAtom) ){
						retExp = exp;
					}else{
						throw new OutOfTheLanguageException(exp);
					}
			}
			
			return retExp;
		}
		
		
		/// <summary>
		/// Binds the same body to a new environment; globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
   			return new QueryClosure3(closureid, env, null);
		}
		
	}
}
