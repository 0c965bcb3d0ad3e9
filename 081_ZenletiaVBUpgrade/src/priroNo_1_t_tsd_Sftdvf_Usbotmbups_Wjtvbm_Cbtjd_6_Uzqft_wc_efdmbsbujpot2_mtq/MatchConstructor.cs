/*
 * Matches a declaration list against a fixed pattern and returns the variable bindings as frames.
 * The pattern is a leading run of RenamesTo forms that must all share the same operands, then an
 * optional bare WithEvents form, then a run of VbType items, then exactly one variable name. Each
 * Match* step returns a Frame for one match, KStream.theEmptyStream for none, or a stream of
 * frames when there are alternatives. Those alternatives continue through flatmap or interleave
 * with numbered continuations that call dispatches back into the matching steps. execbody
 * separately installs the type's methods and resets its state variables.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{	
	 /// <summary>
	 /// Each Match* method takes the rest of the list and the frame built so far, adds bindings to
	 /// a new frame, and hands on to the next step.
	 /// </summary>
	 [Serializable()]
	public class MatchConstructor : TypeConstructor
	{	

		/// <summary>
		/// The constructor also binds VbDimDeclaration to the same instance, so after this call two
		/// names in env refer to one matcher.
		/// </summary>
		static public Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new MatchConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals) {	
			
			// Methods are installed only on the first run for an environment; the variable resets
			// below run every time.
			if (! env.IsInitialized())
			{ 	
				
				env.defineMethod(UpgradeSymbols.GetStr, new SpecialFormClosure2(0, env, globals));
				env.defineMethod(UpgradeSymbols.GetInitValue, new SpecialFormClosure2(1, env, globals));
				env.defineMethod(UpgradeSymbols.SetInitializationValue, new SpecialFormClosure2(2, env, globals));
				env.defineMethod(UpgradeSymbols.SetInitializationValue, new SpecialFormClosure2(3, env, globals));
				env.defineMethod(UpgradeSymbols.ValidChangeInit, new PatternClosure2(0, env, globals));
				env.defineMethod(UpgradeSymbols.GetName, new PatternClosure2(1, env, globals));
				env.defineMethod(UpgradeSymbols.MigrateInitValue, new PatternClosure2(2, env, globals));
				env.defineMethod(UpgradeSymbols.RenamesToName, new PatternClosure2(3, env, globals));
				env.defineMethod(UpgradeSymbols.IsRenamed, new RuleClosure2(0, env, globals));
				env.defineMethod(UpgradeSymbols.Init, new RuleClosure2(1, env, globals));
				env.defineMethod(UpgradeSymbols.GetTypeDecls, new RuleClosure2(2, env, globals));
				env.defineMethod(UpgradeSymbols.GetNameAndType, new RuleClosure2(3, env, globals));
				env.defineMethod(UpgradeSymbols.SkeletonEval, new ClauseClosure(0, env, globals));
				env.defineMethod(UpgradeSymbols.ToResWord, new ClauseClosure(1, env, globals));

			}
        
			
			env.defineVariable(UpgradeSymbols.OriginalType, Compound.nil);
			
			env.defineVariable(UpgradeSymbols.TypeSymbol, Compound.nil);
			
			// Bag and Segment are looked up in env when this runs, so both must already be
			// defined; DimInfo becomes Bag applied to the list (FALSE, Segment applied to nil).
			env.defineVariable(UpgradeSymbols.DimInfo, env.lookupVariable(UpgradeSymbols.Bag).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals));
			
			env.defineVariable(UpgradeSymbols.InitValue, Compound.nil);
			
			env.defineVariable(UpgradeSymbols.IsSetFlag, Globals.FALSE);
			
		}

		/// <summary>
		/// Matching starts from an empty frame; exp is passed as both segment start and cursor, so
		/// the IsRenames segment begins at the list head.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSequence(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable evalResult = null;
			
			Frame frameI = cframe;
			
			// The segment is mutable. setEnd moves its end past each matched element, so the
			// IsRenames binding already placed in cframe reflects the final run length.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsRenames, segment));
			
			while(exp != Compound.nil) 
			{
				// Elements are matched against frameI, which picks up SymbolS from the first
				// RenamesTo form, so each later RenamesTo form must repeat those operands exactly.
				if ((evalResult = MatchElement(exp.car, frameI, env, globals)) != KStream.theEmptyStream)
				{
					
					exp = exp.cdr;
					if (evalResult.isSingletonStream())
					{
						frameI = (Frame)evalResult.getHead();
					} else {
						// With several candidate frames, continuation 3 resumes this method for
						// each frame, using the remaining list and the same segment start.
						return evalResult.flatmap(new GenericInternalFunction(this, 3, new Object[] { exp, iseg, env, globals }));
					}
				}
				else { break; }
				
				segment.setEnd(exp);
			}
			
			// The suffix continues from cframe, which carries the IsRenames segment, not from the
			// element frames.
			return MatchSuffix(exp, cframe, env, globals);
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOperator(exp, cframe, env, globals);
		}
		
		public Flowable MatchSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRemainder(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A leading bare WithEvents form yields two interleaved alternatives: IsWithEvents TRUE
		/// with the form consumed, and IsWithEvents FALSE with the form left among the items.
		/// Without the form, only the FALSE alternative is tried.
		/// </summary>
		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable evalResult;
			
			if(Compound.nil != exp)
			{
				
				if((evalResult = MatchHead(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return evalResult.flatmap(new GenericInternalFunction(this, 2, new Object[] { exp, env, globals })).interleave((Forzable)MatchItems(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}

			}

			return MatchItems(new Compound(Globals.FALSE, exp), cframe, env, globals);
		}
		
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element is a flag bound to IsWithEvents, and the rest are the items; an empty
		/// list gives no match.
		/// </summary>
		public Flowable MatchItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil != exp)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsWithEvents, exp.car));
					
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The type run is greedy: it absorbs every leading item that passes the VbType check, then
		/// requires exactly one item to remain.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable evalResult;
			Frame framei = cframe;
			
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsTypeQuery, segment));
			
			while(exp != Compound.nil) 
			{
				if ((evalResult = MatchTypeCheck(exp.car, framei, env, globals)) != KStream.theEmptyStream)
				{
					
					exp = exp.cdr;
					if (evalResult.isSingletonStream())
					{
						framei = (Frame)evalResult.getHead();
					} else {
						return evalResult.flatmap(new GenericInternalFunction(this, 1, new Object[] { exp, iseg, env, globals }));
					}
				}
				else { break; }
				
				segment.setEnd(exp);
			}
			
			return MatchLastItem(exp, cframe, env, globals);
		}
		
		public Flowable MatchTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A passing item returns the unchanged frame as a one-frame result, so this loop
			// normally stays on the singleton path.
			return AMHelper.isType(UpgradeSymbols.VbType, exp, env, globals) ? (Flowable)cframe : KStream.theEmptyStream;
		}
		
		public Flowable MatchLastItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Example: for items (T1 T2 x) where only T1 and T2 are VbType, the loop stops at (x),
			// and x is bound to VarName.
			if(Compound.nil != exp && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.VarName, exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{			
			// A non-null result is used as the matched form. Its cdr holds the arguments, which
			// must be empty, so only a WithEvents form with no arguments matches.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.WithEventsMarker)) != null)
			{
				return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{			
			if(Compound.nil == exp)
				return cframe;
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.RenamesToMarker)) != null)
			{
				return MatchOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first RenamesTo form binds its operand list to SymbolS; later forms are compared
		/// against that binding.
		/// </summary>
		public Flowable MatchOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{		

			if(cframe.getValue(UpgradeSymbols.SymbolS) != null)
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}			
			return MatchSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable evalResult;
			
			Frame framei = cframe;

			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS, segment));
			// MatchEnd succeeds only on an empty list, so the loop advances to the end. For
			// operands (a b), SymbolS then spans both a and b.
			while(exp != Compound.nil) 
			{
				if ((evalResult = MatchEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Continuation 0 would retry the binding with the segment extended by one
					// element, starting from the frame without SymbolS.
					return evalResult.interleave(new GenericPromise(this, 0, new Object[] { exp, iseg, framei, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			
			return MatchEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Throws if SymbolS is bound to anything other than a segment.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			Compound start = null;
			
			Sexp seg = cframe.getBinding(UpgradeSymbols.SymbolS).firstValue();
			if (seg is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom)seg;
				end = segment.getEnd();
				start = segment.getStart();
			}
			else
			{
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			// Walks the stored segment with equalp comparisons. The operands must contain exactly
			// those elements in order, and then nothing more.
			while(start != end)
			{
				if(exp != Compound.nil)
				{
					if(!exp.car.equalp(start.car))
						return KStream.theEmptyStream;
				}
				else
					return KStream.theEmptyStream;
				
				start = start.cdr;
				exp = exp.cdr;
			} 
			
			return MatchBoundEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchBoundEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
				return cframe;
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
				return cframe;
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Dispatches continuations: label 0 extends a segment binding, 1 resumes the type run, 2
		/// takes the WithEvents TRUE branch, and 3 resumes the RenamesTo run. For labels 1 to 3,
		/// arg is the frame produced by the previous step.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable evalResult = null;
			switch (label)
			{
				case 2:
					// The WithEvents form is dropped with cdr, and TRUE becomes the flag element
					// that MatchItems binds.
					evalResult = MatchItems(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					evalResult = MatchSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 0:
					evalResult = MatchSegmentBinding(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1:
					evalResult = MatchSegmentItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return evalResult;
		}
		/// <summary>
		/// Registering itself under VbDimDeclaration means each construction rebinds that name in e
		/// to the newest instance.
		/// </summary>
		public MatchConstructor (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : 
				base(UpgradeSymbols.DimMarker) {
			
			this.env = e;
			this.globals = g;
			this.type = UpgradeSymbols.VbDimDeclaration;
			
			e.defineVariable(UpgradeSymbols.VbDimDeclaration, this);
		}
	}
}
