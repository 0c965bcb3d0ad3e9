/*
 * Four closures, each called by the Kablok evaluator with exactly one argument, build conversion
 * data keyed on ControlPropertyMaps3 keys by applying functions looked up in their captured
 * environment. Each apply first runs its binder, which turns a one-element argument list into a
 * one-binding frame or returns the empty stream. apply throws on the empty stream and otherwise
 * evaluates in this.env extended by that frame. Most key lists are built on first use, then kept
 * in static ControlPropertyMaps3 fields and reused by later calls.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
 
 
using LanguageSymbols=Zenletia.VBUpgrade.LanguageConstructs.priroNo_1_t_tsd_HfofsbmFyufotjpot_DTUfyuMjcUpObujwfOfu_tjdsFeju_drarovel.xxxxx;
namespace Zenletia.VBUpgrade.Maps{
	/// <summary>
	/// Closure whose result is the function bound to z1969 applied to three lists, each produced by
	/// calling the function bound to m970.
	/// </summary>
	[Serializable]
	public class CSTextLib_sidbEdit:ClosureAtom{
		public CSTextLib_sidbEdit(Environment env):base(env){}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			// The local is still null when it is passed to the binder, which never reads it; the
			// real environment exists only after binding succeeds.
			Environment env = null; 
			Flowable temp_0=BindMaskedTextBoxArgument(args,env, globals);
			// The binder reports any argument count other than one as the empty stream, which
			// becomes a plain Exception here, so no partial result is produced.
			if(temp_0==KStream.theEmptyStream){
				throw new Exception("Map out the language");
			}
			// Lookups below see the bound argument plus everything visible in the environment
			// captured at construction.
			env=this.env.adjoin( (Frame)temp_0.getHead());
			Flowable L___w = env.lookupVariable(LanguageSymbols.z1969);
			Flowable L___e = env.lookupVariable(LanguageSymbols.m970);
			Compound L___r;
			// Lazy cache: the first call builds the list and stores it in the shared static field,
			// and later calls reuse that same instance.
			if(ControlPropertyMaps3.ConversionRuleEighteen!=null) L___r=ControlPropertyMaps3.ConversionRuleEighteen; else{
				L___r=new Compound(ControlPropertyMaps3.ActiveXToIntrinsicKey,new Compound(ControlPropertyMaps3.MaskedTextBoxTypeKey,Compound.nil));
				ControlPropertyMaps3.ConversionRuleEighteen=L___r;
			}
			Flowable L___t = L___e.apply(L___r,null,globals);
			Flowable L___y = env.lookupVariable(LanguageSymbols.m970);
			Sexp L___u = ControlPropertyMaps3.InheritanceKey;
			Flowable L___i = env.lookupVariable(LanguageSymbols.m972);
			Compound L___o;
			if(ControlPropertyMaps3.ConversionRuleSeventeen!=null) L___o=ControlPropertyMaps3.ConversionRuleSeventeen; else{
				L___o=new Compound(ControlPropertyMaps3.VbControlExtenderIntrinsicKey,Compound.nil);
				ControlPropertyMaps3.ConversionRuleSeventeen=L___o;
			}
			// crossCons prepends onto the list it is given, so this yields (InheritanceKey r),
			// where r is m972 applied to (VbControlExtenderIntrinsicKey).
			Flowable L___p = ((Sexp)L___u).crossCons(((Flowable)L___i.apply(L___o,null,globals)).crossCons(Compound.nil));
			Flowable L___a = L___y.apply((Flowable)L___p,null,globals);
			Flowable L___s = env.lookupVariable(LanguageSymbols.m970);
			Sexp L___d = ControlPropertyMaps3.TypeMapsKey;
			Flowable L___f = env.lookupVariable(LanguageSymbols.m974);
			Compound L___g;
			if(ControlPropertyMaps3.ConversionRuleSixteen!=null) L___g=ControlPropertyMaps3.ConversionRuleSixteen; else{
				L___g=new Compound(ControlPropertyMaps3.MaskedTextBoxTypeKey,Compound.nil);
				ControlPropertyMaps3.ConversionRuleSixteen=L___g;
			}
			Flowable L___h = ((Sexp)L___d).crossCons(((Flowable)L___f.apply(L___g,null,globals)).crossCons(Compound.nil));
			Flowable L___j = L___s.apply((Flowable)L___h,null,globals);
			// The nested crossCons calls give the three-element list (L___t L___a L___j) in that
			// order, and the m970 calls behind them ran in that order too.
			Flowable L___k = L___t.crossCons(((Flowable)L___a.crossCons(((Flowable)L___j.crossCons(Compound.nil))))) ;
			return L___w.apply( (Flowable)L___k,null,globals);
		}
		/// <summary>
		/// Only a one-element list binds: () fails the nil test and (x y) fails the cdr test, both
		/// giving the empty stream, while (x) gives a frame binding m942 to x.
		/// </summary>
		public Flowable BindMaskedTextBoxArgument(Compound exp,Environment env,Globals globals){
			Frame L___z= PairFrame.nil;
			if( (((exp==Compound.nil) ||  (!(exp.cdr==Compound.nil)))) ){
			}
			else{
				L___z=L___z.addBinding( new Binding(LanguageSymbols.m942, (Flowable)exp.car)) ;
				return L___z;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure that applies z1965 to the cached list (DataTypeKey), feeds that result to m980, and
	/// calls what m980 returns with the bound argument.
	/// </summary>
	[Serializable]
	public class CSTextLib_sidbEdit___DataType:ClosureAtom{
		public CSTextLib_sidbEdit___DataType(Environment env):base(env){}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment env = null; 
			Flowable temp_0=BindDataTypeArgument(args,env, globals);
			if(temp_0==KStream.theEmptyStream){
				throw new Exception("Map out the language");
			}
			env=this.env.adjoin( (Frame)temp_0.getHead());
			Flowable L___c = env.lookupVariable(LanguageSymbols.m980);
			Flowable L___k = env.lookupVariable(LanguageSymbols.z1965);
			Compound L___i;
			if(ControlPropertyMaps3.ConversionRuleFifteen!=null) L___i=ControlPropertyMaps3.ConversionRuleFifteen; else{
				L___i=new Compound(ControlPropertyMaps3.DataTypeKey,Compound.nil);
				ControlPropertyMaps3.ConversionRuleFifteen=L___i;
			}
			Flowable L___d = L___k.apply(L___i,null,globals);
			Flowable L___v = env.lookupVariable(LanguageSymbols.z1979);
			// Two-stage call: m980 applied to L___d crossAppend-ed with the empty list must return
			// something callable, which then receives the one-element list holding the argument.
			return L___c.apply( ((Flowable)L___d.crossAppend(Compound.nil)),null,globals).apply( ((Flowable)L___v.crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// The argument is bound to z1979, the name apply reads back after adjoining the frame.
		/// </summary>
		public Flowable BindDataTypeArgument(Compound exp,Environment env,Globals globals){
			Frame L___z= PairFrame.nil;
			if( (((exp==Compound.nil) ||  (!(exp.cdr==Compound.nil)))) ){
			}
			else{
				L___z=L___z.addBinding( new Binding(LanguageSymbols.z1979, (Flowable)exp.car)) ;
				return L___z;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same shape as the __DataType closure, differing only in its key list (VisibleButtonsKey),
	/// cached in ConversionRuleFourteen.
	/// </summary>
	[Serializable]
	public class CSTextLib_sidbEdit___VisibleButtons:ClosureAtom{
		public CSTextLib_sidbEdit___VisibleButtons(Environment env):base(env){}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment env = null; 
			Flowable temp_0=BindVisibleButtonsArgument(args,env, globals);
			if(temp_0==KStream.theEmptyStream){
				throw new Exception("Map out the language");
			}
			env=this.env.adjoin( (Frame)temp_0.getHead());
			Flowable L___c = env.lookupVariable(LanguageSymbols.m980);
			Flowable L___k = env.lookupVariable(LanguageSymbols.z1965);
			Compound L___i;
			if(ControlPropertyMaps3.ConversionRuleFourteen!=null) L___i=ControlPropertyMaps3.ConversionRuleFourteen; else{
				L___i=new Compound(ControlPropertyMaps3.VisibleButtonsKey,Compound.nil);
				ControlPropertyMaps3.ConversionRuleFourteen=L___i;
			}
			Flowable L___d = L___k.apply(L___i,null,globals);
			Flowable L___v = env.lookupVariable(LanguageSymbols.z1979);
			return L___c.apply( ((Flowable)L___d.crossAppend(Compound.nil)),null,globals).apply( ((Flowable)L___v.crossCons(Compound.nil)),null,globals);
		}
		public Flowable BindVisibleButtonsArgument(Compound exp,Environment env,Globals globals){
			Frame L___z= PairFrame.nil;
			if( (((exp==Compound.nil) ||  (!(exp.cdr==Compound.nil)))) ){
			}
			else{
				L___z=L___z.addBinding( new Binding(LanguageSymbols.z1979, (Flowable)exp.car)) ;
				return L___z;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same two-stage shape as the __DataType closure, but its key list is rebuilt on every call
	/// because it holds a value computed at call time.
	/// </summary>
	[Serializable]
	public class CSTextLib_sidbEdit__Text:ClosureAtom{
		public CSTextLib_sidbEdit__Text(Environment env):base(env){}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment env = null; 
			Flowable temp_0=BindTextArgument(args,env, globals);
			if(temp_0==KStream.theEmptyStream){
				throw new Exception("Map out the language");
			}
			env=this.env.adjoin( (Frame)temp_0.getHead());
			Flowable L___n = env.lookupVariable(LanguageSymbols.z1989);
			Flowable L___e = env.lookupVariable(LanguageSymbols.z1965);
			// m990 is called with no arguments on each call, and its result becomes the second
			// element of (TextKey result), the list passed to z1965.
			Flowable L___v = ((Sexp)ControlPropertyMaps3.TextKey).crossCons(((Flowable)env.lookupVariable(LanguageSymbols.m990).apply(Compound.nil,null,globals)).crossCons(Compound.nil));
			Flowable L___d = L___e.apply( (Flowable)L___v,null,globals);
			Flowable L___t = env.lookupVariable(LanguageSymbols.z1979);
			return L___n.apply( ((Flowable)L___d.crossAppend(Compound.nil)),null,globals).apply( ((Flowable)L___t.crossCons(Compound.nil)),null,globals);
		}
		public Flowable BindTextArgument(Compound exp,Environment env,Globals globals){
			Frame L___z= PairFrame.nil;
			if( (((exp==Compound.nil) ||  (!(exp.cdr==Compound.nil)))) ){
			}
			else{
				L___z=L___z.addBinding( new Binding(LanguageSymbols.z1979, (Flowable)exp.car)) ;
				return L___z;
			}
			return KStream.theEmptyStream;
		}
	}
}
