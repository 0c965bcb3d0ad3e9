/*
 * Implements a runtime type for a VB procedure argument. PropertyBindings matches an argument
 * declaration and, when executed, installs per-instance flag variables and ten methods backed by
 * closure objects. Each closure class stores a closureid, and apply switches on it to pick one
 * body. That body runs in env extended with the frame its argument matcher built, and it reads or
 * sets the IsInparam, IsOutparam, IsPtrparam or ArgType variables that execbody defines.
 * GetArgType fills ArgType lazily through ResolveArgType and keeps the result in the variable.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{

/// <summary>
/// Serves SetIsOutparam, GetStr, GetIsPtrparam and SetIsPtrparam, with ids 0 to 3 as execbody
/// assigns them; env is the environment handed to the base constructor.
/// </summary>
[System.Serializable]
 public class ArgumentFlagClosure : ClosureAtom
		{
/// <summary>
/// Accepts exactly one argument: nil, or a list with a second element, yields the empty stream. For
/// (v) it returns a frame binding Value to v, which apply adjoins to env before running the setter
/// body.
/// </summary>
public Flowable MatchSetIsPtrparamArgs(Compound exp,Environment env,Globals globals)
{
	Frame frame0 = PairFrame.nil;


	if(!((exp == Compound.nil) || 
        (exp.cdr != Compound.nil)))
	{
frame0 = frame0.addBinding(new Binding(MigrationSymbols.Value,(Flowable)exp.car)) ;

	 return frame0;
	}
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Copies the Value bound by the matcher into the IsPtrparam variable and returns what setVariable
/// returns.
/// </summary>
public Flowable SetIsPtrparamBody(Environment env,Globals globals)
{
	 return env.setVariable(MigrationSymbols.IsPtrparam,env.lookupVariable(MigrationSymbols.Value));
}

public Flowable GetIsPtrparamBody(Environment env,Globals globals)
{
	 return env.lookupVariable(MigrationSymbols.IsPtrparam);
}

/// <summary>
/// Ignores all state and returns the shared empty atom.
/// </summary>
public Flowable GetStrBody(Environment env,Globals globals)
{
	 return AtomTable.EmptyAtom;
}

/// <summary>
/// Same one-argument rule as MatchSetIsPtrparamArgs.
/// </summary>
public Flowable MatchSetIsOutparamArgs(Compound exp,Environment env,Globals globals)
{
	Frame frame0 = PairFrame.nil;


	if(!((exp == Compound.nil) || 
        (exp.cdr != Compound.nil)))
	{
frame0 = frame0.addBinding(new Binding(MigrationSymbols.Value,(Flowable)exp.car)) ;

	 return frame0;
	}
	else
		return KStream.theEmptyStream;
}

public Flowable SetIsOutparamBody(Environment env,Globals globals)
{
	 return env.setVariable(MigrationSymbols.IsOutparam,env.lookupVariable(MigrationSymbols.Value));
}
/// <summary>
/// Selects the body that apply runs; it is set once by the constructor and carried over by getcopy.
/// </summary>
public int closureid=0; public ArgumentFlagClosure(int cid,Environment env,Globals globals):
	base(env)
	{
	closureid =cid;
	}

		/// <summary>
		/// Getter bodies take no arguments, so they accept only nil and adjoin an empty frame.
		/// Setters adjoin the frame binding Value. When evalForm is left as the empty stream, the
		/// call was rejected and the fallback below runs.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
Flowable  result =(Flowable)null;
Flowable  evalForm=(Flowable)null;
switch(closureid)
{

case 3:


	 evalForm = MatchSetIsPtrparamArgs(args,env,globals);
	if(!(evalForm == KStream.theEmptyStream))
	{
 result =  SetIsPtrparamBody(env.adjoin((Frame) evalForm.getHead()),globals);
	} break;
case 2:

	if(args == Compound.nil)
	{
 evalForm = PairFrame.nil;
 result =  GetIsPtrparamBody(env.adjoin((Frame) evalForm.getHead()),globals);
	} else {
	 evalForm = KStream.theEmptyStream;
	} break;
case 1:

	if(args == Compound.nil)
	{
 evalForm = PairFrame.nil;
 result =  GetStrBody(env.adjoin((Frame) evalForm.getHead()),globals);
	} else {
	 evalForm = KStream.theEmptyStream;
	} break;
case 0:


	 evalForm = MatchSetIsOutparamArgs(args,env,globals);
	if(!(evalForm == KStream.theEmptyStream))
	{
 result =  SetIsOutparamBody(env.adjoin((Frame) evalForm.getHead()),globals);
	} break;
}
	// Fallback for rejected arguments: the CallxOperator expression yields no solutions, any other
	// symbol is returned unchanged, and any other expression raises OutOfTheLanguageException.
	if(evalForm == KStream.theEmptyStream)
		{
		if (exp==MigrationSymbols.CallxOperator)
			{
				result = KStream.theEmptyStream;
			}
		else if (exp is SymbolAtom)
			{
				result = exp;
			}
		else 
			{
				 throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}

		}
			return result;
		}

		/// <summary>
		/// Rebinds the same body to another environment; the constructor does not store globals, so
		/// null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ArgumentFlagClosure(this.closureid,env,null);
		}
	}

 

/// <summary>
/// Serves GetIsInparam, SetIsInparam, GetArgType and GetIsOutparam, with ids 0 to 3.
/// </summary>
[System.Serializable]
  public class ArgumentAccessorClosure : ClosureAtom
		{
public Flowable GetIsOutparamBody(Environment env,Globals globals)
{
	 return env.lookupVariable(MigrationSymbols.IsOutparam);
}

/// <summary>
/// ArgType is computed on first use and then cached. If IsNull applied to ArgType returns FALSE,
/// ArgType is left as it is. Otherwise ArgType is set to TypeKeyword, unless IsEqual finds
/// TypeKeyword equal to VoidArgType(); in that case it is set to ResolveArgType's result.
/// forceAllSolutions drives the chosen branch, and the variable is then read back.
/// </summary>
public Flowable GetArgTypeBody(Environment env,Globals globals)
{
	 
  ((((env.lookupVariable(MigrationSymbols.IsNull).apply (((env.lookupVariable(MigrationSymbols.ArgType)).crossCons ((Flowable) Compound.nil)), null,globals )).getHead()) == (Globals.FALSE)) ?Globals.TRUE :env.setVariable(MigrationSymbols.ArgType,(Sexp) ((env.lookupVariable(MigrationSymbols.IsEqual).apply (((env.lookupVariable(MigrationSymbols.TypeKeyword)).crossCons (((env.lookupVariable(MigrationSymbols.VoidArgType).apply (((Compound) Compound.nil), null,globals))).crossCons ((Flowable) Compound.nil))), null,globals )).getHead()) == (Globals.FALSE) ? env.lookupVariable(MigrationSymbols.TypeKeyword) :ResolveArgType(env,globals))).forceAllSolutions() ;
 return env.lookupVariable(MigrationSymbols.ArgType);
}

/// <summary>
/// Applies ApplyDeftypes to ArgName and takes the first solution. A bare VariantType form with no
/// arguments resolves to VoidArgType(). Anything else is bound as CorrectType and returned as it
/// stands.
/// </summary>
public Flowable ResolveArgType(Environment env,Globals globals)
{
	Sexp maxElems;
	Flowable result=null;
	Frame frame0 = PairFrame.nil;

	 maxElems = ((env.lookupVariable(MigrationSymbols.ApplyDeftypes).apply (((env.lookupVariable(MigrationSymbols.ArgName)).crossCons ((Flowable) Compound.nil)), null,globals )).getHead());
	if((result=MatchVariantType(maxElems,frame0,env,globals)) != KStream.theEmptyStream)
	{
   env=env.adjoin((Frame)result.getHead());
 return env.lookupVariable(MigrationSymbols.VoidArgType).apply (((Compound) Compound.nil), null,globals );
	}  else if((result=BindCorrectType(maxElems,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
	{
   env=env.adjoin((Frame)result.getHead());
 return env.lookupVariable(MigrationSymbols.CorrectType);
	}   else
	throw new OutOfTheLanguageException(AtomTable.MatchCaseFlag);
}

public Flowable BindCorrectType(Sexp expr,Frame cframe,Environment env,Globals globals)
{
cframe=cframe.addBinding(new Binding(MigrationSymbols.CorrectType,(Flowable)expr)) ;

	 return cframe;
}

/// <summary>
/// wfeFunctorCheckExpression returns non-null only when exp has the VariantType functor. The cdr of
/// that result must be nil, so a form with arguments fails.
/// </summary>
public Flowable MatchVariantType(Sexp exp,Frame cframe,Environment env,Globals globals)
{
	Sexp args;
	if((args = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.VariantType)) != null)
	 return MatchEmptyArgs(((Compound)args).cdr,cframe,env,globals);
	else
		return KStream.theEmptyStream;
}

public Flowable MatchEmptyArgs(Compound exp,Frame cframe,Environment env,Globals globals)
{
	if(exp == Compound.nil)
	 return cframe;
	else
		return KStream.theEmptyStream;
}

/// <summary>
/// Same one-argument rule: exactly one element, which is bound as Value.
/// </summary>
public Flowable MatchSetIsInparamArgs(Compound exp,Environment env,Globals globals)
{
	Frame frame0 = PairFrame.nil;


	if(!((exp == Compound.nil) || 
        (exp.cdr != Compound.nil)))
	{
frame0 = frame0.addBinding(new Binding(MigrationSymbols.Value,(Flowable)exp.car)) ;

	 return frame0;
	}
	else
		return KStream.theEmptyStream;
}

public Flowable SetIsInparamBody(Environment env,Globals globals)
{
	 return env.setVariable(MigrationSymbols.IsInparam,env.lookupVariable(MigrationSymbols.Value));
}

public Flowable GetIsInparamBody(Environment env,Globals globals)
{
	 return env.lookupVariable(MigrationSymbols.IsInparam);
}
public int closureid=0; public ArgumentAccessorClosure(int cid,Environment env,Globals globals):
	base(env)
	{
	closureid =cid;
	}

		/// <summary>
		/// Uses the same dispatch and fallback scheme as ArgumentFlagClosure.apply; only case 1
		/// takes an argument.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
Flowable  result =(Flowable)null;
Flowable  evalForm=(Flowable)null;
switch(closureid)
{

case 3:

	if(args == Compound.nil)
	{
 evalForm = PairFrame.nil;
 result =  GetIsOutparamBody(env.adjoin((Frame) evalForm.getHead()),globals);
	} else {
	 evalForm = KStream.theEmptyStream;
	} break;
case 2:

	if(args == Compound.nil)
	{
 evalForm = PairFrame.nil;
 result =  GetArgTypeBody(env.adjoin((Frame) evalForm.getHead()),globals);
	} else {
	 evalForm = KStream.theEmptyStream;
	} break;
case 1:


	 evalForm = MatchSetIsInparamArgs(args,env,globals);
	if(!(evalForm == KStream.theEmptyStream))
	{
 result =  SetIsInparamBody(env.adjoin((Frame) evalForm.getHead()),globals);
	} break;
case 0:

	if(args == Compound.nil)
	{
 evalForm = PairFrame.nil;
 result =  GetIsInparamBody(env.adjoin((Frame) evalForm.getHead()),globals);
	} else {
	 evalForm = KStream.theEmptyStream;
	} break;
}
	if(evalForm == KStream.theEmptyStream)
		{
		if (exp==MigrationSymbols.CallxOperator)
			{
				result = KStream.theEmptyStream;
			}
		else if (exp is SymbolAtom)
			{
				result = exp;
			}
		else 
			{
				 throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}

		}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ArgumentAccessorClosure(this.closureid,env,null);
		}
	}

 

/// <summary>
/// Type constructor for argument declarations: match recognizes the declaration form, and execbody
/// sets up each instance environment.
/// </summary>
[System.Serializable]
  public class PropertyBindings : TypeConstructor
		{
/// <summary>
/// Creates the constructor and defines it under functor in env; the constructor itself also defines
/// VbArgument.
/// </summary>
public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
{

	 return env.defineVariable(functor,new PropertyBindings(env,globals));
}

		/// <summary>
		/// Methods are installed only while env is not yet initialized, so running again keeps the
		/// existing closures. The four state variables are defined on every run, which resets the
		/// flags to FALSE and ArgType to nil. GetArgType tests that nil value with IsNull.
		/// </summary>
		public override void execbody(Environment env,Globals globals)
		{
			if(!env.IsInitialized())
			{
			env.defineMethod(MigrationSymbols.GetIsInparam,new ArgumentAccessorClosure(0,env,globals));
			env.defineMethod(MigrationSymbols.SetIsInparam,new ArgumentAccessorClosure(1,env,globals));
			env.defineMethod(MigrationSymbols.GetArgType,new ArgumentAccessorClosure(2,env,globals));
			env.defineMethod(MigrationSymbols.GetIsOutparam,new ArgumentAccessorClosure(3,env,globals));
			env.defineMethod(MigrationSymbols.SetIsOutparam,new ArgumentFlagClosure(0,env,globals));
			env.defineMethod(MigrationSymbols.GetStr,new ArgumentFlagClosure(1,env,globals));
			env.defineMethod(MigrationSymbols.GetIsPtrparam,new ArgumentFlagClosure(2,env,globals));
			env.defineMethod(MigrationSymbols.SetIsPtrparam,new ArgumentFlagClosure(3,env,globals));
			env.defineMethod(MigrationSymbols.MakeByval,new ProofClosure(0,env,globals));
			env.defineMethod(MigrationSymbols.ConvertToRes,new ProofClosure(1,env,globals));
			}
			env.defineVariable(MigrationSymbols.IsInparam, Globals.FALSE);
			env.defineVariable(MigrationSymbols.ArgType, Compound.nil);
			env.defineVariable(MigrationSymbols.IsOutparam, Globals.FALSE);
			env.defineVariable(MigrationSymbols.IsPtrparam, Globals.FALSE);
		}

		/// <summary>
		/// Starts the segment scan with an empty frame at the head of exp. It expects any number of
		/// ByvalType forms with no arguments, followed by exactly two elements.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {

			Frame cframe = PairFrame.nil; 
			return MatchSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// seg starts empty at iseg and grows as ByvalType elements are consumed; it is bound as
		/// IsByval in cframe. Example: for (B B T n), where each B is a ByvalType form with no
		/// arguments, two elements are consumed and seg covers both. T then fails the element
		/// match, and MatchTail binds T and n.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable flo = null;
                Frame backupframe = cframe;

                SegmentAtom seg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(MigrationSymbols.IsByval, seg));
                while (exp != Compound.nil)
                {
                    // Each element is matched against backupframe, the latest solution frame; the
                    // first failure hands the remaining elements to MatchTail.
                    if ((flo=MatchElement(exp.car, backupframe, env, globals)) != KStream.theEmptyStream)
                    {
                        exp = exp.cdr;
                        if (flo.isSingletonStream()) {
                            backupframe = (Frame)flo.getHead(); 
                        } else {
							// With several solutions, each frame resumes the scan through call
							// label 0 using the already advanced exp, so every branch is completed
							// separately.
							return flo.flatmap(new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals})); 
                        }
                            
                    }
                    else
                        return MatchTail(exp, cframe, env, globals);
                        
                    // Moves the segment end past the element just consumed.
                    seg.setEnd(exp);    

                }
                return MatchTail(exp, cframe, env, globals);

        }

		/// <summary>
		/// Continuation entry for flatmap. state holds exp, iseg, env and globals in that order,
		/// and arg is one solution frame.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable flo=null;
			switch(label)
			{
				case 0:
					flo=MatchSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
			break;


			}
			return flo;

		}

		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchByvalType(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exactly two elements remain, binding the first as TypeKeyword and the
		/// second as ArgName; one or three leftover elements yield the empty stream.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2)
			{
                cframe= cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgName, exp.car));
                exp = exp.cdr;
			return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// The element must be a ByvalType form whose cdr is nil, meaning a form without arguments.
		/// </summary>
		public Flowable MatchByvalType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp args;

                if ((args = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ByvalType)) != null)
                    return MatchEmptyArgs(((Compound)args).cdr, cframe, env, globals);
					else
						return KStream.theEmptyStream;

		}

		public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals) {

			if (exp == Compound.nil)
                    return cframe;
					else
						return KStream.theEmptyStream;

		}



		/// <summary>
		/// Registers itself as VbArgument in the given environment and uses that symbol as its
		/// type.
		/// </summary>
		public PropertyBindings(Environment e,Globals g) : base(MigrationSymbols.ArgMarker)
		{
			env = e;
			globals=g;
			type = MigrationSymbols.VbArgument; 
			e.defineVariable(MigrationSymbols.VbArgument, this);
		}

    }

}
