/*
 * Builds a list of fifty evaluated entries, followed by whatever ComposeFlow returns, using two
 * procedures looked up by symbol in the given environment. For each entry, the procedure bound to
 * WellKnownSymbols.z1220623 is applied to a two-element argument list: an UpgradeMarker value and
 * a second value. In the first forty-five entries that second value is a freshly built closure
 * object tied to env and globals. In the last five it is the result of applying the procedure
 * bound to WellKnownSymbols.z1220625 to a cached one-element list. All fifty calls run before
 * ComposeFlow, and the results are chained in declaration order, so the first call's result heads
 * the list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures14
{
	public partial class BootstrapFile : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Produces the program list for env and globals. Each entry's arguments are built as
		/// x.crossCons(y.crossCons(Compound.nil)), the two-element list (x y), and apply always
		/// receives null as its second argument and globals as its third. The lookup of z1220623 is
		/// repeated on every line rather than hoisted, so each call resolves the symbol in env at
		/// the moment it runs. Nothing is caught here: an exception from any lookup or apply
		/// propagates out, and the later entries and ComposeFlow are never reached.
		/// </summary>
		public Flowable BuildProgram(Environment env, Globals globals)
		{
			// First group: OperandBinderAtom with indices 0 to 3, each paired with its own marker.
			// Every closure in this method is given the same env and globals, so all of them
			// capture the environment BuildProgram was called with, not a child scope.
			Flowable a = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelCtrlR.crossCons(new OperandBinderAtom(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable b = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelCtrlS.crossCons(new OperandBinderAtom(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable c = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelCtrlT.crossCons(new OperandBinderAtom(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable d = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelCtrlU.crossCons(new OperandBinderAtom(3, env, globals).crossCons(Compound.nil)), null, globals);
			// Second group, built the same way with BindFirstArgClosureAlt. The index sequence 0,
			// 1, 2, 3 restarts for every closure kind, so an index alone does not identify an
			// entry; only the kind and index together do, and each such pair is matched to exactly
			// one marker.
			Flowable e = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelCtrlV.crossCons(new BindFirstArgClosureAlt(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable f = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelCtrlW.crossCons(new BindFirstArgClosureAlt(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable g = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelCtrlX.crossCons(new BindFirstArgClosureAlt(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable h = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelCtrlY.crossCons(new BindFirstArgClosureAlt(3, env, globals).crossCons(Compound.nil)), null, globals);
			// The groups continue in a fixed order: BindFirstArgClosure, SecondArgumentClosure,
			// FirstArgumentClosure, StreamClosureAltAtom, StreamClosureAtom, CdrClosureAtom,
			// CarClosureAtom, ListBindingCopyClosure, and ListBindingClosure. Moving a line
			// changes where its result lands in the returned list, because the return statement
			// conses the locals strictly from a to ax.
			Flowable i = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelCtrlZ.crossCons(new BindFirstArgClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable j = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelDel.crossCons(new BindFirstArgClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable k = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF1.crossCons(new BindFirstArgClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable l = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF11.crossCons(new BindFirstArgClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable m = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF12.crossCons(new SecondArgumentClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable n = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF2.crossCons(new SecondArgumentClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable o = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF3.crossCons(new SecondArgumentClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable p = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF4.crossCons(new SecondArgumentClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable q = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF5.crossCons(new FirstArgumentClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable r = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF6.crossCons(new FirstArgumentClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable s = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF7.crossCons(new FirstArgumentClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable t = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF8.crossCons(new FirstArgumentClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			// Stream closures start here. The Alt variant takes the four markers from F9 through
			// ShiftCtrlF11, and StreamClosureAtom takes the next four; the marker order follows
			// the sequence of lines, not any ordering of the closure kinds.
			Flowable u = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelF9.crossCons(new StreamClosureAltAtom(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable v = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShfitF2.crossCons(new StreamClosureAltAtom(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable w = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF1.crossCons(new StreamClosureAltAtom(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable x = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF11.crossCons(new StreamClosureAltAtom(3, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable y = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF12.crossCons(new StreamClosureAtom(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable z = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF2.crossCons(new StreamClosureAtom(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable aa = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF3.crossCons(new StreamClosureAtom(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable ab = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF4.crossCons(new StreamClosureAtom(3, env, globals).crossCons(Compound.nil)), null, globals);
			// CdrClosureAtom and, from ag on, CarClosureAtom fill entries ac to aj, again four
			// indices each, with the same single-argument-list shape as every line above.
			Flowable ac = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF5.crossCons(new CdrClosureAtom(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable ad = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF6.crossCons(new CdrClosureAtom(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable ae = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF7.crossCons(new CdrClosureAtom(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable af = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF8.crossCons(new CdrClosureAtom(3, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable ag = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftCtrlF9.crossCons(new CarClosureAtom(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable ah = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftDel.crossCons(new CarClosureAtom(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable ai = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF1.crossCons(new CarClosureAtom(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable aj = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF11.crossCons(new CarClosureAtom(3, env, globals).crossCons(Compound.nil)), null, globals);
			// The two list-binding kinds close the indexed groups. The copy variant comes first,
			// in entries ak to an, and the plain variant follows in entries ao to ar.
			Flowable ak = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF12.crossCons(new ListBindingCopyClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable al = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF3.crossCons(new ListBindingCopyClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable am = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF4.crossCons(new ListBindingCopyClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable an = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF5.crossCons(new ListBindingCopyClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable ao = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF6.crossCons(new ListBindingClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable ap = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF7.crossCons(new ListBindingClosure(1, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable aq = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF8.crossCons(new ListBindingClosure(2, env, globals).crossCons(Compound.nil)), null, globals);
			Flowable ar = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftF9.crossCons(new ListBindingClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
			// ScopedClosure appears only once, with index 0. This makes 45 closure entries in
			// total: eleven kinds times four indices, plus this one.
			Flowable @as = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuAccelShiftIns.crossCons(new ScopedClosure(0, env, globals).crossCons(Compound.nil)), null, globals);
			// The last five entries differ: their second argument is not a closure but the value
			// returned by applying z1220625 to a one-element list holding a PopupMenu value. That
			// list is allocated only when PendingCompound167 is still null and is then stored on
			// UpgradeMarker, so every later BuildProgram call passes the very same Compound
			// instance instead of building a new one.
			Flowable at = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuControlPopupMenuCenterAlign.crossCons(env.lookupVariable(WellKnownSymbols.z1220625).apply((UpgradeMarker.PendingCompound167 != null) ? UpgradeMarker.PendingCompound167 : (UpgradeMarker.PendingCompound167 = new Compound(UpgradeMarker.PopupMenuCenterAlign, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			// Same caching pattern with its own field. The five entries use PendingCompound167
			// down to PendingCompound163, each holding a different PopupMenu value, so the caches
			// never share or overwrite one another.
			Flowable au = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuControlPopupMenuLeftAlign.crossCons(env.lookupVariable(WellKnownSymbols.z1220625).apply((UpgradeMarker.PendingCompound166 != null) ? UpgradeMarker.PendingCompound166 : (UpgradeMarker.PendingCompound166 = new Compound(UpgradeMarker.PopupMenuLeftAlign, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable av = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuControlPopupMenuLeftButton.crossCons(env.lookupVariable(WellKnownSymbols.z1220625).apply((UpgradeMarker.PendingCompound165 != null) ? UpgradeMarker.PendingCompound165 : (UpgradeMarker.PendingCompound165 = new Compound(UpgradeMarker.PopupMenuLeftButton, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable aw = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuControlPopupMenuRightAlign.crossCons(env.lookupVariable(WellKnownSymbols.z1220625).apply((UpgradeMarker.PendingCompound164 != null) ? UpgradeMarker.PendingCompound164 : (UpgradeMarker.PendingCompound164 = new Compound(UpgradeMarker.PopupMenuRightAlign, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			// Final applied entry, ax; its result is the last element placed before the
			// ComposeFlow tail in the returned chain.
			Flowable ax = env.lookupVariable(WellKnownSymbols.z1220623).apply(UpgradeMarker.VbrunMenuControlPopupMenuRightButton.crossCons(env.lookupVariable(WellKnownSymbols.z1220625).apply((UpgradeMarker.PendingCompound163 != null) ? UpgradeMarker.PendingCompound163 : (UpgradeMarker.PendingCompound163 = new Compound(UpgradeMarker.PopupMenuRightButton, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			// The nested crossCons calls build a right-leaning chain with a at the head, then b,
			// and so on through ax, ending in ComposeFlow(env, globals) rather than Compound.nil.
			// With only three entries it would read a.crossCons(b.crossCons(ComposeFlow(env,
			// globals))), giving a, then b, then the rest. ComposeFlow runs after all fifty apply
			// calls have finished, because every local is computed before this expression starts.
			return a.crossCons(b.crossCons(c.crossCons(d.crossCons(e.crossCons(f.crossCons(g.crossCons(h.crossCons(i.crossCons(j.crossCons(k.crossCons(l.crossCons(m.crossCons(n.crossCons(o.crossCons(p.crossCons(q.crossCons(r.crossCons(s.crossCons(t.crossCons(u.crossCons(v.crossCons(w.crossCons(x.crossCons(y.crossCons(z.crossCons(aa.crossCons(ab.crossCons(ac.crossCons(ad.crossCons(ae.crossCons(af.crossCons(ag.crossCons(ah.crossCons(ai.crossCons(aj.crossCons(ak.crossCons(al.crossCons(am.crossCons(an.crossCons(ao.crossCons(ap.crossCons(aq.crossCons(ar.crossCons(@as.crossCons(at.crossCons(au.crossCons(av.crossCons(aw.crossCons(ax.crossCons(ComposeFlow(env, globals)))))))))))))))))))))))))))))))))))))))))))))))))));
		}
	}
}
