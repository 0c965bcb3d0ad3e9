/*
 * Evaluates one of several numbered expression bodies for a Kablok closure atom and returns the
 * resulting Flowable, choosing the body by an integer label. Each case looks up symbols in the
 * given environment and builds argument lists with crossCons, each ending in Compound.nil. It then
 * calls apply with a null second argument and the shared globals. All cases work on the same
 * environment, so the three setVariable cases change the UnderlineValue, ItalicValue and
 * StrikeoutValue bindings that case 148 reads. Several cases share one-element forms that are
 * built lazily and held in CachedForms fields.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.ControlUpgrade;

namespace Zenletia.VBUpgrade.Maps
{
	public partial class SSDataWidgets_B_ISSStyleSet_Font : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Labels 137 through 148 each run one case. Any other label matches no case, so the method
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null unless a case assigns it, so callers can get null back for an unknown
			// label.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label)
			{
				// Case 137 below evaluates the identical expression, so both labels give the same
				// kind of result.
				case 147: 
					
					// Looks up StandardFieldOptions and applies it to the one-element form z14551.
					// That form is built on first use and reused by every later evaluation. The
					// function returned by that call is then applied to a one-element list holding
					// Expression.
					res = env.lookupVariable(WellKnownSymbols.StandardFieldOptions).apply(((CachedForms.z14551 != null)?CachedForms.z14551:(CachedForms.z14551 = new Compound(CachedForms.m4550, Compound.nil))), null, globals).apply(env.lookupVariable(WellKnownSymbols.Expression).crossCons(Compound.nil), null, globals);
					
					break;
				case 148: 
					
					// Applies SeqKeyword to a list of five AssignKeyword calls, kept in this
					// order. Every target is a DotKeyword chain: ToRes of This is dotted with Id
					// of ValueAppearanceSet. That result is dotted with a second chain pairing Id
					// of z14551 with Id of a per-assignment form (z14649, z14651, z14657, z14659,
					// z14661). The values assigned are NameSymbol, then z14653's result
					// flat-mapped through ifinternalfunction with labels 146 and 145, then
					// UnderlineValue, ItalicValue and StrikeoutValue.
					res = env.lookupVariable(WellKnownSymbols.SeqKeyword).apply(env.lookupVariable(WellKnownSymbols.AssignKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceSet).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14551 != null)?CachedForms.z14551:(CachedForms.z14551 = new Compound(CachedForms.m4550, Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14649 != null)?CachedForms.z14649:(CachedForms.z14649 = new Compound(CachedForms.z11401, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.AssignKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceSet).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14551 != null)?CachedForms.z14551:(CachedForms.z14551 = new Compound(CachedForms.m4550, Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14651 != null)?CachedForms.z14651:(CachedForms.z14651 = new Compound(CachedForms.m4650, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(z14653(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(146,145,this,env,globals)).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.AssignKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceSet).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14551 != null)?CachedForms.z14551:(CachedForms.z14551 = new Compound(CachedForms.m4550, Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14657 != null)?CachedForms.z14657:(CachedForms.z14657 = new Compound(CachedForms.m4656, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.UnderlineValue).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.AssignKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceSet).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14551 != null)?CachedForms.z14551:(CachedForms.z14551 = new Compound(CachedForms.m4550, Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14659 != null)?CachedForms.z14659:(CachedForms.z14659 = new Compound(CachedForms.m4658, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ItalicValue).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.AssignKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceSet).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14551 != null)?CachedForms.z14551:(CachedForms.z14551 = new Compound(CachedForms.m4550, Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14661 != null)?CachedForms.z14661:(CachedForms.z14661 = new Compound(CachedForms.m4660, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.StrikeoutValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
					
					break;
				case 145: 
					
					// Label 145 is the second label given to ifinternalfunction in case 148. It
					// passes the current Size binding through ToRes as a one-element argument
					// list.
					res = env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Size).crossCons(Compound.nil), null, globals);
					
					break;
				case 146: 
					
					// Label 146 is the first label given to ifinternalfunction in case 148. It
					// returns the Size binding as it stands, with no ToRes conversion.
					res = env.lookupVariable(WellKnownSymbols.Size);
					
					break;
				case 143: 
					
					// Labels 139, 141 and 143 each return Globals.TRUE with no lookups or side
					// effects on the environment.
					res = Globals.TRUE;
					
					break;
				case 144: 
					
					// Binds StrikeoutValue to Id applied to the cached form m4638. Cases 140 and
					// 142 do the same for UnderlineValue and ItalicValue. All three read m4638
					// through the same null check, so after the first of them runs, they all pass
					// the same list object.
					res = env.setVariable(WellKnownSymbols.StrikeoutValue, env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.m4638 != null)?CachedForms.m4638:(CachedForms.m4638 = new Compound(CachedForms.z1867, Compound.nil))), null, globals));
					
					break;
				case 141: 
					
					res = Globals.TRUE;
					
					break;
				case 142: 
					
					// The value stored here is read back by the ItalicValue assignment inside case
					// 148.
					res = env.setVariable(WellKnownSymbols.ItalicValue, env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.m4638 != null)?CachedForms.m4638:(CachedForms.m4638 = new Compound(CachedForms.z1867, Compound.nil))), null, globals));
					
					break;
				case 139: 
					
					res = Globals.TRUE;
					
					break;
				case 140: 
					
					// The value stored here is read back by the UnderlineValue assignment inside
					// case 148.
					res = env.setVariable(WellKnownSymbols.UnderlineValue, env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.m4638 != null)?CachedForms.m4638:(CachedForms.m4638 = new Compound(CachedForms.z1867, Compound.nil))), null, globals));
					
					break;
				case 137: 
					
					res = env.lookupVariable(WellKnownSymbols.StandardFieldOptions).apply(((CachedForms.z14551 != null)?CachedForms.z14551:(CachedForms.z14551 = new Compound(CachedForms.m4550, Compound.nil))), null, globals).apply(env.lookupVariable(WellKnownSymbols.Expression).crossCons(Compound.nil), null, globals);
					
					break;
				case 138: 
					
					// Builds a read path rather than an assignment. ToRes of This is dotted with
					// Id of ValueAppearanceGet, then dotted with Id of z14551 alone. Unlike the
					// targets in case 148, it has no second-level form.
					res = env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceGet).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(((CachedForms.z14551 != null)?CachedForms.z14551:(CachedForms.z14551 = new Compound(CachedForms.m4550, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
					
					break;
			};
			 // Holds the value from the matched case, or null when the label matched none.
			 return res; 
		}
	}
}
