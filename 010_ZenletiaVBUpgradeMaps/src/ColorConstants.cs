/*
 * Defines three closures, for the blue, cyan and green constants, that the Kablok runtime
 * evaluator can call. Each takes exactly one argument and binds it in a new frame on top of its
 * captured environment. It then flatmaps the value bound to xxxx.m482 through an
 * ifinternalfunction carrying two labels, which calls back into ifmethod. One label applies the
 * z115 function to a per-colour constant; the other applies it to both a shared constant and the
 * colour constant and passes the pair to the z1437 function. The one-element argument lists are
 * built once and cached in static fields of xxxxx that all three classes share.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure for vbBlue; labels 15 and 16, colour argument list cached in xxxxx.z1487 and built
	/// from xxxxx.m486.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbBlue : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbBlue( Environment env ):base(env){}
		
		/// <summary>
		/// Checks the arity first, so a bad call throws before any lookup; otherwise the stream
		/// returned by flatmap is the result.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Environment env = null;
			Flowable bindings = MatchArguments(args, env, globals);
			// MatchArguments signals the wrong arity with the empty stream rather than null, so
			// this identity check is the only arity guard.
			if ( bindings == KStream.theEmptyStream ) throw new Exception("Map out the language");
			// The argument frame is adjoined to the environment captured at construction, so the
			// m14 binding is visible to lookups made later in ifmethod through the env passed
			// along.
			env = this.env.adjoin((Frame) bindings.getHead());
			// Label 16 and label 15 both travel with this env and globals; ifinternalfunction
			// picks which one reaches ifmethod.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m482).flatmap( new ifinternalfunction( 16, 15, this, env, globals));
		} // end apply
		
		
		
		/// <summary>
		/// Accepts only a list of exactly one element; the env parameter is not read. Example: (x)
		/// yields a frame binding m14 to x, while () or (x y) yields KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchArguments( Compound exp, Environment env, Globals globals )
		{
			Frame frame = PairFrame.nil;
			// Non-nil with a nil cdr means exactly one element.
			if ( !(( (Sexp) exp ) == ((Sexp) Compound.nil )) && (( (Sexp) exp.cdr ) == ((Sexp) Compound.nil ))) frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
			else return KStream.theEmptyStream;
			return frame;
		}
		
		/// <summary>
		/// Dispatches on the label chosen by ifinternalfunction; any label other than 15 or 16
		/// falls through the switch and null is returned.
		/// </summary>
		public override Flowable ifmethod( int label, Environment env, Globals globals )
		{
			Flowable result = null;
			
			switch ( label )
			{
				// Computes the combined result: z115 applied to the shared constant, z115 applied
				// to the colour constant, then z1437 applied to both results in that order.
				case 15:
				{
					Flowable combine = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
					Flowable convert = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					
					Compound firstArgs;
					// The list is created on the first call and stored, so later calls from any of
					// the three classes reuse the same instance; it is shared with the cyan and
					// green closures.
					if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1479 != null ) firstArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1479;
					else
					{
						firstArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m478,(Compound) Compound.nil);
						priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1479 = firstArgs;
					} //end else
					// The lookup result is passed as exp = null, so the conversion depends only on
					// the cached list and globals.
					Flowable firstValue = convert.apply( firstArgs, null, globals );
					Flowable secondConvert = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					
					Compound secondArgs;
					if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1487 != null ) secondArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1487;
					else
					{
						secondArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m486,(Compound) Compound.nil);
						priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1487 = secondArgs;
					} //end else
					// crossCons chains the second result and Compound.nil behind the first, giving
					// z1437 a two-element argument list with the shared value first.
					result = combine.apply( firstValue.crossCons(secondConvert.apply( secondArgs, null, globals ).crossCons( Compound.nil )), null, globals );
					break;
				}
				
				
				// Returns only the converted colour constant, reusing the same cached list as
				// label 15.
				case 16:
				{
					Flowable convert = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					
					Compound valueArgs;
					if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1487 != null ) valueArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1487;
					else
					{
						valueArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m486,(Compound) Compound.nil);
						priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1487 = valueArgs;
					} //end else
					result = convert.apply( valueArgs, null, globals );
					break;
				}
				
			
			} //end switch
			
			return result;
			
		} //end ifim
	}
	/// <summary>
	/// Same as vbBlue but with labels 17 and 18, and a colour list cached in xxxxx.m492 and built
	/// from xxxxx.z1491.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbCyan : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbCyan( Environment env ):base(env){}
		
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Environment env = null;
			Flowable bindings = MatchArguments(args, env, globals);
			if ( bindings == KStream.theEmptyStream ) throw new Exception("Map out the language");
			env = this.env.adjoin((Frame) bindings.getHead());
			// Labels 18 and 17 are this class's equivalents of 16 and 15 in vbBlue.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m482).flatmap( new ifinternalfunction( 18, 17, this, env, globals));
		} // end apply
		
		
		
		public Flowable MatchArguments( Compound exp, Environment env, Globals globals )
		{
			Frame frame = PairFrame.nil;
			if ( !(( (Sexp) exp ) == ((Sexp) Compound.nil )) && (( (Sexp) exp.cdr ) == ((Sexp) Compound.nil ))) frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
			else return KStream.theEmptyStream;
			return frame;
		}
		
		public override Flowable ifmethod( int label, Environment env, Globals globals )
		{
			Flowable result = null;
			
			switch ( label )
			{
				// Builds the first operand from the shared z1479 list, exactly as vbBlue does, so
				// whichever class runs first creates it.
				case 17:
				{
					Flowable combine = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
					Flowable convert = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					
					Compound firstArgs;
					if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1479 != null ) firstArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1479;
					else
					{
						firstArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m478,(Compound) Compound.nil);
						priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1479 = firstArgs;
					} //end else
					Flowable firstValue = convert.apply( firstArgs, null, globals );
					Flowable secondConvert = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					
					Compound secondArgs;
					// The second operand is this class's own colour list, so the cyan result
					// differs from blue only here.
					if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m492 != null ) secondArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m492;
					else
					{
						secondArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1491,(Compound) Compound.nil);
						priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m492 = secondArgs;
					} //end else
					result = combine.apply( firstValue.crossCons(secondConvert.apply( secondArgs, null, globals ).crossCons( Compound.nil )), null, globals );
					break;
				}
				
				
				// Converts only the cyan constant from the m492 cache.
				case 18:
				{
					Flowable convert = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					
					Compound valueArgs;
					if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m492 != null ) valueArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m492;
					else
					{
						valueArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1491,(Compound) Compound.nil);
						priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m492 = valueArgs;
					} //end else
					result = convert.apply( valueArgs, null, globals );
					break;
				}
				
			
			} //end switch
			
			// An unmatched label leaves result null.
			return result;
			
		} //end ifim
	}
	/// <summary>
	/// Same as vbBlue but with labels 19 and 20, and a colour list cached in xxxxx.z1497 and built
	/// from xxxxx.m496.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbGreen : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbGreen( Environment env ):base(env){}
		
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Environment env = null;
			Flowable bindings = MatchArguments(args, env, globals);
			if ( bindings == KStream.theEmptyStream ) throw new Exception("Map out the language");
			env = this.env.adjoin((Frame) bindings.getHead());
			// Labels 20 and 19 are this class's equivalents of 16 and 15 in vbBlue.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m482).flatmap( new ifinternalfunction( 20, 19, this, env, globals));
		} // end apply
		
		
		
		public Flowable MatchArguments( Compound exp, Environment env, Globals globals )
		{
			Frame frame = PairFrame.nil;
			if ( !(( (Sexp) exp ) == ((Sexp) Compound.nil )) && (( (Sexp) exp.cdr ) == ((Sexp) Compound.nil ))) frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
			else return KStream.theEmptyStream;
			return frame;
		}
		
		public override Flowable ifmethod( int label, Environment env, Globals globals )
		{
			Flowable result = null;
			
			switch ( label )
			{
				// Pairs the shared z1479 value with the green value and hands both to z1437.
				case 19:
				{
					Flowable combine = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
					Flowable convert = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					
					Compound firstArgs;
					if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1479 != null ) firstArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1479;
					else
					{
						firstArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m478,(Compound) Compound.nil);
						priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1479 = firstArgs;
					} //end else
					Flowable firstValue = convert.apply( firstArgs, null, globals );
					Flowable secondConvert = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					
					Compound secondArgs;
					// The green list is cached separately from the blue and cyan ones, so each
					// colour keeps its own constant.
					if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1497 != null ) secondArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1497;
					else
					{
						secondArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m496,(Compound) Compound.nil);
						priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1497 = secondArgs;
					} //end else
					result = combine.apply( firstValue.crossCons(secondConvert.apply( secondArgs, null, globals ).crossCons( Compound.nil )), null, globals );
					break;
				}
				
				
				// Converts only the green constant from the z1497 cache.
				case 20:
				{
					Flowable convert = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					
					Compound valueArgs;
					if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1497 != null ) valueArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1497;
					else
					{
						valueArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m496,(Compound) Compound.nil);
						priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1497 = valueArgs;
					} //end else
					result = convert.apply( valueArgs, null, globals );
					break;
				}
				
			
			} //end switch
			
			// Null here means the label was neither 19 nor 20.
			return result;
			
		} //end ifim
	}
} //end namespace Zenletia.VBUpgrade.Maps
