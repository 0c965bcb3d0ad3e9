/*
 * Two closure types run one of four fixed behaviours, chosen by the integer id given at
 * construction. Each behaviour has a Bind step and an Apply step. Bind accepts only a one-element
 * argument list and binds its element to WellKnownSymbols.z1220597. Apply looks up
 * WellKnownSymbols.m220734 in the extended environment and passes it through
 * MUtils.the_sexecuting. It then applies the result to a two-element list that is built once and
 * cached in a static UpgradeMarker field. When binding fails, apply falls back on the expression
 * it was given: it returns the empty stream, returns the symbol itself, or throws.
 */
using System;
namespace Zenletia.VBUpgrade.Closures14
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	
	
	/// <summary>
	/// Closure whose four behaviours differ only in the second element of the argument list sent on
	/// by Apply; the list's first element is always UpgradeMarker.PrinterHelper.
	/// </summary>
	[Serializable]
	public class ChainClosure: ClosureAtom
	{
		/// <summary>
		/// Returns a one-binding Frame on success, or KStream.theEmptyStream as a failure marker;
		/// apply tells the two apart by comparing references.
		/// </summary>
		public Flowable BindArgFrame3(
			Compound exp, // args
		Environment env,
			Globals globals
			)
		{
			// Bindings are added to the shared empty PairFrame.nil, so each call starts from no
			// bindings and keeps the result of addBinding.
			Frame outFrame = PairFrame.nil;
			
			// Exactly one argument is required: for (x) the cdr is nil and x is bound, while ()
			// and (x y) both fail.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				outFrame = outFrame
					.addBinding(new Binding(WellKnownSymbols.z1220597,
						(Flowable) ((Compound)(exp)).car));
				return outFrame;
			}
			// The empty stream is returned rather than null, so apply can choose its fallback path
			// for a wrong argument count.
			return KStream.theEmptyStream;
		}
		public Flowable ApplyArgFrame3(
			Environment env,
			Globals globals
			)
		{
			// The env passed in has already been adjoined with the Bind frame, so z1220597 is
			// visible to this lookup.
			Flowable temp = MUtils.the_sexecuting( WellKnownSymbols.m221674,
				(Flowable)(env.lookupVariable(WellKnownSymbols.m220734)));
			Compound cArgs;
// The argument list is built on the first call and stored in a static field, so every later call,
// from any instance, reuses that same Compound.
if(UpgradeMarker.PendingCompound044 != null)cArgs = UpgradeMarker.PendingCompound044;
else {
cArgs = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpsStatement, Compound.nil));
UpgradeMarker.PendingCompound044 = cArgs;
}
			
			// Null is passed as the expression, so the callee gets no fallback expression of its
			// own.
			return temp.apply(cArgs, null, globals); 
		}
		/// <summary>
		/// Same rule as BindArgFrame3: exactly one argument, bound to z1220597.
		/// </summary>
		public Flowable BindArgFrame2(
			Compound exp, // args
		Environment env,
			Globals globals
			)
		{
			Frame outFrame = PairFrame.nil;
			
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				outFrame = outFrame
					.addBinding(new Binding(WellKnownSymbols.z1220597,
						(Flowable) ((Compound)(exp)).car));
				return outFrame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same lookup and dispatch as ApplyArgFrame3, but the cached list holds PrinterPrpsQuarto
		/// and lives in PendingCompound045.
		/// </summary>
		public Flowable ApplyArgFrame2(
			Environment env,
			Globals globals
			)
		{
			Flowable temp = MUtils.the_sexecuting( WellKnownSymbols.m221674,
				(Flowable)(env.lookupVariable(WellKnownSymbols.m220734)));
			Compound cArgs;
if(UpgradeMarker.PendingCompound045 != null)cArgs = UpgradeMarker.PendingCompound045;
else {
cArgs = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpsQuarto, Compound.nil));
UpgradeMarker.PendingCompound045 = cArgs;
}
			
			return temp.apply(cArgs, null, globals); 
		}
		/// <summary>
		/// Same one-argument binding as the other Bind variants.
		/// </summary>
		public Flowable BindArgFrame1(
			Compound exp, // args
		Environment env,
			Globals globals
			)
		{
			Frame outFrame = PairFrame.nil;
			
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				outFrame = outFrame
					.addBinding(new Binding(WellKnownSymbols.z1220597,
						(Flowable) ((Compound)(exp)).car));
				return outFrame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Cached list holds PrinterPrpsNote, stored in PendingCompound046.
		/// </summary>
		public Flowable ApplyArgFrame1(
			Environment env,
			Globals globals
			)
		{
			Flowable temp = MUtils.the_sexecuting( WellKnownSymbols.m221674,
				(Flowable)(env.lookupVariable(WellKnownSymbols.m220734)));
			Compound cArgs;
if(UpgradeMarker.PendingCompound046 != null)cArgs = UpgradeMarker.PendingCompound046;
else {
cArgs = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpsNote, Compound.nil));
UpgradeMarker.PendingCompound046 = cArgs;
}
			
			return temp.apply(cArgs, null, globals); 
		}
		/// <summary>
		/// Same one-argument binding as the other Bind variants.
		/// </summary>
		public Flowable BindArgFrame0(
			Compound exp, // args
		Environment env,
			Globals globals
			)
		{
			Frame outFrame = PairFrame.nil;
			
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				outFrame = outFrame
					.addBinding(new Binding(WellKnownSymbols.z1220597,
						(Flowable) ((Compound)(exp)).car));
				return outFrame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Cached list holds PrinterPrpsLetterSmall, stored in PendingCompound047.
		/// </summary>
		public Flowable ApplyArgFrame0(
			Environment env,
			Globals globals
			)
		{
			Flowable temp = MUtils.the_sexecuting( WellKnownSymbols.m221674,
				(Flowable)(env.lookupVariable(WellKnownSymbols.m220734)));
			Compound cArgs;
if(UpgradeMarker.PendingCompound047 != null)cArgs = UpgradeMarker.PendingCompound047;
else {
cArgs = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpsLetterSmall, Compound.nil));
UpgradeMarker.PendingCompound047 = cArgs;
}
			
			return temp.apply(cArgs, null, globals); 
		}
		/// <summary>
		/// Selects which Bind/Apply pair apply runs; it is set only by the constructor and copied
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class and only cid is
		/// kept.
		/// </summary>
		public ChainClosure(int cid, Environment env, Globals globals)
			: base(
			env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the Bind step for the selected id, and on success runs the Apply step in env
		/// extended with the bound frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, 
			Globals globals)
		{
			Flowable retvalue = null;
			
			Flowable innerFrame = null;
			// An id other than 0 to 3 leaves innerFrame and retvalue both null, so null is
			// returned and the fallback below is skipped.
			switch (closureid)
			{
				
				
				case 3 :
					{
							innerFrame = BindArgFrame3(args, env, globals);
							// Reference comparison against the shared empty stream is the only
							// failure test Bind produces.
							if(innerFrame != KStream.theEmptyStream){
								{
									// The head of the returned value is cast to Frame and
									// adjoined, so the binding for z1220597 is in scope for Apply.
									retvalue = ApplyArgFrame3(env.adjoin((Frame)innerFrame.getHead ()), globals); 	
								}		
							}
						
							break;
					}
				case 2 :
					{
							innerFrame = BindArgFrame2(args, env, globals);
							if(innerFrame != KStream.theEmptyStream){
								{
									retvalue = ApplyArgFrame2(env.adjoin((Frame)innerFrame.getHead ()), globals); 	
								}		
							}
						
							break;
					}
				case 1 :
					{
							innerFrame = BindArgFrame1(args, env, globals);
							if(innerFrame != KStream.theEmptyStream){
								{
									retvalue = ApplyArgFrame1(env.adjoin((Frame)innerFrame.getHead ()), globals); 	
								}		
							}
						
							break;
					}
				case 0 :
					{
							innerFrame = BindArgFrame0(args, env, globals);
							if(innerFrame != KStream.theEmptyStream){
								{
									retvalue = ApplyArgFrame0(env.adjoin((Frame)innerFrame.getHead ()), globals); 	
								}		
							}
						
							break;
					}
				
			}
			// Fallback on a failed bind: if exp is the symbol z1220619 the result is the empty
			// stream, any other symbol is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if(innerFrame == KStream.theEmptyStream){
				if(exp == WellKnownSymbols.z1220619){
					retvalue = KStream.theEmptyStream;
				
				}
				else if (exp is SymbolAtom){
					retvalue = exp; 	
				
				}
				else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retvalue;
		}
		
		/// <summary>
		/// The copy keeps closureid but takes the new environment; null globals is harmless because
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ChainClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Same structure as ChainClosure, but its Apply steps use PrinterPrpsLetter, PrinterPrpsLegal,
	/// PrinterPrpsLedger and PrinterPrpsFolio, cached in PendingCompound048 to 051.
	/// </summary>
	[Serializable]
	public class DelayClosure: ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element argument list; otherwise it returns the empty stream
		/// that apply checks for.
		/// </summary>
		public Flowable BindArgFrame3(
			Compound exp, // args
		Environment env,
			Globals globals
			)
		{
			Frame outFrame = PairFrame.nil;
			
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				outFrame = outFrame
					.addBinding(new Binding(WellKnownSymbols.z1220597,
						(Flowable) ((Compound)(exp)).car));
				return outFrame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs in the extended env, reads m220734 from it and applies the result of the_sexecuting
		/// to the cached list.
		/// </summary>
		public Flowable ApplyArgFrame3(
			Environment env,
			Globals globals
			)
		{
			Flowable temp = MUtils.the_sexecuting( WellKnownSymbols.m221674,
				(Flowable)(env.lookupVariable(WellKnownSymbols.m220734)));
			Compound cArgs;
// Lazy static cache: the first call creates the list, and all later calls share that instance.
if(UpgradeMarker.PendingCompound048 != null)cArgs = UpgradeMarker.PendingCompound048;
else {
cArgs = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpsLetter, Compound.nil));
UpgradeMarker.PendingCompound048 = cArgs;
}
			
			return temp.apply(cArgs, null, globals); 
		}
		public Flowable BindArgFrame2(
			Compound exp, // args
		Environment env,
			Globals globals
			)
		{
			Frame outFrame = PairFrame.nil;
			
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				outFrame = outFrame
					.addBinding(new Binding(WellKnownSymbols.z1220597,
						(Flowable) ((Compound)(exp)).car));
				return outFrame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyArgFrame2(
			Environment env,
			Globals globals
			)
		{
			Flowable temp = MUtils.the_sexecuting( WellKnownSymbols.m221674,
				(Flowable)(env.lookupVariable(WellKnownSymbols.m220734)));
			Compound cArgs;
if(UpgradeMarker.PendingCompound049 != null)cArgs = UpgradeMarker.PendingCompound049;
else {
cArgs = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpsLegal, Compound.nil));
UpgradeMarker.PendingCompound049 = cArgs;
}
			
			return temp.apply(cArgs, null, globals); 
		}
		public Flowable BindArgFrame1(
			Compound exp, // args
		Environment env,
			Globals globals
			)
		{
			Frame outFrame = PairFrame.nil;
			
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				outFrame = outFrame
					.addBinding(new Binding(WellKnownSymbols.z1220597,
						(Flowable) ((Compound)(exp)).car));
				return outFrame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyArgFrame1(
			Environment env,
			Globals globals
			)
		{
			Flowable temp = MUtils.the_sexecuting( WellKnownSymbols.m221674,
				(Flowable)(env.lookupVariable(WellKnownSymbols.m220734)));
			Compound cArgs;
if(UpgradeMarker.PendingCompound050 != null)cArgs = UpgradeMarker.PendingCompound050;
else {
cArgs = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpsLedger, Compound.nil));
UpgradeMarker.PendingCompound050 = cArgs;
}
			
			return temp.apply(cArgs, null, globals); 
		}
		public Flowable BindArgFrame0(
			Compound exp, // args
		Environment env,
			Globals globals
			)
		{
			Frame outFrame = PairFrame.nil;
			
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				outFrame = outFrame
					.addBinding(new Binding(WellKnownSymbols.z1220597,
						(Flowable) ((Compound)(exp)).car));
				return outFrame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyArgFrame0(
			Environment env,
			Globals globals
			)
		{
			Flowable temp = MUtils.the_sexecuting( WellKnownSymbols.m221674,
				(Flowable)(env.lookupVariable(WellKnownSymbols.m220734)));
			Compound cArgs;
if(UpgradeMarker.PendingCompound051 != null)cArgs = UpgradeMarker.PendingCompound051;
else {
cArgs = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpsFolio, Compound.nil));
UpgradeMarker.PendingCompound051 = cArgs;
}
			
			return temp.apply(cArgs, null, globals); 
		}
		/// <summary>
		/// Chooses among ids 0 to 3 in apply; it is kept across getcopy.
		/// </summary>
		public int closureid = 0;
		public DelayClosure(int cid, Environment env, Globals globals)
			: base(
			env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid exactly as ChainClosure.apply does, with the same fallback when
		/// binding fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, 
			Globals globals)
		{
			Flowable retvalue = null;
			
			Flowable innerFrame = null;
			// An id outside 0 to 3 makes apply return null with no exception.
			switch (closureid)
			{
				
				
				case 3 :
					{
							innerFrame = BindArgFrame3(args, env, globals);
							if(innerFrame != KStream.theEmptyStream){
								{
									retvalue = ApplyArgFrame3(env.adjoin((Frame)innerFrame.getHead ()), globals); 	
								}		
							}
						
							break;
					}
				case 2 :
					{
							innerFrame = BindArgFrame2(args, env, globals);
							if(innerFrame != KStream.theEmptyStream){
								{
									retvalue = ApplyArgFrame2(env.adjoin((Frame)innerFrame.getHead ()), globals); 	
								}		
							}
						
							break;
					}
				case 1 :
					{
							innerFrame = BindArgFrame1(args, env, globals);
							if(innerFrame != KStream.theEmptyStream){
								{
									retvalue = ApplyArgFrame1(env.adjoin((Frame)innerFrame.getHead ()), globals); 	
								}		
							}
						
							break;
					}
				case 0 :
					{
							innerFrame = BindArgFrame0(args, env, globals);
							if(innerFrame != KStream.theEmptyStream){
								{
									retvalue = ApplyArgFrame0(env.adjoin((Frame)innerFrame.getHead ()), globals); 	
								}		
							}
						
							break;
					}
				
			}
			// innerFrame equals the empty stream only when a case ran and its Bind rejected the
			// arguments.
			if(innerFrame == KStream.theEmptyStream){
				if(exp == WellKnownSymbols.z1220619){
					retvalue = KStream.theEmptyStream;
				
				}
				else if (exp is SymbolAtom){
					retvalue = exp; 	
				
				}
				else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retvalue;
		}
		
		/// <summary>
		/// Returns a fresh DelayClosure with the same id, bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DelayClosure(closureid, env, null);
		}
	}
}
