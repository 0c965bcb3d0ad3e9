/*
 * Defines two closure atoms for the Kablok evaluator, each running one of four fixed behaviours
 * picked by the id it was built with. A call to apply first checks that the argument list holds
 * exactly one element and binds it in a fresh frame. It then extends the closure's captured
 * environment with that frame and resolves a callee through MUtils.the_sexecuting. Finally it
 * applies that callee to a two-element list of UpgradeMarker.PrinterHelper and a per-branch
 * UpgradeMarker value. Each branch builds its list once and keeps it in its own static
 * UpgradeMarker.PendingCompound field, so the list is shared by every instance and every later
 * call. When the argument check fails, apply falls back to returning the empty stream, echoing a
 * symbol, or throwing.
 */
using System;
using System.Windows.Forms;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.Closures14
{
	/// <summary>
	/// The id passed to the constructor fixes which branch apply takes: id 3 uses the First pair, 2
	/// the Second, 1 the Third and 0 the Fourth, so the numbering runs opposite to the method
	/// names. Only closureid is instance state here; the cached argument lists live in static
	/// fields on UpgradeMarker.
	/// </summary>
	[System.Serializable()]
	public class PairClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a list of exactly one element. For (a), car is a and cdr is nil, so a frame
		/// binding WellKnownSymbols.z1220597 to a is returned. For nil or (a b),
		/// KStream.theEmptyStream is returned and apply treats the call as not matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts from the shared empty PairFrame.nil and grows only through
			// addBinding, whose result is kept in fr.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Checking for nil first keeps exp.cdr from being read on an empty list.
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The element is cast to Flowable, so an element that is not a Flowable raises
				// InvalidCastException here instead of producing a binding.
				fr = fr.addBinding( new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.z1220597,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fr;
			}
			else
			{
				// Returning the empty stream instead of null is what apply tests for when it
				// decides whether to run the pair step or the fallback.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs only after BindFirstArg succeeded, and env here is the captured environment already
		/// extended with that frame. It resolves the callee and applies it to the cached list
		/// (PrinterHelper ScaleModeUser).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstPair( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The variable WellKnownSymbols.m220734 is looked up in the extended environment. Its
			// value, together with WellKnownSymbols.m221674, is passed to MUtils.the_sexecuting to
			// obtain the Flowable that is then applied.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closure = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cPar;
			
			// PendingCompound013 is a static field on UpgradeMarker, so the null test means the
			// list is built on the first call only. Every later call, from any instance, reuses
			// the same Compound object.
			if((UpgradeMarker.PendingCompound013 != null))
			{
				cPar = UpgradeMarker.PendingCompound013;
			}
			else
			{
				// The list is built as cons(PrinterHelper, cons(ScaleModeUser, nil)). Both values
				// are read at build time, so the cached list keeps them even if those
				// UpgradeMarker members change afterwards.
				cPar = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModeUser, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				UpgradeMarker.PendingCompound013 = cPar;
			}
			
			// The callee receives null for its exp argument, so any fallback it takes on that
			// argument sees null instead of a symbol.
			return closure.apply(cPar, null, globals);
		}
		/// <summary>
		/// Same one-element check and binding as BindFirstArg; apply uses it for closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				fr = fr.addBinding( new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.z1220597,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Mirrors ApplyFirstPair but caches (PrinterHelper ScaleModeTwips) in PendingCompound014.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondPair( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closure = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cPar;
			
			if((UpgradeMarker.PendingCompound014 != null))
			{
				cPar = UpgradeMarker.PendingCompound014;
			}
			else
			{
				cPar = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModeTwips, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				UpgradeMarker.PendingCompound014 = cPar;
			}
			
			return closure.apply(cPar, null, globals);
		}
		/// <summary>
		/// Same one-element check; used for closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				fr = fr.addBinding( new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.z1220597,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Caches (PrinterHelper ScaleModePoints) in PendingCompound015 and applies the resolved
		/// callee to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdPair( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closure = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cPar;
			
			if((UpgradeMarker.PendingCompound015 != null))
			{
				cPar = UpgradeMarker.PendingCompound015;
			}
			else
			{
				cPar = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModePoints, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				UpgradeMarker.PendingCompound015 = cPar;
			}
			
			return closure.apply(cPar, null, globals);
		}
		/// <summary>
		/// Same one-element check; used for closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				fr = fr.addBinding( new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.z1220597,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Caches (PrinterHelper ScaleModePixels) in PendingCompound016; the lookup path is the
		/// same as in the other Apply methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourthPair( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closure = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cPar;
			
			if((UpgradeMarker.PendingCompound016 != null))
			{
				cPar = UpgradeMarker.PendingCompound016;
			}
			else
			{
				cPar = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModePixels, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				UpgradeMarker.PendingCompound016 = cPar;
			}
			
			return closure.apply(cPar, null, globals);
		}
		
		/// <summary>
		/// Selects the apply branch and must be in the range 0 to 3 for any branch to run. As a
		/// public instance field of a serializable type, it is also the state that getcopy and
		/// serialization carry over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base ClosureAtom and is later read back as this.env in
		/// apply. The constructor body itself reads only cid.
		/// </summary>
		public PairClosureAtom( int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// A branch's result is used only when its binding succeeds. Otherwise the outcome depends
		/// on exp, and args is not consulted again.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// For an id outside 0 to 3, no case matches and frame and result both stay null. The
			// method then returns null unless that null compares equal to KStream.theEmptyStream.
			switch (closureid)
			{
				// In this case, args = (a) leads to ApplyFirstPair with z1220597 bound to a, while
				// args = (a b) skips the call and reaches the fallback below.
				case 3:
					frame = BindFirstArg(args, this.env, globals);
					// The sentinel comparison uses ==, matching the value that BindFirstArg
					// returns on failure.
					if((!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// The frame is unpacked through getHead and cast to Frame before adjoin,
						// so a successful bind must yield something whose head is a Frame. The
						// extended environment exists only for this call, and the captured env
						// passed to the Bind method is the same field.
						result = 
ApplyFirstPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					break;
				case 2:
					frame = BindSecondArg(args, this.env, globals);
					if((!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = 
ApplySecondPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					break;
				case 1:
					frame = BindThirdArg(args, this.env, globals);
					if((!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = 
ApplyThirdPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					break;
				case 0:
					frame = BindFourthArg(args, this.env, globals);
					if((!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = 
ApplyFourthPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					break;
			}


			// This runs after the switch so that all four cases share one fallback. It triggers
			// only when a Bind method rejected the arguments, not when a pair call returned an
			// empty result.
			if((frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// This test comes before the SymbolAtom test, so an exp equal to
				// WellKnownSymbols.z1220619 yields the empty stream even if it is itself a symbol
				// atom.
				if((exp == WellKnownSymbols.z1220619))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					// Any other symbol is returned unchanged as the result. An exp that is neither
					// this nor z1220619, including null, ends in OutOfTheLanguageException.
					result = exp;
				}
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}


			// On success this is whatever the resolved callee returned; on fallback it is the
			// empty stream or exp.
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid but takes the new environment. It passes null for globals,
		/// which the constructor body does not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new  PairClosureAtom(closureid, env, null);
		}
	}
	
	
	/// <summary>
	/// Same dispatch and fallback shape as PairClosureAtom; only the second list elements and the
	/// static cache fields differ. Ids 3, 2, 1 and 0 map to ScaleModeMillimeters, ScaleModeInches,
	/// ScaleModeHimetric and ScaleModeContainerSize, cached in PendingCompound017 through
	/// PendingCompound020.
	/// </summary>
	[System.Serializable()]
	public class ListClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument and binds it to z1220597. Zero or several arguments give
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				fr = fr.addBinding( new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.z1220597,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The environment must already contain the bound frame, since m220734 is resolved from it
		/// before the callee is applied.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstPair( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closure = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cPar;
			
			// This cache field is distinct from the 013 to 016 fields used by PairClosureAtom, so
			// the two classes never share a built list.
			if((UpgradeMarker.PendingCompound017 != null))
			{
				cPar = UpgradeMarker.PendingCompound017;
			}
			else
			{
				// The list is (PrinterHelper ScaleModeMillimeters), frozen at first build like
				// every other cached list.
				cPar = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModeMillimeters, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				UpgradeMarker.PendingCompound017 = cPar;
			}
			
			return closure.apply(cPar, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				fr = fr.addBinding( new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.z1220597,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondPair( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closure = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cPar;
			
			if((UpgradeMarker.PendingCompound018 != null))
			{
				cPar = UpgradeMarker.PendingCompound018;
			}
			else
			{
				cPar = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModeInches, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				UpgradeMarker.PendingCompound018 = cPar;
			}
			
			return closure.apply(cPar, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				fr = fr.addBinding( new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.z1220597,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdPair( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closure = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cPar;
			
			if((UpgradeMarker.PendingCompound019 != null))
			{
				cPar = UpgradeMarker.PendingCompound019;
			}
			else
			{
				cPar = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModeHimetric, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				UpgradeMarker.PendingCompound019 = cPar;
			}
			
			return closure.apply(cPar, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				fr = fr.addBinding( new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( WellKnownSymbols.z1220597,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return fr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourthPair( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closure = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cPar;
			
			if((UpgradeMarker.PendingCompound020 != null))
			{
				cPar = UpgradeMarker.PendingCompound020;
			}
			else
			{
				cPar = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModeContainerSize, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				UpgradeMarker.PendingCompound020 = cPar;
			}
			
			return closure.apply(cPar, null, globals);
		}
		
		/// <summary>
		/// Fixes the branch for this instance, as in PairClosureAtom: 3 maps to the First methods
		/// and 0 to the Fourth.
		/// </summary>
		public int closureid = 0;
		public ListClosureAtom( int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Each case binds through its own Bind method using this.env, and an unmatched binding
		/// falls to the shared check after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// Ids other than 0 to 3 leave frame and result null, as described for PairClosureAtom.
			switch (closureid)
			{
				// With args = (x), ApplyFirstPair runs in env plus {z1220597 → x} and applies the
				// callee to (PrinterHelper ScaleModeMillimeters).
				case 3:
					frame = BindFirstArg(args, this.env, globals);
					if((!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = 
ApplyFirstPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					break;
				case 2:
					frame = BindSecondArg(args, this.env, globals);
					if((!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = 
ApplySecondPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					break;
				case 1:
					frame = BindThirdArg(args, this.env, globals);
					if((!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = 
ApplyThirdPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					break;
				case 0:
					frame = BindFourthArg(args, this.env, globals);
					if((!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						result = 
ApplyFourthPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead())), globals);
					}
					break;
			}


			// This is reached when the argument list was empty or held more than one element.
			if((frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Matching z1220619 yields the empty stream; any other symbol is echoed, and
				// everything else throws OutOfTheLanguageException.
				if((exp == WellKnownSymbols.z1220619))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					result = exp;
				}
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}


			return result;
		}
		
		/// <summary>
		/// Rebinds the same id to another environment. Because the cached lists are static, the
		/// copy reuses any list the original already built.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new  ListClosureAtom(closureid, env, null);
		}
	}
	
	
	
	
}
