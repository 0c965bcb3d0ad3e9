/*
 * Builds the property map for a calendar year control as a Kablok closure. apply checks through
 * BuildArgumentFrame that exactly one argument was passed and adds its binding to the closure's
 * captured environment. It then calls the combine-maps function on a list of four map entries,
 * building each entry's Compound once and keeping it in static fields of CalendarPropertyMap.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using StackCell = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Zenletia.VBUpgrade.Maps.CalendarControlMaps2;

namespace Zenletia.VBUpgrade.Maps{

    [Serializable]
        public class SSCalendarWidgets_A_SSYear : ClosureAtom{
      public SSCalendarWidgets_A_SSYear(Environment env) : base(env) {
      }
      
      public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      	Environment env = null;
      	Flowable argumentFrame = BuildArgumentFrame(args,env,globals);
      	// BuildArgumentFrame returns the empty-stream sentinel for () or (a b), so any argument
      	// count other than one throws here.
      	if (argumentFrame == KStream.theEmptyStream){
      		throw new Exception("Map out the language");
      	}
      	env = base.env.adjoin((Frame)argumentFrame.getHead());

      	{
      		// Each crossCons puts one entry in front of the rest, so combine-maps receives
      		// ACTIVEXTOINTRINSIC, INHERITANCE, TYPEMAPS, DEFAULTPROPERTIES, ending in nil. Each ??
      		// builds its Compound only while the static field is null.
      		return 
      		env.lookupVariable(SexpressionSymbols.CombineMapsSymbol).apply((
      		env.lookupVariable(SexpressionSymbols.MapEntrySymbol).apply(
      		CalendarPropertyMap.ActiveXToIntrinsicMapping ?? (CalendarPropertyMap.ActiveXToIntrinsicMapping = new Compound(CalendarPropertyMap.ActiveXToIntrinsicKey,new Compound(CalendarPropertyMap.MonthCalendarTypeName,Compound.nil))), 
      		null, globals)).crossCons((
      		env.lookupVariable(SexpressionSymbols.MapEntrySymbol).apply(((CalendarPropertyMap.InheritanceKey).crossCons(env.lookupVariable(SexpressionSymbols.ExtenderSymbol).apply(
      		CalendarPropertyMap.VbControlExtenderMapping ?? (CalendarPropertyMap.VbControlExtenderMapping = new Compound(CalendarPropertyMap.VbControlExtenderIntrinsicKey,Compound.nil)),
      		null, globals).crossCons(Compound.nil))), 
      		null, globals)).crossCons((
      		env.lookupVariable(SexpressionSymbols.MapEntrySymbol).apply(((CalendarPropertyMap.TypeMapsKey).crossCons(env.lookupVariable(SexpressionSymbols.TypeMapSymbol).apply(
      		CalendarPropertyMap.MonthCalendarTypeMapping ?? (CalendarPropertyMap.MonthCalendarTypeMapping = new Compound(CalendarPropertyMap.MonthCalendarTypeName,Compound.nil)), 
      		null, globals).crossCons(Compound.nil))), 
      		null, globals)).crossCons((
      		env.lookupVariable(SexpressionSymbols.MapEntrySymbol).apply(
      		CalendarPropertyMap.DefaultPropertiesMapping ?? (CalendarPropertyMap.DefaultPropertiesMapping = new Compound(CalendarPropertyMap.DefaultPropertiesKey,new Compound(CalendarPropertyMap.DateKey,Compound.nil))), 
      		null, globals)).crossCons(Compound.nil)))), 
      		null, globals);
      	}
      }
      /// <summary>
      /// Accepts only a one-element list. For example, (x) gives a frame that binds the argument
      /// symbol to x, while nil or (x y) give KStream.theEmptyStream, which apply compares by
      /// reference. The env parameter is never read.
      /// </summary>
      public Flowable BuildArgumentFrame( Compound exp, Environment env, Globals globals) {
      	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
      	Frame args = StackCell.nil;
      	if ((((exp != Compound.nil) && (exp.cdr == Compound.nil)))){
      		args = args.addBinding(new Binding(SexpressionSymbols.ArgumentSymbol,exp.car));
      		result = args;
      	}else{
      		result = KStream.theEmptyStream;
      	}
      	return result;
      }
      }
}
