/*
 * Six closure classes share one pattern: each accepts exactly one argument and binds it under the
 * name xxxx.m14 in a new frame. That frame is adjoined to the closure's captured environment, and
 * the callable named xxxx.z115 is looked up there. The callable is then applied to a one-element
 * argument list holding a constant chosen per class from xxxxx. Any other argument count throws.
 * Each class builds its argument list on first use and caches it in a static field of xxxxx, so
 * later calls reuse the same Compound.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System.Xml.Serialization;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
///<summary>
///Auto Generated Implementation for procedure GlobalObj.vbApplicationModal
///</summary>
[Serializable]
public  class VBScript_Global_GlobalObj_vbApplicationModal : ClosureAtom {
	/// <summary>
	/// The environment passed here is kept by ClosureAtom as env, which every call to apply extends
	/// before its lookup.
	/// </summary>
	public VBScript_Global_GlobalObj_vbApplicationModal(Environment env) : base(env) { }

	/// <summary>
	/// Whatever the callable found under xxxx.z115 returns becomes this closure's result; the exp
	/// parameter is not forwarded to it.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment aux = null;
		// evalactuals never reads its environment parameter, so passing aux while it is still null
		// does not affect the frame it builds.
		Flowable args33 = evalactuals(args, aux, globals);
		// The empty stream is evalactuals' signal for a wrong argument count, for example an empty
		// list or a list of two arguments.
		if(args33 == KStream.theEmptyStream){throw new Exception("Map out the language");}
		else
		{
			// aux is formed by adjoining the frame's head, cast back to Frame, onto env, so the
			// lookup below can see the xxxx.m14 binding as well as the captured names.
			aux = env.adjoin((Frame)args33.getHead());
			// The first call finds xxxxx.z1147 null, builds the list (m146) with nil as its tail
			// and stores it; later calls skip the construction and pass the stored list.
			return aux.lookupVariable(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1147 ?? (VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1147 = new Compound(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m146, Compound.nil)), null, globals);
		}
		
	}
	
	/// <summary>
	/// Returns a Frame holding one binding when exp has exactly one element, otherwise the empty
	/// stream, and evaluates nothing itself.
	/// </summary>
	public Flowable evalactuals (Compound exp, Environment env, Globals globals) 
	{
		Frame args33 = PairFrame.nil;
		// The test passes only for a non-nil list whose cdr is nil. For (a) the frame binds a; for
		// () the first clause fails it; for (a b) the cdr is non-nil, so it fails.
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			// The argument value is bound as it arrives in car, cast to Flowable, without further
			// evaluation.
			args33 = args33.addBinding(new Binding(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
			return args33;
		}
		else{return KStream.theEmptyStream;}
		
	}

}

///<summary>
///Auto Generated Implementation for procedure GlobalObj.vbSystemModal
///</summary>
[Serializable]
public  class VBScript_Global_GlobalObj_vbSystemModal : ClosureAtom {
	public VBScript_Global_GlobalObj_vbSystemModal(Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment aux = null;
		// The environment handed to evalactuals is still null here.
		Flowable args33 = evalactuals(args, aux, globals);
		if(args33 == KStream.theEmptyStream){throw new Exception("Map out the language");}
		else
		{
			// The xxxx.m14 binding only needs to exist in aux for this call's lookup.
			aux = env.adjoin((Frame)args33.getHead());
			// The cached list here lives in xxxxx.m152 and holds z1151; only these two fields
			// differ from the other classes.
			return aux.lookupVariable(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m152 ?? (VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m152 = new Compound(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1151, Compound.nil)), null, globals);
		}
		
	}
	
	public Flowable evalactuals (Compound exp, Environment env, Globals globals) 
	{
		Frame args33 = PairFrame.nil;
		// Same arity rule as the other classes: exactly one argument, or apply throws.
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			args33 = args33.addBinding(new Binding(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
			return args33;
		}
		else{return KStream.theEmptyStream;}
		
	}

}

///<summary>
///Auto Generated Implementation for procedure GlobalObj.vbMsgBoxHelpButton
///</summary>
[Serializable]
public  class VBScript_Global_GlobalObj_vbMsgBoxHelpButton : ClosureAtom {
	public VBScript_Global_GlobalObj_vbMsgBoxHelpButton(Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment aux = null;
		Flowable args33 = evalactuals(args, aux, globals);
		// Reached for zero arguments or for two or more.
		if(args33 == KStream.theEmptyStream){throw new Exception("Map out the language");}
		else
		{
			aux = env.adjoin((Frame)args33.getHead());
			// xxxxx.z1157 caches the list (m156) after the first call.
			return aux.lookupVariable(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1157 ?? (VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1157 = new Compound(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m156, Compound.nil)), null, globals);
		}
		
	}
	
	public Flowable evalactuals (Compound exp, Environment env, Globals globals) 
	{
		Frame args33 = PairFrame.nil;
		// A single-element list passes because its cdr is Compound.nil.
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			args33 = args33.addBinding(new Binding(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
			return args33;
		}
		else{return KStream.theEmptyStream;}
		
	}

}

///<summary>
///Auto Generated Implementation for procedure GlobalObj.vbMsgBoxSetForeground
///</summary>
[Serializable]
public  class VBScript_Global_GlobalObj_vbMsgBoxSetForeground : ClosureAtom {
	public VBScript_Global_GlobalObj_vbMsgBoxSetForeground(Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment aux = null;
		Flowable args33 = evalactuals(args, aux, globals);
		// Any count other than one argument ends here with an exception.
		if(args33 == KStream.theEmptyStream){throw new Exception("Map out the language");}
		else
		{
			aux = env.adjoin((Frame)args33.getHead());
			// xxxxx.m162 caches the list (z1161); null is passed in place of an expression.
			return aux.lookupVariable(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m162 ?? (VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m162 = new Compound(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1161, Compound.nil)), null, globals);
		}
		
	}
	
	public Flowable evalactuals (Compound exp, Environment env, Globals globals) 
	{
		Frame args33 = PairFrame.nil;
		// Returns PairFrame.nil extended by one binding, or the empty stream.
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			args33 = args33.addBinding(new Binding(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
			return args33;
		}
		else{return KStream.theEmptyStream;}
		
	}

}

///<summary>
///Auto Generated Implementation for procedure GlobalObj.vbMsgBoxRight
///</summary>
[Serializable]
public  class VBScript_Global_GlobalObj_vbMsgBoxRight : ClosureAtom {
	public VBScript_Global_GlobalObj_vbMsgBoxRight(Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment aux = null;
		Flowable args33 = evalactuals(args, aux, globals);
		// Reached when evalactuals returns the empty stream.
		if(args33 == KStream.theEmptyStream){throw new Exception("Map out the language");}
		else
		{
			aux = env.adjoin((Frame)args33.getHead());
			// xxxxx.z1167 caches the list (m166), created on the first call.
			return aux.lookupVariable(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1167 ?? (VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1167 = new Compound(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m166, Compound.nil)), null, globals);
		}
		
	}
	
	public Flowable evalactuals (Compound exp, Environment env, Globals globals) 
	{
		Frame args33 = PairFrame.nil;
		// A missing or extra argument falls through to the empty stream.
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			args33 = args33.addBinding(new Binding(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
			return args33;
		}
		else{return KStream.theEmptyStream;}
		
	}

}

///<summary>
///Auto Generated Implementation for procedure GlobalObj.vbMsgBoxRtlReading
///</summary>
[Serializable]
public  class VBScript_Global_GlobalObj_vbMsgBoxRtlReading : ClosureAtom {
	public VBScript_Global_GlobalObj_vbMsgBoxRtlReading(Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment aux = null;
		Flowable args33 = evalactuals(args, aux, globals);
		// Zero or several arguments reach this throw.
		if(args33 == KStream.theEmptyStream){throw new Exception("Map out the language");}
		else
		{
			aux = env.adjoin((Frame)args33.getHead());
			// xxxxx.m172 caches the list (z1171) for reuse on later calls.
			return aux.lookupVariable(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m172 ?? (VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m172 = new Compound(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1171, Compound.nil)), null, globals);
		}
		
	}
	
	public Flowable evalactuals (Compound exp, Environment env, Globals globals) 
	{
		Frame args33 = PairFrame.nil;
		// The frame starts from PairFrame.nil, so it holds only this one binding.
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			args33 = args33.addBinding(new Binding(VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable)exp.car));
			return args33;
		}
		else{return KStream.theEmptyStream;}
		
	}

}

}
