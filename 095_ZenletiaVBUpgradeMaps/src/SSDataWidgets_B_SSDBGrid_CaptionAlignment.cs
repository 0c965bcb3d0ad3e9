/*
 * Adapts a single-argument call for the grid's caption alignment into another expression, using
 * functions found in the closure's environment. apply binds the one argument to ESymbol. It then
 * asks StandardFieldOptions for a handler, passing the SegmentSymbol result for the
 * caption-alignment name, and applies that handler to a one-element list holding the argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Maps {
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_CaptionAlignment :ClosureAtom {
		public SSDataWidgets_B_SSDBGrid_CaptionAlignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		public override  Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable aux308 = BuildArgumentFrame(args,env,globals);
			// BuildArgumentFrame returns the empty stream unless exactly one argument was given,
			// so zero or two or more arguments throw here.
			if (aux308 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			// The new frame extends the closure's captured environment, so ESymbol and the catalog
			// functions are resolved from there.
			env = this.env.adjoin((Frame)aux308.getHead());
			// UpgradeMappings.CaptionAlignmentArgs is built once and cached, so later calls reuse
			// the same compound.
			return env.lookupVariable(SymbolCatalog.StandardFieldOptions).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.CaptionAlignmentArgs ?? (UpgradeMappings.CaptionAlignmentArgs = new Compound(UpgradeMappings.CaptionAlignmentName,Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil) ,null, globals);
		}
		
		public Flowable BuildArgumentFrame (Compound exp, Environment env, Globals globals ) {
			Frame cframe =  PairFrame.nil;
			// Exactly one argument is required: a non-nil list whose cdr is nil.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil) {
				cframe =  cframe.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		
	}
}
