/*
 * Implements a closure whose behaviour is picked by an integer id. It matches the argument list
 * against a fixed shape: one, two or three arguments, or a first argument followed by any rest. It
 * binds the pieces to keyword names in a new frame, then evaluates a fixed nested call built from
 * functions looked up in the captured environment extended by that frame. apply drives the work:
 * each Bind method returns either a Frame or KStream.theEmptyStream on a shape mismatch, and the
 * matching Evaluate method runs only on a frame.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{

	[Serializable()]
	public class ExpressionClosure:ClosureAtom
	{
		  
		/// <summary>
		/// Selects the argument shape in apply: 3 is one argument, 2 is two, 1 is three, and 0 is a
		/// handle plus a segment of the rest. getcopy carries it over unchanged.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not read here, which is why getcopy can pass null for it.
		/// </summary>
		public ExpressionClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals  globals)
		{
			Flowable answer=null;
			Flowable dr = null;

			switch(this.closureid)
			{
				case 3:
					dr=BindOneArgument(args, env,  globals);
					
					// A Bind method returns theEmptyStream on a mismatch; otherwise the result's
					// head is cast to Frame and adjoined to the captured environment before
					// evaluation.
					if(dr != KStream.theEmptyStream)
					{
						answer =EvaluateOneArgument(env.adjoin((Frame)dr.getHead()),  globals);
					}
					break;
				case 2:
					dr=BindTwoArguments(args, env,  globals);
					
					if(dr != KStream.theEmptyStream)
					{
						answer =EvaluateTwoArguments(env.adjoin((Frame)dr.getHead()),  globals);
					}
					break;
				case 1:
					dr=BindThreeArguments(args, env,  globals);
					
					if(dr != KStream.theEmptyStream)
					{
						answer =EvaluateThreeArguments(env.adjoin((Frame)dr.getHead()),  globals);
					}
					break;
				case 0:
					dr=BindSegmentArguments(args, env,  globals);
					
					if(dr != KStream.theEmptyStream)
					{
						// Under CallXOperatorKeyword the frame is not evaluated directly: flatmap
						// gets an internal function with label 0 and globals in its state array,
						// which lines up with case 0 of call.
						if(exp != PrintSymbols.CallXOperatorKeyword)
						{
							answer =EvaluateSegment(env.adjoin((Frame)dr.getHead()),  globals);
						}
						else
						{			
							answer =dr.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,new object[]{globals}));
						}
					}
					break;
				// Any other id leaves dr and answer null, so the fallback below does not run and
				// null is returned.
				default:
					break;
			}

			// Fallback on a shape mismatch: for CallXOperatorKeyword an empty stream stands for no
			// result, a symbol expression is returned unchanged, and any other expression is
			// rejected with OutOfTheLanguageException.
			if(dr==KStream.theEmptyStream)
			{
				if(exp==PrintSymbols.CallXOperatorKeyword)
				{				
					answer=KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					answer=exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				
				}
			}

						
	
			return answer;
		}
		public Flowable BindOneArgument(Compound exp, Environment env, Globals  globals)
		{
			Frame cframe =PairFrame.nil
			;
			// Matches exactly one element: (h) binds HandleKeyword to h, while the empty list or
			// (h x) fails.
			if(exp!= Compound.nil && exp.cdr== Compound.nil )
			{
				cframe= cframe.addBinding(new Binding(PrintSymbols.HandleKeyword , (Flowable) exp.car));
				return cframe;
			}
            return KStream.theEmptyStream;
		}
		public Flowable EvaluateOneArgument( Environment env, Globals  globals)
		{
			
    
            
            // Applies CallMarker to two parts: IdMarker over the namespace cut of the cached list
            // (FALSE LockFunction), and ParamMarker over a list holding the ResConverter result
            // for the handle. PendingCompound05 is built on first use and shared with the two- and
            // three-argument evaluators.
            return env.lookupVariable(PrintSymbols.CallMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword).apply((VbSymbolTable.PendingCompound05!=null)?VbSymbolTable.PendingCompound05:(VbSymbolTable.PendingCompound05=new Compound(Globals.FALSE,new Compound(VbSymbolTable.LockFunction ,Compound.nil))),  null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Compound.nil),  null, globals).crossCons(Compound.nil),  null, globals).crossCons(Compound.nil)), null, globals);
		
		}
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals  globals)
		{
			Frame cframe =PairFrame.nil
			;
			// Example: (h x) binds HandleKeyword to h and ItemKeyword to x; any other length
			// fails.
			if ( exp.Length()==2 )
            {
               cframe= cframe.addBinding(new Binding(PrintSymbols.HandleKeyword , (Flowable) exp.car));
				exp=exp.cdr;
               cframe= cframe.addBinding(new Binding(PrintSymbols.ItemKeyword , (Flowable) exp.car));
				exp=exp.cdr;
			
			return cframe;
		}
            return KStream.theEmptyStream;
		}
		public Flowable EvaluateTwoArguments( Environment env, Globals  globals)
		{
			
    
            
            // Same call shape as EvaluateOneArgument, but the parameter list holds the converted
            // handle then the converted item, in argument order.
            return env.lookupVariable(PrintSymbols.CallMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword).apply((VbSymbolTable.PendingCompound05!=null)?VbSymbolTable.PendingCompound05:(VbSymbolTable.PendingCompound05=new Compound(Globals.FALSE,new Compound(VbSymbolTable.LockFunction ,Compound.nil))),  null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Compound.nil),  null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.ItemKeyword).crossCons(Compound.nil),  null, globals).crossCons(Compound.nil)),  null, globals).crossCons(Compound.nil)), null, globals);
		
		}
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals  globals)
		{
			Frame cframe =PairFrame.nil
			;
			// Example: (h a b) binds HandleKeyword, Item1Keyword and Item2Keyword to h, a and b in
			// that order; any other length fails.
			if ( exp.Length()==3 )
            {
               cframe= cframe.addBinding(new Binding(PrintSymbols.HandleKeyword , (Flowable) exp.car));
				exp=exp.cdr;
               cframe= cframe.addBinding(new Binding(PrintSymbols.Item1Keyword , (Flowable) exp.car));
				exp=exp.cdr;
               cframe= cframe.addBinding(new Binding(PrintSymbols.Item2Keyword , (Flowable) exp.car));
				exp=exp.cdr;
			
			return cframe;
		}
            return KStream.theEmptyStream;
		}
		public Flowable EvaluateThreeArguments( Environment env, Globals  globals)
		{
			
    
            
            // The parameter list is the converted handle, Item1 and Item2, keeping argument order.
            return env.lookupVariable(PrintSymbols.CallMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword).apply((VbSymbolTable.PendingCompound05!=null)?VbSymbolTable.PendingCompound05:(VbSymbolTable.PendingCompound05=new Compound(Globals.FALSE,new Compound(VbSymbolTable.LockFunction ,Compound.nil))),  null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Compound.nil),  null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.Item1Keyword).crossCons(Compound.nil),  null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.Item2Keyword).crossCons(Compound.nil),  null, globals).crossCons(Compound.nil))),  null, globals).crossCons(Compound.nil)), null, globals);
		
		}
		public Flowable BindSegmentArguments(Compound exp, Environment env, Globals  globals)
		{
			Frame cframe =PairFrame.nil;
			// Only the empty list fails; (h) still matches and leaves an empty rest for the
			// segment.
			if (exp!=Compound.nil)
			{
				cframe= cframe.addBinding(new Binding(PrintSymbols.HandleKeyword , (Flowable) exp.car));
				exp=exp.cdr;
			}	
            else
            {
                return KStream.theEmptyStream;
            }
			// exp now holds the arguments after the handle.
			return BindSegment(exp, exp, cframe, env,  globals);
		
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals  globals)
		{
			// Wraps the remaining list in a SegmentAtom under ItemsKeyword; for (h a b c), Items
			// holds (a b c).
			return       cframe= cframe.addBinding(new Binding(PrintSymbols.ItemsKeyword , (Flowable) new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable EvaluateSegment( Environment env, Globals  globals)
		{
			
    
            
            // Uses its own cached list (FALSE FileWidthFunction) in PendingCompound06. It also
            // joins the converted items with crossAppend instead of crossCons, treating them as a
            // list to append after the handle rather than as a single nested element.
            return env.lookupVariable(PrintSymbols.CallMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword).apply((VbSymbolTable.PendingCompound06!=null)?VbSymbolTable.PendingCompound06:(VbSymbolTable.PendingCompound06=new Compound(Globals.FALSE,new Compound(VbSymbolTable.FileWidthFunction ,Compound.nil))),  null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Compound.nil),  null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.ItemsKeyword).crossCons(Compound.nil),  null, globals).crossAppend(Compound.nil)),  null, globals).crossCons(Compound.nil)), null, globals);
		
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retfl = null;
			switch(label)
			{
				case 0:
				// Stores the adjoined environment in the static InternalFunction.addjoinresult
				// before evaluating; state[0] carries the globals that apply put in the array.
				// Labels other than 0 return null.
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				retfl=EvaluateSegment( InternalFunction.addjoinresult,  (Globals)state[0]);
					break;
			}
			return retfl;
		}



		public override ClosureAtom getcopy(Environment env)
		{
			// Copies keep the same id but close over the given environment.
			return new ExpressionClosure(this.closureid, env, null);
		}

	}
}
