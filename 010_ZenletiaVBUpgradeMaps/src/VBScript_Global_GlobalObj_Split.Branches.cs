/*
 * Builds, for one integer label at a time, the value of a single branch of a rule as a Flowable.
 * Most labels assemble a call to the function bound to symMapping. Its arguments are themselves
 * calls to functions looked up by symbol in env, so each binding is read when the branch runs.
 * Labels 184 and 177 instead flatmap the value of symCondition into an ifinternalfunction that
 * carries two other labels of this same method, with this instance, env and globals. Quoted
 * constants are cached on VBScriptMaps.Constants and shared by several labels.
 */
namespace Zenletia.VBUpgrade.Maps 
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;


    [System.Serializable()]
    public partial class VBScript_Global_GlobalObj_Split : ClosureAtom{
        
        /// <summary>
        /// Labels 176 and 171 are passed on to evaluateLabel176 and evaluateLabel171. Any label not
        /// listed leaves output at null, and null is what gets returned.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable output = null;
            switch (label) {
                case 183: 
                    // Builds mapping(equals(member(source(), sourceKind), quote(kind)),
                    // combine(concat(prefix(), suffix()), wrap(argument)), member(target(),
                    // targetName)). Each argument list is a crossCons chain ending in
                    // Compound.nil. Source, prefix, suffix and target are called with an empty
                    // list, but sourceKind, targetName and argument are passed as looked-up values
                    // without being called. The one-element quotedKind list is created on first
                    // use and then reused here and by labels 179 and 178.
                    output = env.lookupVariable(VBScriptMaps.Symbols.symMapping).apply(env.lookupVariable(VBScriptMaps.Symbols.symEquals).apply(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symSource).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSourceKind).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symQuote).apply((VBScriptMaps.Constants.quotedKind ?? (VBScriptMaps.Constants.quotedKind = new Compound(VBScriptMaps.Constants.kindDatum, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symCombine).apply(env.lookupVariable(VBScriptMaps.Symbols.symConcat).apply(env.lookupVariable(VBScriptMaps.Symbols.symPrefix).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSuffix).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symWrap).apply(env.lookupVariable(VBScriptMaps.Symbols.symArgument).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symTarget).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symTargetName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                    break;
                
                case 184: 
                    // The condition's value is flatmapped, and labels 180 and 179 are handed to
                    // ifinternalfunction as its two outcomes.
                    output = env.lookupVariable(VBScriptMaps.Symbols.symCondition).flatmap(new ifinternalfunction(180, 179, this, env, globals));
                    break;
                
                case 181: 
                    // Fixed truth value, also produced by label 173.
                    output = Globals.TRUE;
                    break;
                
                case 182: 
                    // Fixed false value, as with labels 175 and 174.
                    output = Globals.FALSE;
                    break;
                
                case 179: 
                    // Passes four arguments to mapping: quote(kind), member(source(), sourceKind),
                    // member(source(), sourceArguments) and member(target(), targetName). Label
                    // 180 has the same shape, but it quotes the pattern datum instead and adds a
                    // fifth element.
                    output = env.lookupVariable(VBScriptMaps.Symbols.symMapping).apply(env.lookupVariable(VBScriptMaps.Symbols.symQuote).apply((VBScriptMaps.Constants.quotedKind ?? (VBScriptMaps.Constants.quotedKind = new Compound(VBScriptMaps.Constants.kindDatum, Compound.nil))), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symSource).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSourceKind).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symSource).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSourceArguments).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symTarget).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symTargetName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
                    break;
                
                case 180: 
                    // Extends the label 179 shape with quote(pattern) in first place and
                    // member(lookup(quote(key)), value) as a fifth argument. quotedPattern and
                    // quotedKey are built once on first use, and label 172 reuses both.
                    output = env.lookupVariable(VBScriptMaps.Symbols.symMapping).apply(env.lookupVariable(VBScriptMaps.Symbols.symQuote).apply((VBScriptMaps.Constants.quotedPattern ?? (VBScriptMaps.Constants.quotedPattern = new Compound(VBScriptMaps.Constants.patternDatum, Compound.nil))), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symSource).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSourceKind).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symSource).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSourceArguments).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symTarget).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symTargetName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symLookup).apply((VBScriptMaps.Constants.quotedKey ?? (VBScriptMaps.Constants.quotedKey = new Compound(VBScriptMaps.Constants.keyDatum, Compound.nil))), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
                    break;
                
                case 177: 
                    // Same pattern as label 184, but the condition selects between labels 172 and
                    // 171.
                    output = env.lookupVariable(VBScriptMaps.Symbols.symCondition).flatmap(new ifinternalfunction(172, 171, this, env, globals));
                    break;
                
                case 178: 
                    // Passes only two arguments to mapping. The first tests whether
                    // member(source(), sourceKind) equals quote(kind). The second is
                    // member(source(), sourceArguments). There is no target member here, unlike
                    // labels 183, 179 and 180.
                    output = env.lookupVariable(VBScriptMaps.Symbols.symMapping).apply(env.lookupVariable(VBScriptMaps.Symbols.symEquals).apply(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symSource).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSourceKind).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symQuote).apply((VBScriptMaps.Constants.quotedKind ?? (VBScriptMaps.Constants.quotedKind = new Compound(VBScriptMaps.Constants.kindDatum, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symSource).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSourceArguments).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                    break;
                
                case 175: 
                    output = Globals.FALSE;
                    break;
                
                case 176: 
                    // The result comes directly from the helper, with no wrapping.
                    output = evaluateLabel176(env, globals);
                    break;
                
                case 173: 
                    output = Globals.TRUE;
                    break;
                
                case 174: 
                    output = Globals.FALSE;
                    break;
                
                case 171: 
                    // The result is returned as the helper gives it, like label 176.
                    output = evaluateLabel171(env, globals);
                    break;
                
                case 172: 
                    // Differs from label 180 in two ways. The member(target(), targetName) element
                    // is dropped. In its place, Constants.integerArgument is inserted as the
                    // fourth element, ahead of member(lookup(quote(key)), value). That constant is
                    // used directly and is not looked up in env.
                    output = env.lookupVariable(VBScriptMaps.Symbols.symMapping).apply(env.lookupVariable(VBScriptMaps.Symbols.symQuote).apply((VBScriptMaps.Constants.quotedPattern ?? (VBScriptMaps.Constants.quotedPattern = new Compound(VBScriptMaps.Constants.patternDatum, Compound.nil))), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symSource).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSourceKind).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symSource).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symSourceArguments).crossCons(Compound.nil)), null, globals).crossCons(VBScriptMaps.Constants.integerArgument.crossCons(env.lookupVariable(VBScriptMaps.Symbols.symMember).apply(env.lookupVariable(VBScriptMaps.Symbols.symLookup).apply((VBScriptMaps.Constants.quotedKey ?? (VBScriptMaps.Constants.quotedKey = new Compound(VBScriptMaps.Constants.keyDatum, Compound.nil))), null, globals).crossCons(env.lookupVariable(VBScriptMaps.Symbols.symValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
                    break;
                
            }
            // Null here means the label matched no case.
            return output;
        }
    }
}
