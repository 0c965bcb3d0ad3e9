/*
 * Defines four closure atoms. Each is called with an argument list and answers with a Flowable
 * built by applying functions looked up in an environment. Timer, Now and Date first check that
 * exactly one argument was passed. They bind that argument in a new frame, adjoin the frame to the
 * captured environment, and then apply the value bound to MapSymbols.z115 to a constant
 * one-element list. Time builds its environment through MUtils.mmpat and continues in m1488. The
 * constant argument lists live in static MapData fields that are created on first use and then
 * shared between the classes.
 */
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using MapSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx;
using MapData = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Timer closure: it calls the z115 value twice and passes both results, as a two-element list,
	/// to the value bound to MapSymbols.z1789.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_Timer  : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public VBScript_Global_GlobalObj_Timer(Environment env)
			: base(env)
		{

		}
		/// <summary>
		/// Any argument count other than one makes z11467 return theEmptyStream, which ends here in
		/// a generic Exception. For args (x), lenv is this.env with a frame binding m928 to x
		/// adjoined, so the lookups below resolve in that extended environment.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Environment lenv = null;
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = this.z11467(args, lenv, globals);
			if (result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			lenv = this.env.adjoin((Frame)result.getHead());
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_source_13635350 = lenv.lookupVariable(MapSymbols.z1789);
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_exp_13635350 = lenv.lookupVariable(MapSymbols.z115);
			// Builds the constant list holding MapData.z11469 once and stores it in MapData.m1470.
			// Now and Time read and fill the same field, so whichever of the three runs first
			// creates it and the others reuse it.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AUX_OBJECT123645632 = (MapData.m1470!=null) ? MapData.m1470 : MapData.m1470 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MapData.z11469, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_match_ExpresionResult_13635350 = aux_exp_13635350.apply(AUX_OBJECT123645632, null, globals);
			// z115 is looked up again in the same lenv, and this time its value is applied to a
			// second cached list, held in MapData.m1472.
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_cons_source_13635350 = lenv.lookupVariable(MapSymbols.z115);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AUX_OBJECT123587424 = (MapData.m1472!=null) ? MapData.m1472 : MapData.m1472 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MapData.z11471, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			// The nested crossCons calls place the first z115 result ahead of the second and end
			// the list with Compound.nil; that list is the only argument given to the z1789 value.
			return aux_source_13635350.apply(test_match_ExpresionResult_13635350.crossCons(aux_cons_source_13635350.apply(AUX_OBJECT123587424, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Arity check and binding step: it succeeds only for a non-nil list whose cdr is nil, that
		/// is, exactly one argument. Example: (5) yields a frame with m928 bound to 5, while () and
		/// (5 6) both yield theEmptyStream. The single element is cast to Flowable, so a car of
		/// another type raises InvalidCastException.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11467(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr   == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )
			{
				frame = frame.addBinding(new Binding(  MapSymbols.m928,  (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
	}
	
	/// <summary>
	/// Now closure: same one-argument check and m928 binding as Timer, then a single z115 call on
	/// the shared m1470 list.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_Now  : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public VBScript_Global_GlobalObj_Now(Environment env)
			: base(env)
		{

		}
		/// <summary>
		/// The passed argument is not used directly; it reaches the z115 call only through the
		/// frame adjoined to lenv.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Environment lenv = null;
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = this.m1474(args, lenv, globals);
			if (result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			lenv = this.env.adjoin((Frame)result.getHead());
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_source_1162937185945533 = lenv.lookupVariable(MapSymbols.z115);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AUX_OBJECT123645632 = (MapData.m1470!=null) ? MapData.m1470 : MapData.m1470 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MapData.z11469, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			return aux_source_1162937185945533.apply(AUX_OBJECT123645632, null, globals);
		}
		/// <summary>
		/// Same test as z11467 in Timer: exactly one argument, bound to m928, otherwise
		/// theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1474(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr   == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )
			{
				frame = frame.addBinding(new Binding(  MapSymbols.m928,  (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
	}
	
	[Serializable]
	public class VBScript_Global_GlobalObj_Date  : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public VBScript_Global_GlobalObj_Date(Environment env)
			: base(env)
		{

		}
		/// <summary>
		/// Unlike Timer and Now, the single argument is bound to MapSymbols.m14 rather than m928.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Environment lenv = null;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = this.z11477(args, lenv, globals);
			if (result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			lenv = this.env.adjoin((Frame)result.getHead());
			
			// Applies the m1442 value to an empty list and flatmaps its stream with an
			// ifinternalfunction carrying labels 92 and 91, this instance and lenv; those labels
			// match the cases in ifmethod below. The value this expression produces is not kept.
			lenv.lookupVariable(MapSymbols.m1442).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.ifinternalfunction(92, 91, (global::Zenletia.Kablok.Runtime.utils.Ifable) this, lenv, globals));
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_source_13834096 = lenv.lookupVariable(MapSymbols.z115);
			// The returned value is z115 applied to a list cached in MapData.z11483, which is
			// built from m1482 and is separate from the m1470 list used by the other closures.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AUX_OBJECT123826592 = (MapData.z11483!=null) ? MapData.z11483 : MapData.z11483 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MapData.m1482, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			return aux_source_13834096.apply(AUX_OBJECT123826592, null, globals);
		}
		/// <summary>
		/// Exactly-one-argument check as in the other closures; on success the element is bound to
		/// m14, otherwise theEmptyStream is returned.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11477(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr   == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )
			{
				frame = frame.addBinding(new Binding(  MapSymbols.m14,  (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Dispatch target for the labels passed to ifinternalfunction. Label 91 yields
		/// Globals.TRUE. Label 92 applies the z1905 value to a cached two-element list, z11479
		/// followed by m1480, stored in z11481. Any other label leaves result null and returns
		/// null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch(label)
			{
				
				
				case 91:{ {  result = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}}
				break;
				case 92:{ {  
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_source_2564840900 = env.lookupVariable(MapSymbols.z1905);
					// The nested Compound constructors give the list (z11479 m1480); it is built
					// once and then reused from MapData.z11481.
					global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AUX_OBJECT123821472 = (MapData.z11481!=null) ? MapData.z11481 : MapData.z11481 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MapData.z11479, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MapData.m1480, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) );
					result = aux_source_2564840900.apply(AUX_OBJECT123821472, null, globals);}}
				break;
			}
			return result;
		}
	
	}
	
	[Serializable]
	public class VBScript_Global_GlobalObj_Time  : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public VBScript_Global_GlobalObj_Time(Environment env)
			: base(env)
		{

		}
		/// <summary>
		/// This closure does no arity check. The environment comes from MUtils.mmpat, called with
		/// symbol z1521, the incoming args and the captured env, and all further work happens in
		/// m1488.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Environment lenv = null;
			lenv = MUtils.mmpat(MapSymbols.z1521, args, env);
			return this.m1488(lenv, globals);
		}
		/// <summary>
		/// Takes the head of the value bound to z1521 as expr and asks z11489 for a frame. When
		/// that frame is not theEmptyStream, its head is adjoined to env and the result is z115
		/// applied to the shared m1470 list. Otherwise Compound.nil is returned.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1488(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(MapSymbols.z1521).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _lret_
				 = null;
			Frame args = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (( (_lret_ = this.z11489(expr , global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env  , 
				globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				// Adjoining makes bindings from the returned frame visible to the z115 lookup on
				// the next line.
				env = env.adjoin((Frame)_lret_.getHead());
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _t13535291_source__ = env.lookupVariable(MapSymbols.z115);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _t13535291_arg__ = (MapData.m1470!=null) ? MapData.m1470 : MapData.m1470 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MapData.z11469, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			return _t13535291_source__.apply(_t13535291_arg__, null, globals);
			}
			_lret_ = args;
			return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Returns the cframe argument unchanged. Because m1488 passes PairFrame.nil, the branch
		/// m1488 takes depends only on whether PairFrame.nil compares equal to theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11489(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			return cframe;
		}
	
	}
	
}
