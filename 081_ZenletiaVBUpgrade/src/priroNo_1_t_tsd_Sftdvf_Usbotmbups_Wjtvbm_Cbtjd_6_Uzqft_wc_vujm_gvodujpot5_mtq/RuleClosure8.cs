/*
 * Builds one composite value by calling functions that are looked up by symbol in the evaluator
 * environment, binds it under SymbolCatalog.m49674 and returns that binding. The value of m54364
 * is saved into z154363, held at TRUE while every nested call runs, and written back afterwards,
 * so the called functions see TRUE and the caller gets its old value again. A test on z150097
 * picks one of two branches. The branches differ only in the five cached single-element lists they
 * pass to z154373 and in the number, 5 or 4, given to the new RuleClosure8 closure. Each branch
 * builds five labelled items, one item that groups the same five pairs under z154313, and one more
 * item only when a second test holds, then hands them all to the function bound to z154365.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	public partial class RuleClosure8 : ClosureAtom
	{
		/// <summary>
		/// Every function used here is fetched from env at the moment it is needed, so rebinding
		/// any of these symbols changes what runs on the next call. globals is passed on to every
		/// apply call, and the second apply argument is always null in this method.
		/// </summary>
		public Flowable z154417(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.z154363, env.lookupVariable(SymbolCatalog.m54364))).forceAllSolutions();
			// From here until the restore near the end, every function called below sees m54364 as
			// TRUE.
			env.setVariable(SymbolCatalog.m54364, (Flowable) Globals.TRUE).forceAllSolutions();
			// env and the target symbol are captured now and used only for the final define, after
			// whichever branch runs has produced ha.
			Environment a = env;
			SymbolAtom b = SymbolCatalog.m49674;
			Flowable ha;
			// Calls the m50516 function with a one-element argument list holding the value of
			// z150097. A result head equal to Globals.FALSE selects the else branch; any other
			// head selects this one.
			if(env.lookupVariable(SymbolCatalog.m50516).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// c is the function that finally receives every part built below. d and e are two
				// fixed string keywords that lead its argument list.
				Flowable c = env.lookupVariable(SymbolCatalog.z154365);
				StringAtom d = Keywords.m54302;
				StringAtom e = Keywords.m54312;
				// f is z150441 applied to three arguments in this order: the value of m50574, the
				// keyword z151017 and the value of m54366. The else branch computes the same value
				// at its own start.
				Flowable f = env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m50574).crossCons(((Sexp) Keywords.z151017).crossCons(env.lookupVariable(SymbolCatalog.m54366).crossCons((Flowable) Compound.nil))), null, globals);
				// g is looked up here but applied only in the final call, to the seven items p, y,
				// ah, aq, az, cl and da.
				Flowable g = env.lookupVariable(SymbolCatalog.z149699);
				Flowable h = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom i = Keywords.m53682;
				Flowable j = env.lookupVariable(SymbolCatalog.m54418);
				// z154419 is called with an empty argument list, and it is called again for every
				// item rather than once, so each item gets its own result.
				Flowable k = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable l = env.lookupVariable(SymbolCatalog.m54420);
				// m applies z154421 to a one-element list whose element is z150441 applied to
				// (value of m54366, m53682). The keyword m53682 is the same one used as this
				// item's label i.
				Flowable m = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.m53682).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable n = env.lookupVariable(SymbolCatalog.z154373);
				Compound o;
				// Lazily builds a one-element list holding m54394 and caches it in
				// Keywords.z154395. Later calls, and the repeat in the group item below, reuse
				// that same list object instead of building a new one.
				if(Keywords.z154395 != null)
					o = Keywords.z154395;
				else
				{
					o = new Compound((Sexp) Keywords.m54394, (Compound) Compound.nil);
					Keywords.z154395 = o;
				}
				// Assembles the item from the inside out. n is applied to o; that result follows m
				// in the list given to l; l's result follows k in the list given to j; h then
				// receives (i, j's result). Worked for p: h(m53682, j(k, l(m, n(list of
				// m54394)))).
				Flowable p = h.apply(((Sexp) i).crossCons(j.apply(k.crossCons(l.apply(m.crossCons(n.apply(o, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				// Second labelled item. It has the same shape as p, with label m53688 and the list
				// of m54396 cached in Keywords.z154397.
				Flowable q = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom r = Keywords.m53688;
				Flowable s = env.lookupVariable(SymbolCatalog.m54418);
				Flowable t = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable u = env.lookupVariable(SymbolCatalog.m54420);
				Flowable v = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.m53688).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable w = env.lookupVariable(SymbolCatalog.z154373);
				Compound x;
				if(Keywords.z154397 != null)
					x = Keywords.z154397;
				else
				{
					x = new Compound((Sexp) Keywords.m54396, (Compound) Compound.nil);
					Keywords.z154397 = x;
				}
				// Traced through, y is m50148(m53688, m54418(z154419(),
				// m54420(z154421(z150441(value of m54366, m53688)), z154373(list of m54396)))).
				Flowable y = q.apply(((Sexp) r).crossCons(s.apply(t.crossCons(u.apply(v.crossCons(w.apply(x, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				// Third item uses label z149941 and the list of m54398 cached in Keywords.z154399.
				Flowable z = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom aa = Keywords.z149941;
				Flowable ab = env.lookupVariable(SymbolCatalog.m54418);
				Flowable ac = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable ad = env.lookupVariable(SymbolCatalog.m54420);
				Flowable ae = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z149941).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable af = env.lookupVariable(SymbolCatalog.z154373);
				Compound ag;
				if(Keywords.z154399 != null)
					ag = Keywords.z154399;
				else
				{
					ag = new Compound((Sexp) Keywords.m54398, (Compound) Compound.nil);
					Keywords.z154399 = ag;
				}
				Flowable ah = z.apply(((Sexp) aa).crossCons(ab.apply(ac.crossCons(ad.apply(ae.crossCons(af.apply(ag, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				// Fourth item uses label z153829 and the list of m54400 cached in
				// Keywords.z154401.
				Flowable ai = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom aj = Keywords.z153829;
				Flowable ak = env.lookupVariable(SymbolCatalog.m54418);
				Flowable al = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable am = env.lookupVariable(SymbolCatalog.m54420);
				Flowable an = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z153829).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable ao = env.lookupVariable(SymbolCatalog.z154373);
				Compound ap;
				if(Keywords.z154401 != null)
					ap = Keywords.z154401;
				else
				{
					ap = new Compound((Sexp) Keywords.m54400, (Compound) Compound.nil);
					Keywords.z154401 = ap;
				}
				Flowable aq = ai.apply(((Sexp) aj).crossCons(ak.apply(al.crossCons(am.apply(an.crossCons(ao.apply(ap, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				// Fifth item uses label z153765 and the list of m54402 cached in Keywords.z154403.
				// After it, all five of this branch's lazy caches are filled.
				Flowable ar = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom @as = Keywords.z153765;
				Flowable at = env.lookupVariable(SymbolCatalog.m54418);
				Flowable au = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable av = env.lookupVariable(SymbolCatalog.m54420);
				Flowable aw = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z153765).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable ax = env.lookupVariable(SymbolCatalog.z154373);
				Compound ay;
				if(Keywords.z154403 != null)
					ay = Keywords.z154403;
				else
				{
					ay = new Compound((Sexp) Keywords.m54402, (Compound) Compound.nil);
					Keywords.z154403 = ay;
				}
				// az is the last labelled item. p, y, ah, aq and az become the first five of the
				// seven items passed to g.
				Flowable az = ar.apply(((Sexp) @as).crossCons(at.apply(au.crossCons(av.apply(aw.crossCons(ax.apply(ay, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				// Group item: the same five keyword and list pairs as above are rebuilt without
				// their labels and passed together to m54384. That result is then labelled with
				// z154313 through m50148.
				Flowable ba = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom bb = Keywords.z154313;
				Flowable bc = env.lookupVariable(SymbolCatalog.m54384);
				Flowable bd = env.lookupVariable(SymbolCatalog.m54418);
				Flowable be = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable bf = env.lookupVariable(SymbolCatalog.m54420);
				Flowable bg = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.m53682).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable bh = env.lookupVariable(SymbolCatalog.z154373);
				Compound bi;
				// Within one call this check always finds the cache, because the first item above
				// has already stored the list in Keywords.z154395. The same holds for the four
				// similar checks that follow in this branch.
				if(Keywords.z154395 != null)
					bi = Keywords.z154395;
				else
				{
					bi = new Compound((Sexp) Keywords.m54394, (Compound) Compound.nil);
					Keywords.z154395 = bi;
				}
				// bj is the unlabelled core of p: m54418(z154419(), m54420(...)) without the outer
				// m50148 call. The inner functions are called again, not reused from p.
				Flowable bj = bd.apply(be.crossCons(bf.apply(bg.crossCons(bh.apply(bi, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable bk = env.lookupVariable(SymbolCatalog.m54418);
				Flowable bl = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable bm = env.lookupVariable(SymbolCatalog.m54420);
				Flowable bn = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.m53688).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable bo = env.lookupVariable(SymbolCatalog.z154373);
				Compound bp;
				if(Keywords.z154397 != null)
					bp = Keywords.z154397;
				else
				{
					bp = new Compound((Sexp) Keywords.m54396, (Compound) Compound.nil);
					Keywords.z154397 = bp;
				}
				// bq pairs m53688 with the cached list of m54396, mirroring y without its label.
				Flowable bq = bk.apply(bl.crossCons(bm.apply(bn.crossCons(bo.apply(bp, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable br = env.lookupVariable(SymbolCatalog.m54418);
				Flowable bs = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable bt = env.lookupVariable(SymbolCatalog.m54420);
				Flowable bu = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z149941).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable bv = env.lookupVariable(SymbolCatalog.z154373);
				Compound bw;
				if(Keywords.z154399 != null)
					bw = Keywords.z154399;
				else
				{
					bw = new Compound((Sexp) Keywords.m54398, (Compound) Compound.nil);
					Keywords.z154399 = bw;
				}
				Flowable bx = br.apply(bs.crossCons(bt.apply(bu.crossCons(bv.apply(bw, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable by = env.lookupVariable(SymbolCatalog.m54418);
				Flowable bz = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable ca = env.lookupVariable(SymbolCatalog.m54420);
				Flowable cb = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z153829).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable cc = env.lookupVariable(SymbolCatalog.z154373);
				Compound cd;
				if(Keywords.z154401 != null)
					cd = Keywords.z154401;
				else
				{
					cd = new Compound((Sexp) Keywords.m54400, (Compound) Compound.nil);
					Keywords.z154401 = cd;
				}
				Flowable ce = by.apply(bz.crossCons(ca.apply(cb.crossCons(cc.apply(cd, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable cf = env.lookupVariable(SymbolCatalog.m54418);
				Flowable cg = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable ch = env.lookupVariable(SymbolCatalog.m54420);
				Flowable ci = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z153765).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable cj = env.lookupVariable(SymbolCatalog.z154373);
				Compound ck;
				if(Keywords.z154403 != null)
					ck = Keywords.z154403;
				else
				{
					ck = new Compound((Sexp) Keywords.m54402, (Compound) Compound.nil);
					Keywords.z154403 = ck;
				}
				// The fifth unlabelled core is built inline here. m54384 receives the five cores
				// bj, bq, bx, ce and this inline one as a single five-element list, and m50148
				// labels the result with z154313.
				Flowable cl = ba.apply(((Sexp) bb).crossCons(bc.apply(bj.crossCons(bq.crossCons(bx.crossCons(ce.crossCons(cf.apply(cg.crossCons(ch.apply(ci.crossCons(cj.apply(ck, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))))), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable da;
				// Optional extra item. the_sexecuting is given z149903 and the value of m49904,
				// and its result is applied to the one-element list holding z154389's value. As in
				// the outer test, only a FALSE head skips the item.
				if(MUtils.the_sexecuting(SymbolCatalog.z149903, env.lookupVariable(SymbolCatalog.m49904)).apply(env.lookupVariable(SymbolCatalog.z154389).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					Flowable cm = env.lookupVariable(SymbolCatalog.m50148);
					StringAtom cn = Keywords.z154385;
					Flowable co = env.lookupVariable(SymbolCatalog.m54418);
					Flowable cp = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
					Flowable cq = env.lookupVariable(SymbolCatalog.m54420);
					// Unlike the five items, z154421 here gets the plain value of m54366, not a
					// z150441 pair.
					Flowable cr = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons((Flowable) Compound.nil), null, globals);
					Flowable cs = env.lookupVariable(SymbolCatalog.m54386);
					Flowable ct = env.lookupVariable(SymbolCatalog.m49928);
					Flowable cu = env.lookupVariable(SymbolCatalog.m49966);
					Flowable cv = env.lookupVariable(SymbolCatalog.z149749);
					Compound cw;
					// Two more lazily cached lists are used here: one holding m53960, kept in
					// Keywords.z154387, and one holding z153963, kept in Keywords.m54388. Both are
					// shared with the matching code in the else branch.
					if(Keywords.z154387 != null)
						cw = Keywords.z154387;
					else
					{
						cw = new Compound((Sexp) Keywords.m53960, (Compound) Compound.nil);
						Keywords.z154387 = cw;
					}
					// cx and the result of cy on the second list form the two-element list given
					// to m49966. Its result is wrapped alone by m49928 and then by m54386, and
					// that stands where the z154373 result sits in the five items.
					Flowable cx = cv.apply(cw, null, globals);
					Flowable cy = env.lookupVariable(SymbolCatalog.z149749);
					Compound cz;
					if(Keywords.m54388 != null)
						cz = Keywords.m54388;
					else
					{
						cz = new Compound((Sexp) Keywords.z153963, (Compound) Compound.nil);
						Keywords.m54388 = cz;
					}
					// Traced through, da is m50148(z154385, m54418(z154419(), m54420(z154421(value
					// of m54366), m54386(m49928(m49966(cx, z149749(list of z153963))))))).
					da = cm.apply(((Sexp) cn).crossCons(co.apply(cp.crossCons(cq.apply(cr.crossCons(cs.apply(ct.apply(cu.apply(cx.crossCons(cy.apply(cz, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				}
				else
					da = Globals.TRUE;
				// When the test fails, da is Globals.TRUE, so g always receives exactly seven
				// items. The final call is c(d, e, f, g(p, y, ah, aq, az, cl, da), m54390,
				// closure). The new RuleClosure8 is built with 5 and the current env before c
				// runs, because the arguments are evaluated first.
				ha = c.apply(((Sexp) d).crossCons(((Sexp) e).crossCons(f.crossCons(g.apply(p.crossCons(y.crossCons(ah.crossCons(aq.crossCons(az.crossCons(cl.crossCons(da.crossCons((Flowable) Compound.nil))))))), null, globals).crossCons(((Sexp) Keywords.m54390).crossCons(new RuleClosure8(5, env, globals).crossCons((Flowable) Compound.nil)))))), null, globals);
			}
			else
			{
				// The else branch repeats the same construction step for step. Only the cached
				// lists differ, holding m54374 through m54382 in Keywords.z154375 through z154383,
				// and the closure is built with 4.
				Flowable db = env.lookupVariable(SymbolCatalog.z154365);
				StringAtom dc = Keywords.m54302;
				StringAtom dd = Keywords.m54312;
				// de repeats f exactly: z150441 applied to (value of m50574, z151017, value of
				// m54366).
				Flowable de = env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m50574).crossCons(((Sexp) Keywords.z151017).crossCons(env.lookupVariable(SymbolCatalog.m54366).crossCons((Flowable) Compound.nil))), null, globals);
				Flowable df = env.lookupVariable(SymbolCatalog.z149699);
				Flowable dg = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom dh = Keywords.m53682;
				Flowable di = env.lookupVariable(SymbolCatalog.m54418);
				Flowable dj = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable dk = env.lookupVariable(SymbolCatalog.m54420);
				Flowable dl = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.m53682).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable dm = env.lookupVariable(SymbolCatalog.z154373);
				Compound dn;
				// Lazily builds and caches the list holding m54374. The first branch's caches are
				// not touched here, so each branch fills its own five caches.
				if(Keywords.z154375 != null)
					dn = Keywords.z154375;
				else
				{
					dn = new Compound((Sexp) Keywords.m54374, (Compound) Compound.nil);
					Keywords.z154375 = dn;
				}
				// @do matches p except for the list passed to z154373: m50148(m53682,
				// m54418(z154419(), m54420(z154421(z150441(value of m54366, m53682)), z154373(list
				// of m54374)))).
				Flowable @do = dg.apply(((Sexp) dh).crossCons(di.apply(dj.crossCons(dk.apply(dl.crossCons(dm.apply(dn, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable dp = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom dq = Keywords.m53688;
				Flowable dr = env.lookupVariable(SymbolCatalog.m54418);
				Flowable ds = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable dt = env.lookupVariable(SymbolCatalog.m54420);
				Flowable du = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.m53688).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable dv = env.lookupVariable(SymbolCatalog.z154373);
				Compound dw;
				if(Keywords.z154377 != null)
					dw = Keywords.z154377;
				else
				{
					dw = new Compound((Sexp) Keywords.m54376, (Compound) Compound.nil);
					Keywords.z154377 = dw;
				}
				Flowable dx = dp.apply(((Sexp) dq).crossCons(dr.apply(ds.crossCons(dt.apply(du.crossCons(dv.apply(dw, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable dy = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom dz = Keywords.z149941;
				Flowable ea = env.lookupVariable(SymbolCatalog.m54418);
				Flowable eb = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable ec = env.lookupVariable(SymbolCatalog.m54420);
				Flowable ed = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z149941).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable ee = env.lookupVariable(SymbolCatalog.z154373);
				Compound ef;
				if(Keywords.z154379 != null)
					ef = Keywords.z154379;
				else
				{
					ef = new Compound((Sexp) Keywords.m54378, (Compound) Compound.nil);
					Keywords.z154379 = ef;
				}
				Flowable eg = dy.apply(((Sexp) dz).crossCons(ea.apply(eb.crossCons(ec.apply(ed.crossCons(ee.apply(ef, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable eh = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom ei = Keywords.z153829;
				Flowable ej = env.lookupVariable(SymbolCatalog.m54418);
				Flowable ek = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable el = env.lookupVariable(SymbolCatalog.m54420);
				Flowable em = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z153829).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable en = env.lookupVariable(SymbolCatalog.z154373);
				Compound eo;
				if(Keywords.z154381 != null)
					eo = Keywords.z154381;
				else
				{
					eo = new Compound((Sexp) Keywords.m54380, (Compound) Compound.nil);
					Keywords.z154381 = eo;
				}
				Flowable ep = eh.apply(((Sexp) ei).crossCons(ej.apply(ek.crossCons(el.apply(em.crossCons(en.apply(eo, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable eq = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom er = Keywords.z153765;
				Flowable es = env.lookupVariable(SymbolCatalog.m54418);
				Flowable et = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable eu = env.lookupVariable(SymbolCatalog.m54420);
				Flowable ev = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z153765).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable ew = env.lookupVariable(SymbolCatalog.z154373);
				Compound ex;
				if(Keywords.z154383 != null)
					ex = Keywords.z154383;
				else
				{
					ex = new Compound((Sexp) Keywords.m54382, (Compound) Compound.nil);
					Keywords.z154383 = ex;
				}
				Flowable ey = eq.apply(((Sexp) er).crossCons(es.apply(et.crossCons(eu.apply(ev.crossCons(ew.apply(ex, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				// Group item for this branch. The five unlabelled cores with lists m54374 through
				// m54382 are passed to m54384 and labelled with z154313, mirroring cl.
				Flowable ez = env.lookupVariable(SymbolCatalog.m50148);
				StringAtom fa = Keywords.z154313;
				Flowable fb = env.lookupVariable(SymbolCatalog.m54384);
				Flowable fc = env.lookupVariable(SymbolCatalog.m54418);
				Flowable fd = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable fe = env.lookupVariable(SymbolCatalog.m54420);
				Flowable ff = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.m53682).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable fg = env.lookupVariable(SymbolCatalog.z154373);
				Compound fh;
				// This check always hits the cache within one call, since @do already stored the
				// list in Keywords.z154375 a few steps earlier.
				if(Keywords.z154375 != null)
					fh = Keywords.z154375;
				else
				{
					fh = new Compound((Sexp) Keywords.m54374, (Compound) Compound.nil);
					Keywords.z154375 = fh;
				}
				Flowable fi = fc.apply(fd.crossCons(fe.apply(ff.crossCons(fg.apply(fh, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable fj = env.lookupVariable(SymbolCatalog.m54418);
				Flowable fk = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable fl = env.lookupVariable(SymbolCatalog.m54420);
				Flowable fm = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.m53688).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable fn = env.lookupVariable(SymbolCatalog.z154373);
				Compound fo;
				if(Keywords.z154377 != null)
					fo = Keywords.z154377;
				else
				{
					fo = new Compound((Sexp) Keywords.m54376, (Compound) Compound.nil);
					Keywords.z154377 = fo;
				}
				Flowable fp = fj.apply(fk.crossCons(fl.apply(fm.crossCons(fn.apply(fo, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable fq = env.lookupVariable(SymbolCatalog.m54418);
				Flowable fr = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable fs = env.lookupVariable(SymbolCatalog.m54420);
				Flowable ft = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z149941).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable fu = env.lookupVariable(SymbolCatalog.z154373);
				Compound fv;
				if(Keywords.z154379 != null)
					fv = Keywords.z154379;
				else
				{
					fv = new Compound((Sexp) Keywords.m54378, (Compound) Compound.nil);
					Keywords.z154379 = fv;
				}
				Flowable fw = fq.apply(fr.crossCons(fs.apply(ft.crossCons(fu.apply(fv, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable fx = env.lookupVariable(SymbolCatalog.m54418);
				Flowable fy = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable fz = env.lookupVariable(SymbolCatalog.m54420);
				Flowable ga = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z153829).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable gb = env.lookupVariable(SymbolCatalog.z154373);
				Compound gc;
				if(Keywords.z154381 != null)
					gc = Keywords.z154381;
				else
				{
					gc = new Compound((Sexp) Keywords.m54380, (Compound) Compound.nil);
					Keywords.z154381 = gc;
				}
				Flowable gd = fx.apply(fy.crossCons(fz.apply(ga.crossCons(gb.apply(gc, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable ge = env.lookupVariable(SymbolCatalog.m54418);
				Flowable gf = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
				Flowable gg = env.lookupVariable(SymbolCatalog.m54420);
				Flowable gh = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(((Sexp) Keywords.z153765).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
				Flowable gi = env.lookupVariable(SymbolCatalog.z154373);
				Compound gj;
				if(Keywords.z154383 != null)
					gj = Keywords.z154383;
				else
				{
					gj = new Compound((Sexp) Keywords.m54382, (Compound) Compound.nil);
					Keywords.z154383 = gj;
				}
				// gk collects fi, fp, fw, gd and the inline fifth core into one list for m54384,
				// the same shape as cl in the first branch.
				Flowable gk = ez.apply(((Sexp) fa).crossCons(fb.apply(fi.crossCons(fp.crossCons(fw.crossCons(gd.crossCons(ge.apply(gf.crossCons(gg.apply(gh.crossCons(gi.apply(gj, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))))), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable gz;
				// Same optional extra item as in the first branch, built from the same two cached
				// lists. It does not depend on which branch was taken.
				if(MUtils.the_sexecuting(SymbolCatalog.z149903, env.lookupVariable(SymbolCatalog.m49904)).apply(env.lookupVariable(SymbolCatalog.z154389).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					Flowable gl = env.lookupVariable(SymbolCatalog.m50148);
					StringAtom gm = Keywords.z154385;
					Flowable gn = env.lookupVariable(SymbolCatalog.m54418);
					Flowable go = env.lookupVariable(SymbolCatalog.z154419).apply((Compound) Compound.nil, null, globals);
					Flowable gp = env.lookupVariable(SymbolCatalog.m54420);
					// As in the first branch, z154421 gets the bare m54366 value here.
					Flowable gq = env.lookupVariable(SymbolCatalog.z154421).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons((Flowable) Compound.nil), null, globals);
					Flowable gr = env.lookupVariable(SymbolCatalog.m54386);
					Flowable gs = env.lookupVariable(SymbolCatalog.m49928);
					Flowable gt = env.lookupVariable(SymbolCatalog.m49966);
					Flowable gu = env.lookupVariable(SymbolCatalog.z149749);
					Compound gv;
					if(Keywords.z154387 != null)
						gv = Keywords.z154387;
					else
					{
						gv = new Compound((Sexp) Keywords.m53960, (Compound) Compound.nil);
						Keywords.z154387 = gv;
					}
					Flowable gw = gu.apply(gv, null, globals);
					Flowable gx = env.lookupVariable(SymbolCatalog.z149749);
					Compound gy;
					if(Keywords.m54388 != null)
						gy = Keywords.m54388;
					else
					{
						gy = new Compound((Sexp) Keywords.z153963, (Compound) Compound.nil);
						Keywords.m54388 = gy;
					}
					// gz has the same shape as da, so when the extra item is built it is identical
					// in both branches.
					gz = gl.apply(((Sexp) gm).crossCons(gn.apply(go.crossCons(gp.apply(gq.crossCons(gr.apply(gs.apply(gt.apply(gw.crossCons(gx.apply(gy, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				}
				else
					gz = Globals.TRUE;
				// Final call of this branch: db(dc, dd, de, df(@do, dx, eg, ep, ey, gk, gz),
				// m54390, a new RuleClosure8 with 4 over the current env).
				ha = db.apply(((Sexp) dc).crossCons(((Sexp) dd).crossCons(de.crossCons(df.apply(@do.crossCons(dx.crossCons(eg.crossCons(ep.crossCons(ey.crossCons(gk.crossCons(gz.crossCons((Flowable) Compound.nil))))))), null, globals).crossCons(((Sexp) Keywords.m54390).crossCons(new RuleClosure8(4, env, globals).crossCons((Flowable) Compound.nil)))))), null, globals);
			}
			((Sexp) a.defineVariable(b, ha)).forceAllSolutions();
			// ha has just been bound under m49674 in the captured env. This line writes the saved
			// z154363 value back to m54364, undoing the TRUE set at the start.
			env.setVariable(SymbolCatalog.m54364, env.lookupVariable(SymbolCatalog.z154363)).forceAllSolutions();
			// The result is read back from m49674 rather than returned from ha, so the caller gets
			// whatever that lookup finds after the define.
			return env.lookupVariable(SymbolCatalog.m49674);
		}
		
	}
}
